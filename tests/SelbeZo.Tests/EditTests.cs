/*
 * Runs the copy, cut, paste, delete, alignment, ordering and show-names commands of TDocumentSpace
 * against its internal page, reached by reflection. The constructor fills that page with three
 * DrawRectangle controls of known rectangles and configs. It also records the selection count the
 * page reports through SelectedObjectChanged. Each test selects controls with Select and calls a
 * command's click handler directly with a null sender. It then checks the page's item list,
 * rectangles, configs and selection. Globel.tmpclipBoard, Globel.CurrDoc and Globel.ShowText are
 * static, so what one test leaves there is still there for the next.
 */
namespace SelbeZo.Tests
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using SelbeZo.ConfigInput;
    using SelbeZo.ConfigShow;
    using SelbeZo.Controls;
    using SelbeZo.Core;
    using SelbeZo.Objects;
    using Xunit;

    // The edit commands of the screen designer, run on a page of three controls: a text input
    // (a), a number display (b) and a text display (c).
    public class EditTests
    {
        private readonly TDocumentSpace space = new TDocumentSpace();
        private readonly Document page;
        private readonly DrawRectangle a, b, c;
        /// <summary>
        /// -1 means the page has not yet raised SelectedObjectChanged; the handler stores the
        /// selection count at each raise.
        /// </summary>
        private int lastSelectionCount = -1;

        public EditTests()
        {
            // The canvas the commands work on (TDocumentSpace.tempeditor) is internal.
            DocumentArea editor = (DocumentArea)typeof(TDocumentSpace)
                .GetField("tempeditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(space);
            page = editor.Document;
            page.SelectedObjectChanged += (s, e) => lastSelectionCount = page.Items.SelectionCount;
            // The rectangles a (10,10,50,30), b (100,40,60,20) and c (200,80,40,50) are the
            // numbers the alignment cases are worked from.
            a = Add(8, new TextInput { Var_Name = "输入A" }, new Rectangle(10, 10, 50, 30));
            // b's and c's description addresses, 3000 and 3100, are the ones the delete test
            // expects to be freed.
            b = Add(0x6a, new DataTextShow { Var_Name = "数据B", VarStrPoint = "2000", VarDescAddress = "3000" }, new Rectangle(100, 40, 60, 20));
            c = Add(0x6b, new TextShow { Var_Name = "文本C", VarDescAddress = "3100" }, new Rectangle(200, 80, 40, 50));
        }

        private DrawRectangle Add(int type, object config, Rectangle r)
        {
            DrawRectangle d = new DrawRectangle(r.X, r.Y, r.Width, r.Height) { f13Type = type, ConfigObject = config };
            // Appended in call order, so a, b and c sit at indices 0, 1 and 2.
            page.Items.Add(d);
            return d;
        }

        private void Select(params DrawRectangle[] controls)
        {
            // Clears any earlier selection first, so only the given controls are selected, in the
            // order given.
            page.Items.UnselectAll();
            foreach (DrawRectangle d in controls) d.SetSelectedState(true);
        }

        [Fact]
        public void Copy_with_nothing_selected_keeps_the_clipboard_and_paste_adds_selected_clones()
        {
            // c is put on the clipboard by hand, so the copy with nothing selected can be seen to
            // leave it alone.
            Globel.tmpclipBoard.Clear();
            Globel.tmpclipBoard.Add(c);
            page.Items.UnselectAll();
            space.CopyClick(null, EventArgs.Empty);
            Assert.Same(c, Assert.Single(Globel.tmpclipBoard));

            Select(a, b);
            space.CopyClick(null, EventArgs.Empty);
            space.PasteClick(null, EventArgs.Empty);

            // The three originals plus one clone each of a and b, appended at indices 3 and 4 in
            // selection order.
            Assert.Equal(5, page.Items.Count);
            Assert.False(a.Selected || b.Selected);
            DrawRectangle pa = (DrawRectangle)page.Items[3], pb = (DrawRectangle)page.Items[4];
            // A plain paste keeps the rectangle, unlike the paste with a new address.
            Assert.Equal(a.Rectangle, pa.Rectangle);
            Assert.Equal(0x6a, pb.f13Type);
            // The config is cloned, not shared.
            Assert.NotSame(b.ConfigObject, pb.ConfigObject);
            Assert.Equal("2000", ((DataTextShow)pb.ConfigObject).VarStrPoint);
            Assert.True(pa.Selected && pb.Selected);
            // The page reported the pasted selection.
            Assert.Equal(2, lastSelectionCount);
        }

        [Fact]
        public void Cut_greys_the_controls_and_paste_moves_them()
        {
            Color colour = b.BColor;
            Select(a, b);
            space.CutClick(null, EventArgs.Empty);

            // Cut only marks and greys the controls; they stay on the page until the paste.
            Assert.True(a.Cut && b.Cut);
            Assert.Equal(Color.Gray, b.BColor);
            Assert.Equal(3, page.Items.Count);

            space.PasteClick(null, EventArgs.Empty);

            Assert.Equal(3, page.Items.Count);
            Assert.DoesNotContain(a, page.Items.Cast<DrawObject>());
            Assert.DoesNotContain(b, page.Items.Cast<DrawObject>());
            // With a and b gone, c is at index 0 and the two clones follow it, so b's clone is at
            // index 2.
            DrawRectangle pb = (DrawRectangle)page.Items[2];
            Assert.False(pb.Cut);
            Assert.Equal(colour, pb.BColor);
            Assert.Equal(b.Rectangle, pb.Rectangle);
        }

        [Fact]
        public void Paste_with_a_new_address_asks_for_it_and_places_the_copy_10_right_and_down()
        {
            Select(b);
            space.CopyClick(null, EventArgs.Empty);
            // The paste dialog is modal; this timer fires inside its message loop, types the
            // address and accepts it.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                // Application.OpenForms is copied into an ArrayList because accepting the dialog
                // closes it while the loop runs.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f.Text != "粘贴(新地址)") continue;
                    // Stopped before answering, so the dialog is answered only once.
                    answer.Stop();
                    foreach (Control t in f.Controls) if (t is TextBox) t.Text = "2A00";
                    f.AcceptButton.PerformClick();
                }
            };
            answer.Start();
            space.VPPasteClick(null, EventArgs.Empty);

            DrawRectangle copy = (DrawRectangle)page.Items[3];
            // b's rectangle moved 10 right and 10 down, so (100,40) becomes (110,50) with the same
            // size.
            Assert.Equal(new Rectangle(110, 50, 60, 20), copy.Rectangle);
            // The text "2A00" is expected back as the number 0x2A00.
            Assert.Equal(0x2A00, ((DataTextShow)copy.ConfigObject).Var_Point);
            // The original's config keeps its address, so the copy has its own config.
            Assert.Equal("2000", ((DataTextShow)b.ConfigObject).VarStrPoint);
            Assert.Equal(1, page.Items.SelectionCount);
            Assert.True(copy.Selected);
        }

        [Fact]
        public void Select_all_then_delete_empties_the_page_and_frees_the_description_addresses()
        {
            Document project = new Document();
            project.PageParamList.Add(new PageParam { ParamAddress = "3000", Used = true });
            project.PageParamList.Add(new PageParam { ParamAddress = "3100", Used = true });
            // The project's entries match b's 3000 and c's 3100; delete is expected to clear their
            // Used flags through Globel.CurrDoc.
            Globel.CurrDoc = project;

            space.SelectAllClick(null, EventArgs.Empty);
            Assert.Equal(3, page.Items.SelectionCount);
            space.DeleteClick(null, EventArgs.Empty);

            Assert.Equal(0, page.Items.Count);
            Assert.False(project.PageParamList[0].Used || project.PageParamList[1].Used);
            Assert.Equal(0, lastSelectionCount);
        }

        // The first selected control is the target: it stays, the others line up with it.
        // One control selected: nothing moves.
        [Theory]
        [InlineData("LeftAlignClick", 10, 40, 60, 20, 10, 80, 40, 50)]
        [InlineData("TopAlignClick", 100, 10, 60, 20, 200, 10, 40, 50)]
        [InlineData("RightAlignClick", 0, 40, 60, 20, 20, 80, 40, 50)]
        [InlineData("BottomAlignClick", 100, 20, 60, 20, 200, -10, 40, 50)]
        [InlineData("XCenterAlignClick", 5, 40, 60, 20, 15, 80, 40, 50)]
        [InlineData("YCenterAlignClick", 100, 15, 60, 20, 200, 0, 40, 50)]
        [InlineData("SameWidthClick", 100, 40, 50, 20, 200, 80, 50, 50)]
        [InlineData("SameHeightClick", 100, 40, 60, 30, 200, 80, 40, 30)]
        public void Alignment_and_size_commands_follow_the_first_selected_control(string command,
            int bx, int by, int bw, int bh, int cx, int cy, int cw, int ch)
        {
            // The command is found by name, so each row's name must match a public method. Worked
            // from a (10,10,50,30): right align puts b at 60 − 60 = 0 and c at 60 − 40 = 20.
            // Bottom align puts b at 40 − 20 = 20 and c at 40 − 50 = −10. X-centre puts b at 35 −
            // 30 = 5 and c at 35 − 20 = 15. Y-centre puts b at 25 − 10 = 15 and c at 25 − 25 = 0.
            MethodInfo click = typeof(TDocumentSpace).GetMethod(command);
            Select(b);
            // With only b selected, the command must leave b where it was.
            click.Invoke(space, new object[] { null, EventArgs.Empty });
            Assert.Equal(new Rectangle(100, 40, 60, 20), b.Rectangle);

            Select(a, b, c);
            page.FristSelection = a; // as TDocumentSpace's selection handler records it
            click.Invoke(space, new object[] { null, EventArgs.Empty });

            // The target a itself never moves.
            Assert.Equal(new Rectangle(10, 10, 50, 30), a.Rectangle);
            Assert.Equal(new Rectangle(bx, by, bw, bh), b.Rectangle);
            Assert.Equal(new Rectangle(cx, cy, cw, ch), c.Rectangle);
        }

        [Fact]
        public void Front_and_back_reorder_the_page_list()
        {
            Select(c);
            space.ToFrontClick(null, EventArgs.Empty);
            // Index 0 is the front: ToFront moved c there from index 2.
            Assert.Same(c, page.Items[0]);
            Select(a);
            space.ToBackClick(null, EventArgs.Empty);
            // ToBack moved a to the last index, and c stays in front.
            Assert.Same(a, page.Items[2]);
            Assert.Same(c, page.Items[0]);
        }

        [Fact]
        public void Show_text_button_toggles_drawing_the_control_names()
        {
            ToolStripButton button = new ToolStripButton();
            space.toolStripButton45_Click(button, EventArgs.Empty);
            // The first click turns both the button and the static Globel.ShowText on; the second
            // turns both off, so the flag ends off for later tests.
            Assert.True(button.Checked && Globel.ShowText);
            int withText = InkInside(a);
            space.toolStripButton45_Click(button, EventArgs.Empty);
            Assert.False(button.Checked || Globel.ShowText);
            // Drawing a with names shown must colour more pixels inside its border than drawing it
            // without them.
            Assert.True(withText > InkInside(a));
        }

        private static int InkInside(DrawRectangle d)
        {
            // 100 by 60 is large enough to hold a, whose rectangle ends at x 60 and y 40.
            using (Bitmap bmp = new Bitmap(100, 60))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    d.Draw(g);
                }
                int ink = 0;
                // Skips the left and top edge lines and stops before Right and Bottom, so mainly
                // what is drawn inside the outline is counted.
                for (int x = d.Rectangle.X + 1; x < d.Rectangle.Right; x++)
                    for (int y = d.Rectangle.Y + 1; y < d.Rectangle.Bottom; y++)
                        if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) ink++;
                return ink;
            }
        }
    }
}
