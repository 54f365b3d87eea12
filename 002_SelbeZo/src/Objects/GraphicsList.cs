using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using SelbeZo.Core;

namespace SelbeZo.Objects
{
    /// <summary>
    /// 画面上的控件列表：绘制顺序、选择和选择事件
    /// </summary>
    [Serializable]
    public class GraphicsList : IEnumerable, ISerializable, IDeserializationCallback
    {
        private List<DrawObject> graphicsList = new List<DrawObject>();
        /// <summary>
        /// Not stored; it is null after loading until it is assigned again.
        /// </summary>
        [NonSerialized]
        public Document parentDocument;

        /// <summary>
        /// Handlers are not stored, so subscribers must attach again to a loaded list.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler SelectedObjectChanged;
        [field: NonSerialized]
        public event EventHandler MutiSelectedChanged;

        public GraphicsList()
        {
        }

        [NonSerialized]
        private DrawObject[] loadedItems;

        /// <summary>
        /// 数组里的控件这时可能还没有读完（为 null），整个文件读完后在 OnDeserialization 里加入
        /// </summary>
        protected GraphicsList(SerializationInfo info, StreamingContext context)
        {
            loadedItems = (DrawObject[])info.GetValue("Items", typeof(DrawObject[]));
        }

        public void OnDeserialization(object sender)
        {
            // Clearing loadedItems after the first run makes repeated calls do nothing.
            if (loadedItems == null) return;
            foreach (DrawObject o in loadedItems)
            {
                // Add sets Parent and hooks the item events for each loaded control.
                Add(o);
            }
            loadedItems = null;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Items", graphicsList.ToArray());
        }

        public int Count
        {
            get { return graphicsList.Count; }
        }

        public DrawObject this[int index]
        {
            get { return graphicsList[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return graphicsList.GetEnumerator();
        }

        public void Add(DrawObject o)
        {
            Insert(graphicsList.Count, o);
        }

        public void Insert(int index, DrawObject o)
        {
            o.Parent = this;
            // Unsubscribing first keeps handlers from being registered twice when the same object
            // is inserted again.
            o.SelectChanged -= Item_SelectChanged;
            o.SelectChanged += Item_SelectChanged;
            o.MutiSelected -= Item_MutiSelected;
            o.MutiSelected += Item_MutiSelected;
            graphicsList.Insert(index, o);
        }

        public void Remove(DrawObject o)
        {
            // IndexOf returns -1 for an object not in the list, so RemoveAt then throws
            // ArgumentOutOfRangeException.
            RemoveAt(graphicsList.IndexOf(o));
        }

        public void RemoveAt(int index)
        {
            DrawObject o = graphicsList[index];
            o.SelectChanged -= Item_SelectChanged;
            o.MutiSelected -= Item_MutiSelected;
            graphicsList.RemoveAt(index);
        }

        /// <summary>
        /// 从后往前画，列表前面的控件画在最上层
        /// </summary>
        public void Draw(Graphics g)
        {
            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {
                graphicsList[i].Draw(g);
                graphicsList[i].DrawTracker(g);
            }
        }

        public int SelectionCount
        {
            get
            {
                int n = 0;
                foreach (DrawObject o in graphicsList)
                {
                    if (o.Selected) n++;
                }
                return n;
            }
        }

        /// <summary>
        /// 第 index 个选中的控件，没有时为 null
        /// </summary>
        public DrawObject GetSelectedObject(int index)
        {
            foreach (DrawObject o in graphicsList)
            {
                // index counts only selected items; index 1 returns the second selected control.
                if (o.Selected && index-- == 0) return o;
            }
            return null;
        }

        /// <summary>
        /// 对齐的基准：标为目标的选中控件，否则最先选中的控件，再否则列表中第一个选中的控件
        /// </summary>
        public DrawObject DrawTarget
        {
            get
            {
                foreach (DrawObject o in graphicsList)
                {
                    if (o.Selected && o.IsTarget) return o;
                }
                // The first selection is used only while it is still selected.
                if (parentDocument != null && parentDocument.FristSelection != null && parentDocument.FristSelection.Selected)
                    return parentDocument.FristSelection;
                return GetSelectedObject(0);
            }
        }

        public void SelectAll()
        {
            // Iterates a copy so handlers that change the list during selection do not break
            // enumeration.
            foreach (DrawObject o in graphicsList.ToArray())
            {
                o.SetSelectedState(true);
            }
        }

        public void UnselectAll()
        {
            foreach (DrawObject o in graphicsList.ToArray())
            {
                o.SetSelectedState(false);
            }
        }

        public void SelectInRectangle(Rectangle rectangle)
        {
            // Clears first, so earlier selections outside the rectangle are dropped.
            UnselectAll();
            foreach (DrawObject o in graphicsList.ToArray())
            {
                if (o.IntersectsWith(rectangle)) o.SetSelectedState(true);
            }
        }

        private void Item_SelectChanged(object sender, EventArgs e)
        {
            // 克隆出来的控件共用事件，只转发本列表中的控件
            if (graphicsList.Contains((DrawObject)sender) && SelectedObjectChanged != null)
                SelectedObjectChanged(sender, e);
        }

        private void Item_MutiSelected(object sender, EventArgs e)
        {
            if (graphicsList.Contains((DrawObject)sender) && MutiSelectedChanged != null)
                MutiSelectedChanged(sender, e);
        }
    }
}
