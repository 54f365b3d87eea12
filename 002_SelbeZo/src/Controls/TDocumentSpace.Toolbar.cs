/*
 * Toolbar and side-panel handlers for the document space, driven by the rows of
 * m_taskList.dgvPictureList, where cell 0 holds a page number, cell 1 an image file name and cell
 * 2 a SelbeZo.Core.Document. "Save as" runs in a fixed order: toolStripButton39_Click sets the
 * rotateImg flag, then SaveDocumentAs validates every row with ValidCheck and checks pointer
 * conflicts through CheckAllAddress. That check goes through CheckDocumentadress and then
 * ScreensCoveringPointer, before SaveDocumentAs converts images with picConv and copies resources.
 * Other handlers open preview and page dialogs, turn an RGB565 hex entry into a 24-bit colour, and
 * keep the keying and IVR options of the selected input object exclusive while binding their
 * numeric boxes.
 */
using SelbeZo.Controls;
using SelbeZo.Tools;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace SelbeZo.Controls
{
    public partial class TDocumentSpace : UserControl
    {
        /// <summary>
        /// Acts only when a document is open. It clears Globel.ReadCom before the modal dialog
        /// opens and hands the dialog the project path. Dispose runs only after ShowDialog returns.
        /// </summary>
        public void DownloadFile(object sender, EventArgs e)
        {
            if (this.currentDocument != null)
            {
                frmTextA frmTextA1 = new frmTextA();
                Globel.ReadCom = false;
                frmTextA1.filepath = this.filepath;
                frmTextA1.ShowDialog();
                frmTextA1.Dispose();
            }
        }

        /// <summary>
        /// Needs at least one picture row and exactly one selected object. That object is cast to
        /// DrawRectangle, so any other selected type throws InvalidCastException. The preview
        /// receives a Clone of the rectangle rather than the selected instance itself.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (m_taskList.dgvPictureList.RowCount <= 0)
            {
                MessageBox.Show("没有可预览的图片，请在图片设置中添加图片后进行预览");
                return;
            }
            if (this.tempeditor.Document.Items.SelectionCount == 1)
            {
                // Rebuilds the page-to-image map in Globel before the preview dialog is created.
                GlobelImgList();
                SelbeZo.Objects.DrawRectangle drawRectangle = (SelbeZo.Objects.DrawRectangle)this.tempeditor.Document.Items.GetSelectedObject(0);
                this.FPrivew = new frm_Privew1();
                this.FPrivew.FDocSpace = this;
                SelbeZo.Objects.DrawObject drawObject;
                drawObject = (SelbeZo.Objects.DrawObject)drawRectangle.Clone();
                this.FPrivew.Fobj = (SelbeZo.Objects.DrawRectangle)drawObject;
                this.FPrivew.ShowDialog();
                // Resets oldRow to -1 once the preview has closed.
                this.oldRow = -1;
                this.FPrivew.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds Globel.Refimglist as a map from page number to image file name. When rows share
        /// a page number, the first row wins: rows (3,"a.bmp") and (3,"b.bmp") leave key 3 mapped
        /// to "a.bmp". A page cell that is not a number from 0 to 65535 makes Convert.ToUInt16
        /// throw, and a null cell throws on ToString.
        /// </summary>
        private void GlobelImgList()
        {
            Globel.PrjFilePath = this.filepath;
            Globel.Refimglist.Clear();
            for (int i = 0; i < m_taskList.dgvPictureList.Rows.Count; i++)
            {
                string text = m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString();
                ushort pageNo = Convert.ToUInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                if (!Globel.Refimglist.ContainsKey(pageNo))
                {
                    Globel.Refimglist.Add(pageNo, text);
                }
            }
        }

        /// <summary>
        /// Returns the editor to the selection pointer tool, if an editor exists.
        /// </summary>
        private void toolStripButton36_Click_1(object sender, EventArgs e)
        {
            if (this.tempeditor != null)
            {
                this.tempeditor.ActiveTool = new ToolPointer();
            }
        }

        public void toolStripButton39_Click(object sender, EventArgs e)
        {
            if (this.currentDocument != null)
            {
                // show messagebox and return dialog result
                var result = MessageBox.Show("将工程保存到一个新目录下，保存方式分为正常保存和偏转90度保存\r\n \r\n 1、选择“是”，将工程按现有方式保存到新目录下\r\n 2、选择“否”，将工程下的图片按90度偏转后保存到新目录下\r\n\r\n  另存过程花费时间比较长，请耐心等待...", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // "No" selects rotated saving and "Yes" normal saving. RotateImg is assigned
                // before the Cancel check, so Cancel also leaves it false.
                if (result == DialogResult.No)
                    RotateImg = true;
                else
                    RotateImg = false;
                if (result == DialogResult.Cancel)
                    return;
                // excute copy act
                this.SaveDocumentAs();

            }
        }

        /// <summary>
        /// Backing flag read by picConv while SaveDocumentAs converts each page image.
        /// </summary>
        private bool RotateImg
        {
            get => this.rotateImg;
            set => this.rotateImg = value;
        }

        /// <summary>
        /// Builds a 24bpp canvas of the screen size, with width and height swapped when rotating.
        /// It resizes the source image to Width×Height, rotates it if asked, draws it at the origin
        /// and writes the result as a BMP into Savepath.
        /// </summary>
        private void picConv(string NewF, string fileName, string Savepath)
        {
            Bitmap img;
            if (RotateImg)
            {
                // Example: with an 800×480 screen, the rotated canvas is 480×800.
                img = new Bitmap(this.currentDocument.Height, this.currentDocument.Width, PixelFormat.Format24bppRgb);
            }
            else
            {
                img = new Bitmap(this.currentDocument.Width, this.currentDocument.Height, PixelFormat.Format24bppRgb);
            }
            // The source is resized to the screen size before rotating, so the rotated image
            // always fills the swapped canvas. It is read through a file stream (which takes the
            // backslash path under Mono too) and decoded from memory, so the source file is not
            // kept open.
            Bitmap bitmap = new Bitmap(this.KiResizeImage(Image.FromStream(new MemoryStream(File.ReadAllBytes(this.filepath + "\\DD_SET\\" + fileName))), this.currentDocument.Width, this.currentDocument.Height));
            if (RotateImg)
            {
                // A 270° turn makes the 800×480 resized image 480×800, the same size as the
                // swapped canvas, so drawing at (0,0) covers it.
                bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            // The output keeps the base name and always gets a .bmp extension, whatever the source
            // format, e.g. "5.jpg" becomes "5.bmp".
            fileName = System.IO.Path.ChangeExtension(fileName, ".bmp");
            Graphics gp = Graphics.FromImage(img);
            gp.DrawImage(bitmap, new Point(0, 0));
            gp.Dispose();
            // File.Create overwrites any file of the same name already in the target folder.
            using (FileStream output = File.Create(Savepath + "\\" + fileName)) img.Save(output, ImageFormat.Bmp);
            bitmap.Dispose();
            img.Dispose();
            return;
        }

        /// <summary>
        /// Saves the project into a folder the user picks, with DD_SET and TFT subfolders. The
        /// returned value is false on every path, including after a successful copy, so success is
        /// reported only by the message box.
        /// </summary>
        private bool SaveDocumentAs()
        {
            int i = 0;
            SelbeZo.Core.Document doc;
            int pageNo;
            // Every row must pass ValidCheck before any folder or file is created. The first
            // failure ends the save.
            while (i < m_taskList.dgvPictureList.Rows.Count)
            {
                doc = (SelbeZo.Core.Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                pageNo = Convert.ToInt32(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                if (!this.ValidCheck(doc, pageNo))
                {
                    return false;
                }
                i++;
            }
            bool result;
            // A true result means a pointer conflict was found, and CheckAllAddress has already
            // shown the message.
            if (this.CheckAllAddress())
            {
                result = false;
            }
            else
            {
                // The source DD_SET folder is taken as a sibling of the project file, not from
                // this.filepath.
                string directoryName = Path.GetDirectoryName(this.documentFileName);
                string fileName = Path.GetFileName(this.documentFileName);
                string path = directoryName + "\\DD_SET";
                /*对话框：*/
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.ShowNewFolderButton = true;
                folderBrowserDialog.Description = "Please select project path";
                // Cancelling the folder dialog ends the save without writing anything.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string selectedPath = folderBrowserDialog.SelectedPath;
                    string targetDDSet = selectedPath + "\\DD_SET";
                    string targetTFT = selectedPath + "\\TFT";
                    // Existing target folders are reused, and files copied into them overwrite
                    // files of the same name.
                    if (!Directory.Exists(targetDDSet))
                    {
                        Directory.CreateDirectory(targetDDSet);
                    }
                    if (!Directory.Exists(targetTFT))
                    {
                        Directory.CreateDirectory(targetTFT);
                    }
                    DirectoryInfo directoryInfo = new DirectoryInfo(path);

                    //select data
                    if (directoryInfo.Exists)
                    {
                        i = 0;
                        while (i < m_taskList.dgvPictureList.RowCount)
                        {
                            string text = m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString();
                            if (File.Exists(path + "\\" + text))
                            {
                                this.picConv(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString() + "_", m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), targetDDSet);
                            }
                            // Runs inside the row loop, once per row, always with the chosen
                            // folder joined to the project file name.
                            this.SaveConfigtft(Path.Combine(selectedPath, fileName), false);
                            i++;
                        }
                    }
                    // Both bin files are generated straight into the target DD_SET folder.
                    this.BuildInputBinFile(targetDDSet);
                    this.BuildShowBinFile(targetDDSet);
                    GetFilelist getFilelist = new GetFilelist();
                    List<string> list = getFilelist.FileList(this.filepath + "//DD_SET//", "ico");
                    i = 0;
                    while (i < list.Count)
                    {
                        // Only ico files whose Get_DigitName value is 23 or more are copied. A
                        // file yielding 25 is copied, and one yielding 12 is not.
                        if (this.Get_DigitName(list[i].ToString()) >= 23)
                        {
                            File.Copy(path + "\\" + list[i].ToString(), targetDDSet + "\\" + list[i].ToString(), true);
                        }
                        i++;
                    }
                    getFilelist = new GetFilelist();
                    list = getFilelist.FileList(this.filepath + "//DD_SET//", "hzk");
                    i = 0;
                    while (i < list.Count)
                    {
                        // The same numeric threshold of 23 is applied to the hzk files.
                        if (this.Get_DigitName(list[i].ToString()) >= 23)
                        {
                            File.Copy(path + "\\" + list[i].ToString(), targetDDSet + "\\" + list[i].ToString(), true);
                        }
                        i++;
                    }
                    // CONFIG.txt is copied only if it exists in the source DD_SET folder.
                    string configFile = path + "\\CONFIG.txt";
                    if (File.Exists(configFile))
                    {
                        File.Copy(configFile, targetDDSet + "\\CONFIG.txt", true);
                    }
                    // The project file itself lands in the root of the chosen folder under its
                    // current name.
                    if (File.Exists(this.documentFileName))
                    {
                        File.Copy(this.documentFileName, selectedPath + "\\" + Path.GetFileName(this.documentFileName), true);
                    }
                    MessageBox.Show("保存成功!");
                }
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Static, so one colour value is shared by every TDocumentSpace instance.
        /// tbColor_Validating writes it.
        /// </summary>
        public static Color tbColor
        {
            get => TDocumentSpace.tbColorValue;
            set => TDocumentSpace.tbColorValue = value;
        }

        /// <summary>
        /// Parses the text as a hex RGB565 value and widens each channel to 8 bits. Text that does
        /// not parse leaves the colour unchanged and does not cancel validation.
        /// </summary>
        public void tbColor_Validating(object sender, CancelEventArgs e)
        {
            int rgb565 = 0;
            if (int.TryParse(((TextBox)sender).Text, NumberStyles.HexNumber, null, out rgb565))
            {
                // Red comes from bits 15–8. Its low 3 bits belong to green, so they are cleared or
                // filled below.
                byte red =(byte)(rgb565 >> 8);
                // Each channel's spare low bits become all ones when the top bit is set and zeros
                // otherwise, so full intensity maps to 0xFF and zero stays 0x00. Example: F800
                // gives red 0xF8, whose top bit is set, so red becomes 0xFF.
                if ((red & 128) == 0)
                {
                    red &= 248;
                }
                else
                {
                    red |= 7;
                }
                // Shifting left 5 then right 8 puts bits 10–3 in the low byte, so the six green
                // bits sit at the top. Example: 07E0 gives 0xFC, which then becomes 0xFF.
                byte green = ((byte)(rgb565 << 5 >>8));
                if ((green & 128) == 0)
                {
                    green &= 252;
                }
                else
                {
                    green |= 3;
                }
                // Shifting left 3 moves the five blue bits to the top of the byte. Example: 001F
                // gives 0xF8, which then becomes 0xFF.
                byte blue = (byte)(rgb565 << 3);
                if ((blue & 128) == 0)
                {
                    blue &= 248;
                }
                else
                {
                    blue |= 7;
                }
                // Addition binds tighter than &, so the mask keeps the 24 bits of the whole sum.
                // Example: F800 gives 0xFF0000 and 07E0 gives 0x00FF00.
                this.InShowColor = (red << 16) + (green << 8) + blue & 16777215;
                // Color.FromArgb(int) would take alpha 0 from the masked top byte, so alpha is
                // forced to 255.
                TDocumentSpace.tbColor = Color.FromArgb(255, Color.FromArgb(this.InShowColor));
            }
        }

        /// <summary>
        /// Returns true at the first page whose objects' descriptor pointers fall inside another
        /// screen's range, after naming both in a message. It returns false when no page conflicts
        /// or the grid is empty.
        /// </summary>
        public bool CheckAllAddress()
        {
            int i = 0;
            SelbeZo.Core.Document document;
            ushort id;
            string otherScreens;
            while (i < m_taskList.dgvPictureList.Rows.Count)
            {
                document = (SelbeZo.Core.Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                id = Convert.ToUInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                if (this.CheckDocumentadress(document, out otherScreens))
                {
                    MessageBox.Show("画面" + id.ToString() + "与" + otherScreens + "画面的描述指针冲突!", "生成失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return true;
                }
                i++;
            }
            return false;
        }

        /// <summary>
        /// Collects the page numbers of objects whose range covers the pointer us. Only objects
        /// with f13Type of 100 or more count, and objects whose config has the same type as sb are
        /// skipped. Every page is scanned, including the caller's own. A page is added once per
        /// matching object, so the list can hold duplicates. Every item is cast to DrawRectangle.
        /// </summary>
        private List<ushort> ScreensCoveringPointer(ushort us, SelbeZo.ConfigShow.ShowBase sb)
        {
            List<ushort> list = new List<ushort>(10);
            int i = 0;
            SelbeZo.Core.Document document;
            ushort pageNo = 0;
            while (i < m_taskList.dgvPictureList.Rows.Count)
            {
                document = (SelbeZo.Core.Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                pageNo = Convert.ToUInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                foreach (SelbeZo.Objects.DrawObject drawObject in document.Items)
                {
                    if (((SelbeZo.Objects.DrawRectangle)drawObject).f13Type >= 100)
                    {
                        if (((SelbeZo.Objects.DrawRectangle)drawObject).configObject.GetType() != sb.GetType())
                        {
                            if (((SelbeZo.ConfigShow.ShowBase)((SelbeZo.Objects.DrawRectangle)drawObject).ConfigObject).CheckRange(us))
                            {
                                list.Add(pageNo);
                            }
                        }
                    }
                }
                i++;
            }
            return list;
        }

        /// <summary>
        /// Gathers, without duplicates, every page holding an object whose range covers the
        /// Desc_Point of one of this document's objects with f13Type of 100 or more. Returns true
        /// if any page was found.
        /// </summary>
        private bool CheckDocumentadress(SelbeZo.Core.Document doc, out string msg)
        {
            StringBuilder stringBuilder = new StringBuilder(2000);
            List<ushort> list = new List<ushort>(1000);
            foreach (SelbeZo.Objects.DrawObject drawObject in doc.Items)
            {
                if (((SelbeZo.Objects.DrawRectangle)drawObject).f13Type >= 100)
                {
                    List<ushort> list2 = this.ScreensCoveringPointer(((SelbeZo.ConfigShow.ShowBase)((SelbeZo.Objects.DrawRectangle)drawObject).ConfigObject).Desc_Point, (SelbeZo.ConfigShow.ShowBase)((SelbeZo.Objects.DrawRectangle)drawObject).ConfigObject);
                    if (list2.Count > 0)
                    {
                        foreach (ushort item in list2)
                        {
                            if (!list.Contains(item))
                            {
                                list.Add(item);
                            }
                        }
                    }
                }
            }
            if (list.Count > 0)
            {
                // Up to three pages are listed by number, e.g. [2,5] gives "2,5". Four or more
                // give only the count, e.g. "4个".
                if (list.Count > 3)
                {
                    stringBuilder.Append(list.Count.ToString() + "个");
                }
                else
                {
                    foreach (ushort item2 in list)
                    {
                        stringBuilder.Append(item2.ToString() + ",");
                    }
                    // Reached only after at least one page was appended, so a trailing comma is
                    // always there to drop.
                    stringBuilder.Remove(stringBuilder.Length - 1, 1);
                }
            }
            msg = stringBuilder.ToString();
            return list.Count > 0;
        }

        public void toolStripButton40_Click(object sender, EventArgs e)
        {
            if (!(this.m_taskList.dgvPictureList.RowCount <= 0 || this.tempeditor.Document == null))
            {
                // PageParamList is refreshed from GetVPlist before the page settings dialog opens.
                // The dialog requires picture rows and an editor document.
                this.tempeditor.Document.PageParamList = this.GetVPlist();
                this.FPageSet = new PageSet();
                this.FPageSet.SPparam = false;
                this.FPageSet.FDocument = this.tempeditor.Document;
                this.FPageSet.CurrDocument = this.currentDocument;
                this.FPageSet.FDocSpace = this;
                this.FPageSet.ShowDialog();
                this.FPageSet.Dispose();
            }
        }

        public void toolStripButton42_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens Helppath through the shell. Any failure, such as a missing file, is
                // swallowed without a message.
                Process.Start(this.Helppath);
            }
            catch
            {
            }
        }

        public void ShowTextClick(object sender)
        {
            Globel.ShowText = ((CheckBox)sender).Checked;
            m_Design.Refresh();
        }

        public void toolStripButton45_Click(object sender, EventArgs e)
        {
            ((ToolStripButton)sender).Checked = !((ToolStripButton)sender).Checked;
            // The button's toggled state becomes the global text-display switch, and the design
            // surface is repainted to show it.
            Globel.ShowText = ((ToolStripButton)sender).Checked;
            this.m_Design.Refresh();
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through hex digits, space, backspace and '.'. Every other key is marked handled
            // and never reaches the text box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || e.KeyChar == ' ' || e.KeyChar == '\b' || e.KeyChar == '.')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the keying flag to the selected input object. Keying and IVR are exclusive: when
        /// checkBox2 is checked, this box is unchecked again. That raises this handler a second
        /// time, which writes Keying as false.
        /// </summary>
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.currRectangle != null)
            {
                ((SelbeZo.ConfigInput.InputBase)this.currRectangle.configObject).Keying = this.checkBox1.Checked;
                if (!this.checkBox2.Checked)
                {
                    if (this.checkBox1.Checked)
                    {
                        this.numericUpDown3.Visible = true;
                        // The value is loaded before the binding is added. NumericUpDown throws if
                        // KeyCode lies outside its Minimum–Maximum range.
                        this.numericUpDown3.Value = (decimal)((SelbeZo.ConfigInput.InputBase)this.currRectangle.configObject).KeyCode;
                        // Binds only when no bindings exist, because a second binding on the Value
                        // property would be rejected.
                        if (this.numericUpDown3.DataBindings.Count <= 0)
                        {
                            this.numericUpDown3.DataBindings.Add("Value", this.currRectangle.ConfigObject, "KeyCode", true, DataSourceUpdateMode.OnPropertyChanged);
                        }
                    }
                    else
                    {
                        this.numericUpDown3.Visible = false;
                        ClearBindings(this.numericUpDown3);
                    }
                }
                else
                {
                    ClearBindings(this.numericUpDown3);
                    this.checkBox1.Checked = false;
                    this.numericUpDown3.Visible = false;
                }
            }
        }

        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the custom hint text as a cue in numericUpDown3 whenever the mouse moves over
            // the label.
            UtilityHint.SetCueText(this.numericUpDown3, "自定义提示");
        }

        /// <summary>
        /// Writes the IVR flag to the selected input object. Checking it clears checkBox1, whose
        /// handler then turns keying off, and loads and binds IVRCode and IVRLen.
        /// </summary>
        private void checkBox2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.currRectangle != null)
            {
                ((SelbeZo.ConfigInput.InputBase)this.currRectangle.configObject).IVRing = this.checkBox2.Checked;
                if (this.checkBox2.Checked)
                {
                    this.checkBox1.Checked = false;
                    this.numericUpDown4.Value = (decimal)((SelbeZo.ConfigInput.InputBase)this.currRectangle.configObject).IVRCode;
                    this.numericUpDown9.Value = (decimal)((SelbeZo.ConfigInput.InputBase)this.currRectangle.configObject).IVRLen;
                    if (this.numericUpDown4.DataBindings.Count <= 0)
                    {
                        this.numericUpDown4.DataBindings.Add("Value", this.currRectangle.ConfigObject, "IVRCode", true, DataSourceUpdateMode.OnPropertyChanged);
                    }
                    if (this.numericUpDown9.DataBindings.Count <= 0)
                    {
                        this.numericUpDown9.DataBindings.Add("Value", this.currRectangle.ConfigObject, "IVRLen", true, DataSourceUpdateMode.OnPropertyChanged);
                    }
                }
                else
                {
                    ClearBindings(this.numericUpDown4);
                    ClearBindings(this.numericUpDown9);
                    // The reset to 0 follows ClearBindings, so it only changes what the boxes
                    // show.
                    this.numericUpDown4.Value = 0;
                    this.numericUpDown9.Value = 0;
                }
            }
        }
        /// <summary>
        /// Sequential layout matches the Win32 COPYDATASTRUCT used with WM_COPYDATA: a
        /// caller-defined value, a byte count and a pointer to the data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
        private delegate void AbortTreah();

        public delegate void ChangeStatuslabDel(string path);

        private delegate void DeleDisText(Label Lab, string value);

        private delegate void DisRecText(TextBox TextB, string value);

        private delegate void ShowDelegate();

        public delegate void WillExecuteHandle();

        private delegate void WriteRTBText(TextBox TextB, string value);

        private delegate void changepg(ProgressBar pgB, int value, int ctype);
    }
}
