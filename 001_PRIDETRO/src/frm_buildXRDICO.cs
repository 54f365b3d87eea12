/*
 * Builds and browses a custom icon container file. Picture files from a chosen folder are listed
 * with their index and size. A modal progress form receives the action code (0 build, 1 add) and
 * this form. A chosen container file is opened read-only so that its non-empty index entries can
 * be listed, and the selected entry is decoded into the preview box. OpenICO must run before
 * ShowICOImage can show anything. The browse stream fsICO and BrowseFileName are public and
 * outlive each call, and the stream is reopened if it is found closed after the progress dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace PRIDETRO
{
    /// <summary>
    /// 主窗口：列出目录中的图片，生成ICO文件、添加到已有ICO文件，浏览ICO文件
    /// </summary>
    public partial class frm_buildXRDICO : Form
    {
        // 当前转换的图片，changePicSize 之后为 W*H 大小
        public Image fimg = null;

        // 正在浏览的ICO文件名，没有打开时为 ""
        public string BrowseFileName = "";

        // 正在浏览的ICO文件句柄，没有打开时为 null
        public FileStream fsICO = null;

        public frm_buildXRDICO()
        {
            InitializeComponent();
        }

        #region changePicSize(int W, int H, string picfile) : 读入图片并缩放为 W*H 放到 fimg
        /// <summary>
        /// 读入picfile，缩放为 W*H 后放到 fimg
        /// </summary>
        public void changePicSize(int W, int H, string picfile)
        {
            // The source is disposed at the end of the using block, so the picture file is not
            // held open; only the drawn copy in bmp survives.
            using (Image src = Image.FromFile(picfile))
            {
                // Drawing into a fresh W*H bitmap scales the picture to exactly that size whatever
                // its own size. For example, a 32*32 picture drawn at W=H=16 is reduced by picking
                // one source pixel per target pixel rather than averaging.
                Bitmap bmp = new Bitmap(W, H);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // 最近邻取样，原图与目标同大小时像素不变
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    // A half-pixel offset lines up pixel centres, so at equal sizes each target
                    // pixel samples its own source pixel rather than a shifted neighbour.
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(src, new Rectangle(0, 0, W, H));
                }

                // The previous image is disposed before it is replaced, so a caller must not keep
                // using an old fimg reference.
                if (fimg != null) fimg.Dispose();
                fimg = bmp;
            }
        }
        #endregion

        #region ListPictures(string path) : 将目录中的图片列到 dgvPictureList
        /// <summary>
        /// 每张图片一行：索引，文件名，尺寸 W*H
        /// </summary>
        public void ListPictures(string path)
        {
            LPath.Text = path;
            // Clearing first means choosing a new folder replaces the list rather than appending
            // to it.
            dgvPictureList.Rows.Clear();

            string[] files = Directory.GetFiles(path);
            // Sorting makes the row indices follow file-name order rather than the order the file
            // system returns.
            Array.Sort(files);

            int Index = 0;
            foreach (string file in files)
            {
                // Lower-casing lets "PHOTO.PNG" match. Only .bmp, .jpg and .png files are listed;
                // other files are skipped without using up an index.
                string ext = Path.GetExtension(file).ToLower();
                if (ext != ".bmp" && ext != ".jpg" && ext != ".png") continue;

                // Each picture is opened only to read its size and is disposed straight away. A
                // listed file that cannot be decoded throws and ends the listing.
                using (Image img = Image.FromFile(file))
                {
                    dgvPictureList.Rows.Add(Index, Path.GetFileName(file), img.Width + "*" + img.Height);
                }
                // Index counts listed pictures only, so for a.png, b.txt and c.png the indices are
                // 0 and 1.
                Index++;
            }
        }
        #endregion

        #region OpenICO(string fileName) : 打开ICO文件，将索引中的图标列到 dgvICOList
        /// <summary>
        /// 索引区 262144 字节，每项 8 字节：宽，高，偏移(像素，高位在前)，首像素。全为 0 的项为空
        /// </summary>
        public void OpenICO(string fileName)
        {
            // Only one container is held open at a time, so the previous stream is closed before
            // it is replaced.
            if (fsICO != null) fsICO.Close();

            // The stream stays open after this method returns, because ShowICOImage later seeks
            // into it for each selected entry.
            fsICO = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BrowseFileName = fileName;

            // At most 262144 bytes (32768 entries of 8 bytes) are read. A shorter file yields only
            // as many entries as fit in its length.
            byte[] index = new byte[Math.Min(fsICO.Length, 131072 * 2)];
            fsICO.Position = 0;
            fsICO.Read(index, 0, index.Length);

            dgvICOList.Rows.Clear();
            // The test i + 8 <= length drops a trailing partial entry. The first cell of each row
            // is the entry number i / 8; for example, the entry at byte 24 is listed as 3, and
            // ShowICOImage turns that back into position 24.
            for (int i = 0; i + 8 <= index.Length; i += 8)
            {
                // An entry counts as empty only when all 8 bytes are zero. A single nonzero byte,
                // even with zero width and height, lists the entry as 255*255.
                bool empty = true;
                for (int k = 0; k < 8; k++)
                {
                    if (index[i + k] != 0) empty = false;
                }
                if (empty) continue;

                // 与生成时相同：尺寸 0 按 255 处理
                dgvICOList.Rows.Add(i / 8, index[i] == 0 ? 255 : index[i], index[i + 1] == 0 ? 255 : index[i + 1]);
            }
        }
        #endregion

        #region ShowICOImage() : 读出 dgvICOList 选中的图标，RGB565 高位在前，从上到下逐行
        private void ShowICOImage()
        {
            // This is also reached while rows are being cleared or added, when there may be no
            // current row.
            if (dgvICOList.CurrentRow == null || fsICO == null) return;

            int Index = Convert.ToInt32(dgvICOList.CurrentRow.Cells[0].Value);
            byte[] FADR = new byte[8];
            // Each index entry sits at 8 times its number, matching how OpenICO numbered the rows.
            fsICO.Position = Index * 8;
            fsICO.Read(FADR, 0, 8);

            int W = (FADR[0] == 0 ? 255 : FADR[0]);
            int H = (FADR[1] == 0 ? 255 : FADR[1]);
            // 偏移以像素计，每像素 2 字节
            long adr = ((long)FADR[2] << 24 | (long)FADR[3] << 16 | (long)FADR[4] << 8 | FADR[5]) * 2;

            // The buffer holds W*H pixels at 2 bytes each; a 255*255 entry needs 130050 bytes.
            byte[] buffer = new byte[W * H * 2];
            // Offset bytes 2 to 5 are read high byte first and doubled: 00 00 80 00 is pixel
            // 32768, so reading starts at byte 65536.
            fsICO.Position = adr;
            fsICO.Read(buffer, 0, buffer.Length);

            Bitmap bmp = new Bitmap(W, H);
            int k = 0;
            for (int i = 0; i < H; i++)
            {
                for (int j = 0; j < W; j++)
                {
                    byte b0 = buffer[k++];
                    byte b1 = buffer[k++];
                    // Red is the top 5 bits of b0, green is the low 3 bits of b0 plus the top 3
                    // bits of b1, and blue is the low 5 bits of b1, each widened to 8 bits. For
                    // example, FF FF gives (F8, FC, F8).
                    bmp.SetPixel(j, i, Color.FromArgb(b0 & 0xF8, ((b0 & 0x07) << 5) | ((b1 & 0xE0) >> 3), (b1 & 0x1F) << 3));
                }
            }

            // The old preview bitmap is disposed before the new one is shown.
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = bmp;
        }
        #endregion

        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current list untouched.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                ListPictures(folderBrowserDialog1.SelectedPath);
            }
        }

        #region ShowProgress(int action) : 打开进度窗口 0 ： 生成     1 ： 添加到ICO文件中
        private void ShowProgress(int action)
        {
            // The progress form gets this form through frmBI, which gives it the public grid,
            // LPath, fimg and stream fields.
            frm_progress frm = new frm_progress();
            frm.action = action;
            frm.frmBI = this;
            frm.label1.Text = "图标总数: " + dgvPictureList.Rows.Count;
            if (action == 1) frm.button1.Text = "添加";
            // ShowDialog blocks until the progress form closes, so the check below runs only
            // afterwards; a closed FileStream reports CanRead as false.
            frm.ShowDialog(this);

            // 生成的文件正是浏览的文件时，frm_progress 已将其关闭，重新打开
            if (fsICO != null && !fsICO.CanRead) OpenICO(BrowseFileName);
        }
        #endregion

        private void btnBuild_Click(object sender, EventArgs e)
        {
            ShowProgress(0);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ShowProgress(1);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Opening a container replaces the list and closes the one browsed before.
                OpenICO(openFileDialog1.FileName);
            }
        }

        private void dgvICOList_SelectionChanged(object sender, EventArgs e)
        {
            ShowICOImage();
        }
    }
}
