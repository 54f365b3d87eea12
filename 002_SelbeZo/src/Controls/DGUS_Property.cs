using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 工程属性窗口
    /// </summary>
    public partial class DGUS_Property : DockContent
    {
        public DGUS_Property()
        {
            InitializeComponent();
        }
    }
}
