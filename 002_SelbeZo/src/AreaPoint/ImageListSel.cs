/*
 * Shows a set of pictures as large icons, lets the user pick one and returns that picture's
 * number. Setting the static ImageSource builds an image list and an item list that all instances
 * share. Each grid row gives a number in cell 0 and a picture path in cell 1. Each form attaches
 * the shared lists when it loads and removes the items when it closes. The button parses the
 * selected item's text into BackSel and closes the form with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace SelbeZo.AreaPoint
{
    public partial class ImageListSel : Form
    {
        public ImageListSel()
        {
            InitializeComponent();
            // This Load handler fills the list; the designer's ImageListSel_Load handler is also
            // attached but does nothing.
            this.Load += new EventHandler(ImageList_Load);
            this.FormClosed += new FormClosedEventHandler(ImageListSel_FormClosed);
        }
        void ImageListSel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The items are static and shared by every instance. A ListViewItem can belong to only
            // one ListView at a time, so they must leave this list before another form can add
            // them.
            listView1.Items.Clear();
        }
        void ImageList_Load(object sender, EventArgs e)
        {
            this.listView1.LargeImageList = IgList;
            if (Items != null)
            {
                foreach (ListViewItem lv in Items)
                {
                    listView1.Items.Add(lv);
                }
            }
            // Starts with nothing selected, so OK shows the message until the user clicks a
            // picture.
            listView1.SelectedItems.Clear();
        }
        static ImageList IgList;
        static List<ListViewItem> Items;
        static System.Windows.Forms.DataGridViewRowCollection imageSource;
        public static System.Windows.Forms.DataGridViewRowCollection ImageSource
        {
            get { return ImageListSel.imageSource; }
            set { ImageListSel.imageSource = value; ImageListSel.InitData(); }
        }

        /// <summary>
        /// Rebuilds the shared lists from imageSource and disposes the previous ImageList first.
        /// The ImageList scales each added picture to 100x100. i counts only the pictures that were
        /// added, so it is always the index the next picture will get.
        /// </summary>
        static void InitData()
        {
            if (IgList != null) IgList.Dispose();
            IgList = new ImageList();
            Items = new List<ListViewItem>();
            IgList.ImageSize = new System.Drawing.Size(100, 100);
            if (imageSource != null)
            {
                int i = 0;
                string fn;
                ListViewItem item;
                System.Drawing.Bitmap bt;
                foreach (DataGridViewRow row in ImageSource)
                {
                    // An exception stops work on that row only, and the loop goes on with the next
                    // row. The item is added after its picture, so a row that fails gets no item and
                    // each item's image index is its own picture's.
                    try
                    {
                        fn = row.Cells[0].Value.ToString();
                        item = new ListViewItem(fn, i);
                        fn = GetPicture(int.Parse(fn));
                        // The picture is copied, so its file is closed at once.
                        using (System.Drawing.Bitmap file = new System.Drawing.Bitmap(fn)) bt = new System.Drawing.Bitmap(file);
                        IgList.Images.Add(bt);
                        Items.Add(item);
                        i += 1;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Returns the cell 1 text of the first row whose cell 0 converts to index. It returns ""
        /// when there is no source or no row matches. For rows (3, "a.bmp") and (7, "b.bmp"), index
        /// 7 gives "b.bmp".
        /// </summary>
        public static string GetPicture(int index)
        {

            string ss = "";
            if (imageSource == null)
                return "";
            for (int i = 0; i < imageSource.Count; i++)
            {
                if (index == Convert.ToInt32(imageSource[i].Cells[0].Value.ToString()))
                {
                    ss = imageSource[i].Cells[1].Value.ToString();
                    break;
                }
            }
            return ss;
        }

        int backSel = 0;

        public int BackSel
        {
            get { return backSel; }
            set { backSel = value; }
        }


        private void OKB_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // Item text is the row's cell 0 number, so BackSel receives that picture number.
                BackSel = int.Parse(listView1.SelectedItems[0].Text);
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                MessageBox.Show("你还没有选择图片!");
            }
        }

        private void ImageListSel_Load(object sender, EventArgs e)
        {

        }
    }
}
