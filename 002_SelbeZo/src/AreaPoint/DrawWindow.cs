/*
 * A Windows Forms dialog lets the user mark a rectangle on a picture shown in a DrawCanvas. It
 * shows the rectangle's corners live and exposes the final rectangle through Rect once OK closes
 * the form with DialogResult.Yes. Callers set CurrImg, intW and IntH before showing the form,
 * because the Load handler copies them to the canvas only once. When diskeyboard is true, a check
 * box appears; checking it cuts a configured area out of a scaled reference image and hands it to
 * the canvas as an overlay at a configured point. A static row table shared by every instance maps
 * a number in column 0 to a file name in column 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SelbeZo.Objects;
using System.IO;
namespace SelbeZo.AreaPoint
{
	public class DrawWindow : System.Windows.Forms.Form
    {
        private DrawCanvas drawCanvas1;
        private SelbeZo.Controls.DW_Panel panel1;
        private Button OKB;
        private Label label1;
        private ComboBox comboBox1;
        private Label label2;
        private Label mval;
        private CheckBox checkBox1;
        /// <summary>
        /// Read only by the Load handler, so changes made after the form has loaded do not reach
        /// the canvas.
        /// </summary>
        public string CurrImg = null;
        public int intW = -1;
        public int IntH = -1;
        /// <summary>
        /// Must be set before the keyboard check box is checked while diskeyboard is true; its
        /// f13Type decides which config class its configObject is cast to.
        /// </summary>
        internal DrawRectangle o=null;
        private bool fdiskeyboard;
        private string sel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Static, so every DrawWindow shares it; InitData rebuilds it whenever ImageSource is
        /// assigned.
        /// </summary>
        private static List<string> ls = new List<string>(100);
        public DrawWindow()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The canvas size and picture can only be applied once the caller has filled the
            // public fields, so they are set on Load rather than here.
            Load += new EventHandler(DrawWindow_Load);
            // Each rectangle change from the canvas updates the coordinate label.
            drawCanvas1.RectChanged += new DrawCanvas.RectChangedHandle(drawCanvas1_RectChanged);
        }
        void drawCanvas1_RectChanged(object sender, Rectangle rect)
        {
            // Right and Bottom are X+Width and Y+Height, so a rect at (10,20) sized 30x40 shows
            // "x1:10,y1:20   x2:40,y2:60".
            mval.Text = string.Format("x1:{0},y1:{1}   x2:{2},y2:{3}", rect.X, rect.Y, rect.Right, rect.Bottom);
            // Repaints the label at once instead of waiting for the next queued paint.
            mval.Refresh();
        }

        void DrawWindow_Load(object sender, EventArgs e)
        {
            // Any exception from these assignments, such as one raised by the canvas for the
            // default -1 size or a bad picture path, is swallowed, and the form opens with the
            // canvas as designed.
            try
            {
                drawCanvas1.Width = intW;
                drawCanvas1.Height = IntH;
                drawCanvas1.Picture = CurrImg;

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Live value from the canvas; callers read it after ShowDialog returns Yes.
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                return drawCanvas1.Rect;
            }
        }
        /// <summary>
        /// 根据索引  获取 图片文件名
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns></returns>
        public string GetPicture(int index)
        {
            // Returns "" when no table is set or no row matches; otherwise the first matching row
            // wins.
            string ret = "";
            if (imageSource == null) return "";
            for (int i = 0; i < imageSource.Count; i++)
            {
                // Column 0 is parsed with Convert.ToInt16, so a null cell, non-numeric text or a
                // value outside the short range throws here.
                if (index == Convert.ToInt16(imageSource[i].Cells[0].Value.ToString()))
                {
                    ret = imageSource[i].Cells[1].Value.ToString();
                    break;
                }
            }
            return ret;
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Static backing field shared by all instances; assign it through ImageSource so the list
        /// is rebuilt.
        /// </summary>
        static DataGridViewRowCollection imageSource = null;
        public static DataGridViewRowCollection ImageSource
        {
            set
            {
                imageSource = value;
                // Rebuilds the shared list each time the table is replaced, including when it is
                // set to null.
                InitData();
            }
            get
            {
                return imageSource;
            }
        }
        /// <summary>
        /// Rebuilds the list with "-1" first and then each distinct column-0 string in row order;
        /// for column values "3","1","3" it becomes "-1","3","1".
        /// </summary>
        private static void InitData()
        {
            ls.Clear();
            ls.Add("-1");
            if (imageSource != null)
                foreach (DataGridViewRow var in imageSource)
                {
                    string s = var.Cells[0].Value.ToString();
                    // List.Contains is a linear scan, so the rebuild is quadratic in the number of
                    // rows.
                    if (!ls.Contains(s))
                        ls.Add(s);
                }
        }
        public bool diskeyboard
        {
            set
            {
            // Only a true value shows the keyboard check box; it can only be reached when the
            // overlay is allowed.
            if(value)
                checkBox1.Visible = true;
            else
                checkBox1.Visible = false;

            // Setting false hides the box but does not uncheck it or clear an overlay already
            // drawn.
            this.fdiskeyboard = value;
            }
            get
            {
                return this.fdiskeyboard;
            }
        }
        public string Sel
        {
            set
            {
                // Only stored and returned; nothing in this form reads it.
                this.sel = value;
            }
            get
            {
                return this.sel;

            }
        }
        private void OKB_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; callers must test for Yes, not OK.
            this.DialogResult = DialogResult.Yes;
        }
        /// <summary>
        /// Stretches the whole source to exactly newW by newH with bicubic filtering and no
        /// aspect-ratio preservation; the caller owns and must dispose the returned bitmap, and
        /// non-positive sizes make the Bitmap constructor throw.
        /// </summary>
        internal Bitmap KiResizeImage(Image inImage, int newW, int newH)
        {
            Bitmap returnImage = new Bitmap(newW, newH);

            System.Drawing.Graphics graphicsHandle = System.Drawing.Graphics.FromImage(returnImage);
            graphicsHandle.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphicsHandle.DrawImage(inImage, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, inImage.Width, inImage.Height), GraphicsUnit.Pixel);
            graphicsHandle.Dispose();

            return returnImage;
        }
        /// <summary>
        /// 剪取图片中的一部分
        /// </summary>
        /// <param name="b">资源Bitmap</param>
        /// <param name="StartX"></param>
        /// <param name="StartY"></param>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        /// <returns></returns>
        public static Bitmap Cut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // A null source gives null instead of throwing.
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            // A start at or past the right or bottom edge leaves nothing to copy, so null is
            // returned; negative starts are not checked.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            // Clips the width to the image: with w=800, StartX=700 and iWidth=200, iWidth becomes
            // 100.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }

            try
            {
                // The copy is 24-bit RGB, so any alpha in the source is dropped.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);

                Graphics g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();

                return bmpOut;
            }
            catch
            {
                // A zero or negative width or height makes the Bitmap constructor throw, which
                // ends here as null.
                return null;
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            string FileName = "";
            if(checkBox1.Checked==true)
            {
                // Any earlier overlay is switched off and repainted first, so checking the box
                // with diskeyboard false shows nothing.
                drawCanvas1.GrawCut = false;
                drawCanvas1.Refresh();
            if (diskeyboard)
            {
                // GrawCut is turned on before the image is found, so on an early return or a
                // missing file the canvas keeps whatever CutBmp it already held.
                drawCanvas1.GrawCut = true;
                Rectangle CutRect = new Rectangle(0, 0, 0, 0);
                // The type code chooses the config class: 1 VarInput, 2 PopMenu, 5 RtcInput, 8
                // TextInput, 9 GBKInput; other codes draw nothing, and a configObject of another
                // class throws InvalidCastException.
                switch (o.f13Type)
                {
                    case 1:
                        // The overlay is drawn only when KB_Source is positive.
                        if (((ConfigInput.VarInput)o.configObject).KB_Source > 0)
                        {
                            int a = ((ConfigInput.VarInput)o.configObject).Pic_KB;
                            // Built from the start and end corners: start (100,200) and end
                            // (300,260) give a 200x60 rect at (100,200). Reversed corners give a
                            // negative size, which passes the zero check but makes Cut return
                            // null.
                            CutRect = new Rectangle(((ConfigInput.VarInput)o.configObject).Area_KB_Start.X, ((ConfigInput.VarInput)o.configObject).Area_KB_Start.Y, ((ConfigInput.VarInput)o.configObject).Area_KB_End.X - ((ConfigInput.VarInput)o.configObject).Area_KB_Start.X, ((ConfigInput.VarInput)o.configObject).Area_KB_End.Y - ((ConfigInput.VarInput)o.configObject).Area_KB_Start.Y);
                            if (CutRect.Width == 0 || CutRect.Height == 0)
                                return;
                            // An unknown image id leaves FileName empty, so the path below names
                            // the DD_SET folder itself and File.Exists returns false.
                            if (Globel.Refimglist.ContainsKey((ushort)a))
                            {
                                FileName = Globel.Refimglist[(ushort)a].ToString();
                            }
                            FileName = Globel.PrjFilePath + "//DD_SET//" + FileName;
                            if (File.Exists(FileName))
                            {
                                Bitmap Src = new Bitmap(FileName);
                                // The area coordinates are applied to the image after it is scaled
                                // to Globel.Width by Globel.Height, not to the file's own pixel
                                // size.
                                Bitmap Cimg = KiResizeImage(Src, Globel.Width, Globel.Height);
                                Bitmap CutImg = Cut(Cimg, CutRect.X, CutRect.Y, CutRect.Width, CutRect.Height);
                                // The intermediate bitmaps are released here; the cut bitmap is
                                // handed to the canvas, and the previous CutBmp is not disposed in
                                // this method.
                                Src.Dispose();
                                Cimg.Dispose();
                                // The canvas draws the cut image at this point.
                                drawCanvas1.CutPoint = new Point(((ConfigInput.VarInput)o.configObject).Area_KB_Positon.X, ((ConfigInput.VarInput)o.configObject).Area_KB_Positon.Y);
                                drawCanvas1.CutBmp = CutImg;
                                drawCanvas1.Refresh();
                            }
                        }
                        break;
                    case 2:
                            // Unlike the other cases, the pop-up menu overlay has no KB_Source
                            // gate and takes its position from Menu_Position_X and
                            // Menu_Position_Y.
                            int b= ((ConfigInput.PopMenu)o.configObject).Pic_Menu;
                            CutRect = new Rectangle(((ConfigInput.PopMenu)o.configObject).Area_Menu_Start.X, ((ConfigInput.PopMenu)o.configObject).Area_Menu_Start.Y, ((ConfigInput.PopMenu)o.configObject).Area_Menu_End.X - ((ConfigInput.PopMenu)o.configObject).Area_Menu_Start.X, ((ConfigInput.PopMenu)o.configObject).Area_Menu_End.Y - ((ConfigInput.PopMenu)o.configObject).Area_Menu_Start.Y);
                            if (CutRect.Width == 0 || CutRect.Height == 0)
                                return;
                            if (Globel.Refimglist.ContainsKey((ushort)b))
                            {
                                FileName = Globel.Refimglist[(ushort)b].ToString();
                            }
                            FileName = Globel.PrjFilePath + "//DD_SET//" + FileName;
                            if (File.Exists(FileName))
                            {
                                Bitmap Src = new Bitmap(FileName);
                                Bitmap Cimg = KiResizeImage(Src, Globel.Width, Globel.Height);
                                Bitmap CutImg = Cut(Cimg, CutRect.X, CutRect.Y, CutRect.Width, CutRect.Height);
                                Src.Dispose();
                                Cimg.Dispose();
                                drawCanvas1.CutPoint = new Point(((ConfigInput.PopMenu)o.configObject).Menu_Position_X,((ConfigInput.PopMenu)o.configObject).Menu_Position_Y);
                                drawCanvas1.CutBmp = CutImg;
                                drawCanvas1.Refresh();
                            }
                        break;
                    case 5:
                        if (((ConfigInput.RtcInput)o.configObject).KB_Source > 0)
                        {
                            int a = ((ConfigInput.RtcInput)o.configObject).Pic_KB;
                            CutRect = new Rectangle(((ConfigInput.RtcInput)o.configObject).Area_KB_Start.X,
                             ((ConfigInput.RtcInput)o.configObject).Area_KB_Start.Y, 
                             ((ConfigInput.RtcInput)o.configObject).Area_KB_End.X - ((ConfigInput.RtcInput)o.configObject).Area_KB_Start.X,
                             ((ConfigInput.RtcInput)o.configObject).Area_KB_End.Y - ((ConfigInput.RtcInput)o.configObject).Area_KB_Start.Y);
                            if (CutRect.Width == 0 || CutRect.Height == 0)
                                return;
                            if (Globel.Refimglist.ContainsKey((ushort)a))
                            {
                                FileName = Globel.Refimglist[(ushort)a].ToString();
                            }
                            FileName = Globel.PrjFilePath + "//DD_SET//" + FileName;
                            if (File.Exists(FileName))
                            {
                                Bitmap Src = new Bitmap(FileName);
                                Bitmap Cimg = KiResizeImage(Src, Globel.Width, Globel.Height);
                                Bitmap CutImg = Cut(Cimg, CutRect.X, CutRect.Y, CutRect.Width, CutRect.Height);
                                Src.Dispose();
                                Cimg.Dispose();
                                drawCanvas1.CutPoint = new Point(((ConfigInput.RtcInput)o.configObject).Area_KB_Positon.X, ((ConfigInput.RtcInput)o.configObject).Area_KB_Positon.Y);
                                drawCanvas1.CutBmp = CutImg;
                                drawCanvas1.Refresh();
                            }
                        }

                        break;
                    case 8:
                        if (((ConfigInput.TextInput)o.configObject).KB_Source > 0)
                        {
                            // TextInput and GBKInput expose the image id as PIC_KB; the steps
                            // below match case 1.
                            int a = ((ConfigInput.TextInput)o.configObject).PIC_KB;
                            CutRect = new Rectangle(((ConfigInput.TextInput)o.configObject).Area_KB_Start.X,
                                ((ConfigInput.TextInput)o.configObject).Area_KB_Start.Y,
                                ((ConfigInput.TextInput)o.configObject).Area_KB_End.X - ((ConfigInput.TextInput)o.configObject).Area_KB_Start.X,
                                ((ConfigInput.TextInput)o.configObject).Area_KB_End.Y - ((ConfigInput.TextInput)o.configObject).Area_KB_Start.Y);
                            if (CutRect.Width == 0 || CutRect.Height == 0)
                                return;
                            if (Globel.Refimglist.ContainsKey((ushort)a))
                            {
                                FileName = Globel.Refimglist[(ushort)a].ToString();
                            }
                            FileName = Globel.PrjFilePath + "//DD_SET//" + FileName;
                            if (File.Exists(FileName))
                            {
                                Bitmap Src = new Bitmap(FileName);
                                Bitmap Cimg = KiResizeImage(Src, Globel.Width, Globel.Height);
                                Bitmap CutImg = Cut(Cimg, CutRect.X, CutRect.Y, CutRect.Width, CutRect.Height);
                                Src.Dispose();
                                Cimg.Dispose();
                                drawCanvas1.CutPoint = new Point(((ConfigInput.TextInput)o.configObject).Area_KB_Positon.X, ((ConfigInput.TextInput)o.configObject).Area_KB_Positon.Y);
                                drawCanvas1.CutBmp = CutImg;
                                drawCanvas1.Refresh();
                            }
                        }
                        break;
                    case 9:
                        if (((ConfigInput.GBKInput)o.configObject).KB_Source > 0)
                        {
                            int a = ((ConfigInput.GBKInput)o.configObject).PIC_KB;
                            CutRect = new Rectangle(((ConfigInput.GBKInput)o.configObject).Area_KB_Start.X,
                             ((ConfigInput.GBKInput)o.configObject).Area_KB_Start.Y,
                             ((ConfigInput.GBKInput)o.configObject).Area_KB_End.X - ((ConfigInput.GBKInput)o.configObject).Area_KB_Start.X,
                             ((ConfigInput.GBKInput)o.configObject).Area_KB_End.Y - ((ConfigInput.GBKInput)o.configObject).Area_KB_Start.Y);
                            if (CutRect.Width == 0 || CutRect.Height == 0)
                                return;
                            if (Globel.Refimglist.ContainsKey((ushort)a))
                            {
                                FileName = Globel.Refimglist[(ushort)a].ToString();
                            }
                            FileName = Globel.PrjFilePath + "//DD_SET//" + FileName;
                            if (File.Exists(FileName))
                            {
                                Bitmap Src = new Bitmap(FileName);
                                Bitmap Cimg = KiResizeImage(Src, Globel.Width, Globel.Height);
                                Bitmap CutImg = Cut(Cimg, CutRect.X, CutRect.Y, CutRect.Width, CutRect.Height);
                                Src.Dispose();
                                Cimg.Dispose();
                                drawCanvas1.CutPoint = new Point(((ConfigInput.GBKInput)o.configObject).Area_KB_Positon.X, ((ConfigInput.GBKInput)o.configObject).Area_KB_Positon.Y);
                                drawCanvas1.CutBmp = CutImg;
                                drawCanvas1.Refresh();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            }
            else
            {
                // Unchecking hides the overlay but keeps the last CutBmp on the canvas.
                drawCanvas1.GrawCut = false;
                drawCanvas1.Refresh();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; a cut bitmap held by the canvas is not
            // released by this method.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the picture-list label and combo box start hidden, the keyboard check
        /// box stays hidden until diskeyboard is set true, and the canvas starts with a 2x2
        /// rectangle inside a scrolling panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new SelbeZo.Controls.DW_Panel();
            this.drawCanvas1 = new DrawCanvas();
            this.OKB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mval = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.drawCanvas1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(777, 455);
            this.panel1.TabIndex = 1;
            // 
            // drawCanvas1
            // 
            this.drawCanvas1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.drawCanvas1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.drawCanvas1.CutBmp = null;
            this.drawCanvas1.CutPoint = new System.Drawing.Point(0, 0);
            this.drawCanvas1.GrawCut = false;
            this.drawCanvas1.Location = new System.Drawing.Point(3, 3);
            this.drawCanvas1.MSate = DrawCanvas.MouseState.None;
            this.drawCanvas1.Name = "drawCanvas1";
            this.drawCanvas1.Picture = "";
            this.drawCanvas1.Rect = new System.Drawing.Rectangle(0, 0, 2, 2);
            this.drawCanvas1.Size = new System.Drawing.Size(609, 447);
            this.drawCanvas1.TabIndex = 0;
            // 
            // OKB
            // 
            this.OKB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKB.Location = new System.Drawing.Point(705, 475);
            this.OKB.Name = "OKB";
            this.OKB.Size = new System.Drawing.Size(75, 23);
            this.OKB.TabIndex = 2;
            this.OKB.Text = "OK";
            this.OKB.UseVisualStyleBackColor = true;
            this.OKB.Click += new System.EventHandler(this.OKB_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(363, 475);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "图片列表:";
            this.label1.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(429, 473);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(1, 475);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Coordinate:";
            // 
            // mval
            // 
            this.mval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mval.AutoSize = true;
            this.mval.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mval.ForeColor = System.Drawing.Color.Blue;
            this.mval.Location = new System.Drawing.Point(102, 475);
            this.mval.Name = "mval";
            this.mval.Size = new System.Drawing.Size(0, 14);
            this.mval.TabIndex = 6;
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(544, 482);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(132, 16);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "Displayed Keyboard";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // DrawWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 510);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.mval);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OKB);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "DrawWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Image Area Setting";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
