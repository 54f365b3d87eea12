/*
 * Tests the designer's canvas through a real TDocumentSpace. The DrawArea and its page are taken
 * from private fields, and the area's protected mouse and key handlers are called by reflection,
 * as if input had arrived. Controls are either placed by a tool drag or put straight into
 * page.Items, then selected by a click so that the space's property window follows. Window reads
 * Frm_Property to see which config window is open; it is null when none is. xUnit builds a new
 * instance for each test, while Globel.CurrDoc is static and is pointed at the new page every
 * time.
 */
namespace SelbeZo.Tests
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using SelbeZo.ConfigInput;
    using SelbeZo.ConfigShow;
    using SelbeZo.Controls;
    using SelbeZo.Core;
    using SelbeZo.Objects;
    using SelbeZo.Tools;
    using Xunit;

    // Placing, selecting, moving, resizing, editing and deleting controls on the designer's canvas,
    // driven through the canvas's own mouse and key events.
    public class ControlTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly TDocumentSpace space = new TDocumentSpace();
        private readonly DrawArea area;
        private readonly Document page;

        public ControlTests()
        {
            area = Field<DocumentArea>("tempeditor").drawArea1;
            page = area.Document;
            // What the page list does for a shown page.
            page.SelectedObjectChanged += space.TempDocument_SelectedObjectChanged;
            // Set through the type, so the value outlives this instance; each constructor points
            // it at its own page.
            Globel.CurrDoc = page;
        }

        public void Dispose()
        {
            space.CloseVarFrm();
            space.Dispose();
        }

        private T Field<T>(string name)
        {
            return (T)typeof(TDocumentSpace).GetField(name, Any).GetValue(space);
        }

        private object Window => Field<object>("Frm_Property");

        private void Raise(string onEvent, EventArgs e)
        {
            // The MethodInfo comes from Control but is invoked on area, so DrawArea's overrides of
            // the protected handlers are what run.
            typeof(Control).GetMethod(onEvent, Any, null, new[] { e.GetType() }, null).Invoke(area, new object[] { e });
        }

        private void Mouse(string what, int x, int y)
        {
            Raise("OnMouse" + what, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private void Drag(int x1, int y1, int x2, int y2)
        {
            // A single Move between press and release, so a tool sees one step. Equal start and
            // end points make a plain click.
            Mouse("Down", x1, y1);
            Mouse("Move", x2, y2);
            Mouse("Up", x2, y2);
        }

        private void Key(Keys key)
        {
            Raise("OnKeyDown", new KeyEventArgs(key));
            Raise("OnKeyUp", new KeyEventArgs(key));
        }

        private DrawRectangle Add(int type, object config, int x, int y, int w, int h)
        {
            // Bypasses the tools. The control goes straight into the page unselected, with the
            // type code and config the test gives.
            DrawRectangle d = new DrawRectangle(x, y, w, h) { f13Type = type, ConfigObject = config };
            page.Items.Add(d);
            return d;
        }

        [Fact]
        public void A_tool_drag_places_a_selected_control_with_its_config_and_opens_its_window()
        {
            area.ActiveTool = new ToolDragManager();
            // Released up and left of the press.
            Drag(120, 90, 20, 30);

            DrawRectangle d = (DrawRectangle)Assert.Single(page.Items);
            Assert.True(d.Selected);
            Assert.Equal(4, d.f13Type);
            // The drag from 120,90 to 20,30 is normalized to corner 20,30 and size 100*60.
            // Touch_Area keeps left, top, right, bottom.
            Assert.Equal(new Rectangle(20, 30, 100, 60), d.Rectangle);
            DragManager cfg = Assert.IsType<DragManager>(d.ConfigObject);
            Assert.Equal("20,30,120,90", cfg.Touch_Area);
            Assert.Equal(new ushort[] { 20, 30, 120, 90 }, new[] { cfg.AreaStart.X, cfg.AreaStart.Y, cfg.AreaEnd.X, cfg.AreaEnd.Y });
            Assert.IsType<frm_DragManager>(Window);
            // The tool stays for the next control; a click without a drag places none.
            Assert.IsType<ToolDragManager>(area.ActiveTool);
            Drag(300, 200, 300, 200);
            Assert.Single(page.Items);
            Assert.True(d.Selected);
        }

        [Fact]
        public void Each_tool_places_its_own_control_type_and_config()
        {
            foreach (Type t in typeof(Tool).Assembly.GetTypes())
            {
                if (!t.IsSubclassOf(typeof(ToolRectangle))) continue;
                area.ActiveTool = (Tool)Activator.CreateInstance(t);
                Drag(10, 10, 60, 40);
                // Items[0] is read as the control just placed, so the test relies on each new
                // control going to the front of the list.
                DrawRectangle d = (DrawRectangle)page.Items[0];
                object cfg = d.ConfigObject;
                // Type codes below 100 must carry an input config, and codes from 100 up a display
                // config.
                Assert.Equal(d.f13Type < 100, cfg is InputBase);
                Assert.Equal(d.f13Type >= 100, cfg is ShowBase);
                if (cfg is KeyCodeReturn k) Assert.Equal(d.f13Type == 6, k.BaseTouch);
            }
            // One control for each ToolRectangle subclass; adding or removing a tool class changes
            // this count.
            Assert.Equal(23, page.Items.Count);
        }

        [Fact]
        public void Pointer_moves_by_the_body_resizes_by_a_handle_and_selects_by_a_box()
        {
            DrawRectangle a = Add(8, new TextInput(), 10, 10, 50, 30);
            DrawRectangle b = Add(0x6a, new DataTextShow(), 200, 100, 40, 40);

            Drag(20, 20, 50, 35);
            // The press at 20,20 lands on a's body, so the 30,15 drag moves it from 10,10 to 40,25
            // without changing its size.
            Assert.Equal(new Rectangle(40, 25, 50, 30), a.Rectangle);

            // The bottom-right handle dragged past the top-left corner: normalized on release.
            Drag(90, 55, 30, 15);
            // 90,55 is the bottom-right corner of 40,25,50,30. Dropping it at 30,15 gives corners
            // 40,25 and 30,15, which normalize to 30,15 with size 10*10.
            Assert.Equal(new Rectangle(30, 15, 10, 10), a.Rectangle);

            // A press on empty canvas draws a selection box. The box holds all of b (200..240,
            // 100..140) and none of a, so only b ends up selected.
            Drag(150, 80, 260, 160);
            Assert.False(a.Selected);
            Assert.True(b.Selected);
            Assert.Same(b, ((frm_ConfigSet)Window).o);
        }

        [Fact]
        public void Area_fields_follow_the_arrow_keys_and_move_or_resize_the_selected_control()
        {
            DrawRectangle a = Add(8, new TextInput(), 10, 10, 50, 30);
            Drag(20, 20, 20, 20);
            NumericUpDown x = Field<NumericUpDown>("numericUpDown5"), w = Field<NumericUpDown>("numericUpDown7");

            // One press moves one pixel.
            Key(Keys.Right);
            Assert.Equal(11, a.Rectangle.X);
            Assert.Equal(11, x.Value);
            // Shift with an arrow resizes instead of moving: Down raises the height from 30 to 31.
            Key(Keys.Shift | Keys.Down);
            Assert.Equal(31, a.Rectangle.Height);

            w.Value = 80;
            Assert.Equal(new Rectangle(11, 10, 80, 31), a.Rectangle);
            TextInput cfg = (TextInput)a.ConfigObject;
            // Left, top, right, bottom: 11 + 80 = 91 and 10 + 31 = 41.
            Assert.Equal("11,10,91,41", cfg.Touch_Area);
            Assert.Equal(91, cfg.AreaEnd.X);
            Assert.Equal("11,10,91,41", ((frm_ConfigSet)Window).Touch_area.Text);
        }

        [Fact]
        public void Drag_window_writes_each_choice_into_its_own_half_of_Adj_Mode()
        {
            DragManager cfg = new DragManager { Adj_Mode = 0x13 };
            Add(4, cfg, 10, 10, 50, 30).SetSelectedState(true);
            frm_DragManager window = Assert.IsType<frm_DragManager>(Window);

            // A low half above 2 has no choice: the window shows 0 and leaves it as it is.
            Assert.Equal(new[] { 1, 0 }, new[] { window.comboBox1.SelectedIndex, window.comboBox2.SelectedIndex });
            Assert.Equal(0x13, cfg.Adj_Mode);
            window.comboBox1.SelectedIndex = 2;
            // Each list rewrites only its own half: 0x13 becomes 0x23, then 0x21.
            Assert.Equal(0x23, cfg.Adj_Mode);
            window.comboBox2.SelectedIndex = 1;
            Assert.Equal(0x21, cfg.Adj_Mode);
        }

        [Fact]
        public void Delete_key_removes_the_selected_control_and_closes_its_window()
        {
            DrawRectangle a = Add(8, new TextInput(), 10, 10, 50, 30);
            DrawRectangle b = Add(0x6a, new DataTextShow(), 200, 100, 40, 40);
            Drag(20, 20, 20, 20);
            Assert.NotNull(Window);

            Key(Keys.Delete);

            Assert.Same(b, Assert.Single(page.Items));
            Assert.Null(Window);
        }

        [Fact]
        public void Hit_test_finds_handles_only_on_a_selected_control()
        {
            DrawRectangle r = new DrawRectangle(10, 20, 100, 50);
            // While unselected, a point inside (corner included) gives 0 and a point outside gives
            // -1; handles are not tested.
            Assert.Equal(0, r.HitTest(new Point(10, 20)));
            Assert.Equal(-1, r.HitTest(new Point(5, 20)));

            r.SetSelectedState(true);
            Point[] handles = { new Point(10, 20), new Point(60, 20), new Point(110, 20), new Point(110, 45),
                new Point(110, 70), new Point(60, 70), new Point(10, 70), new Point(10, 45) };
            // Handles are numbered 1 to 8 clockwise from the top-left corner, with the middle
            // handles at x 60 and y 45.
            for (int i = 0; i < handles.Length; i++) Assert.Equal(i + 1, r.HitTest(handles[i]));
            // A handle is a 7x7 square around its point.
            Assert.Equal(5, r.HitTest(new Point(113, 73)));
            // 114,74 is 4 pixels off in both directions, one past the 3 that a 7x7 square reaches.
            Assert.Equal(-1, r.HitTest(new Point(114, 74)));
            Assert.Equal(0, r.HitTest(new Point(50, 40)));

            r.MoveHandleTo(new Point(130, 90), 1);
            r.Normalize();
            // Handle 1 is the top-left corner. Moving it to 130,90 carries it past the opposite
            // corner, 110,70, and Normalize turns the result back into 110,70 with size 20*20.
            Assert.Equal(new Rectangle(110, 70, 20, 20), r.Rectangle);
        }

        [Fact]
        public void Right_click_on_a_zoomed_canvas_selects_the_control_under_the_pointer()
        {
            DrawRectangle a = Add(8, new TextInput(), 100, 100, 50, 30);
            DrawRectangle b = Add(8, new TextInput(), 250, 230, 50, 30);
            area.Zoom = 2;
            // With Zoom 2, the pointer at 250,230 lies over a at 125,115 on the page, not over b,
            // whose unzoomed corner it is.
            Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 250, 230, 0));
            Assert.True(a.Selected);
            Assert.False(b.Selected);
        }

        [Fact]
        public void A_canvas_without_a_page_still_paints()
        {
            // Painting with no page must not throw. The page is put back afterwards.
            area.Document = null;
            using (Bitmap shot = new Bitmap(100, 100)) area.DrawToBitmap(shot, new Rectangle(0, 0, 100, 100));
            area.Document = page;
        }
    }
}
