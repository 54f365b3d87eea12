/*
 * Writes the rows listed in the owner form's dgvPictureList into an ICO file, either a new one or
 * an existing one it appends to. button1_Click picks the target file according to the action
 * field, then calls BuildIconFile or Add2IconFile. Both loop over the rows, write a fixed-size
 * header record into a slot chosen by the row's index, and call saveBitmap to write that image's
 * pixel data at a running offset past the header area. The fields W, H and dumpFile are set inside
 * that loop and read by saveBitmap, so saveBitmap only works when called from it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PRIDETRO
{
    /// <summary>
    /// 这个类是进度窗口
    /// 当有2个选择：借助已有的ICO文件生成新ICO文件，或图片批量生成ICO文件
    /// 将图片添加到已有的ICO文件中，将dgvPictureList里面列表文件添加到 dumpfile 中
    /// </summary>
    public partial class frm_progress : Form
    {
        /// <summary>
        /// Any value other than 0 takes the append path in button1_Click.
        /// </summary>
        public int action = 0;  // 行为代码： 0 ： 生成     1 ： 添加到ICO文件中
        public frm_buildXRDICO frmBI = null;
        
        //每个像素的字节数
        public int pixelAsBytes = 2;        

        // 生成的ICO文件名
        private string saveICOName = "";
                

        //生成的ICO文件句柄
        private FileStream dumpFile;

        public frm_progress()
        {
            InitializeComponent();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //图像宽、高
        int H;
        /// <summary>
        /// Set per row by BuildIconFile and Add2IconFile before saveBitmap runs, and used there to
        /// size the pixel buffer.
        /// </summary>
        int W;

        #region saveBitmap(string picfile, Int64 FADR) : 将图片转为字节流写入ICO文件
        /// <summary>
        /// 将图片写入到dumpfile 文件句柄中对应的位置
        /// </summary>
        /// <param name="picfile">图片路径全称</param>
        /// <param name="FADR">要写入dumpfile 中的位置</param>
        private void saveBitmap(string picfile, Int64 FADR)
        {
            int Index = 0;
            // The buffer holds exactly W*H pixels, so a 32*32 image at 2 bytes per pixel takes
            // 2048 bytes; if pixelAsBytes is neither 2 nor 3, nothing is filled and zeros are
            // written.
            byte[] buffer = new byte[W * H * pixelAsBytes];

            // Pixels are read from the owner form's fimg, which the callers read right after their
            // changePicSize call.
            Bitmap fp = (Bitmap)frmBI.fimg;

            // Any exception here is swallowed, so a failed image leaves its data region unwritten
            // while the caller still records its header and advances the offset.
            try
            {
                // Row-major order: top row first, left to right within each row.
                for (int i = 0; i < fp.Height; i++)
                {
                    for (int j = 0; j < fp.Width; j++)
                    {
                        Color pixel = fp.GetPixel(j, i);

                        if (pixelAsBytes == 3)
                        {
                            buffer[Index++] = pixel.R;
                            buffer[Index++] = pixel.G;
                            buffer[Index++] = pixel.B;
                        }
                        else if (pixelAsBytes == 2)
                        {
                            // Keeps the top 5 bits of red and blue and the top 6 of green for a
                            // 16-bit RGB565 value.
                            Byte r = (Byte)(pixel.R & 0xF8);
                            Byte g = (Byte)(pixel.G & 0xFC);
                            Byte b = (Byte)(pixel.B & 0xF8);

                            // High byte is red's 5 bits plus green's top 3; low byte is green's
                            // next 3 bits plus blue's 5. White gives 0xFF 0xFF and pure red gives
                            // 0xF8 0x00.
                            buffer[Index++] = (Byte)(r + (g >> 5));
                            buffer[Index++] = (Byte)((g << 3) + (b >> 3));
                        }

                    }
                }

                // FADR is a byte offset computed by the caller.
                dumpFile.Position = FADR;
                dumpFile.Write(buffer, 0, W * H * pixelAsBytes);
            }
            catch
            {
            }
        }
        #endregion

        #region Add2IconFile() : 根据表格添加新图片到ICO文件中
        /// <summary>
        /// 用表格当前记录生成图片列表添加到saveICOFile里.将image里文件添加到已存在的ICO文件后面
        /// </summary>
        /// <returns></returns>
        public Boolean Add2IconFile()
        {
            // Header record of 8 bytes at 2 bytes per pixel or 12 at 3; in the 12-byte form bytes
            // 9 to 11 are never set and stay zero.
            byte[] FADR = new byte[4 * pixelAsBytes];
            int Index = 0;

            try
            {
                long dumpFileLength;
                string pngfile;

                progressBar1.Maximum = this.frmBI.dgvPictureList.Rows.Count;
                progressBar1.Value = 0;
                pngfile = "";

                //先检查文件长度，判断图片导入的偏移地址
                dumpFile = new FileStream(saveICOName, FileMode.OpenOrCreate, FileAccess.ReadWrite);

                dumpFileLength = dumpFile.Length;
                // The first 131072*pixelAsBytes bytes are the header area: at 4*pixelAsBytes bytes
                // per slot that is 32768 slots, enough for every Int16 index. New image data goes
                // after the header area or after whatever the file already holds, whichever is
                // later.
                if (dumpFileLength < (131072 * pixelAsBytes))
                {
                    dumpFileLength = (131072 * pixelAsBytes);
                }

                for (int j = 0; j < frmBI.dgvPictureList.Rows.Count; j++)
                {
                    // Column 0 is the slot index, column 2 a size written as "W*H", and column 1 a
                    // file name under the folder in LPath.
                    Index = Convert.ToInt16(frmBI.dgvPictureList.Rows[j].Cells[0].Value.ToString());
                    string[] size = frmBI.dgvPictureList.Rows[j].Cells[2].Value.ToString().Split('*');
                    pngfile = frmBI.dgvPictureList.Rows[j].Cells[1].Value.ToString();

                    // The byte cast keeps only the low 8 bits, so a size of 256 is stored as 0.
                    FADR[0] = (Byte)(Convert.ToInt16(size[0]));
                    FADR[1] = (Byte)(Convert.ToInt16(size[1]));

                    // Bytes 2 to 5 hold the data offset in pixel units, big-endian: 262144 bytes
                    // at 2 bytes per pixel becomes 131072, stored as 00 02 00 00.
                    FADR[2] = (Byte)(dumpFileLength / pixelAsBytes >> 24);
                    FADR[3] = (Byte)(dumpFileLength / pixelAsBytes >> 16);
                    FADR[4] = (Byte)(dumpFileLength / pixelAsBytes >> 8);
                    FADR[5] = (Byte)(dumpFileLength / pixelAsBytes);

                    //将尺寸Byte = 0 的变为Byte = 255
                    W = (FADR[0] == 0 ? 255 : FADR[0]);
                    // A stored 0 size is taken as 255 when counting pixels and advancing the
                    // offset.
                    H = (FADR[1] == 0 ? 255 : FADR[1]);

                    //改变picfile 文件对应的大小，由于ico索引0占1Byte，索引1占1Byte，索引0、1不能为0，故若为0改为255表示256
                    frmBI.changePicSize(W, H, System.IO.Path.Combine(this.frmBI.LPath.Text, pngfile));


                    // The header's last bytes carry the top-left pixel's color, encoded the same
                    // way as the pixel data in saveBitmap.
                    Color pixel = ((Bitmap)frmBI.fimg).GetPixel(0, 0);

                    if (pixelAsBytes == 3)
                    {
                        FADR[6] = pixel.R;
                        FADR[7] = pixel.G;
                        FADR[8] = pixel.B;
                    }
                    else if (pixelAsBytes == 2)
                    {
                        Byte r = (Byte)(pixel.R & 0xF8);
                        Byte g = (Byte)(pixel.G & 0xFC);
                        Byte b = (Byte)(pixel.B & 0xF8);

                        FADR[6] = (Byte)(r + (g >> 5));
                        FADR[7] = (Byte)((g << 3) + (b >> 3));
                    }


                    // Position comes from the row's index, not its order in the grid, so two rows
                    // with the same index write to the same slot and the later one wins.
                    dumpFile.Position = Index * 4 * pixelAsBytes;
                    dumpFile.Write(FADR, 0, 4 * pixelAsBytes);

                    saveBitmap(pngfile, dumpFileLength);

                    // Advances by the bytes just written, e.g. 2048 for a 32*32 image at 2 bytes
                    // per pixel.
                    dumpFileLength = dumpFileLength + W * H * pixelAsBytes; //下一张图的偏移量

                    progressBar1.Value = progressBar1.Value + 1;
                }

                dumpFile.Close();
            }
            catch
            {
                // Any failure, such as a non-numeric cell or a size string without '*', closes the
                // file and reports false; rows already written stay in the file.
                if (dumpFile != null) dumpFile.Close();
                MessageBox.Show("图标生成错误！");
                return false;
            }

            MessageBox.Show("图标生成成功  O(∩_∩)O");
            return true;
        }
        #endregion

        #region BuildIconFile() ：根据表格信息生成一个新的ICO文件，逻辑是新生成一个ICO文件，然后其他添加照片同Add2ICOFile
        /// <summary>
        /// 用表格当前记录生成图片列表，写入新建的saveICOFile里。
        /// </summary>
        /// <returns></returns>
        public Boolean BuildIconFile()
        {
            byte[] FADR = new byte[4 * pixelAsBytes];
            int Index = 0;

            // The file is new, so data starts directly after the header area.
            Int64 SaveICONLength = 131072 * pixelAsBytes;

            try
            {
                string pngfile;

                progressBar1.Maximum = this.frmBI.dgvPictureList.Rows.Count;
                progressBar1.Value = 0;
                pngfile = "";

                // FileMode.Create truncates an existing file, so earlier contents are lost.
                dumpFile = new FileStream(saveICOName, FileMode.Create, FileAccess.ReadWrite);

                for (int j = 0; j < frmBI.dgvPictureList.Rows.Count; j++)
                {
                    Index = Convert.ToInt16(frmBI.dgvPictureList.Rows[j].Cells[0].Value.ToString());
                    string[] size = frmBI.dgvPictureList.Rows[j].Cells[2].Value.ToString().Split('*');
                    pngfile = frmBI.dgvPictureList.Rows[j].Cells[1].Value.ToString();

                    FADR[0] = (Byte)(Convert.ToInt16(size[0]));
                    FADR[1] = (Byte)(Convert.ToInt16(size[1]));

                    FADR[2] = (Byte)(SaveICONLength / pixelAsBytes >> 24);
                    FADR[3] = (Byte)(SaveICONLength / pixelAsBytes >> 16);
                    FADR[4] = (Byte)(SaveICONLength / pixelAsBytes >> 8);
                    FADR[5] = (Byte)(SaveICONLength / pixelAsBytes);

                    //将尺寸Byte = 0 的变为Byte = 255
                    W = (FADR[0] == 0 ? 255 : FADR[0]);
                    H = (FADR[1] == 0 ? 255 : FADR[1]);

                    //改变picfile 文件对应的大小，由于ico索引0占1Byte，索引1占1Byte，索引0、1不能为0，故若为0改为255表示256
                    frmBI.changePicSize(W, H, System.IO.Path.Combine(this.frmBI.LPath.Text, pngfile));


                    Color pixel = ((Bitmap)frmBI.fimg).GetPixel(0, 0);
                    if (pixelAsBytes == 3)
                    {
                        FADR[6] = pixel.R;
                        FADR[7] = pixel.G;
                        FADR[8] = pixel.B;
                    }
                    else if (pixelAsBytes == 2)
                    {
                        Byte r = (Byte)(pixel.R & 0xF8);
                        Byte g = (Byte)(pixel.G & 0xFC);
                        Byte b = (Byte)(pixel.B & 0xF8);

                        FADR[6] = (Byte)(r + (g >> 5));
                        FADR[7] = (Byte)((g << 3) + (b >> 3));

                    }                        

                    dumpFile.Position = Index * 4 * pixelAsBytes;
                    dumpFile.Write(FADR, 0, 4 * pixelAsBytes);

                    // Same layout and order of steps as in Add2IconFile, only starting from a
                    // fresh file.
                    saveBitmap(pngfile, SaveICONLength);

                    SaveICONLength = SaveICONLength + W * H * pixelAsBytes; //下一张图的偏移量

                    progressBar1.Value = progressBar1.Value + 1;
                }

                dumpFile.Close();
            }
            catch
            {
                if (dumpFile != null) dumpFile.Close();
                MessageBox.Show("图标生成错误！");
                return false;
            }

            MessageBox.Show("图标生成成功  O(∩_∩)O");
            return true;
        }
        #endregion

        #region button1_Click：点击 button1 后执行的方法调用 ： 生成 或 添加
        private void button1_Click(object sender, EventArgs e)
        {
            // The return value of either build method is ignored; each shows its own message.
            if (action == 0)
            {
                //操作代码为 0 选择生成
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    saveICOName = saveFileDialog1.FileName;

                    // Forces the .ICO extension whatever the user typed.
                    saveICOName = System.IO.Path.ChangeExtension(saveICOName, ".ICO");

                    // Case-insensitive match against the file the owner form has open; its stream
                    // is closed so it is not still open on the file being rewritten.
                    if (frmBI.BrowseFileName.ToLower() == saveICOName.ToLower() && frmBI.fsICO != null)
                    {
                        frmBI.fsICO.Close();
                    }

                    BuildIconFile();
                }
            }
            else
            {
                //操作代码为其他值 选择添加到ICO
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The append path writes into the chosen existing file.
                    saveICOName = openFileDialog1.FileName;

                    //如果目标ICO文件是打开的，则关闭
                    if (frmBI.BrowseFileName.ToLower() == saveICOName.ToLower() && frmBI.fsICO != null)
                    {
                        frmBI.fsICO.Close();
                    }

                    // Opens with OpenOrCreate, so existing headers in other slots are kept.
                    Add2IconFile();
                }
            }
        }
        #endregion
    }
}
