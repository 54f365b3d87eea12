/*
 * A rectangular control area on a page: it draws itself as an outline with an optional name,
 * answers hit tests, resizes through eight handles and saves itself by name-keyed serialization.
 * The stored rectangle can hold a negative width or height after a handle is dragged past the
 * opposite edge, so drawing, hit tests and intersection go through GetNormalizedRectangle, and
 * Normalize rewrites it. Clone also copies an InputBase or ShowBase configuration through its own
 * Clone.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace SelbeZo.Objects
{
    /// <summary>
    /// 画面上的一个控件区域：f13Type 是控件类型（小于 100 为触控，100 以上为显示），
    /// ConfigObject 是它的配置（InputBase 或 ShowBase）
    /// 控制点 1 左上，顺时针到 8 左中
    /// </summary>
    [Serializable]
    public class DrawRectangle : DrawObject, ISerializable
    {
        public Rectangle rectangle;
        public int f13Type;
        public int Showtype;
        public string CodeCMD = "";
        public string CodeMS = "";
        public string Cutfile = "";
        public string Toimage = "";
        public int DHXG;
        public int DisMode;
        public Size ScreenSize;
        /// <summary>
        /// Cutimage, PopImage and IcoRotate are not among the serialized fields, so an object
        /// loaded from a file starts with false, false and 0.
        /// </summary>
        public bool Cutimage;      // 预览：按下效果
        public bool PopImage;      // 预览：弹出键盘或菜单
        public int IcoRotate;      // 预览：旋转图标的角度（0..3）

        public DrawRectangle()
        {
            Initialize();
        }

        public DrawRectangle(int x, int y, int width, int height)
            : this()
        {
            rectangle = new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Reads exactly the keys GetObjectData writes; a key renamed on one side only makes
        /// loading throw SerializationException.
        /// </summary>
        protected DrawRectangle(SerializationInfo info, StreamingContext context)
        {
            rectangle = (Rectangle)info.GetValue("Rectangle", typeof(Rectangle));
            f13Type = info.GetInt32("f13Type");
            ConfigObject = info.GetValue("ConfigObject", typeof(object));
            Color = (Color)info.GetValue("Color", typeof(Color));
            BColor = (Color)info.GetValue("BColor", typeof(Color));
            PenWidth = info.GetInt32("PenWidth");
            Showtype = info.GetInt32("Showtype");
            CodeCMD = info.GetString("CodeCMD");
            CodeMS = info.GetString("CodeMS");
            Cutfile = info.GetString("Cutfile");
            Toimage = info.GetString("Toimage");
            DHXG = info.GetInt32("DHXG");
            DisMode = info.GetInt32("DisMode");
            ScreenSize = (Size)info.GetValue("ScreenSize", typeof(Size));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Rectangle", rectangle);
            info.AddValue("f13Type", f13Type);
            info.AddValue("ConfigObject", ConfigObject);
            info.AddValue("Color", Color);
            info.AddValue("BColor", BColor);
            info.AddValue("PenWidth", PenWidth);
            info.AddValue("Showtype", Showtype);
            info.AddValue("CodeCMD", CodeCMD);
            info.AddValue("CodeMS", CodeMS);
            info.AddValue("Cutfile", Cutfile);
            info.AddValue("Toimage", Toimage);
            info.AddValue("DHXG", DHXG);
            info.AddValue("DisMode", DisMode);
            info.AddValue("ScreenSize", ScreenSize);
        }

        public Rectangle Rectangle
        {
            get { return rectangle; }
            set { rectangle = value; }
        }

        public void SetRectangle(int x, int y, int width, int height)
        {
            rectangle = new Rectangle(x, y, width, height);
        }

        public override object Clone()
        {
            // For an InputBase or ShowBase config, the copy's ConfigObject becomes the result of
            // that config's own Clone; any other config keeps what base.Clone gave.
            DrawRectangle r = (DrawRectangle)base.Clone();
            if (ConfigObject is SelbeZo.ConfigInput.InputBase) r.ConfigObject = ((SelbeZo.ConfigInput.InputBase)ConfigObject).Clone();
            if (ConfigObject is SelbeZo.ConfigShow.ShowBase) r.ConfigObject = ((SelbeZo.ConfigShow.ShowBase)ConfigObject).Clone();
            return r;
        }

        public override void Draw(Graphics g)
        {
            // Types below 100 use Color, others BColor, for both outline and name; a PenWidth
            // below 1, such as 0, draws at width 1.
            using (Pen pen = new Pen(f13Type < 100 ? Color : BColor, PenWidth < 1 ? 1 : PenWidth))
            {
                g.DrawRectangle(pen, GetNormalizedRectangle(rectangle));
            }
            if (Globel.ShowText)
            {
                string name = ConfigName();
                using (Font font = new Font("宋体", 9f))
                using (SolidBrush brush = new SolidBrush(f13Type < 100 ? Color : BColor))
                {
                    // The name is wrapped inside the normalized area in a 9-point font.
                    g.DrawString(name, font, brush, GetNormalizedRectangle(rectangle));
                }
            }
        }

        /// <summary>
        /// 控件名称；名称为空时 Desc 给出类型的默认名称
        /// </summary>
        private string ConfigName()
        {
            if (ConfigObject is SelbeZo.ConfigInput.InputBase) return ((SelbeZo.ConfigInput.InputBase)ConfigObject).Desc;
            if (ConfigObject is SelbeZo.ConfigShow.ShowBase) return ((SelbeZo.ConfigShow.ShowBase)ConfigObject).Desc;
            return "";
        }

        public override int HandleCount
        {
            get { return 8; }
        }

        public override Point GetHandle(int handleNumber)
        {
            // Handles come from the stored rectangle, not the normalized one. For (10,20,40,30):
            // handle 2 is (30,20), 4 is (50,35), 5 is (50,50); 8 and any number outside 1..7 give
            // (10,35).
            int x = rectangle.X, y = rectangle.Y;
            int xCenter = rectangle.X + rectangle.Width / 2;
            int yCenter = rectangle.Y + rectangle.Height / 2;
            int right = rectangle.Right, bottom = rectangle.Bottom;
            switch (handleNumber)
            {
                case 1: return new Point(x, y);
                case 2: return new Point(xCenter, y);
                case 3: return new Point(right, y);
                case 4: return new Point(right, yCenter);
                case 5: return new Point(right, bottom);
                case 6: return new Point(xCenter, bottom);
                case 7: return new Point(x, bottom);
                default: return new Point(x, yCenter);
            }
        }

        /// <summary>
        /// 选中时先查控制点（返回 1..8），再查区域内部（返回 0），都不是返回 -1
        /// </summary>
        public override int HitTest(Point point)
        {
            if (Selected)
            {
                // Handles are tried before the interior, so a point on a handle inside the area
                // returns the handle number, not 0.
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point)) return i;
                }
            }
            return PointInObject(point) ? 0 : -1;
        }

        protected override bool PointInObject(Point point)
        {
            return GetNormalizedRectangle(rectangle).Contains(point);
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            // Opposite handles share a cursor: 1 and 5 on one diagonal, 3 and 7 on the other.
            switch (handleNumber)
            {
                case 1: case 5: return Cursors.SizeNWSE;
                case 2: case 6: return Cursors.SizeNS;
                case 3: case 7: return Cursors.SizeNESW;
                case 4: case 8: return Cursors.SizeWE;
                default: return Cursors.Default;
            }
        }

        public override void MoveHandleTo(Point point, int handleNumber)
        {
            // Each handle moves only its own edges and the rectangle is rebuilt from them, so
            // dragging past the opposite edge leaves a negative size. For (10,20,40,30), handle 5
            // to (5,60) gives (10,20,-5,40), which Normalize turns into (5,20,5,40).
            int left = rectangle.Left, top = rectangle.Top, right = rectangle.Right, bottom = rectangle.Bottom;
            switch (handleNumber)
            {
                case 1: left = point.X; top = point.Y; break;
                case 2: top = point.Y; break;
                case 3: right = point.X; top = point.Y; break;
                case 4: right = point.X; break;
                case 5: right = point.X; bottom = point.Y; break;
                case 6: bottom = point.Y; break;
                case 7: left = point.X; bottom = point.Y; break;
                case 8: left = point.X; break;
            }
            SetRectangle(left, top, right - left, bottom - top);
        }

        public override bool IntersectsWith(Rectangle rectangle)
        {
            // The parameter hides the field, so this.rectangle is the object's own area.
            return GetNormalizedRectangle(this.rectangle).IntersectsWith(rectangle);
        }

        public override void Move(int deltaX, int deltaY)
        {
            // Moves the origin only; the size, even a negative one, is kept.
            rectangle.X += deltaX;
            rectangle.Y += deltaY;
        }

        public override void Normalize()
        {
            rectangle = GetNormalizedRectangle(rectangle);
        }

        public static Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2)
        {
            // Builds the rectangle from two opposite corners in any order: (50,40) and (10,10)
            // give (10,10,40,30).
            return new Rectangle(Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
        }

        public static Rectangle GetNormalizedRectangle(Point p1, Point p2)
        {
            return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }

        public static Rectangle GetNormalizedRectangle(Rectangle r)
        {
            // Turns r into its two corners, so a negative size flips to the other side:
            // (10,20,-5,40) becomes (5,20,5,40).
            return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
        }
    }
}
