/*
 * Abstract base for drawable shapes: it holds start and end points, short position fields, two
 * colors, pen width and the cut, selected and target flags. Drawing, hit testing, handle moves and
 * byte output are left to derived classes through virtual members whose defaults do nothing or
 * return neutral values. Selection and click changes are announced through three events.
 * DrawTracker combines HandleCount, GetHandle and GetHandleRectangle to paint grab squares only
 * while the object is selected. The ICustomTypeDescriptor part wraps every property descriptor in
 * GlobalizedPropertyDescriptor and caches the result for property grids.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using SelbeZo.Objects.Editors;
using GlobalizedPropertyGrid;

namespace SelbeZo.Objects
{
    /// <summary>
    /// Serializable, so every instance field of derived shapes travels with it unless marked
    /// NonSerialized.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public abstract class DrawObject : ICloneable, ICustomTypeDescriptor
	{
        private Color color = Color.Black;
        private Color Bcolor = Color.Blue;
        protected DrawObject()
		{
		}
        /// <summary>
        /// When true, both the Color and BColor getters report gray in place of the stored colors;
        /// the stored values stay unchanged and come back once cut is cleared.
        /// </summary>
        protected bool cut = false;
        [Browsable(false)]
        public bool Cut
        {
            get { return cut; }
            set { cut = value; }
        }
        /// <summary>
        /// Has the same effect as the Cut setter and raises no event.
        /// </summary>
        public void SetCutState(bool value)
        {
            cut = value;
        }

        /// <summary>
        /// Owning list reference; Clone copies this reference, so a clone points at the same list
        /// as its source.
        /// </summary>
        internal GraphicsList Parent;
        [Browsable(false)]
        public bool Selected
        {
            get { return selected; }
        }
        private bool selected = false;
        [NonSerialized()]
        private static Color lastUsedColor = Color.Black;
        [NonSerialized()]
        private static int lastUsedPenWidth = 1;
        
        /// <summary>
        /// Raises SelectChanged only when the value actually changes, so setting the same state
        /// twice fires nothing.
        /// </summary>
        public void SetSelectedState(bool value)
        {
            if (value != selected)
            {
                selected = value;
                OnSelectChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fires MutiSelected without touching any state; the meaning of the re-click is left to
        /// the subscribers.
        /// </summary>
        public void SetReClickState()
        {
            OnMutiSelected(this, EventArgs.Empty);
        }
        /// <summary>
        /// Unlike SetSelectedState, this sets selected and raises ClickChanged even when the value
        /// is unchanged.
        /// </summary>
        public void SetClickState(bool value)
        {
            selected = value;
            OnClickChanged(this, EventArgs.Empty);
        }

        // パブリック
        public Point StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }
        public Object configObject;
        public Object ConfigObject
        {
            get { return configObject; }
            set { configObject = value; }
        }
        public Point endPoint;
        [Browsable(false)]
        public Point EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }
        /// <summary>
        /// Example: with color set to Red and cut true, the getter returns Gray; the setter still
        /// stores Red.
        /// </summary>
        public Color Color
        {
            get { if (cut) return Color.Gray; else return color; }
            set { color = value; }
        }
        public Color BColor
        {
            get { if (cut) return Color.Gray; else return Bcolor; }
            set { Bcolor = value; }
        }
        private int penWidth;
        [Browsable(false)]
        public int PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; }
        }
		
        /// <summary>
        /// Hit-test flag, a plain stored value that nothing in this class reads.
        /// </summary>
        private bool fIsTarget = false;    //あたり判定
        [Browsable(false)]
		public bool IsTarget
		{
			get { return fIsTarget; }
			set { fIsTarget = value; }
		}
        
        public Point startPoint;
        /// <summary>
        /// Positions are kept as short, so each coordinate is limited to -32768..32767.
        /// </summary>
        private short fX_Position;		//表示位置 左
        [Browsable(false)]
        public short X_Position
        {
            get { return fX_Position; }
            set { fX_Position = value; }
        }
        private short fY_Position;		//表示位置  上
        public short Y_Position
        {
            get { return fY_Position; }
            set { fY_Position = value; }
        }
        private short fEX_Position;		//終了位置 左
        public short EX_Position
        {
            get { return fEX_Position; }
            set { fEX_Position = value; }
        }
        private short fEY_Position;		//終了位置　上
        public short EY_Position
        {
            get { return fEY_Position; }
            set { fEY_Position = value; }
        }
		
		// パブリック
        [Browsable(false)]
        public virtual int HandleCount
        {
            get { return 0; }
        }
        /// <summary>
        /// Static, so the value is shared by every instance of every derived shape; only derived
        /// classes can set it.
        /// </summary>
        public static Color LastUsedColor
        {
            get { return lastUsedColor; }
            protected set { lastUsedColor = value; }
        }
        public static int LastUsedPenWidth
        {
            get { return lastUsedPenWidth; }
            protected set { lastUsedPenWidth = value; }
        }
		
		// パブリック
        public virtual IDrawObjectEditor GetEditor()
        {
            return null;  // 派生クラスは IDrawObjectEditor を実装しているものを返すこと。
        }

		// パブリック
        public virtual byte[] BuildDrawStr()
        {
            return null;
        }

		// パブリック
        public virtual void Draw(Graphics g)
        {
            
        }

		// パブリック// ハンドル操作をサポートしない派生クラスは Move、MoveHandleTo は override しないこと。
        public virtual Point GetHandle(int handleNumber)
        {
            return new Point(0, 0);
        }
		
		// パブリック
        public virtual Rectangle GetHandleRectangle(int handleNumber)
        {
            // The handle rectangle is a 7 by 7 square centered on the handle point, e.g. a handle
            // at (10,20) gives (7,17,7,7).
            Point p = this.GetHandle(handleNumber);
            return new Rectangle(p.X-3, p.Y-3, 7, 7);
        }

		// パブリック
        public virtual void DrawTracker(Graphics g)
        {
            // Trackers are painted only for selected objects.
            if (!this.Selected) return;
            SolidBrush hbrush = new SolidBrush(Color.Black);
            // Handle numbers start at 1 and run up to HandleCount inclusive, so overrides of
            // GetHandle must use the same numbering.
            for (int i = 1; i <= this.HandleCount; i++)
            {
                g.FillRectangle(hbrush, this.GetHandleRectangle(i));
            }
            hbrush.Dispose();
        }

		// パブリック
        public virtual int HitTest(Point point)
        {
            // -1 means no hit; derived classes are expected to return handle numbers or other
            // codes.
            return -1;
        }
        
        protected virtual bool PointInObject(System.Drawing.Point point)
        {
            return false;
        }

		// パブリック
        public virtual System.Windows.Forms.Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.Default;
        }

		// パブリック
        public virtual bool IntersectsWith(Rectangle rectangle)
        {
            return false;
        }

		// パブリック
        public virtual void Move(int deltaX, int deltaY)
        {}
		
		// パブリック
        public virtual void MoveHandleTo(Point point, int handleNumber)
        {}


        // パブリック// デバッグ用
        public virtual void Dump()
        {
            Trace.WriteLine("");
            Trace.WriteLine(this.GetType().Name);
            Trace.WriteLine("Selected = " +
                selected.ToString(CultureInfo.InvariantCulture));
        }
		
		// パブリック// ペースト操作をサポートしない派生クラスは override しないこと。
        public virtual void Normalize()
        {}

        /// <summary>
        /// Copies the shared last-used color and pen width into this instance; BColor keeps its own
        /// default of blue.
        /// </summary>
        protected void Initialize()
        {
            color = lastUsedColor;
            penWidth = LastUsedPenWidth;
        }

		// パブリック/void
        public event EventHandler SelectChanged;

        /// <summary>
        /// Each raiser calls the handlers with the sender it is given, which the Set methods pass
        /// as this object.
        /// </summary>
        protected void OnSelectChanged(object sender, EventArgs e)
        {
            if (SelectChanged != null) SelectChanged(sender, e);
        }

        public event EventHandler MutiSelected;

        protected void OnMutiSelected(object sender, EventArgs e)
        {
            if (MutiSelected != null)
            {
                MutiSelected(sender, e);
            }
        }

        public event EventHandler ClickChanged;

        protected void OnClickChanged(object sender, EventArgs e)
        {
            if (ClickChanged != null) ClickChanged(sender, e);
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy: points and colors are copied, while reference
        /// fields such as Parent, configObject, the event handler lists and the cached
        /// globalizedProps are shared with the source.
        /// </summary>
        public virtual System.Object Clone()
        {
            return this.MemberwiseClone();
        }

        #region " ICustomTypeDescriptor "

        /// <summary>
        /// Except for the property methods, each descriptor method passes straight to
        /// TypeDescriptor with noCustomTypeDesc true, so this implementation is not called back
        /// recursively.
        /// </summary>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        /// <summary>
        /// Built lazily on the first GetProperties call and then returned unchanged for the life of
        /// the object.
        /// </summary>
        private PropertyDescriptorCollection globalizedProps = null;
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Once the cache is filled, later calls return it whatever attribute filter they pass,
            // so the filter from the first call decides the contents.
            if (globalizedProps == null)
            {
                PropertyDescriptorCollection coll =
                    TypeDescriptor.GetProperties(this, attributes, true);

                globalizedProps = new PropertyDescriptorCollection(null);

                foreach (PropertyDescriptor pd in coll)
                {
                    // Each descriptor is wrapped so a property grid shows the globalized name and
                    // description in place of the raw one.
                    globalizedProps.Add(new GlobalizedPropertyDescriptor(pd));
                }
            }

            return globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // This overload shares the same cache, so whichever overload runs first fixes the
            // collection for both.
            if (globalizedProps == null)
            {
                PropertyDescriptorCollection coll =
                    TypeDescriptor.GetProperties(this, true);

                globalizedProps = new PropertyDescriptorCollection(null);

                foreach (PropertyDescriptor pd in coll)
                {
                    globalizedProps.Add(new GlobalizedPropertyDescriptor(pd));
                }
            }

            return globalizedProps;
        }

        /// <summary>
        /// Every property descriptor is resolved against this object itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion " ICustomTypeDescriptor "
    }
}
