/*
 * Holds one drawing page: its size, name, a GraphicsList of drawn items, a list of PageParam
 * address entries, and several address strings. Every constructor either calls Defaults or wires
 * the item list itself, so selection events from the list are always passed on to subscribers of
 * this object. The editing commands act on the items whose Selected flag is set: delete,
 * copy/cut/paste through a private clipboard, alignment against the list's DrawTarget, and moving
 * items to the front or back. Name, Height and Width set a dirty flag when they change. Saving and
 * loading go through a custom ISerializable pair that writes and reads a fixed set of named
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using SelbeZo.Objects;
using SelbeZo.Data;

using SelbeZo.Core;
namespace SelbeZo.Core
{
	/// <summary>
	/// Summary description for Document.
	/// </summary>
	[Serializable, ComVisible(true)]
    public class Document : ISerializable
	{

        private int _Picpix = 0;
        private int _Tag = 0;
		private DataSource _dataSource;
		private bool _isDirty;
		private int _height;
		private int _width;
		private string _filename="";
        private string _FilePath;
		private string _name = "default document";
        private DrawObject _FristSelection;
        private GraphicsList _items;
		[NonSerialized]
        private bool _designMode = true;
		private List<string> _picList = new List<string>(2);

        /// <summary>
        /// Address entries with a Used flag; Check_AddressRepeat searches them by ParamAddress, and
        /// DeleteSelection clears Used for the entry a deleted item pointed to.
        /// </summary>
        private List<PageParam> _PageParamList;
        public List<PageParam> SpPageParamList;
		public Document()
		{
			Showtype=0;
			Defaults();
		}
        public bool TempDrawBtn=false;
        /// <summary>
        /// Sets SPAddress and VarAddress before Defaults, which then assigns the same values again;
        /// only TempDrawBtn and UAlign differ from the parameterless constructor.
        /// </summary>
        public Document(bool Dbtn)
        {
            TempDrawBtn = Dbtn;
            Showtype = 0;
            SPAddress = "5000";
            VarAddress = "0000";
            this.UAlign = TUAlignment.None;
            Defaults();
        }
        /// <summary>
        /// Defaults runs first because it resets _name, so assigning the argument afterwards is
        /// what keeps the given name.
        /// </summary>
        public Document(string name)
        {
            Defaults();
            _name = name;
        }
        public enum TUAlignment
        {
            None = -1,
            Left = 0,
            Top = 1,
            WidthA = 2,
            Height = 3
        }
        public TUAlignment UAlign { get; set; }

        /// <summary>
        /// Detaches the two handlers that Defaults or the deserialization constructor attached;
        /// after this, selection changes in the item list no longer reach this object's events.
        /// </summary>
        public void Clear()
        {
            _items.SelectedObjectChanged -= new EventHandler(_items_SelectedObjectChanged);
            _items.MutiSelectedChanged -= new EventHandler(_items_MutiSelectedChanged);
        }
		/// <summary>
		/// Shared setup for the ordinary constructors: a 600 by 480 page, default addresses, and a
		/// new item list and parameter list. The list's events are hooked and parentDocument is set
		/// here, so a fresh document relays selection changes straight away.
		/// </summary>
		private void Defaults()
		{
			 _name = "default document";

			_height = 480;
			_width = 600;
            SPAddress = "5000";
            VarAddress = "0000";
			_items = new GraphicsList();
            _PageParamList = new List<PageParam>();
			_items.SelectedObjectChanged += new EventHandler(_items_SelectedObjectChanged);
			_items.MutiSelectedChanged += new EventHandler(_items_MutiSelectedChanged);
			_items.parentDocument=this;
		}

        /// <summary>
        /// Public entry point that lets other code raise MutiSelectedObjectChanged directly,
        /// without a change in the item list.
        /// </summary>
        public void MutiSelectedChange(object sender, EventArgs e)
        {
            OnMutiSelectedObjectChanged(sender, e);
        }
        private void _items_MutiSelectedChanged(object sender, EventArgs e)
        {
            OnMutiSelectedObjectChanged(sender, e);
        }
		private void _items_SelectedObjectChanged(object sender, EventArgs e)
		{
			OnSelectedObjectChanged(sender,e);
		}

        private void _items_ClickObjectChanged(object sender, EventArgs e)
        {
            OnClickObjectChanged(sender, e);
        }
        public int Showtype { get; set; }
        /// <summary>
        /// The setter marks the document dirty only when the value changes, but it writes
        /// Globel.Height on every assignment. Setting 480 twice updates Globel both times and sets
        /// the dirty flag at most once.
        /// </summary>
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (_height != value)
                {
                    _height = value;
                    SetDirtyFlag(true);
                }
                Globel.Height = value;
            }
        }
        public List<string> PicList
        {
            get
            {
                return _picList;
            }
            set
            {
                _picList = value;
            }
        }

        public ushort ImageIndex { get; set; }
        public string filename
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }
        public string FilePath
        {
            get
            {
                return _FilePath;
            }
            set
            {
                _FilePath = value;
            }
        }
        public int Picpix
        {
            get
            {
                return _Picpix;
            }
            set
            {
                _Picpix = value;
            }
        }
        public string VarAddress { get; set; }
        public bool AutoVP { get; set; }
        public string SPAddress { get; set; }
        public string CurrVarAddress { get; set; }
        public string CurrSPAddress { get; set; }
        public int Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
            }
        }
        public DrawObject FristSelection
        {
            get
            {
                return _FristSelection;
            }
            set
            {
                if (_FristSelection != value)
                {
                    _FristSelection = value;
                }
            }
        }
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (_width != value)
                {
                    _width = value;
                    SetDirtyFlag(true);
                }
                // Runs outside the change check, so Globel.Width always follows the last value
                // assigned, even when it equals the current width.
                Globel.Width = value;
            }
        }

        /// <summary>
        /// Setting the same name again leaves the dirty flag as it is.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    SetDirtyFlag(true);
                }
            }
        }

        [ComVisible(true)]
        public GraphicsList Items
		{
			get
			{
				return _items;
			}
			set
			{
				_items=value;
			}
		}
        public List<PageParam> PageParamList
        {
            get
            {
                return _PageParamList;
            }
            set
            {

                _PageParamList = value;
            }
        }
        /// <summary>
        /// 检查地址重复
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int Check_AddressRepeat(string Value)
        {
            // Returns the index of the first PageParam whose ParamAddress text equals Value, or -1
            // when none matches or the list is empty. For example, with addresses "0001" and
            // "0002", Value "0002" gives 1.
            int j = -1;
            for (int i = 0; i < this.PageParamList.Count; i++)
            {
                if (this.PageParamList[i].ParamAddress.ToString() == Value.ToString())
                {
                    j = i;
                    // Stops at the first hit, so if two entries share an address only the lower
                    // index is returned.
                    break;
                }
            }
            return j;
        }
		/// <summary>
		/// datasource
		/// </summary>
		public DataSource DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				_dataSource=value;
			}
		}
		/// <summary>
		/// isD
		/// </summary>
		public bool IsDirty
		{
			get
			{
				return _isDirty;
			}
		}
		/// <summary>
		/// The flag is cleared only by a call here; the Name, Height and Width setters only ever
		/// pass true.
		/// </summary>
		public void SetDirtyFlag(bool value)
		{
			_isDirty=value;
		}
		/// <summary>
		/// is data bound
		/// </summary>
		/// <returns></returns>
		public bool IsDataBound()
		{
			// Both checks are needed: a data source that is set but reports itself invalid counts
			// as unbound.
			if (DataSource!=null && DataSource.IsValid())
				return true;
			else return false;
		}
		/// <summary>
		/// design mode
		/// </summary>
		public bool DesignMode
		{
			get
			{
				return _designMode;
			}
			set
			{
				_designMode=value;
			}
		}
        /*流水线拖动事件
         */ 
        public event EventHandler MutiSelectedObjectChanged;
        /// <summary>
        /// Raised both by the item list and by MutiSelectedChange; nothing is sent when there are
        /// no subscribers.
        /// </summary>
        protected void OnMutiSelectedObjectChanged(object sender, EventArgs e)
        {
            if (MutiSelectedObjectChanged != null)
                MutiSelectedObjectChanged(sender, e);
        }
        /*画矩形事件
         */ 
        public event EventHandler SelectedObjectChanged;

        /// <summary>
        /// Raised when the item list reports a selection change and also by DeleteSelection, which
        /// passes this document as sender.
        /// </summary>
        protected void OnSelectedObjectChanged(object sender, EventArgs e)
        {
            if (SelectedObjectChanged != null)
                SelectedObjectChanged(sender, e);
        }
        /*点击事件
         */ 
        public event EventHandler ClickObjectChanged;

        protected void OnClickObjectChanged(object sender, EventArgs e)
        {
            if (ClickObjectChanged != null)
                ClickObjectChanged(sender, e);
        }

		/// <summary>
		/// get selected objects
		/// </summary>
		/// <returns></returns>
		public List<DrawObject> GetSelectedObjects()
		{
			// Builds a new list on each call, keeping the order of Items; removing entries from
			// the result does not change the document.
			List<DrawObject> selections = new List<DrawObject>();
			foreach (DrawObject o in Items)
			{
				if (o.Selected)
					selections.Add(o);
			}
			return selections;
		}
        public void DeleteSelection()
        {
            // The selection is copied first so that Items can be changed inside the loop without
            // changing the collection being walked.
            List<DrawObject> selections = GetSelectedObjects();
            if (selections.Count == 0) return;
            foreach (DrawObject o in selections)
            {
                // Items with f13Type of 100 or more carry a ShowBase config; the page parameter at
                // that config's VarDescAddress is released so the address counts as free again.
                if (((DrawRectangle)o).f13Type >= 100)
                {
                    int k = this.Check_AddressRepeat(((SelbeZo.ConfigShow.ShowBase)o.configObject).VarDescAddress);
                    if (k != -1)
                    {
                        this.PageParamList[k].Used = false;
                    }
                }
                Items.Remove(o);
            }
            // One notification for the whole batch, sent only when at least one item was removed.
            OnSelectedObjectChanged(this, EventArgs.Empty);
        }
		/// <summary>
		/// Stays null until the first copy or cut of a non-empty selection, or the first
		/// ToClopBoard call with items; no code here sets it back to null.
		/// </summary>
		private List<DrawObject> clipBoard;
		public bool ClipBoardEmpty
		{
			get
			{
				return clipBoard == null; 
			}
		}
		/// <param name="cut"></param>
		private void CopyCutSelection(bool cut)
		{
			// An empty selection returns before the clipboard is replaced, so an earlier clipboard
			// survives a copy with nothing selected.
			List<DrawObject> selections = GetSelectedObjects();
			if (selections.Count == 0) return;
			this.clipBoard = new List<DrawObject>();
			foreach (DrawObject o in selections)
			{
				// The clipboard holds clones, so later edits to the originals do not change what
				// is pasted.
				DrawObject n=(DrawObject)o.Clone();
				// A cut item stays on the page, only marked; Paste removes items marked as cut
				// after it has added the new copies.
				if (cut)
					o.SetCutState(true);
				clipBoard.Add(n);
			}
		}
        /// <summary>
        /// 把对象数组复制到下来的剪贴板
        /// </summary>
        /// <param name="tempclipBoard"></param>
        public void ToClopBoard(List<DrawObject> tempclipBoard)
        {
            // An empty input leaves the current clipboard untouched; otherwise the clipboard is
            // replaced by clones of the given items.
            if (tempclipBoard.Count > 0)
            {
                this.clipBoard = new List<DrawObject>();
                foreach (DrawObject o in tempclipBoard)
                {
                    DrawObject n = (DrawObject)o.Clone();
                    clipBoard.Add(n);
                }
            }
        }
        /// <summary>
        /// 左对齐
        /// </summary>
        public void LeftA()
        {
            // Aligning needs at least two selected items and a DrawTarget to align against; with
            // fewer, nothing moves.
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                try
                {
                    // Handle 1 of the target gives the reference point, and each selected item is
                    // moved only along X by the gap between the two handles. Target X 100 and item
                    // X 40 gives Move(60, 0). Any exception is swallowed, so items moved before it
                    // stay moved.
                    Point targetP = _items.DrawTarget.GetHandle(1);
                    for (int i = 0; i < this.Items.SelectionCount; i++)
                    {
                        DrawObject o1 = this.Items.GetSelectedObject(i);
                        Point sourcePoint = o1.GetHandle(1);
                        o1.Move(targetP.X - sourcePoint.X,0);
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 顶对齐
        /// </summary>
        public void TopA()
        {
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                try
                {
                    Point targetP = _items.DrawTarget.GetHandle(1);
                    for (int i = 0; i < this.Items.SelectionCount; i++)
                    {
                        DrawObject o1 = this.Items.GetSelectedObject(i);
                        Point sourcePoint = o1.GetHandle(1);
                        // Same scheme as LeftA, but only the Y gap between the two handle 1 points
                        // is applied.
                        o1.Move(0, targetP.Y - sourcePoint.Y);
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 底对齐
        /// </summary>
        public void BottomA()
        {
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                // Uses handle 7 and moves only along Y. Unlike LeftA there is no try block, so an
                // exception from any item is passed to the caller.
                targetPoint = _items.DrawTarget.GetHandle(7);
                for (int i = 0; i < this.Items.SelectionCount; i++)
                {
                    Point sourcePoint;
                    DrawObject o1 = this.Items.GetSelectedObject(i);
                    sourcePoint = o1.GetHandle(7);
                    o1.Move(0, targetPoint.Y - sourcePoint.Y);
                }
            }
        }
        /// <summary>
        /// 右对齐
        /// </summary>
        public void RightA()
        {
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                // Uses handle 3 and shifts only along X, so each item's right-side handle matches
                // the target's.
                targetPoint = _items.DrawTarget.GetHandle(3);
                for (int i = 0; i < this.Items.SelectionCount; i++)
                {
                    Point sourcePoint;
                    DrawObject o1 = this.Items.GetSelectedObject(i);
                    sourcePoint = o1.GetHandle(3);
                    o1.Move(targetPoint.X - sourcePoint.X, 0);
                }
            }
        }
        /// <summary>
        /// 横向居中
        /// </summary>
        public void XCenterA()
        {
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                try
                {
                    // Handle 2 of the target sets the X position, and each item is shifted
                    // horizontally until its own handle 2 lines up with it.
                    targetPoint = _items.DrawTarget.GetHandle(2);
                    for (int i = 0; i < this.Items.SelectionCount; i++)
                    {
                        Point sourcePoint;
                        DrawObject o1 = this.Items.GetSelectedObject(i);
                        sourcePoint = o1.GetHandle(2);
                        o1.Move(targetPoint.X - sourcePoint.X, 0);
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 纵向居中
        /// </summary>
        public void YCenterA()
        {
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                try
                {
                    // Handle 8 sets the Y position, and each item is shifted vertically until its
                    // own handle 8 lines up with it.
                    targetPoint = _items.DrawTarget.GetHandle(8);
                    for (int i = 0; i < this.Items.SelectionCount; i++)
                    {
                        Point sourcePoint;
                        DrawObject o1 = this.Items.GetSelectedObject(i);
                        sourcePoint = o1.GetHandle(8);
                        o1.Move(0, targetPoint.Y - sourcePoint.Y);
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 宽对齐
        /// </summary>
        public void WidthA()
        {
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                Point sourcePoint;
                try
                {
                   
                    // Resizing runs only when the draw target's class name is exactly
                    // DrawRectangle; for any other target the method does nothing.
                    if (_items.DrawTarget.GetClassName() == "SelbeZo.Objects.DrawRectangle")
                    {
                        DrawObject zt;
                        Rectangle Rmain = ((DrawRectangle)_items.DrawTarget).Rectangle;
                        for (int i = 0; i < this.Items.SelectionCount; i++)
                        {
                            
                            zt = this.Items.GetSelectedObject(i);
                            // Keeps X, Y and Height and takes the width from the target. Target
                            // 120 by 40 and item (10, 10, 80, 30) gives (10, 10, 120, 30). A
                            // selected item that is not a DrawRectangle throws, the catch stops
                            // the loop, and items already resized stay resized.
                            Rectangle R1 = ((DrawRectangle)zt).Rectangle;
                            ((DrawRectangle)zt).Rectangle = new Rectangle(R1.X, R1.Y, Rmain.Width, R1.Height);
                        }
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 高对齐
        /// </summary>
        public void HeightA()
        {
            if (this.Items.SelectionCount < 2) return;
            Point targetPoint = new Point(0, 0);
            if (_items.DrawTarget == null)
            {
                return;
            }
            else
            {
                Point sourcePoint;
                try
                {
                    if (_items.DrawTarget.GetClassName() == "SelbeZo.Objects.DrawRectangle")
                    {
                        DrawObject zt;
                        Rectangle Rmain = ((DrawRectangle)_items.DrawTarget).Rectangle;
                        for (int i = 0; i < this.Items.SelectionCount; i++)
                        {
                            zt = this.Items.GetSelectedObject(i);
                            // Same scheme as WidthA, with only the height replaced by the
                            // target's.
                            Rectangle R1 = ((DrawRectangle)zt).Rectangle;
                            ((DrawRectangle)zt).Rectangle = new Rectangle(R1.X, R1.Y, R1.Width, Rmain.Height);
                  
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
		/// selected this item list copy to clipBoard
		/// </summary>
		public void CopySelection()
		{
            CopyCutSelection(false);
		}
		/// <summary>
		/// set selected objects mark canCut state =true;
		/// </summary>
		public void CutSelection()
		{
			CopyCutSelection(true);
		}
        /// <summary>
        /// Pastes one DrawRectangle as a new object whose config is cloned with the given address
        /// string. The copy is offset by (10, 10) from the source. The source is deselected before
        /// the copy is added and selected. Objects of any other class are ignored.
        /// </summary>
        public void VP_Paste(DrawObject o, string VpAdder)
        {
            if (o.GetClassName() == "SelbeZo.Objects.DrawRectangle")
            {
                DrawRectangle NewDTY = new DrawRectangle();
                NewDTY.BColor = ((DrawRectangle)o).BColor;
                NewDTY.Color = ((DrawRectangle)o).Color;
                NewDTY.CodeCMD = ((DrawRectangle)o).CodeCMD;
                NewDTY.CodeMS = ((DrawRectangle)o).CodeMS;
                NewDTY.f13Type = ((DrawRectangle)o).f13Type;
                NewDTY.Showtype = ((DrawRectangle)o).Showtype;
                // f13Type picks the config type: below 100 it is an InputBase, otherwise a
                // ShowBase; the cast must match or the clone throws.
                if (NewDTY.f13Type < 100)
                    NewDTY.ConfigObject = ((SelbeZo.ConfigInput.InputBase)((DrawRectangle)o).ConfigObject).Clone(VpAdder);
                else
                    NewDTY.ConfigObject = ((SelbeZo.ConfigShow.ShowBase)((DrawRectangle)o).ConfigObject).Clone(VpAdder);
                NewDTY.Cutfile = ((DrawRectangle)o).Cutfile;
                NewDTY.Toimage = ((DrawRectangle)o).Toimage;
                NewDTY.Cutimage = ((DrawRectangle)o).Cutimage;
                NewDTY.DHXG = ((DrawRectangle)o).DHXG;
                NewDTY.DisMode = ((DrawRectangle)o).DisMode;
               
                NewDTY.Rectangle = ((DrawRectangle)o).Rectangle;
                NewDTY.ScreenSize = ((DrawRectangle)o).ScreenSize;
                NewDTY.Move(10, 10);
                ((DrawRectangle)o).SetSelectedState(false);
                Items.Add(NewDTY);
                NewDTY.SetSelectedState(true);
            }
        }
		/// <summary>
		/// clipBorad add to this doc
		/// </summary>
		public void Paste()
		{
			// A null clipboard means nothing was ever copied; then both pasting and the removal of
			// cut items are skipped.
			if (this.clipBoard == null) return;

			//reset flags
			Items.UnselectAll();

			//copy into the list
			foreach (DrawObject o in clipBoard)
			{
                // Only DrawRectangle entries are rebuilt; other clipboard entries are skipped. A
                // new object is built from each entry, so the same clipboard can be pasted many
                // times, each time as separate objects.
                DrawObject o1 = o;
				if (o1.GetClassName() == "SelbeZo.Objects.DrawRectangle")
				{
					DrawRectangle NewDTY = new DrawRectangle();
					NewDTY.BColor = ((DrawRectangle)o1).BColor;
					NewDTY.Color = ((DrawRectangle)o1).Color;
                    NewDTY.CodeCMD = ((DrawRectangle)o1).CodeCMD;
                    NewDTY.CodeMS = ((DrawRectangle)o1).CodeMS;
                    NewDTY.f13Type = ((DrawRectangle)o1).f13Type;
					NewDTY.Showtype=((DrawRectangle)o1).Showtype;
                    if (NewDTY.f13Type < 100)
                        NewDTY.ConfigObject = ((SelbeZo.ConfigInput.InputBase)((DrawRectangle)o1).ConfigObject).Clone();
                    else
                    {
                        // For display items, DataLen and DataConfig are copied from the clipboard
                        // entry onto the new config after Clone.
                        NewDTY.ConfigObject = ((SelbeZo.ConfigShow.ShowBase)((DrawRectangle)o1).ConfigObject).Clone();
                        ((SelbeZo.ConfigShow.ShowBase)NewDTY.ConfigObject).DataLen = ((SelbeZo.ConfigShow.ShowBase)((DrawRectangle)o1).ConfigObject).DataLen;
                        ((SelbeZo.ConfigShow.ShowBase)NewDTY.ConfigObject).DataConfig = ((SelbeZo.ConfigShow.ShowBase)((DrawRectangle)o1).ConfigObject).DataConfig;
                    }
					NewDTY.Cutfile = ((DrawRectangle)o1).Cutfile;
					NewDTY.Toimage = ((DrawRectangle)o1).Toimage;
					NewDTY.Cutimage = ((DrawRectangle)o1).Cutimage;
					NewDTY.DHXG = ((DrawRectangle)o1).DHXG;
					NewDTY.DisMode = ((DrawRectangle)o1).DisMode;
					// Unlike VP_Paste there is no offset, so a pasted copy lands exactly over its
					// source.
					NewDTY.Rectangle = ((DrawRectangle)o1).Rectangle;
					NewDTY.ScreenSize = ((DrawRectangle)o1).ScreenSize;
                    Items.Add(NewDTY);
					NewDTY.SetSelectedState(true); // 加入列表后再选中，选择事件才会发出

				}
			}
			//"remove "can cut" items from old doc and delete them
			for (int i = 0; i < Items.Count; i++)
			{
				// Removing at i moves the next item into slot i, so i-- makes the loop check that
				// slot again. With [A(cut), B(cut), C], A goes, then B is found at 0 again,
				// leaving [C].
				DrawObject o = Items[i];
				if (o.Cut)
				{
					Items.Remove(o);
					i--;
				}
			}
		}

		/// <summary>
		/// move objects to the front
		/// </summary>
		public bool MoveSelectionToFront()
		{
			// Walks Items from the end so RemoveAt does not shift indices still to be visited. The
			// selections therefore come out in reverse order, and inserting each at index 0
			// reverses them again.
			int i;
			List<DrawObject>selections=new List<DrawObject>();

			//get a list of the selections
			i=Items.Count;
			while (--i >=0)
			{
				if (Items[i].Selected)
				{
					selections.Add(Items[i]);
					Items.RemoveAt(i);
				}
			}
			//move to the front
			i=selections.Count;
			int j=0;
			while (j<i)
			{
				// Example: Items [A, B, C, D] with B and D selected. The scan gives selections [D,
				// B] and leaves [A, C]. Inserting D and then B at 0 gives [B, D, A, C], so the
				// selected items keep their order at the front.
				Items.Insert(0,selections[j]);
				j++;
			}

			// True only when at least one selected item was moved.
			return i>0;
		}
		/// <summary>
		/// move selections to the back
		/// </summary>
		public bool MoveSelectionToBack()
		{
			int i;
			List<DrawObject> selections=new List<DrawObject>();

			//get a list of the selections
			i=Items.Count;
			// Collects the selections in reverse order, as MoveSelectionToFront does.
			while (--i >=0)
			{
				if (Items[i].Selected)
				{
					selections.Add(Items[i]);
					Items.RemoveAt(i);
				}
			}
			//move to the back
			i=selections.Count-1;
			while (i>=0)
			{
                // Appending from the last collected item back to the first restores the original
                // order. Selections [D, B] over [A, C] give [A, C, B, D].
                Items.Insert(Items.Count, selections[i]);
				i--;
			}

			return selections.Count>0;
		}
		/// <summary>
		/// serialize items
		/// </summary>
		public void GetObjectData (SerializationInfo info, StreamingContext context) 
		{
			// Only the values added here are saved; fields such as PicList, Showtype,
			// CurrSPAddress, Picpix and Tag are not written, so a loaded document has their
			// defaults.
			info.AddValue("Name",Name);
			info.AddValue("Height",Height);
			info.AddValue("Width",Width);
			// The whole item list and the page parameter list go in as single values, so their
			// element types must be serializable too.
			info.AddValue("Items",Items);
			info.AddValue("DataSource",DataSource);
            info.AddValue("PageParamList",PageParamList);
            info.AddValue("ImageIndex", ImageIndex);
            info.AddValue("VarAddress", VarAddress);
            info.AddValue("SPAddress", SPAddress);
            info.AddValue("CurrVarAddress", CurrVarAddress);
            info.AddValue("AutoVP", AutoVP);
		}

		
		/// <summary>
		/// derialize
		/// </summary>
		public Document (SerializationInfo info, StreamingContext context) 
		{
            // Starting values, replaced below by the stored VarAddress and CurrVarAddress.
            VarAddress = "0000";
            CurrVarAddress = "0000";
			_name = info.GetString("Name");
			_height = info.GetInt32("Height");
			_width = info.GetInt32("Width");
            // Defaults is not called here, so the item list comes from the stream. It must be
            // assigned before parentDocument is set and the handlers are attached on it.
            _items = (GraphicsList)info.GetValue("Items", typeof(GraphicsList));
            _PageParamList = (List<PageParam>)info.GetValue("PageParamList", typeof(List<PageParam>));
			_items.parentDocument=this;
			_items.SelectedObjectChanged += new EventHandler(_items_SelectedObjectChanged);
			_items.MutiSelectedChanged += new EventHandler(_items_MutiSelectedChanged);
			_dataSource=(DataSource)info.GetValue("DataSource",typeof(DataSource));
            // ImageIndex is read back through GetInt16 and cast to ushort.
            ImageIndex = (ushort)info.GetInt16("ImageIndex");
            VarAddress = info.GetString("VarAddress");
            SPAddress = info.GetString("SPAddress");
            CurrVarAddress = info.GetString("CurrVarAddress");
            // A stream without an AutoVP entry makes GetBoolean throw; the empty catch lets
            // loading go on with AutoVP left false.
            try
            {
                AutoVP = info.GetBoolean("AutoVP");
            }
            catch
            {
            }
		}
        #region MyRegion

        /// <summary>
        /// Public fields that are not saved, so every new or loaded document starts with ChangeSize
        /// false and both zoom factors at 1.0.
        /// </summary>
        public bool ChangeSize = false;

        public double xZoom = 1.0;
        public double yZoom = 1.0;

        XmlDocument xmlDoc = null;
        #endregion
    }
}
