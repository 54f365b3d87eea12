/*
 * Previews one control alone on a canvas the size of the current page. Load puts Fobj into a
 * single-item document, gives the canvas a click-mode pointer tool and, from the control's config,
 * cuts the pressed picture and any pop-up picture out of project page images through CutPage.
 * Paint then reads Fobj's Cutimage, PopImage and IcoRotate on each repaint and draws those
 * pictures over the canvas.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelbeZo.AreaPoint;
using SelbeZo.ConfigInput;
using SelbeZo.Core;
using SelbeZo.Objects;
using SelbeZo.Tools;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 控件预览：当前画面的图片和控件的副本 Fobj，指针工具处于点击方式，
    /// 点击时显示按下效果（Cutimage）、旋转图标（IcoRotate）和弹出的键盘或菜单（PopImage）
    /// </summary>
    public partial class frm_Privew1 : Form
    {
        /// <summary>
        /// Both must be set before Load, which reads the page size and picture path from
        /// FDocSpace.tempeditor.
        /// </summary>
        public TDocumentSpace FDocSpace;
        public DrawRectangle Fobj;

        private Bitmap OnImg;   // 按下效果：按下画面上控件区域的图片
        private Bitmap PopImg;  // 弹出的键盘或菜单
        private Point PopPoint;

        public frm_Privew1()
        {
            InitializeComponent();
        }

        private void frm_Privew1_Load(object sender, EventArgs e)
        {
            Document page = FDocSpace.tempeditor.Document;
            Document doc = new Document();
            doc.Width = page.Width;
            doc.Height = page.Height;
            Fobj.SetSelectedState(false);
            doc.Items.Add(Fobj);
            drawArea1.Document = doc;
            drawArea1.Size = new Size(doc.Width, doc.Height);
            drawArea1.PicturePath = FDocSpace.tempeditor.drawArea1.PicturePath;
            ToolPointer tp = new ToolPointer();
            tp.OnClick = true;
            drawArea1.ActiveTool = tp;
            drawArea1.Paint += new PaintEventHandler(drawArea1_Paint);
            // Capped to the primary working area minus 40 by 60: a 1920x1080 page on a 1366x728
            // area gets a 1326x668 client area.
            this.ClientSize = new Size(Math.Min(doc.Width, Screen.PrimaryScreen.WorkingArea.Width - 40), Math.Min(doc.Height, Screen.PrimaryScreen.WorkingArea.Height - 60));

            Rectangle r = DrawRectangle.GetNormalizedRectangle(Fobj.rectangle);
            // Cut from page Pic_On at the same rectangle r, so drawn at r.Location it lines up
            // with the control.
            if (Fobj.ConfigObject is InputBase && ((InputBase)Fobj.ConfigObject).Pic_On > -1)
                OnImg = CutPage(((InputBase)Fobj.ConfigObject).Pic_On, r);
            short kb = -1;
            Cpoint s = new Cpoint(), t = new Cpoint(), p = new Cpoint();
            // Types 1, 5, 8 and 9 take a pop-up only when KB_Source is above 0; type 2 always
            // takes its menu page and area.
            switch (Fobj.f13Type)
            {
                case 1:
                    VarInput vi = (VarInput)Fobj.ConfigObject;
                    if (vi.KB_Source > 0) { kb = vi.Pic_KB; s = vi.Area_KB_Start; t = vi.Area_KB_End; p = vi.Area_KB_Positon; }
                    break;
                case 2:
                    PopMenu pm = (PopMenu)Fobj.ConfigObject;
                    kb = pm.Pic_Menu; s = pm.Area_Menu_Start; t = pm.Area_Menu_End; p.X = pm.Menu_Position_X; p.Y = pm.Menu_Position_Y;
                    break;
                case 5:
                    RtcInput ri = (RtcInput)Fobj.ConfigObject;
                    if (ri.KB_Source > 0) { kb = ri.Pic_KB; s = ri.Area_KB_Start; t = ri.Area_KB_End; p = ri.Area_KB_Positon; }
                    break;
                case 8:
                    TextInput ti = (TextInput)Fobj.ConfigObject;
                    if (ti.KB_Source > 0) { kb = ti.PIC_KB; s = ti.Area_KB_Start; t = ti.Area_KB_End; p = ti.Area_KB_Positon; }
                    break;
                case 9:
                    GBKInput gi = (GBKInput)Fobj.ConfigObject;
                    if (gi.KB_Source > 0) { kb = gi.PIC_KB; s = gi.Area_KB_Start; t = gi.Area_KB_End; p = gi.Area_KB_Positon; }
                    break;
            }
            // Needs a page and positive width and height: start (100,200) and end (400,350) give a
            // 300x150 cut drawn at p.
            if (kb > -1 && t.X > s.X && t.Y > s.Y)
            {
                PopImg = CutPage(kb, new Rectangle(s.X, s.Y, t.X - s.X, t.Y - s.Y));
                PopPoint = new Point(p.X, p.Y);
            }
        }

        /// <summary>
        /// 画面 pageNo 的图片按屏幕尺寸缩放后剪出 area，没有图片时为 null
        /// </summary>
        private Bitmap CutPage(int pageNo, Rectangle area)
        {
            // Null when the page has no entry in Refimglist or its file is gone; the picture is
            // first scaled to Globel.Width by Globel.Height, so area is in screen coordinates.
            if (!Globel.Refimglist.ContainsKey((ushort)pageNo)) return null;
            string file = Path.Combine(Path.Combine(Globel.PrjFilePath, "DD_SET"), Globel.Refimglist[(ushort)pageNo]);
            if (!File.Exists(file)) return null;
            using (Bitmap src = new Bitmap(file))
            using (Bitmap img = FDocSpace.KiResizeImage(src, Globel.Width, Globel.Height))
            {
                return DrawWindow.Cut(img, area.X, area.Y, area.Width, area.Height);
            }
        }

        /// <summary>
        /// 画在画布之后：按下效果、旋转图标的指针、弹出的键盘或菜单
        /// </summary>
        private void drawArea1_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = DrawRectangle.GetNormalizedRectangle(Fobj.rectangle);
            if (Fobj.Cutimage)
            {
                // Without a pressed picture the area is shaded with black at alpha 96 of 255.
                if (OnImg != null)
                    e.Graphics.DrawImage(OnImg, r.Location);
                else
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(96, Color.Black)))
                        e.Graphics.FillRectangle(b, r);
            }
            if (Fobj.f13Type == 105 || Fobj.f13Type == 109)
            {
                // The red line runs from the centre toward IcoRotate's direction: 0 up, 1 right, 2
                // down, 3 left. For r = (10,20,40,30), centre is (30,35) and len 15, so 1 ends at
                // (45,35).
                Point c = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
                int len = Math.Min(r.Width, r.Height) / 2;
                int[] dx = { 0, 1, 0, -1 };
                int[] dy = { -1, 0, 1, 0 };
                using (Pen pen = new Pen(Color.Red, 3))
                    e.Graphics.DrawLine(pen, c, new Point(c.X + dx[Fobj.IcoRotate] * len, c.Y + dy[Fobj.IcoRotate] * len));
            }
            if (Fobj.PopImage && PopImg != null)
                e.Graphics.DrawImage(PopImg, PopPoint);
        }
    }
}
