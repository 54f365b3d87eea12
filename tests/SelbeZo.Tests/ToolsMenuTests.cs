/*
 * Drives the designer's tools-menu commands on a three-page project built in a temporary folder:
 * page previews, page parameters, printing, variable export, system configuration and the about
 * box. Each command opens a modal dialog, so a test first calls WhenShown, which arms a timer that
 * finds the dialog, runs checks or clicks on it and closes it, and only then calls the command;
 * Check afterwards rethrows anything that failed inside the dialog. The fields shown and failure
 * carry that result from the timer back to the test. The constructor paints one solid picture per
 * page and points the private editor at page 0.
 */
namespace SelbeZo.Tests
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using NPOI.HSSF.UserModel;
    using SelbeZo.ConfigInput;
    using SelbeZo.ConfigShow;
    using SelbeZo.Controls;
    using SelbeZo.Core;
    using SelbeZo.Objects;
    using SelbeZo.Printing;
    using Xunit;

    // The tools menu of the screen designer on a project of three pages: page 0 (blue) holds a
    // data input pressed onto page 2 (red), a rotating icon and a number display; page 1 (green)
    // a popup menu and a text display.
    public class ToolsMenuTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid().ToString("N"));
        private readonly TDocumentSpace ds;
        private readonly Document[] pages = new Document[3];
        private readonly DocumentArea editor;
        /// <summary>
        /// An exception thrown in a Tick handler would surface in the message loop rather than in
        /// the test, so it is kept here for Check.
        /// </summary>
        private Exception failure;
        /// <summary>
        /// Set once a dialog was found; WhenShown never clears it, so a test opening a second
        /// dialog resets it first.
        /// </summary>
        private bool shown;

        public ToolsMenuTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "DD_SET"));
            ds = new TDocumentSpace { filepath = dir };
            // currentDocument is private; Field sets it by reflection.
            Field("currentDocument", new Document { Width = 800, Height = 480 });
            // Page i gets a solid picture i.bmp; lime is pure green.
            Color[] colors = { Color.Blue, Color.Lime, Color.Red };
            for (int i = 0; i < 3; i++)
            {
                using (Bitmap b = new Bitmap(800, 480))
                {
                    using (Graphics g = Graphics.FromImage(b)) g.Clear(colors[i]);
                    b.Save(Path.Combine(dir, "DD_SET", i + ".bmp"), ImageFormat.Bmp);
                }
                pages[i] = new Document { Width = 800, Height = 480 };
                // Rows in page order, each with page number, picture file and Document.
                ds.m_taskList.dgvPictureList.Rows.Add(i.ToString(), i + ".bmp", pages[i]);
            }
            // The data input covers 100..260 by 150..210 and names page 2 for its pressed picture.
            Add(0, 1, new VarInput { Var_Name = "设定", VarStrPoint = "1000", Pic_On = 2 }, 100, 150, 160, 60);
            // The rotating icon covers 400..520 by 100..220.
            Add(0, 105, new ICONRotate { VarStrPoint = "2000" }, 400, 100, 120, 120);
            Add(0, 106, new DataTextShow { VarStrPoint = "2002" }, 600, 300, 150, 40);
            Add(1, 2, new PopMenu { VarStrPoint = "3000" }, 50, 50, 120, 50);
            Add(1, 107, new TextShow { VarStrPoint = "3100" }, 300, 200, 200, 50);
            // The private editor then shows page 0 with page 0's picture.
            editor = (DocumentArea)typeof(TDocumentSpace).GetField("tempeditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ds);
            editor.Document = pages[0];
            editor.drawArea1.PicturePath = Path.Combine(dir, "DD_SET", "0.bmp");
        }

        public void Dispose()
        {
            // ds is disposed before its folder is removed.
            ds.Dispose();
            Directory.Delete(dir, true);
        }

        private void Field(string name, object value)
        {
            // Looks up TDocumentSpace's own fields by exact name; a wrong name makes GetField
            // return null and SetValue throw.
            typeof(TDocumentSpace).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ds, value);
        }

        private void Add(int page, int type, object config, int x, int y, int w, int h)
        {
            // Type codes below 100 are touch controls, 100 and up display controls.
            pages[page].Items.Add(new DrawRectangle(x, y, w, h) { f13Type = type, ConfigObject = config });
        }

        /// <summary>
        /// Runs act on the dialog of type T once the command has opened it, then closes it; a
        /// failed assertion inside is thrown again by Check.
        /// </summary>
        private void WhenShown<T>(Action<T> act) where T : Form
        {
            // A new 100 ms timer per call, ticking from the message loop, so it acts once the
            // command shows its dialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Keeps polling until the dialog exists.
                if (form == null) return;
                // Stopped first so act runs only once, even if it pumps messages.
                timer.Stop();
                shown = true;
                try { act(form); }
                catch (Exception ex) { failure = ex; }
                // Closing ends ShowDialog and lets the command return; a form act already closed
                // is left alone.
                if (!form.IsDisposed && form.Visible) form.Close();
            };
            timer.Start();
        }

        private void Check()
        {
            // Fails when the timer never found the dialog, for example when the command returned
            // without showing it.
            Assert.True(shown, "the command opened no dialog");
            // The dialog's exception becomes the inner exception, keeping its own stack trace.
            if (failure != null) throw new Exception("in the dialog", failure);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; [0] throws if no control has the name.
            return (T)form.Controls.Find(name, true)[0];
        }

        private void Preview(int item, Action<DrawArea, DrawRectangle> act)
        {
            // Only the chosen item is selected, so the preview opens for it.
            pages[0].Items.UnselectAll();
            pages[0].Items[item].SetSelectedState(true);
            WhenShown<frm_Privew1>(f => act(Find<DrawArea>(f, "drawArea1"), f.Fobj));
            // button1_Click is private; reflection calls it, and it returns only after the preview
            // closes.
            typeof(TDocumentSpace).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ds, new object[] { null, EventArgs.Empty });
            Check();
        }

        [Fact]
        public void PreviewPressShowsThePressedPageOverTheControl()
        {
            Preview(0, (area, obj) =>
            {
                // (180, 180) lies inside the data input's 100..260 by 150..210.
                Point inside = new Point(180, 180);
                // The press sets Cutimage, and the area then draws page 2's red picture there
                // while (50, 50) outside still shows page 0's blue.
                area.ActiveTool.OnMouseDown(area, new MouseEventArgs(MouseButtons.Left, 1, inside.X, inside.Y, 0));
                Assert.True(obj.Cutimage);
                using (Bitmap shot = new Bitmap(area.Width, area.Height))
                {
                    area.DrawToBitmap(shot, new Rectangle(0, 0, area.Width, area.Height));
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(inside.X, inside.Y).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(50, 50).ToArgb());
                }
            });
            Assert.False(((DrawRectangle)pages[0].Items[0]).Cutimage); // the preview works on a clone
        }

        [Fact]
        public void PreviewClicksTurnTheRotatingIcon()
        {
            Preview(1, (area, obj) =>
            {
                for (int i = 0; i < 5; i++)
                {
                    // (450, 150) is inside the icon; five press-and-release pairs leave IcoRotate
                    // at 1.
                    area.ActiveTool.OnMouseDown(area, new MouseEventArgs(MouseButtons.Left, 1, 450, 150, 0));
                    area.ActiveTool.OnMouseUp(area, new MouseEventArgs(MouseButtons.Left, 1, 450, 150, 0));
                }
                Assert.Equal(1, obj.IcoRotate);
                // Pressed on the icon, released off it, then pressed on empty space: only the
                // first press turns it.
                area.ActiveTool.OnMouseDown(area, new MouseEventArgs(MouseButtons.Left, 1, 450, 150, 0));
                // The release at (10, 10) is outside every control on page 0.
                area.ActiveTool.OnMouseUp(area, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                area.ActiveTool.OnMouseDown(area, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Assert.Equal(2, obj.IcoRotate);
                // None of these clicks set the pressed picture.
                Assert.False(obj.Cutimage);
            });
        }

        [Fact]
        public void PageParametersListThePageControlsAndWriteEditsBack()
        {
            WhenShown<PageSet>(f =>
            {
                DataGridView grid = Find<DataGridView>(f, "dataGridView1");
                // Column 1 lists page 0's addresses in item order.
                Assert.Equal(new[] { "1000", "2000", "2002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                // Row 1 is the rotating icon; column 3 holds its description.
                grid.Rows[1].Cells[3].Value = "角度";
                Find<Button>(f, "button1").PerformClick();
            });
            // toolStripButton40_Click opens the page parameters dialog and returns when it closes.
            ds.toolStripButton40_Click(null, EventArgs.Empty);
            Check();
            // The saved list takes the entry's name from its control: the data input's Var_Name.
            Assert.Equal("设定", pages[0].PageParamList[0].ParamName);
            // The edit to row 1, column 3, lands in the icon's Var_MS.
            Assert.Equal("角度", ((ShowBase)pages[0].Items[1].ConfigObject).Var_MS);
        }

        [Fact]
        public void PageSetInSelectModeReturnsTheChosenRow()
        {
            PageParam a = new PageParam { ParamAddress = "1000" }, b = new PageParam { ParamAddress = "1002" };
            pages[0].PageParamList.AddRange(new[] { a, b });
            // AddressSelect opens the dialog in choosing mode on this page's list.
            using (PageSet set = new PageSet { FDocument = pages[0], AddressSelect = true })
            {
                WhenShown<PageSet>(f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "dataGridView1");
                    // Making row 1 current picks b.
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    Find<Button>(f, "button1").PerformClick();
                });
                Assert.Equal(DialogResult.OK, set.ShowDialog());
                Check();
                // SelParam is the list's own object, not a copy.
                Assert.Same(b, set.SelParam);
            }
        }

        [Fact]
        public void PrintPutsTheSelectedPagesIntoTheirCells()
        {
            DocumentPrintEngine engine = new DocumentPrintEngine();
            // One picture path per page, in page order.
            engine.SetDocuments(pages.ToList(), pages.Select((p, i) => Path.Combine(dir, "DD_SET", i + ".bmp")).ToList());
            // Two columns by one row: cell columns run 0, 1, 0, so the third page starts a second
            // sheet and PagesCount is 2.
            engine.SetLayout(2, 1);
            Assert.Equal(new[] { 0, 1, 0 }, engine.Cells.Select(c => c.Column));
            Assert.Equal(2, engine.PagesCount);
            // The cell for page 1 is left out.
            engine.Cells[1].Selected = false;
            engine.GetPrintDocument(); // starts at the first sheet
            using (Bitmap sheet = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                g.Clear(Color.White);
                // PrintPageEventArgs uses hundredths of an inch, so 850 by 1100 is a letter sheet;
                // (200, 100) falls in the left cell and (625, 100) in the right.
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(25, 25, 800, 1050), new Rectangle(0, 0, 850, 1100), new PageSettings());
                engine.PrintPage(null, e);
                Assert.Equal(Color.Blue.ToArgb(), sheet.GetPixel(200, 100).ToArgb());   // page 0, left cell
                Assert.Equal(Color.White.ToArgb(), sheet.GetPixel(625, 100).ToArgb());  // page 1 not selected
                Assert.True(e.HasMorePages);                                              // page 2 on sheet 2
            }
        }

        [Fact]
        public void PrintCommandOpensAgainAndPrintsToTheDefaultPrinter()
        {
            // The CUPS-PDF queue writes each job into ~/PDF.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Counts existing PDFs, so only a new file passes.
            int before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").Length : 0;
            // The first opening clicks button3.
            WhenShown<frm_PrintSet>(f => Find<Button>(f, "button3").PerformClick());
            ds.PrintClick(null, EventArgs.Empty);
            Check();
            // Cleared so the second Check proves the dialog opened again.
            shown = false;
            // The second opening does nothing; WhenShown closes it.
            WhenShown<frm_PrintSet>(f => { });
            ds.PrintClick(null, EventArgs.Empty);
            Check();
            // Waits up to 300 × 100 ms = 30 s for a new PDF.
            for (int i = 0; i < 300 && !(Directory.Exists(pdfs) && Directory.GetFiles(pdfs, "*.pdf").Length > before); i++) System.Threading.Thread.Sleep(100);
            Assert.True(Directory.GetFiles(pdfs, "*.pdf").Length > before, "no PDF in " + pdfs);
        }

        [Fact]
        public void ExportWritesOneRowPerControlOfEveryPage()
        {
            string file = Path.Combine(dir, "VAR.xls");
            // ExportVarTable writes an .xls workbook, read back with NPOI's HSSFWorkbook.
            ds.ExportVarTable(file);
            using (FileStream fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // LastRowNum is zero-based, hence the + 1; every cell is read as a string.
                var rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r).Cells.Select(c => c.StringCellValue).ToArray());
                // Expected rows are each control's GetPoint(), pages and items in order; the cast
                // throws for a control without IPositionFace.
                var expected = pages.SelectMany(p => p.Items.Cast<DrawObject>()).Select(o => ((IPositionFace)o.ConfigObject).GetPoint());
                Assert.Equal(expected, rows);
                // Each row begins with its control's page.
                Assert.Equal(new[] { "0", "0", "0", "1", "1" }, rows.Select(r => r[0]));
            }
        }

        [Fact]
        public void SystemConfigSavesTheBaudRateAndFlags()
        {
            // SysCfgDoc reads and writes CONFIG.txt under this static path.
            Globel.ProjectPath = dir;
            // R1 07 stands for 115200 per its own note, and R2 starts at 00.
            File.WriteAllText(Path.Combine(dir, "DD_SET", "CONFIG.txt"), "R1=07      ;baud rate,07=115200\r\nR2=00      ;Sys_CFG\r\nR3=5A      ;\r\n");
            WhenShown<frm_SysConfig>(f =>
            {
                Assert.Equal("115200", Find<ComboBox>(f, "comboBox1").Text);
                Find<ComboBox>(f, "comboBox1").SelectedItem = "921600";
                Find<CheckBox>(f, "checkBox1").Checked = true;
                // button1 saves the settings.
                Find<Button>(f, "button1").PerformClick();
            });
            ds.SysConfigClick(null, EventArgs.Empty);
            Check();
            SysCfgDoc cfg = new SysCfgDoc();
            cfg.Open();
            // Read back, the choice 921600 is stored as "10", checkBox1 sets bit 0x80 of R2, and
            // R3 stays "5A".
            Assert.Equal(new object[] { "10", (ushort)0x80, "5A" }, new object[] { cfg.R1, cfg.R2, cfg.R3 });
        }

        [Fact]
        public void AboutShowsTheAssemblyVersion()
        {
            string text = null;
            // Reads the version label before the dialog closes.
            WhenShown<AboutBox>(f => text = Find<Label>(f, "labelVersion").Text);
            ds.AboutClick(null, EventArgs.Empty);
            Check();
            // The label need only contain the assembly's version string.
            Assert.Contains(typeof(AboutBox).Assembly.GetName().Version.ToString(), text);
        }
    }
}
