/*
 * A Windows Forms control that paints the current Document and routes user input to it. Paint
 * fills the document area with a color and stretches an optional picture over the client area. It
 * then scales by Zoom and draws the border, the items and an optional red selection rectangle.
 * Mouse positions are divided by Zoom and handed to the active Tool, and the keyboard moves,
 * resizes, deletes, selects or pastes objects. The KeyDown handler is detached on mouse down and
 * attached on mouse up. CopyObj clones the selection into the shared Globel.tmpclipBoard list and
 * packs the objects' bytes into a 9600-byte buffer, which it sends with WM_COPYDATA to other
 * processes of a given name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.ConfigShow;
using SelbeZo.Core;
using SelbeZo.Objects;
using SelbeZo.Tools;
using System.Diagnostics;
using System.IO;

namespace SelbeZo.Controls
{

    [System.Runtime.InteropServices.ComVisible(true)]
    public class DrawArea : System.Windows.Forms.Control
    {
        #region 全局变量的定义
        /// <summary>
        /// Laid out sequentially to match the Win32 COPYDATASTRUCT carried by WM_COPYDATA. Field
        /// order and types must not change, or the receiver reads the wrong values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData; //can be anything
            public int cbData; //size of lpData buffer
            public IntPtr lpData; //pointer to buffer containing data
        };

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(
            IntPtr hwnd,					// handle to destination window
            int wMsg,			// message
            IntPtr wParam,					// first message parameter
            ref COPYDATASTRUCT lParam		// second message parameter

            );

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);



        /// <summary>
        /// Scale shared by painting and mouse mapping; 1.0 means one document unit per pixel.
        /// </summary>
        private float _zoom = 1.0F;
        private bool MouseUP = false;


        private COPYDATASTRUCT _CopyData = new COPYDATASTRUCT();
        /// <summary>
        /// Outgoing buffer for CopyObj. Input objects fill offsets 0 to 4799 and display objects
        /// start at 4800.
        /// </summary>
        private byte[] TouchData = new byte[9600];

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private Document document;

        private Tool activeTool;

        public Tool SelectTool;

        private bool drawNetRectangle = false;
        private string picturePath;
        private Rectangle netRectangle = new Rectangle();
        public int VarType = 0;

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        private Bitmap Picture;
        private Color BackColor = Color.Blue;
        private Color fColor = Color.Black;
        private bool _Rotate90;
        #endregion

        #region 构造函数
        /// <summary>
        /// Keyboard events are not wired here or in InitializeComponent, so KeyDown handling starts
        /// only after the first mouse up.
        /// </summary>
        public DrawArea()
        {
            InitializeComponent();
            Initialize();
            IsSetTarget = false;
        }
        #endregion



        #region 成员方法
        private void DrawArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Document == null) return;

            MouseUP = false;

            string str;
            bool redraw = false;
            str = e.KeyChar.ToString();

            if (redraw == true) Refresh();

        }

        /// <summary>
        /// Returning true lets arrow keys reach KeyDown instead of moving focus. Once a document
        /// exists this returns true for every key; it returns false only when there is no document.
        /// 方向键在 KeyDown 里移动（MoveByKey）：Mono 对一次按键会问两次 IsInputKey
        /// </summary>
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {

            if (Document == null) return false;
            return true;
        }

        /// <summary>
        /// Arrows move each selected object by one unit. Shift+arrows change its width or height by
        /// one, which casts every selected object to DrawRectangle.
        /// </summary>
        private void MoveByKey(System.Windows.Forms.Keys keyData)
        {
            bool movekey = false;

            switch (keyData)
            {
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Right:
                case System.Windows.Forms.Keys.Down:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Down:
                case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Right:

                    movekey = true;
                    break;
                default:
                    movekey = false;
                    break;
            }
            if (movekey)
            {
                int count = Document.Items.SelectionCount;
                for (int i = 0; i < count; i++)
                {
                    switch (keyData)
                    {
                        case System.Windows.Forms.Keys.Left:
                            Document.Items.GetSelectedObject(i).Move(-1, 0);
                            break;
                        case System.Windows.Forms.Keys.Right:
                            Document.Items.GetSelectedObject(i).Move(1, 0);
                            break;
                        case System.Windows.Forms.Keys.Up:
                            Document.Items.GetSelectedObject(i).Move(0, -1);
                            break;
                        case System.Windows.Forms.Keys.Down:
                            Document.Items.GetSelectedObject(i).Move(0, 1);
                            break;
                        case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Left:
                            ((SelbeZo.Objects.DrawRectangle)Document.Items.GetSelectedObject(i)).rectangle.Width -= 1;
                            break;
                        case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Right:
                            ((SelbeZo.Objects.DrawRectangle)Document.Items.GetSelectedObject(i)).rectangle.Width += 1;
                            break;
                        case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Up:
                            ((SelbeZo.Objects.DrawRectangle)Document.Items.GetSelectedObject(i)).rectangle.Height -= 1;
                            break;
                        case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Down:
                            ((SelbeZo.Objects.DrawRectangle)Document.Items.GetSelectedObject(i)).rectangle.Height += 1;
                            break;
                    }
                }
                // One refresh covers all moved objects, and none happens when nothing is selected.
                if (count > 0) Refresh();

            }
        }

        /// <summary>
        /// Every key goes through MoveByKey first, so arrows and Shift+arrows act before the switch
        /// below handles the other shortcuts.
        /// </summary>
        private void DrawArea_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Document == null) return;

            bool redraw = false;
            MoveByKey(e.KeyData);
            switch (e.KeyData)
            {
                case Keys.Delete:
                    // Delete first copies the page parameter list from Globel.CurrDoc into this
                    // control's document, then DeleteSelection runs with that list.
                    document.PageParamList = Globel.CurrDoc.PageParamList;
                    Document.DeleteSelection();
                    redraw = true;
                    break;
                case System.Windows.Forms.Keys.Escape:
                    Document.Items.UnselectAll();
                    redraw = true;
                    break;
                case System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control:

                    if (e.Control)
                    {
                        Document.Items.SelectAll();
                        redraw = true;
                    }
                    break;
                // Ctrl+V pastes from the shared clipboard list. When the list is empty PasteObj
                // does nothing, but the view is still refreshed.
                case System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control:
                    if (e.Control)
                    {
                        redraw = true;
                        PasteObj();
                    }

                    break;
                default:
                    break;
            }
            if (redraw) Refresh();

        }

        /// <summary>

        /// 初始化COPYDATASTRUCT结构
        /// 清空发送缓冲区，避免发送多余数据

        /// </summary>
        private void initTouch()
        {
            // Every byte is set to 0xFF, so data from a previous copy is not sent again and unused
            // space goes out as 0xFF.
            for (int i = 0; i < TouchData.Length; i++)
                TouchData[i] = 0xff;
        }

        /// <summary>
        /// Each selected object must be a DrawRectangle whose ConfigObject implements IPositionFace
        /// and derives from InputBase (f13Type below 100) or ShowBase, or a cast below throws. The
        /// clipboard list is emptied only when at least one object is selected.
        /// </summary>
        private void CopyObj()
        {
            List<DrawObject> SelectedObj = Document.GetSelectedObjects();
            if (SelectedObj.Count == 0) return;
            if (Globel.tmpclipBoard != null)
            {
                Globel.tmpclipBoard.Clear();
            }
            else
            {
                Globel.tmpclipBoard = new List<DrawObject>();
            }

            initTouch();
            int offet = 0;
            int iconOffset = 4800;

            foreach (DrawObject Obj in SelectedObj)
            {
                // The clone goes to the clipboard. The original's ConfigObject is the one
                // repositioned and serialized below.
                DrawObject newObj = (DrawObject)Obj.Clone();
                DrawRectangle DrObj = (DrawRectangle)Obj;

                // f13Type below 100 marks input objects, whose bytes go into the first half. A
                // block is written only when it ends at or before 4800.
                if (DrObj.f13Type < 100)
                {
                    ((IPositionFace)(DrObj.ConfigObject)).SetPosition(DrObj.Rectangle);
                    byte[] bt = ((InputBase)DrObj.ConfigObject).GetByte();
                    if (offet + bt.Length <= 4800)
                    {
                        bt.CopyTo(TouchData, offet);
                        offet += bt.Length;
                    }

                }
                //遍历所有显示类对象

                if (!(DrObj.f13Type < 100))
                {
                    ((SelbeZo.ConfigInput.IPositionFace)(DrObj.ConfigObject)).SetPosition(DrObj.Rectangle);
                    ((ShowBase)DrObj.ConfigObject).GetData();
                    // Display blocks are placed back to back from offset 4800 as long as the start
                    // offset is below 9600.
                    if (iconOffset < 9600)
                    {
                        int nlength = ((ShowBase)DrObj.ConfigObject).Data.Length;
                        ((SelbeZo.ConfigShow.ShowBase)DrObj.ConfigObject).Data.CopyTo(TouchData, iconOffset);
                        iconOffset += nlength;
                    }

                }

                Globel.tmpclipBoard.Add(newObj);

            }


            // An empty PressName skips sending, but the buffer and the clipboard have already been
            // filled.
            if (Globel.PressName != "")
            {
                // The whole pass runs eight times, looking processes up again each time, so every
                // matching window receives the same 9600 bytes eight times.
                for (int i = 0; i < 8; i++)
                {
                    IntPtr winFormHandle1 = new IntPtr(0);

                    Process[] altPro = Process.GetProcessesByName(Globel.PressName);
                    foreach (Process p in altPro)
                    {
                        // A process whose main window handle equals this control's parent handle
                        // is skipped, so the parent window is not sent its own data.
                        if (p.MainWindowHandle.ToInt32() != this.Parent.Handle.ToInt32())
                        {
                            COPYDATASTRUCT cds = new COPYDATASTRUCT();
                            cds.dwData = (IntPtr)0;
                            cds.cbData = TouchData.Length;
                            cds.lpData = Marshal.AllocHGlobal(TouchData.Length);
                            Marshal.Copy(TouchData, 0, cds.lpData, TouchData.Length);

                            // 0x4A is WM_COPYDATA, and the parent's handle goes as wParam to name
                            // the sender. SendMessage waits until the receiver has handled the
                            // message, so the unmanaged copy is still valid while it is read and
                            // can be freed right after.
                            SendMessage(p.MainWindowHandle, 0x4A, this.Parent.Handle, ref cds);
                            Marshal.FreeHGlobal(cds.lpData);
                        }
                    }
                    foreach (Process p in altPro) p.Dispose();
                }

            }

        }

        /// <summary>
        /// Hands the shared list to the document and pastes only when the list holds at least one
        /// object.
        /// </summary>
        private void PasteObj()
        {

            if (Globel.tmpclipBoard != null && Globel.tmpclipBoard.Count > 0)
            {
                Document.ToClopBoard(Globel.tmpclipBoard);
                Document.Paste();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it also releases the tooltip.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer generated code
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 100;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 500;
            this.toolTip1.ShowAlways = true;
            this.DoubleClick += new System.EventHandler(this.DrawArea_DoubleClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawArea_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseUp);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 双击鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawArea_DoubleClick(object sender, System.EventArgs e)
        {
            // The double click is passed on unchanged, with no zoom scaling.
            ActiveTool.OnDoubleClick(this, e);
        }

        /// <summary>

        /// 面色
        /// </summary>

        public Color FColor
        {
            get
            {
                return fColor;
            }

            set
            {
                fColor = value;
                Refresh();
            }
        }
        /// <summary>
        /// 背景色

        /// </summary>
        public Color backColor
        {
            get
            {
                return BackColor;
            }

            // Paint fills with this value, held in a private field that hides the inherited
            // BackColor. Setting Control.BackColor does not change the document fill.
            set
            {
                BackColor = value;
                Refresh();
            }
        }
        /// <summary>
        /// 图片路径

        /// </summary>
        public string PicturePath
        {
            get
            {
                return picturePath;
            }
            set
            {
                picturePath = value;
                // The old bitmap is disposed on every assignment. A null, empty or missing path
                // leaves no picture, and Refresh runs in every case.
                if (Picture != null) { Picture.Dispose(); Picture = null; }
                if (value != null && value != "")
                {
                    if (File.Exists(value))
                    {
                        // GDI+ 不认 "\" 分隔的路径（Mono），换成本机的分隔符；复制成 32 位图（Mono 双缓冲画不出 24 位图），文件随即关闭
                        using (Bitmap file = new Bitmap(value.Replace('\\', Path.DirectorySeparatorChar))) Picture = new Bitmap(file);
                    }
                    else Picture = null;
                }
                else if (Picture != null) Picture = null;
                Refresh();
            }

        }

        /// <summary>
        /// false表示横屏，否则竖屏
        /// </summary>
        public bool Rotate90
        {
            get
            {
                return _Rotate90;
            }
            set
            {
                _Rotate90 = value;
            }
        }


        public Rectangle NetRectangle
        {
            get
            {
                return netRectangle;
            }
            set
            {
                netRectangle = value;
            }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool DrawNetRectangle
        {
            get
            {
                return drawNetRectangle;
            }
            set
            {
                drawNetRectangle = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Tool ActiveTool
        {
            get
            {
                return activeTool;
            }
            set
            {
                activeTool = value;
            }
        }

        [ReadOnly(true), Browsable(false)]
        public Document Document
        {
            get
            {
                return document;
            }
            set
            {
                document = value;

            }
        }

        /// <summary>
        /// No range check. Paint multiplies by this value and GetScaledMouseEvent divides by it.
        /// </summary>
        public float Zoom
        {
            get
            {
                return _zoom;
            }
            set
            {
                _zoom = value;
            }
        }

        private void DrawArea_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Without a document the rectangle is empty, so the fill and the border cover nothing.
            Rectangle ComponentRect = document == null ? Rectangle.Empty : new Rectangle(0, 0, document.Width, document.Height);
            SolidBrush myBrush = new SolidBrush(backColor);
            e.Graphics.FillRectangle(myBrush, ComponentRect);
            // The picture is drawn before ScaleTransform, so it always fills the client area in
            // screen pixels. Everything drawn after the transform is scaled by Zoom.
            if (Picture != null)
            {
                e.Graphics.DrawImage(Picture, this.ClientRectangle);

            }
            e.Graphics.ScaleTransform(Zoom, Zoom);

            Pen p1 = new Pen(Color.Black);
            e.Graphics.DrawRectangle(p1, ComponentRect);
            if (Document != null)
            {
                document.Items.Draw(e.Graphics);
            }

            DrawNetSelection(e.Graphics);
            myBrush.Dispose();
            p1.Dispose();


        }

        private void DrawArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Keyboard handling is detached while a button is down and reattached in
            // DrawArea_MouseUp, so keys pressed during a drag are not handled here.
            this.KeyDown -= new KeyEventHandler(DrawArea_KeyDown);

            if (e.Button == MouseButtons.Left)
            {
                ActiveTool.OnMouseDown(this, GetScaledMouseEvent(e));

            }
            else if (e.Button == MouseButtons.Right)
            {
                // When Globel.RightCancel is 1, a right click also swaps the current tool for a
                // new pointer tool before the hit test.
                if (Globel.RightCancel == 1) ActiveTool = new ToolPointer();

                OnContextMenu(GetScaledMouseEvent(e));
            }
        }

        /// <summary>
        /// Takes focus first unless IsSetTarget is set; focus is what lets key events reach the
        /// control after a click. Coordinates and wheel delta are divided by Zoom and rounded by
        /// Convert.ToInt32, which rounds halves to even. At Zoom 2, X 101 gives 50.5 and then 50,
        /// and X 103 gives 51.5 and then 52.
        /// </summary>
        private MouseEventArgs GetScaledMouseEvent(MouseEventArgs e)
        {

            if (IsSetTarget)
            {
            }
            else
                Focus();
            return new MouseEventArgs(e.Button, e.Clicks,
                Convert.ToInt32(e.X / Zoom), Convert.ToInt32(e.Y / Zoom), Convert.ToInt32(e.Delta / Zoom));
        }

        private bool showScreenColor = false;
        public bool ShowScreenColor
        {
            get { return showScreenColor; }
            set { showScreenColor = value; }
        }
        private bool isSetTarget = false;
        public bool IsSetTarget
        {
            get { return isSetTarget; }
            set { isSetTarget = value; }
        }

        private void DrawArea_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The tooltip delays are reset on every move, replacing the values set in
            // InitializeComponent.
            toolTip1.AutoPopDelay = 10000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 200;
            toolTip1.ShowAlways = false;  // 设置不足条件是否显示工具提示，即指定工具提示是应该仅在激活窗体时显示还是将其总是显示。
            MouseEventArgs arg_New = GetScaledMouseEvent(e);


            // Exceptions from the tool are swallowed, and the tooltip below is still updated. A
            // move with the right or middle button held only resets the cursor.
            try
            {
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.None) ActiveTool.OnMouseMove(this, arg_New); else Cursor = Cursors.Default;

            }
            catch
            {
            }


            if (IsSetTarget)
            {
            }
            else
            {

                if (ShowScreenColor)
                {
                    //  得到视屏光标位置的颜色值，及RGB三原色的值
                    Graphics g = Graphics.FromHwnd(this.Handle);
                    // The whole control is rendered into a new bitmap on each move to read one
                    // pixel at the unscaled mouse position. A position outside the bitmap throws,
                    // and the handler then returns with no tooltip. The finally block disposes
                    // both objects either way.
                    Bitmap bit = new Bitmap(Width, Height);
                    this.DrawToBitmap(bit, new Rectangle(new Point(0, 0), new Size(Width, Height)));
                    Color cc;
                    try
                    {
                        cc = bit.GetPixel(e.X, e.Y);

                    }
                    catch { return; }
                    finally { bit.Dispose(); g.Dispose(); }

                    // The color is packed as 16-bit RGB565 and shown as four hex digits. The high
                    // byte holds five red bits and three green bits, the low byte three green bits
                    // and five blue bits. White gives FFFF, pure red (255, 0, 0) gives F800 and
                    // pure blue gives 001F.
                    byte cRed = (byte)(cc.R & 0xf8);
                    byte cGreen = (byte)(cc.G & 0xfc);
                    byte cBlue = (byte)(cc.B & 0xf8);

                    byte cL = (byte)(cRed + (cGreen >> 5));
                    byte cH = (byte)((cGreen << 3) + (cBlue >> 3));

                    toolTip1.SetToolTip((DrawArea)sender, Convert.ToString(arg_New.X) + "," + Convert.ToString(arg_New.Y) + " \r\nColor: " + cL.ToString("X2") + cH.ToString("X2") + "");

                }
                else { toolTip1.SetToolTip((DrawArea)sender, Convert.ToString(arg_New.X) + "," + Convert.ToString(arg_New.Y)); }
            }


        }


        private void DrawArea_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Removing before adding keeps exactly one KeyDown subscription, whichever button is
            // released and however often.
            this.KeyDown -= new KeyEventHandler(DrawArea_KeyDown);
            if (e.Button == MouseButtons.Left)
            {
                MouseUP = true;
                ActiveTool.OnMouseUp(this, GetScaledMouseEvent(e));
            }

            this.KeyDown += new KeyEventHandler(DrawArea_KeyDown);
        }


        /// <summary>
        /// Turns on user painting with double buffering, then installs a fresh pointer tool and an
        /// empty document. Calling it again discards the current document.
        /// </summary>
        public void Initialize()
        {
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            activeTool = new ToolPointer();

            //  Document         		
            document = new Document();


        }

        /// <summary>
        /// The Graphics passed from Paint is already scaled by Zoom, so NetRectangle is drawn in
        /// scaled space.
        /// </summary>
        public void DrawNetSelection(Graphics g)
        {
            if (!DrawNetRectangle) return;
            ControlPaint.DrawFocusRectangle(g, NetRectangle, Color.Red, Color.Red);
        }

        /// <summary>
        /// Picks the first item, in list order, whose HitTest returns 0. Right-clicking an
        /// unselected object makes it the only selection, right-clicking a selected one keeps the
        /// whole selection, and empty space clears it.
        /// </summary>
        private void OnContextMenu(MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            int count = Document.Items.Count;
            DrawObject Obj = null;
            for (int i = 0; i < count; i++)
            {
                if (Document.Items[i].HitTest(p) == 0)
                {
                    Obj = Document.Items[i];
                    break;
                }
            }

            if (Obj != null)
            {
                if (!Obj.Selected)
                    Document.Items.UnselectAll();
                Obj.SetSelectedState(true);
            }
            else
            {
                Document.Items.UnselectAll();
            }
            Refresh();
        }
        #endregion
    }



}
