/*
 * Holds the open project's state and manages the canvas editor (tempeditor), which shows one page
 * at a time inside panel5. Selecting a row in the picture list swaps the page into the canvas,
 * hooks its selection event and re-lays out the canvas. Layout also inserts the canvas into panel5
 * on first use. Closing a project clears the panel and nulls every project field, so all handlers
 * that check tempeditor become no-ops. Small helpers look up a page's picture file in the grid and
 * resize images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelbeZo.Core;
using SelbeZo.Objects.Editors;

namespace SelbeZo.Controls
{
    // 工程、画面和画布
    public partial class TDocumentSpace
    {
        internal Document currentDocument;
        internal Document tempDocument;
        public string documentFileName;
        internal DocumentArea editor;
        /// <summary>
        /// The canvas editor used by the edit, selection and layout code. A null value means no
        /// project is open.
        /// </summary>
        internal DocumentArea tempeditor;
        private IniFiles RWini;
        private List<string> PrjInfo = new List<string>();
        private Form FTouchTool = new Form();
        /// <summary>
        /// Replaced on each print, keeping only its Columns and Rows.
        /// </summary>
        private SelbeZo.Printing.DocumentPrintEngine printEngine;
        private DataWindow dataWindow1;

        public event ChangeStatuslabDel ChangeStatuslab;

        private void OnChangeStatuslabEvent(string path)
        {
            // Raising the event with no subscribers does nothing.
            if (ChangeStatuslab != null) ChangeStatuslab(path);
        }

        private static bool WritePrivateProfileString(string section, string key, string value, string fileName)
        {
            return IniFiles.WritePrivateProfileString(section, key, value, fileName);
        }

        private static int GetPrivateProfileInt(string section, string key, int def, string fileName)
        {
            return IniFiles.GetPrivateProfileInt(section, key, def, fileName);
        }

        /// <summary>
        /// ANSI SendMessage import that passes a COPYDATASTRUCT by reference.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        private void initTouch()
        {
            // Every TouchData entry is set to 0xff.
            for (int i = 0; i < TouchData.Length; i++) TouchData[i] = 0xff;
        }

        // 启动：显示欢迎窗口和最近打开的工程
        private void TDocumentSpace_Load(object sender, EventArgs e)
        {
            m_DGUS.Show(dockPanel1);
            // Start-up goes through CloseDocument, so the form begins with no project loaded.
            CloseDocument();
        }

        // 欢迎窗口的最近工程：Path_Prj1..5 对应 PrjInfo[0..4]
        private void Path_Prj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // IndexOf gives -1 for an unknown sender. The Count check covers a list of fewer than
            // five recent projects: with three entries, clicking Path_Prj4 gives i = 3 and opens
            // nothing.
            int i = Array.IndexOf(new Control[] { m_DGUS.Path_Prj1, m_DGUS.Path_Prj2, m_DGUS.Path_Prj3, m_DGUS.Path_Prj4, m_DGUS.Path_Prj5 }, sender);
            if (i >= 0 && i < PrjInfo.Count) OpenDocument(PrjInfo[i]);
        }

        // 新建工程前保存当前工程
        private void SaveDocument_B(bool saveAs)
        {
            SaveConfigtft(documentFileName, saveAs);
        }

        // 关闭工程：之后没有当前工程，再打开别的工程前不会把空工程存到旧路径
        private void DoCloseDocument()
        {
            CloseVarFrm();
            // Clearing panel5 removes the canvas from the design window.
            panel5.Controls.Clear();
            currentDocument = null;
            tempDocument = null;
            documentFileName = null;
            editor = null;
            tempeditor = null;
            // Resetting oldRow stops the next selection from being mistaken for the already shown
            // row.
            oldRow = -1;
            OnChangeStatuslabEvent("");
            if (Parent != null) Parent.Text = "HMI Tools";
        }

        // 选中一行：画布显示该画面和它的图片 DD_SET\<图片文件>
        private void dgvPictureList_SelectionChanged(object sender, EventArgs e)
        {
            if (tempeditor == null) return;
            DataGridViewRow row = m_taskList.dgvPictureList.CurrentRow;
            // With no current row, the canvas is hidden and oldRow is reset, so reselecting any
            // row reloads it.
            if (row == null)
            {
                oldRow = -1;
                tempeditor.Visible = false;
                return;
            }
            Document page = (Document)row.Cells[2].Value;
            // The same row with the same document is already shown, so nothing is reloaded.
            if (row.Index == oldRow && tempeditor.Document == page) return;
            oldRow = row.Index;
            CloseVarFrm();
            tempeditor.Document = page;
            page.SelectedObjectChanged -= new EventHandler(TempDocument_SelectedObjectChanged);
            // Removing the handler before adding it keeps exactly one subscription when a page is
            // shown again.
            page.SelectedObjectChanged += new EventHandler(TempDocument_SelectedObjectChanged);
            // Runs the layout step so the canvas takes the new page's size and is centred.
            tabPage4_SizeChanged(null, null);
            tempeditor.Visible = true;
            tempeditor.drawArea1.PicturePath = filepath + "\\DD_SET\\" + row.Cells[1].Value;
        }

        // 把画布放进画面设计窗口并居中
        private void tabPage4_SizeChanged(object sender, EventArgs e)
        {
            if (tempeditor == null) return;
            // The canvas is inserted only when it is not yet a child of panel5, so the menu and
            // the MouseEnter handler are attached once per insertion.
            if (tempeditor.Parent != panel5)
            {
                panel5.Controls.Clear();
                tempeditor.Visible = false;
                tempeditor.drawArea1.ContextMenuStrip = contextMenuStrip2;
                tempeditor.drawArea1.MouseEnter += new EventHandler(panel5_MouseEnter);
                panel5.Controls.Add(tempeditor);
            }
            // The canvas is the page size plus 20 pixels. An 800×480 page gives 820×500, and in a
            // 1000-wide panel x = (1000−820)/2 = 90.
            tempeditor.Size = new Size(tempeditor.Document.Width + 20, tempeditor.Document.Height + 20);
            // Math.Max keeps the offset at 0 when the canvas is larger than the panel, so its
            // top-left stays reachable by scrolling.
            int x = Math.Max(0, (panel5.ClientSize.Width - tempeditor.Width) / 2);
            int y = Math.Max(0, (panel5.ClientSize.Height - tempeditor.Height) / 2);
            // AutoScrollPosition is negative when scrolled, so adding it positions the canvas
            // relative to the scrolled content.
            tempeditor.Location = new Point(x + panel5.AutoScrollPosition.X, y + panel5.AutoScrollPosition.Y);
        }

        private void panel5_MouseEnter(object sender, EventArgs e)
        {
            // Focusing the draw area on entry sends keyboard input to the canvas.
            if (tempeditor != null) tempeditor.drawArea1.Focus();
        }

        /// <summary>
        /// 画面号对应的图片文件名，没有时为 ""
        /// </summary>
        internal string GetPicture(int pageNo)
        {
            for (int i = 0; i < m_taskList.dgvPictureList.Rows.Count; i++)
            {
                // Page numbers are compared as text, and the first matching row wins.
                if (m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString() == pageNo.ToString())
                    return m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString();
            }
            return "";
        }

        internal Bitmap KiResizeImage(Image bmp, int newW, int newH)
        {
            // The whole source image is stretched onto a new bitmap of the requested size. The
            // caller owns and disposes the result.
            Bitmap b = new Bitmap(newW, newH);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            return b;
        }

        private PageSet FPageSet;
    }
}
