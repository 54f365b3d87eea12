using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 画面设计窗口：画布和控件描述
    /// </summary>
    public partial class DGUS_Design : DockContent
    {
        public TDocumentSpace FDocSpace;

        public DGUS_Design()
        {
            InitializeComponent();
        }

        // Mono 的 Refresh 只重画直接的子控件，画布在几层之下，要单独重画
        public override void Refresh()
        {
            base.Refresh();
            if (FDocSpace != null && FDocSpace.tempeditor != null) FDocSpace.tempeditor.drawArea1.Refresh();
        }
    }
}
