/*
 * Opens ImageListSel, DrawWindow and SizeEditor directly and checks what they show or report.
 * ImageListSel takes its rows from the static ImageSource, so a grid's rows are set there before
 * the dialog is built. The area test feeds mouse events to the canvas through Mouse and watches
 * both RectChanged and the window's Rect.
 */
namespace SelbeZo.Tests
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using SelbeZo.AreaPoint;
    using SelbeZo.Objects.Editors;
    using Xunit;

    // The picture list, the area window and the size box that property windows open.
    public class PickerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pick-" + Guid.NewGuid().ToString("N"));

        public PickerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static void Mouse(Control c, string what, int x, int y)
        {
            // OnMouseDown, OnMouseMove and OnMouseUp are protected, so they are called through
            // reflection with a left-button event at (x, y).
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void Picture_list_shows_each_page_picture_and_leaves_out_a_page_whose_picture_fails()
        {
            // The middle row points at a file that is never written, so its picture fails to load.
            string[] files = { Path.Combine(dir, "0.bmp"), Path.Combine(dir, "missing.bmp"), Path.Combine(dir, "2.bmp") };
            foreach (string f in new[] { files[0], files[2] })
                using (Bitmap b = new Bitmap(20, 20)) b.Save(f, ImageFormat.Bmp);
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("page", "page");
            grid.Columns.Add("file", "file");
            for (int i = 0; i < 3; i++) grid.Rows.Add(i.ToString(), files[i]);

            ImageListSel.ImageSource = grid.Rows;
            // Page 2's file name comes back from the grid, even though row 1 before it has no
            // picture.
            Assert.Equal(files[2], ImageListSel.GetPicture(2));
            using (ImageListSel dialog = new ImageListSel())
            {
                dialog.Show();
                ListView list = (ListView)dialog.Controls.Find("listView1", true)[0];
                Assert.Equal(new[] { "0", "2" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Image indices run 0 and 1 with no gap where page 1 was left out.
                Assert.Equal(new[] { 0, 1 }, list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
                Assert.Equal(2, list.LargeImageList.Images.Count);
            }
        }

        [Fact]
        public void Area_dragged_up_and_left_spans_the_release_point_to_the_press_point()
        {
            // The static screen size is set as well as the window's own size.
            Globel.Width = 800;
            Globel.Height = 480;
            using (DrawWindow window = new DrawWindow { intW = 800, IntH = 480 })
            {
                window.Show();
                DrawCanvas canvas = (DrawCanvas)window.Controls.Find("drawCanvas1", true)[0];
                Rectangle reported = Rectangle.Empty;
                canvas.RectChanged += (s, r) => reported = r;
                Mouse(canvas, "Down", 300, 200);
                Mouse(canvas, "Move", 100, 50);
                // Pressed at (300, 200) and moved to (100, 50): the corner is the smaller point
                // and the size is 300 − 100 = 200 by 200 − 50 = 150.
                Assert.Equal(new Rectangle(100, 50, 200, 150), reported);
                Mouse(canvas, "Up", 100, 50);
                Assert.Equal(new Rectangle(100, 50, 200, 150), window.Rect);
            }
        }

        [Fact]
        public void Size_box_drops_what_is_not_a_digit()
        {
            using (SizeEditor editor = new SizeEditor())
            {
                ((TextBox)editor.Controls.Find("tbSize", true)[0]).Text = "12a";
                // "12a" keeps only its digits, giving 12.
                Assert.Equal(12, editor.SelectedSize);
            }
        }
    }
}
