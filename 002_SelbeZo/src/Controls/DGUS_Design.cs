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
    }
}
