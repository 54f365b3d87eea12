/*
 * Runs the designer's main window and hands every menu or toolbar click to one call on docSpace,
 * which holds the open project; the form keeps no state of its own. The only flow back is the
 * ChangeStatuslab event, subscribed in the constructor, through which docSpace passes the project
 * path for the status bar.
 */
using System;
using System.Windows.Forms;
using SelbeZo.Controls;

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
            docSpace.ChangeStatuslab += new TDocumentSpace.ChangeStatuslabDel(docSpace_ChangeStatuslab);
        }

        // 状态栏显示工程路径
        private void docSpace_ChangeStatuslab(string path)
        {
            toolStripStatusLabel1.Text = "工程路径: " + path;
        }

        private void NewClick(object sender, EventArgs e)
        {
            docSpace.NewDocument();
        }

        private void OpenClick(object sender, EventArgs e)
        {
            docSpace.OpenDocument();
        }

        private void SaveClick(object sender, EventArgs e)
        {
            docSpace.SaveConfigtft(docSpace.documentFileName, true);
        }

        private void CloseClick(object sender, EventArgs e)
        {
            docSpace.CloseDocument();
        }

        private void CheckAddressClick(object sender, EventArgs e)
        {
            docSpace.CheckAllAddress();
        }

        private void WelcomeClick(object sender, EventArgs e)
        {
            // Switching between the two views only changes which child is on top; nothing is
            // closed or reloaded.
            docSpace.m_DGUS.BringToFront();
        }

        private void DesignClick(object sender, EventArgs e)
        {
            docSpace.m_Design.BringToFront();
        }

        private void ExitClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
