using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 欢迎窗口：最近打开的工程
    /// </summary>
    public class DGUS_Welcome : DockContent
    {
        public CheckBox CK_AutoData = new CheckBox();
        public LinkLabel Path_Prj1 = new LinkLabel();
        public LinkLabel Path_Prj2 = new LinkLabel();
        public LinkLabel Path_Prj3 = new LinkLabel();
        public LinkLabel Path_Prj4 = new LinkLabel();
        public LinkLabel Path_Prj5 = new LinkLabel();
    }
}
