// Stand-in for the ImageListView thumbnail control (namespace ImgListView), which no package
// registry serves. It gives only what the designer calls: a scrolling grid of thumbnails made
// from the listed picture files, each with its text below; a click selects one item and a
// double-click raises ItemDoubleClick. DefaultImage is drawn while a thumbnail is not loaded
// yet, ErrorImage when its file cannot be loaded. There are no other views, no multiple
// selection, no sorting and no columns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace ImgListView
{
    public delegate void ItemDoubleClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ImageListViewItem item)
        {
            Item = item;
        }

        public ImageListViewItem Item { get; private set; }
    }

    public class ImageListViewItem
    {
        internal Image Thumbnail;
        internal bool Loaded;

        internal ImageListViewItem(string fileName, string text)
        {
            FileName = fileName;
            Fileindex = text;
        }

        public string FileName { get; private set; }

        /// <summary>The text given to Items.Add, shown under the thumbnail.</summary>
        public string Fileindex { get; private set; }
    }

    public class ImageListViewItemCollection
    {
        private readonly ImageListView owner;
        internal readonly List<ImageListViewItem> List = new List<ImageListViewItem>();

        internal ImageListViewItemCollection(ImageListView owner)
        {
            this.owner = owner;
        }

        public void Add(string fileName, string text)
        {
            List.Add(new ImageListViewItem(fileName, text));
            owner.ItemsChanged();
        }
    }

    public class ImageListView : UserControl
    {
        private const int ThumbWidth = 120;
        private const int ThumbHeight = 90;
        private const int Pad = 6;

        private readonly List<ImageListViewItem> selected = new List<ImageListViewItem>();
        private bool loadQueued;

        public ImageListView()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            Items = new ImageListViewItemCollection(this);
            SelectedItems = selected.AsReadOnly();
        }

        public Image DefaultImage { get; set; }

        public Image ErrorImage { get; set; }

        /// <summary>The font of the text under each thumbnail (the control's Font when null).</summary>
        public Font HeaderFont { get; set; }

        public ImageListViewItemCollection Items { get; private set; }

        public ReadOnlyCollection<ImageListViewItem> SelectedItems { get; private set; }

        public event ItemDoubleClickEventHandler ItemDoubleClick;

        private Font TextFont
        {
            get { return HeaderFont ?? Font; }
        }

        private Size TileSize
        {
            get { return new Size(ThumbWidth + 2 * Pad, ThumbHeight + TextFont.Height + 3 * Pad); }
        }

        private int Columns
        {
            get { return Math.Max(1, ClientSize.Width / TileSize.Width); }
        }

        internal void ItemsChanged()
        {
            UpdateScrollSize();
            Invalidate();
        }

        private void UpdateScrollSize()
        {
            int rows = (Items.List.Count + Columns - 1) / Columns;
            AutoScrollMinSize = new Size(0, rows * TileSize.Height);
        }

        private Rectangle TileBounds(int index)
        {
            Size tile = TileSize;
            return new Rectangle((index % Columns) * tile.Width, (index / Columns) * tile.Height, tile.Width, tile.Height);
        }

        /// <summary>The item under a client point, or null.</summary>
        private ImageListViewItem HitTest(Point p)
        {
            Size tile = TileSize;
            int x = p.X - AutoScrollPosition.X;
            int y = p.Y - AutoScrollPosition.Y;
            int column = x / tile.Width;
            int index = (y / tile.Height) * Columns + column;
            if (x < 0 || y < 0 || column >= Columns || index >= Items.List.Count)
            {
                return null;
            }
            return Items.List[index];
        }

        /// <summary>
        /// The selection changes only on a left click here, and Ctrl or Shift do not add to it.
        /// There is no keyboard handling either, whereas the library extends the selection with
        /// modifier keys and moves it with the arrow keys.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                selected.Clear();
                ImageListViewItem item = HitTest(e.Location);
                if (item != null)
                {
                    selected.Add(item);
                }
                Invalidate();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ImageListViewItem item = HitTest(e.Location);
            if (e.Button == MouseButtons.Left && item != null)
            {
                selected.Clear();
                selected.Add(item);
                Invalidate();
                if (ItemDoubleClick != null)
                {
                    ItemDoubleClick(this, new ItemClickEventArgs(item));
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollSize();
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            Rectangle visible = new Rectangle(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height);
            bool pending = false;
            for (int i = 0; i < Items.List.Count; i++)
            {
                Rectangle tile = TileBounds(i);
                if (!tile.IntersectsWith(visible))
                {
                    continue;
                }
                ImageListViewItem item = Items.List[i];
                bool isSelected = selected.Contains(item);
                if (isSelected)
                {
                    g.FillRectangle(SystemBrushes.Highlight, tile);
                }
                Rectangle thumbBox = new Rectangle(tile.X + Pad, tile.Y + Pad, ThumbWidth, ThumbHeight);
                Image image = item.Loaded ? (item.Thumbnail ?? ErrorImage) : DefaultImage;
                pending |= !item.Loaded;
                if (image != null)
                {
                    g.DrawImage(image, Fit(image.Size, thumbBox));
                }
                g.DrawRectangle(SystemPens.ControlDark, thumbBox);
                Rectangle textBox = new Rectangle(tile.X, thumbBox.Bottom + Pad, tile.Width, TextFont.Height);
                TextRenderer.DrawText(g, item.Fileindex, TextFont, textBox,
                    isSelected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
            // Thumbnails are made after this paint, so the first paint of a long list is quick.
            if (pending && !loadQueued && IsHandleCreated)
            {
                loadQueued = true;
                BeginInvoke(new MethodInvoker(LoadVisibleThumbnails));
            }
        }

        /// <summary>
        /// Thumbnails for every unloaded tile in view are made here on the UI thread, one after
        /// another, and the control paints again only after the last one. The library makes
        /// thumbnails on background threads and shows each one as it is ready.
        /// </summary>
        private void LoadVisibleThumbnails()
        {
            loadQueued = false;
            Rectangle visible = new Rectangle(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height);
            for (int i = 0; i < Items.List.Count; i++)
            {
                ImageListViewItem item = Items.List[i];
                if (!item.Loaded && TileBounds(i).IntersectsWith(visible))
                {
                    item.Thumbnail = MakeThumbnail(item.FileName);
                    item.Loaded = true;
                }
            }
            Invalidate();
        }

        /// <summary>The image size scaled down (never up) to fit the box, centred in it.</summary>
        private static Rectangle Fit(Size size, Rectangle box)
        {
            float scale = Math.Min(1f, Math.Min((float)box.Width / size.Width, (float)box.Height / size.Height));
            int w = Math.Max(1, (int)(size.Width * scale));
            int h = Math.Max(1, (int)(size.Height * scale));
            return new Rectangle(box.X + (box.Width - w) / 2, box.Y + (box.Height - h) / 2, w, h);
        }

        /// <summary>A small copy of the picture, or null when the file cannot be loaded. The
        /// file is not held open afterwards.</summary>
        private static Image MakeThumbnail(string fileName)
        {
            try
            {
                using (Image source = new Bitmap(LocalPath(fileName)))
                {
                    Rectangle r = Fit(source.Size, new Rectangle(0, 0, ThumbWidth, ThumbHeight));
                    Bitmap thumb = new Bitmap(r.Width, r.Height);
                    using (Graphics g = Graphics.FromImage(thumb))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(source, 0, 0, r.Width, r.Height);
                    }
                    return thumb;
                }
            }
            catch (Exception)
            {
                // GDI+ throws ArgumentException, OutOfMemoryException or an IOException for a
                // missing or unreadable picture.
                return null;
            }
        }

        /// <summary>
        /// GDI+ under Mono takes a path as it is (MONO_IOMAP does not reach it), so a Windows path
        /// such as "&lt;project&gt;\DD_SET\a.bmp" is tried with '/' where '\' is no separator.
        /// </summary>
        private static string LocalPath(string fileName)
        {
            if (Path.DirectorySeparatorChar != '\\' && fileName.IndexOf('\\') >= 0)
            {
                string mapped = fileName.Replace('\\', '/');
                if (File.Exists(mapped))
                {
                    return mapped;
                }
            }
            return fileName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ImageListViewItem item in Items.List)
                {
                    if (item.Thumbnail != null)
                    {
                        item.Thumbnail.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
