// The tests share Config\Terminal.ini beside the test host and drive WinForms windows, so
// they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SelbeZo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using SelbeZo.ConfigInput;
    using SelbeZo.Controls;
    using SelbeZo.Core;
    using SelbeZo.IO;
    using SelbeZo.Objects;
    using SelbeZo.Objects.Editors;
    using Xunit;

    // Start, new, pages, save, close and open, run through the main window's commands.
    public class ProjectTests : IDisposable
    {
        // The program keeps Config\Terminal.ini beside itself: here beside the test host.
        private static readonly string config = Path.Combine(Application.StartupPath, "Config");
        private static readonly string ini = Path.Combine(config, "Terminal.ini");
        /// <summary>
        /// Whether Config existed and what Terminal.ini held are taken before the constructor
        /// overwrites them, so Dispose can put both back.
        /// </summary>
        private readonly bool hadConfig = Directory.Exists(config);
        private readonly string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "prj-" + Guid.NewGuid().ToString("N"));
        private frm_Main main;

        public ProjectTests()
        {
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(config);
            // Empty TFTPRJ and DGUSOption sections, so each test starts without recent projects or
            // saved defaults.
            File.WriteAllText(ini, "[TFTPRJ]\r\n[DGUSOption]\r\n");
        }

        public void Dispose()
        {
            // Restores the old text if there was a file; removes only the file if the folder
            // existed without it; removes the whole folder if the test made it.
            main?.Dispose();
            if (saved != null) File.WriteAllText(ini, saved);
            else if (hadConfig) File.Delete(ini);
            else Directory.Delete(config, true);
            Directory.Delete(dir, true);
        }

        private TDocumentSpace Space => main.docSpace;
        private DataGridView Pages => Space.m_taskList.dgvPictureList;
        private string Hmi => dir + "\\HMI_Designer.hmi";
        /// <summary>
        /// The first item of the window's single status strip shows the project path.
        /// </summary>
        private string Status => main.Controls.OfType<StatusStrip>().Single().Items[0].Text;

        private void Start()
        {
            // Disposes the window of an earlier Start, so the new frm_Main reads Terminal.ini
            // afresh, as on a second start of the program.
            main?.Dispose();
            main = new frm_Main();
            main.Show();
        }

        private void Menu(string text)
        {
            // Clicks the first item with exactly that text anywhere in the menu tree.
            Items(main.MainMenuStrip.Items).First(i => i.Text == text).PerformClick();
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items)
            {
                yield return i;
                // Depth first: each item comes before the items of its drop-down.
                if (i is ToolStripMenuItem m) foreach (ToolStripItem c in Items(m.DropDownItems)) yield return c;
            }
        }

        // A timer acts on the modal window the next command opens.
        private static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            // The command runs a modal window whose message loop keeps ticking this timer every
            // 100 ms.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (f == null) return;
                // Disposed on the first match, so the action runs once even while the window stays
                // open.
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        private void NewProject()
        {
            OnDialog(f => f is FrmDocumentPropertiesEditor, f =>
            {
                ((FrmDocumentPropertiesEditor)f).textBox1.Text = dir;
                // The first NumericUpDown on the properties window gets 800; the saved screen size
                // is later checked as 800X480.
                f.Controls.OfType<NumericUpDown>().First().Value = 800;
                ((Button)f.AcceptButton).PerformClick();
            });
            Menu("新建工程");
        }

        private string Picture(string name)
        {
            string file = Path.Combine(dir, name);
            // An 8 by 8 PNG is enough for a page picture.
            using (Bitmap b = new Bitmap(8, 8)) b.Save(file, ImageFormat.Png);
            return file;
        }

        private void TwoPages()
        {
            Space.m_taskList.AddPage(Picture("a.png"));
            Space.m_taskList.AddPage(Picture("b.png"));
        }

        /// <summary>
        /// As the tests read them, column 0 holds the page number, column 1 the picture's file name
        /// and column 2 the page's Document.
        /// </summary>
        private object[] Column(int i) => Pages.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[i].Value).ToArray();

        [Fact]
        public void Start_shows_the_welcome_window_with_the_recent_projects()
        {
            // Two recent projects; the second lies in a folder that does not exist.
            File.WriteAllText(ini, "[TFTPRJ]\r\nPrj1=" + Hmi + "\r\nPrj2=" + dir + "2\\HMI_Designer.hmi\r\n");
            Start();

            Assert.True(Space.m_DGUS.Visible);
            Assert.False(Space.m_taskList.Visible);
            // Each link shows its number and only the file name of the project.
            Assert.Equal("1 HMI Project:HMI_Designer.hmi", Space.m_DGUS.Path_Prj1.Text);
            Assert.Equal("2 HMI Project:HMI_Designer.hmi", Space.m_DGUS.Path_Prj2.Text);
            Assert.Equal("", Space.m_DGUS.Path_Prj3.Text);
        }

        [Fact]
        public void New_project_lays_out_the_folder_and_cancelling_leaves_none_open()
        {
            // A folder typed in that does not exist yet.
            Directory.Delete(dir);
            Start();
            NewProject();

            foreach (string sub in new[] { "image", "ICON", "DD_SET", "TFT" }) Assert.True(Directory.Exists(Path.Combine(dir, sub)), sub);
            Assert.True(File.Exists(Path.Combine(dir, "HMI_Designer.tft")));
            IniFiles hmi = new IniFiles(Hmi);
            Assert.Equal("800X480", hmi.ReadString("INIT", "SCREENDSIZE", ""));
            Assert.Equal("0", hmi.ReadString("INIT", "PICFIX", ""));
            Assert.Equal("5000", hmi.ReadString("INIT", "SPADDRESS", ""));
            // The new project becomes the first recent project in Terminal.ini.
            Assert.Equal(Hmi, new IniFiles(ini).ReadString("TFTPRJ", "Prj1", ""));
            Assert.Equal("工程路径: " + dir, Status);
            Assert.True(Space.m_taskList.Visible && Space.m_Design.Visible);

            // Cancelling a second new project closes the one that was open.
            OnDialog(f => f is FrmDocumentPropertiesEditor, f => ((Button)f.CancelButton).PerformClick());
            Menu("新建工程");
            Assert.Null(Space.currentDocument);
            Assert.Null(Space.documentFileName);
            Assert.False(Space.m_taskList.Visible);
            Assert.Equal("工程路径: ", Status);
        }

        [Fact]
        public void Pages_added_from_pictures_show_on_the_canvas_and_can_be_removed()
        {
            Start();
            NewProject();
            TwoPages();

            Assert.Equal(new object[] { "0", "1" }, Column(0));
            // Adding a page copies its picture into DD_SET.
            Assert.True(File.Exists(Path.Combine(dir, "DD_SET", "b.png")));
            Document b = (Document)Pages.Rows[1].Cells[2].Value;
            // The page added last is the one on the canvas.
            Assert.Same(b, Space.tempeditor.Document);
            Assert.Equal(800, b.Width);

            // Making a cell of row 0 current switches the canvas to page 0.
            Pages.CurrentCell = Pages.Rows[0].Cells[1];
            Assert.Same(Pages.Rows[0].Cells[2].Value, Space.tempeditor.Document);
            DrawArea canvas = Space.tempeditor.drawArea1;
            Assert.Equal(dir + "\\DD_SET\\a.png", canvas.PicturePath);
            // The private Picture field being set shows that the canvas loaded the image.
            Assert.NotNull(typeof(DrawArea).GetField("Picture", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(canvas));

            // The second button of the page list's tool strip removes the current page, here
            // a.png, and the canvas moves to the page that remains.
            Space.m_taskList.Controls.OfType<ToolStrip>().Single().Items[1].PerformClick();
            Assert.Equal(new object[] { "b.png" }, Column(1));
            Assert.Same(b, Space.tempeditor.Document);
        }

        [Fact]
        public void Saved_project_closes_and_opens_again_by_dialog_with_its_pages_and_screen_size()
        {
            Start();
            NewProject();
            TwoPages();
            // Differs from the 5000 a new project writes, so the test can see the value survive
            // the save.
            Space.currentDocument.SPAddress = "6000";
            Menu("保存工程");
            Menu("欢迎");
            // Welcome, then close; the welcome window is what stays visible.
            Menu("关闭工程");
            Assert.False(Space.m_taskList.Visible || Space.m_Design.Visible);
            Assert.True(Space.m_DGUS.Visible);

            // The open-file dialog is found by its Open accept button, and the path goes into its
            // editable combo box.
            OnDialog(f => f.AcceptButton is Button b && b.Text == "Open", f =>
            {
                f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(dir, "HMI_Designer.hmi");
                ((Button)f.AcceptButton).PerformClick();
            });
            Menu("打开工程");

            Assert.Equal(new object[] { "a.png", "b.png" }, Column(1));
            Assert.All(Column(2), p => Assert.Equal(new Size(800, 480), new Size(((Document)p).Width, ((Document)p).Height)));
            Assert.Equal(800, Space.currentDocument.Width);
            // Written as SPADDRESS, read back as SPAddress.
            Assert.Equal("6000", Space.currentDocument.SPAddress);
            Assert.Equal("工程路径: " + dir, Status);
            // The canvas comes in front of the welcome window again.
            Control.ControlCollection docked = Space.m_Design.Parent.Controls;
            // In WinForms a lower child index is nearer the front.
            Assert.True(docked.GetChildIndex(Space.m_Design) < docked.GetChildIndex(Space.m_DGUS));
        }

        [Fact]
        public void Voice_codes_and_description_of_a_touch_control_are_kept_when_another_is_selected()
        {
            Start();
            NewProject();
            Space.m_taskList.AddPage(Picture("a.png"));
            TextInput cfg = new TextInput();
            DrawRectangle a = new DrawRectangle(10, 10, 50, 30) { f13Type = 8, ConfigObject = cfg };
            DrawRectangle b = new DrawRectangle(100, 100, 50, 30) { f13Type = 8, ConfigObject = new TextInput() };
            Space.tempeditor.Document.Items.Add(a);
            Space.tempeditor.Document.Items.Add(b);
            // Read through Private because these fields of TDocumentSpace are not public.
            NumericUpDown code = Private<NumericUpDown>("numericUpDown4"), len = Private<NumericUpDown>("numericUpDown9");

            a.SetSelectedState(true);
            Private<CheckBox>("checkBox2").Checked = true;
            code.Value = 5;
            len.Value = 3;
            Space.m_Design.ED_Desc.Text = "设定";
            // Selecting and leaving b between two selections of a must not overwrite a's values.
            a.SetSelectedState(false);
            b.SetSelectedState(true);
            b.SetSelectedState(false);
            a.SetSelectedState(true);

            Assert.Equal(new decimal[] { 5, 3 }, new[] { code.Value, len.Value });
            // The values land in a's own TextInput, with the codes stored as bytes.
            Assert.Equal(new object[] { true, (byte)5, (byte)3, "设定" }, new object[] { cfg.IVRing, cfg.IVRCode, cfg.IVRLen, cfg.FTDesc });
        }

        /// <summary>
        /// Reads a non-public instance field of the current TDocumentSpace by name; a wrong name
        /// gives a null FieldInfo, and GetValue then throws.
        /// </summary>
        private T Private<T>(string name) => (T)typeof(TDocumentSpace).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Space);

        [Fact]
        public void Recent_project_opens_from_the_welcome_window_and_defaults_come_back_at_next_start()
        {
            Start();
            NewProject();
            // Defaults of the button properties panel and of the welcome window's checkbox,
            // changed before saving.
            Space.m_Btnproperty.Ed_Color.Text = "F800";
            Space.m_Btnproperty.numericUpDown3.Value = 3;
            Space.m_Btnproperty.numericUpDown2.Value = 6;
            Space.m_Btnproperty.ICOcomboBox1.SelectedIndex = 1;
            Space.m_DGUS.CK_AutoData.Checked = false;
            Menu("保存工程");

            // A fresh window must read the saved defaults back.
            Start();
            Assert.False(Space.m_DGUS.CK_AutoData.Checked);
            Assert.Equal("F800", Space.m_Btnproperty.Ed_Color.Text);
            Assert.Equal(new decimal[] { 3, 6 }, new[] { Space.m_Btnproperty.numericUpDown3.Value, Space.m_Btnproperty.numericUpDown2.Value });
            Assert.Equal(1, Space.m_Btnproperty.ICOcomboBox1.SelectedIndex);

            LinkLabel link = Space.m_DGUS.Path_Prj1;
            // OnLinkClicked is protected; calling it with the first link acts as a click on the
            // first recent project.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Assert.Equal(Hmi, Space.documentFileName);
            Assert.True(Space.m_taskList.Visible);
        }

        [Fact]
        public void A_failed_open_leaves_no_project_open_and_does_not_overwrite_the_previous_one()
        {
            Start();
            NewProject();
            Space.m_taskList.AddPage(Picture("a.png"));
            Menu("保存工程");

            string other = Path.Combine(dir, "other");
            Directory.CreateDirectory(other);
            // The folder holds no project file, so the open fails.
            Space.OpenDocument(other + "\\HMI_Designer.hmi");
            Assert.Null(Space.documentFileName);
            Assert.False(Space.m_taskList.Visible);

            // The saved project still has its one page, so the failed open did not write over it.
            Space.OpenDocument(Hmi);
            Assert.Equal(new object[] { "a.png" }, Column(1));
        }

        [Fact]
        public void A_page_read_back_from_its_file_still_reports_selection_changes()
        {
            string file = Path.Combine(dir, "page.tft");
            // Saved and loaded again through DocumentManager, so the page under test is the one
            // read from its file.
            DocumentManager.Save(new Document(), file);
            Document page = DocumentManager.Load(file);
            int raised = 0;
            page.SelectedObjectChanged += (s, e) => raised++;
            DrawRectangle r = new DrawRectangle(1, 1, 10, 10);
            page.Items.Add(r);

            r.SetSelectedState(true);
            // One raise for one selection shows that the event is wired again after loading.
            Assert.Equal(1, raised);
        }
    }
}
