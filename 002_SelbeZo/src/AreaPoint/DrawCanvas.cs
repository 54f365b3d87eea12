/*
 * Shows an optional background picture and lets the user draw, drag, resize and nudge one
 * selection rectangle over it. On mouse down, HitTest picks a mode: outside the rectangle starts
 * Create, inside starts Move, and one of the eight handle squares starts Resize. MouseMove then
 * reshapes Rect for that mode, and MouseUp returns to None and raises RectChanged. Arrow keys
 * shift the rectangle one pixel through IsInputKey. GetHandle numbers the handles 1 to 8 clockwise
 * from the top-left corner, and checkStatus clamps the rectangle into Globel.Width by
 * Globel.Height after nudges, move drags and handle drags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace SelbeZo.AreaPoint
{
    public class DrawCanvas : System.Windows.Forms.UserControl
    {
        public delegate void RectChangedHandle(object sender, Rectangle rect);
        /// <summary>
        /// Raised with the current Rect on each Create drag step, on each arrow-key nudge and on
        /// every mouse release; Move and Resize drags change Rect without raising it until the
        /// button is released.
        /// </summary>
        public event RectChangedHandle RectChanged;
        void OnRectChanged()
        {
            if (RectChanged != null)
            {
                RectChanged(this, Rect);
            }
        }
        /// <summary>
        /// Mode of the current drag: MouseDown sets it from the HitTest result, MouseMove branches
        /// on it, and MouseUp resets it to None.
        /// </summary>
        public enum MouseState
        {
            None,
            Create,
            Move,
            Resize
        }
        //当前手柄
        int CurHandle = -1;
        //图片路径
        string picPath = "";
        /// <summary>
        /// Shows the cursor's x,y position, rewritten on every mouse move.
        /// </summary>
        ToolTip tip;
        //图片偏移坐标
        public Point CutPoint
        {
            get { return cutPoint; }
            set { cutPoint = value; }
        }
        //画板的矩形
        public Rectangle Rect
        {
            get { return rect; }
            // The setter neither clamps, repaints nor raises RectChanged; callers follow it with
            // checkStatus, OnRectChanged or Refresh as they need.
            set { rect = value; }
        }
        //手柄个数
        int HandleCount = 8;
        /// <summary>
        /// Corner where a Create drag started; the opposite corner follows the cursor.
        /// </summary>
        Point mp;
        /// <summary>
        /// Cursor position at the previous mouse event, kept inside the control; MouseMove takes
        /// the drag delta from it before overwriting it.
        /// </summary>
        Point lastPoint;
        public MouseState MSate
        {
            get { return mouseState; }
            set { mouseState = value; }
        }
        /// <summary>
        /// Background bitmap loaded by Picture; it is disposed when replaced and in Dispose.
        /// </summary>
        Bitmap pic;
        Bitmap _CutBmp;

        /// <summary>
        /// 要绘制的位图
        /// </summary>
        public Bitmap CutBmp
        {
            get
            {
                return _CutBmp;
            }
            set
            {
                 _CutBmp= value;
                if (value != null)
                {
                }
            }
        }

        Rectangle rect;
        // 画图状态
        MouseState mouseState;
        // 光标点
        Point cutPoint;
        // 是否绘画
        bool grawCut = false;

        /// <summary>
        ///  是否绘画
        /// </summary>
        public bool GrawCut
        {
            get { return grawCut; }
            set { grawCut = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public DrawCanvas()
        {
            this.Paint += new PaintEventHandler(DrawCanvas_Paint);
            this.MouseDown += new MouseEventHandler(DrawCanvas_MouseDown);
            this.MouseUp += new MouseEventHandler(DrawCanvas_MouseUp);
            this.MouseMove += new MouseEventHandler(DrawCanvas_MouseMove);
            // A 10 by 10 rectangle at the origin until the first drag.
            this.Rect = new Rectangle(0, 0, 10, 10);
            // Double-buffered user painting keeps the Refresh calls made on every mouse move from
            // flickering.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            tip = new ToolTip();
 
            // The tip pops down after 10 s, first appears after 0.5 s and reappears after 0.2 s
            // when moving between controls; with ShowAlways false it only shows while the form is
            // active.
            tip.AutoPopDelay = 10000;
            tip.InitialDelay = 500; 
            tip.ReshowDelay = 200; 
            tip.ShowAlways = false;
        }



        /// <summary>
        /// 判断该键是否是输入键
        /// </summary>
        /// <param name="keyData">要判断的键</param>
        /// <returns>始终为 true。</returns>
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            bool result = false;
            // Arrow keys are acted on here during key preprocessing, not in a KeyDown handler:
            // each one shifts Rect by one pixel, then clamps, notifies and repaints.
            if (keyData == System.Windows.Forms.Keys.Left || keyData == System.Windows.Forms.Keys.Right || 
                keyData == System.Windows.Forms.Keys.Down || keyData == System.Windows.Forms.Keys.Up)
            {
                // 按键事件
                switch (keyData)
                {
                    // 左
                    case System.Windows.Forms.Keys.Left:
                        // Example: Rect (5,5,20,20) with Left becomes (4,5,20,20); at X 0 it
                        // becomes -1, and checkStatus sets it back to 0.
                        this.Rect = new Rectangle(this.Rect.X - 1, this.Rect.Y, this.Rect.Width, this.Rect.Height);
                        result = true;
                        break;
                    // 右
                    case System.Windows.Forms.Keys.Right:
                        this.Rect = new Rectangle(this.Rect.X + 1, this.Rect.Y, this.Rect.Width, this.Rect.Height);
                        result = true;
                        break;
                    // 上
                    case System.Windows.Forms.Keys.Up:
                        this.Rect = new Rectangle(this.Rect.X, this.Rect.Y - 1, this.Rect.Width, this.Rect.Height);
                        result = true;
                        break;
                    // 下
                    case System.Windows.Forms.Keys.Down:
                        this.Rect = new Rectangle(this.Rect.X, this.Rect.Y + 1, this.Rect.Width, this.Rect.Height);
                        result = true;
                        break;
                }
                // 按键改变
                if (result)
                {
                    this.checkStatus();
                    this.OnRectChanged();
                    this.Refresh();
                }
            }
            // Every key, not just the arrows, is reported as an input key, so keys such as Tab
            // reach this control instead of being used for focus moves.
            return true;
        }
        /// <summary>
        /// 响应鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DrawCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // While the mouse is captured these coordinates can lie outside the control, even
            // negative.
            tip.SetToolTip((DrawCanvas)sender, Convert.ToString(e.X) + "," + Convert.ToString(e.Y));
            // The delta is taken from the previous point before lastPoint is overwritten; only
            // Move mode uses it.
            int wc = e.X - lastPoint.X;
            int hc = e.Y - lastPoint.Y;
            // Clamping stops a Create drag at the control's edge. Example: Width 300 and e.X 350
            // give lastPoint.X 300.
            if (e.X > this.Width) lastPoint.X = this.Width;
            else if (e.X < 0) lastPoint.X = 0;
            else lastPoint.X = e.X;
            if (e.Y > this.Height) lastPoint.Y = this.Height;
            else if (e.Y < 0) lastPoint.Y = 0;
            else lastPoint.Y = e.Y;
            if (MSate == MouseState.Create)
            {
                // 光标移动时设置矩形
                if (this.Capture)
                {
                    // The corner dragged to may lie up or left of mp; the rectangle spans both.
                    this.Rect = SelbeZo.Objects.DrawRectangle.GetNormalizedRectangle(mp, lastPoint);
                    this.OnRectChanged();
                    this.Refresh();
                }
            }
            else if (MSate == MouseState.None)
            {
                // With no drag running, the cursor shows what a press would do: a handle gives its
                // resize arrow, the body gives Default and outside gives Cross for a new
                // rectangle.
                int hit = HitTest(e.Location);
                // 获取手柄索引
                if (hit > 0)
                {
                    this.Cursor = this.GetHandleCursor(hit);
                }
                else if (hit == 0)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Cross;
                }
            }

            
           else if (MSate == MouseState.Resize)
            {
                // 移动手柄
                this.MoveHandleTo(e.Location, CurHandle);
                // MoveHandleTo reshapes and clamps rect itself; RectChanged waits for MouseUp.
                this.Refresh();
            }
            else if (MSate == MouseState.Move)
            {
                // Shifts by the delta but keeps the whole rectangle inside the control's own Width
                // and Height. Example: Width 300, X 250, Rect.Width 40, wc 20: 250+20+40 = 310 >
                // 300, so x = 260.
                int x, y;//判断矩形是否出界

                if (this.Rect.X + wc + this.Rect.Width > this.Width)
                    x = this.Width - this.Rect.Width;
                else if (this.Rect.X + wc < 0)
                    x = 0;
                else
                    x = this.Rect.X + wc;

                if (this.Rect.Y + hc + this.Rect.Height > this.Height)
                    y = this.Height - this.Rect.Height;
                else if (this.Rect.Y + hc < 0)
                    y = 0;
                else
                    y = this.Rect.Y + hc;

                this.Rect = new Rectangle(x, y,
                    this.Rect.Width, this.Rect.Height);

                // A second clamp, this time against Globel.Width and Globel.Height.
                this.checkStatus();
                this.Cursor = Cursors.SizeAll;
                this.Refresh();
            }
        }
        /// <summary>
        /// 响应鼠标松开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DrawCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases the capture taken when a Create drag began.
            if (this.Capture)
                this.Capture = false;
            // Raised on every release, for any button and whether or not Rect changed.
            this.OnRectChanged();
            MSate = MouseState.None;
            this.Refresh();
        }
        /// <summary>
        /// 响应鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DrawCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons change nothing here.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //判断点的位置 状态0 = 无 ，1 = 新建，2 = 移动 , 3 =修改
                // 获取手柄索引，-1表示未选中
                int i = HitTest(e.Location);
                // Create starts from a 2 by 2 rectangle at the click. Capturing the mouse keeps
                // MouseMove events coming when the cursor leaves the control.
                if (i < 0)
                {
                    // 新建矩形
                    this.Capture = true;
                    this.Rect = new Rectangle(e.X, e.Y, 2, 2);
                    this.mp = new Point(e.X, e.Y);
                    this.Refresh();
                    this.MSate = MouseState.Create;
                }
                else if (i == 0)
                {
                    //选中控件 移动
                    this.MSate = MouseState.Move;
                    this.Cursor = Cursors.SizeAll;
                }
                else
                {
                    //选中控件 调整大小
                    this.MSate = MouseState.Resize;
                    this.CurHandle = i;
                }
                // Seeds lastPoint so the first move's delta is measured from the press point.
                lastPoint.X = e.X;
                lastPoint.Y = e.Y;
                this.Refresh();
            }
        }
        #region  获取手柄方向图标Cursor
        /// <summary>
        /// 获取手柄方向图标Cursor
        /// </summary>
        /// <param name="handleNumber">手柄编号</param>
        /// <returns>图标</returns>
        public Cursor GetHandleCursor(int handleNumber)
        {
            // Opposite handles share a cursor: 1 and 5 diagonal NWSE, 2 and 6 vertical, 3 and 7
            // diagonal NESW, 4 and 8 horizontal. Any other number gives Default.
            switch (handleNumber)
            {
                //获取手柄方向图标对应的Cursor
                case 1:
                    return System.Windows.Forms.Cursors.SizeNWSE;
                case 2:
                    return System.Windows.Forms.Cursors.SizeNS;
                case 3:
                    return System.Windows.Forms.Cursors.SizeNESW;
                case 4:
                    return System.Windows.Forms.Cursors.SizeWE;
                case 5:
                    return System.Windows.Forms.Cursors.SizeNWSE;
                case 6:
                    return System.Windows.Forms.Cursors.SizeNS;
                case 7:
                    return System.Windows.Forms.Cursors.SizeNESW;
                case 8:
                    return System.Windows.Forms.Cursors.SizeWE;
                default:
                    return System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        #region  属性资源
        public string Picture
        {
            get
            {
                return picPath;
            }
            set
            {
                // Setting the same path again does nothing. A new path disposes the old bitmap
                // before loading, and an empty or null path leaves no background.
                if (picPath != value)
                {
                    picPath = value;
                    if (pic != null) { pic.Dispose(); pic = null; }
                    if (!String.IsNullOrEmpty(value))
                    {
                        // GDI+ 不认 "\" 分隔的路径（Mono）；复制成 32 位图（Mono 双缓冲画不出 24 位图），文件随即关闭
                        using (Bitmap file = new Bitmap(value.Replace('\\', System.IO.Path.DirectorySeparatorChar))) pic = new Bitmap(file);
                    }
                    else
                    {
                        pic = null;
                    }
                    this.Refresh();
                }
            }
        }

        #endregion
        #region  绘制

        /// <summary>
        /// Draws in layers: background picture or a border, then the half-transparent fill and
        /// frame, then CutBmp when enabled, and the handles last so they sit on top.
        /// </summary>
        private void DrawCanvas_Paint(object sender, PaintEventArgs e)
        {
            //绘制选择矩形区域
            if (pic != null)
                e.Graphics.DrawImage(pic, this.ClientRectangle);
            else
                using (Pen border = new Pen(this.BackColor, 0)) e.Graphics.DrawRectangle(border, this.ClientRectangle);
            // This writes the field itself, so painting changes rect. A zero-size or negative size
            // is shown and kept as 2.
            if (rect.Width < 2)
                rect = new Rectangle(rect.X, rect.Y, 2, rect.Height);
            if (rect.Height < 2)
                rect = new Rectangle(rect.X, rect.Y, rect.Width, 2);
            // An alpha of 128 out of 255 lets the background show through the selection.
            using (SolidBrush fill = new SolidBrush(Color.FromArgb(128, Color.SkyBlue))) e.Graphics.FillRectangle(fill, rect);
            using (Pen frame = new Pen(System.Drawing.SystemColors.ActiveBorder, 1)) e.Graphics.DrawRectangle(frame, rect);
            if (CutBmp != null && GrawCut)
            {
                //在选定的区域上绘制位图
                e.Graphics.DrawImage(CutBmp, CutPoint);
            }
            this.DrawTracker(e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (pic != null)
                pic.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region   获取手柄矩形,绘制手柄
        public virtual Rectangle GetHandleRectangle(int handleNumber)
        {
            //以手柄坐标为中心的3x3矩形
            Point point = this.GetHandle(handleNumber);
            // A 3 by 3 square centred on the handle point, also used as its hit area. Example: a
            // handle at (10,20) gives (9,19,3,3).
            return new Rectangle(point.X - 1, point.Y - 1, 3, 3);
        }
        public virtual void DrawTracker(Graphics g)
        {
            SolidBrush blackBrush = new SolidBrush(Color.Black);

            for (int i = 1; i <= HandleCount; i++)
            {
                g.FillRectangle(blackBrush, this.GetHandleRectangle(i));
            }

            blackBrush.Dispose();
        }
        #endregion
        #region 获取和设置手柄的相关信息
        public Point GetHandle(int handleNumber)
        {
            //可以根据手柄代号，获得手柄坐标
            int x, y, xCenter, yCenter;

            // Integer division: X 10 with Width 25 gives xCenter 22.
            xCenter = this.rect.X + this.rect.Width / 2;
            yCenter = this.rect.Y + this.rect.Height / 2;
            x = this.rect.X;
            y = this.rect.Y;

            // 1 top-left, 2 top-middle, 3 top-right, 4 right-middle, 5 bottom-right, 6
            // bottom-middle, 7 bottom-left, 8 left-middle. Any other number falls back to
            // top-left.
            switch (handleNumber)
            {
                case 1:
                    x = this.rect.X;
                    y = this.rect.Y;
                    break;
                case 2:
                    x = xCenter;
                    y = this.rect.Y;
                    break;
                case 3:
                    x = this.rect.Right;
                    y = this.rect.Y;
                    break;
                case 4:
                    x = this.rect.Right;
                    y = yCenter;
                    break;
                case 5:
                    x = this.rect.Right;
                    y = this.rect.Bottom;
                    break;
                case 6:
                    x = xCenter;
                    y = this.rect.Bottom;
                    break;
                case 7:
                    x = this.rect.X;
                    y = this.rect.Bottom;
                    break;
                case 8:
                    x = this.rect.X;
                    y = yCenter;
                    break;
                default:
                    break;
            }
            return new Point(x, y);
        }

        /// <summary>
        /// Handles are tested before the body, so a handle square that overlaps the rectangle still
        /// returns its handle. On a tiny rectangle, where squares overlap, the lowest number wins.
        /// Returns 0 inside the body and -1 outside.
        /// </summary>
        public int HitTest(Point point)
        {
            //测试光标是否在某个手柄上
            for (int i = 1; i <= HandleCount; i++)
            {
                if (this.GetHandleRectangle(i).Contains(point))
                    return i;
            }

            if (this.PointInObject(point))
                return 0;

            return -1;
        }
        protected bool PointInObject(Point point)
        {
            // Rectangle.Contains excludes the right and bottom edge lines.
            return rect.Contains(point);
        }
        /// <summary>
        /// Moves only the edges the handle owns. Left and top are clamped at 0, right and bottom at
        /// Globel.Width and Globel.Height. Example: handle 4 dragged to X 500 with Globel.Width 400
        /// sets Right to 400.
        /// </summary>
        public void MoveHandleTo(Point point, int handleNumber)
        {
            int l = this.rect.Left;
            int t = this.rect.Top;
            int r = this.rect.Right;
            int b = this.rect.Bottom;
            switch (handleNumber)
            {
                case 1:
                    //1是起始点
                    if (point.X<0)
                        l = 0;
                    else
                        l = point.X;
                    if (point.Y < 0)
                        t = 0;
                    else 
                        t = point.Y;
                    break;
                case 2:
                    if (point.Y < 0)
                        t = 0;
                    else 
                        t = point.Y;
                    break;
                case 3:
                    if (point.X > Globel.Width)
                        r = Globel.Width;
                    else
                        r = point.X;
                    if (point.Y < 0)
                        t = 0;
                    else 
                        t = point.Y;
                    break;
                case 4:
                    if (point.X > Globel.Width)
                        r = Globel.Width;
                    else
                        r = point.X;
                    break;
                //是终点
                case 5:
                    if (point.X > Globel.Width)
                        r = Globel.Width;
                    else
                        r = point.X;
                    if (point.Y > Globel.Height)
                        b = Globel.Height;
                    else
                        b = point.Y;
                    break;
                case 6:
                    if (point.Y > Globel.Height)
                        b = Globel.Height;
                    else
                        b = point.Y;
                    break;
                case 7:
                    if (point.X < 0)
                        l = 0;
                    else
                        l = point.X;
                    if (point.Y > Globel.Height)
                        b = Globel.Height;
                    else
                        b = point.Y;
                    break;
                case 8:
                    if (point.X < 0)
                        l = 0;
                    else
                        l = point.X;
                    break;
                default:
                    break;

            }
            // Edges are not reordered. Example: l 10, r 50, and handle 8 dragged to X 60 gives
            // width -10; Paint later raises any width under 2 to 2.
            this.rect = new Rectangle(l, t, r - l, b - t);
            this.checkStatus();
        }

        public void checkStatus()
        {
            //如果截取的宽度大于画布的宽度 rect.width=PW-2;
            //如果截取的高度大于画布的高度 rect.height=PH-2;
            //如果矩形的x+width>画布PW rect.X=PW-rect.Width
            //如果矩形的x<0 rect.x=0;
            //如果矩形的y+Height>画布的高 rect.y=画布的高-rect.H;
            //如果矩形的y<0,rect.y=0
            int PW = Globel.Width;
            // Example with Globel.Width 400: X 380 and Width 50 give NewX 350; Width 500 is first
            // cut to 398, and the X rule then uses 398.
            int PH = Globel.Height;
            int NewX = this.rect.X;
            int NewY = this.rect.Y;
            int NewWidth = this.rect.Width;
            int NewHeight = this.rect.Height;
            if (PW < NewWidth)
                NewWidth = PW - 2;
            if (PH < NewHeight)
                NewHeight = PH - 2;
            if ((this.rect.X + NewWidth) > PW)
            {
                NewX = PW - NewWidth;
            }
            // The negative checks come last and test the original rect.X and rect.Y, so 0 wins
            // even after the far-edge rule has run.
            if (this.rect.X < 0)
            {
                NewX = 0;
            }
            if ((this.rect.Y + NewHeight) > PH)
            {
                NewY = PH - NewHeight;
            }
            if (this.rect.Y < 0)
            {
                NewY = 0;
            }
            this.rect = new Rectangle(NewX, NewY, NewWidth, NewHeight);
        }
        #endregion
        #region 其他
        private void InitializeComponent()
        {
        }
        System.ComponentModel.IContainer components = null;
        #endregion
    }
}
