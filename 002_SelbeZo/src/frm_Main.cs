using System.Windows.Forms;

namespace SelbeZo
{
    /// <summary>
    /// 主窗口：菜单、工具栏、状态栏和工程空间 TDocumentSpace
    /// </summary>
    public partial class frm_Main : Form
    {
        public frm_Main()
        {
            InitializeComponent();
        }
    }
}
