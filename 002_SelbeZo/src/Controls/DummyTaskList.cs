using System;
using System.IO;
using System.Windows.Forms;
using SelbeZo.Core;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 画面列表：画面号、图片文件、画面 Document
    /// </summary>
    public partial class DummyTaskList : DockContent
    {
        public TDocumentSpace FDocSpace;

        public DummyTaskList()
        {
            InitializeComponent();
        }

        // 添加画面
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (FDocSpace == null || FDocSpace.currentDocument == null) return;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图片文件 (*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.jpeg;*.png";
            if (dialog.ShowDialog() == DialogResult.OK) AddPage(dialog.FileName);
        }

        /// <summary>
        /// 图片复制到工程的 DD_SET\ 下，加一行：下一个画面号、图片文件名、按工程屏幕尺寸新建的画面，并选中它
        /// </summary>
        internal void AddPage(string picture)
        {
            string name = Path.GetFileName(picture);
            string target = FDocSpace.filepath + "\\DD_SET\\" + name;
            if (Path.GetFullPath(picture) != Path.GetFullPath(target)) File.Copy(picture, target, true);
            int pageNo = 0;
            foreach (DataGridViewRow r in dgvPictureList.Rows)
                pageNo = Math.Max(pageNo, Convert.ToInt32(r.Cells[0].Value) + 1);
            Document page = new Document();
            page.filename = "";
            page.FilePath = FDocSpace.filepath;
            page.Width = FDocSpace.currentDocument.Width;
            page.Height = FDocSpace.currentDocument.Height;
            // 行先填好再加入：加入时就可能选中它
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dgvPictureList, pageNo.ToString(), name, page);
            int i = dgvPictureList.Rows.Add(row);
            dgvPictureList.CurrentCell = dgvPictureList.Rows[i].Cells[1];
        }

        // 删除画面
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (dgvPictureList.CurrentRow != null) dgvPictureList.Rows.Remove(dgvPictureList.CurrentRow);
        }
    }
}
