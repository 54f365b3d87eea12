/*
 * Drives the picture-to-icon builder through its own windows. Pictures are made in a fresh temp
 * folder, listed into dgvPictureList and edited row by row, then built or added through the
 * progress window that btnBuild or btnAdd opens. Each test reads the output back as bytes. The
 * layout it expects is a 262144-byte index of 8-byte entries (width, height, big-endian pixel
 * offset, first pixel), followed by RGB565 pixel data. RunProgress is the shared path: while the
 * click runs, the test can act only from timer ticks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRIDETRO;
using Xunit;

namespace PRIDETRO.Tests
{
    public class BuildXRDICOTests
    {
        // a.png 2*2: top row (12,34,56) red, bottom row blue white -> RGB565 11 AA F8 00 00 1F FF FF.
        // b.bmp 1*1 green -> 07 E0. notes.txt is not a picture.
        static string MakePictures()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ico-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (Bitmap a = new Bitmap(2, 2))
            {
                a.SetPixel(0, 0, Color.FromArgb(0x12, 0x34, 0x56));
                a.SetPixel(1, 0, Color.Red);
                a.SetPixel(0, 1, Color.Blue);
                a.SetPixel(1, 1, Color.White);
                a.Save(Path.Combine(dir, "a.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            using (Bitmap b = new Bitmap(1, 1))
            {
                b.SetPixel(0, 0, Color.Lime);
                b.Save(Path.Combine(dir, "b.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
            }
            // A file that is not a picture; the listing test expects it to be left out.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "x");
            return dir;
        }

        static frm_buildXRDICO MainForm(string dir)
        {
            frm_buildXRDICO frm = new frm_buildXRDICO();
            frm.Show();
            // Rows come out in file order, with the row number as the index: 0 a.png 2*2, then 1
            // b.bmp 1*1.
            frm.ListPictures(dir);
            return frm;
        }

        // Clicks the build or add button; the opened frm_progress writes to ico as its button1
        // would, then closes. Message boxes are closed as they open.
        static bool RunProgress(frm_buildXRDICO frm, string button, string ico, Action<frm_progress> check = null)
        {
            // Both timers must run before the click, because the test gets control back only
            // through their ticks while the progress window is up. ok stays false if that window
            // never appears.
            bool ok = false;
            Timer box = new Timer { Interval = 50 };
            box.Tick += (s, e) =>
            {
                // Copied to an array first, because closing a form changes OpenForms while it is
                // being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name.Contains("MessageBox")) f.Close();
            };
            Timer run = new Timer { Interval = 50 };
            run.Tick += (s, e) =>
            {
                frm_progress p = Application.OpenForms.OfType<frm_progress>().FirstOrDefault();
                if (p == null) return;
                run.Stop();
                check?.Invoke(p);
                // Puts ico into the private saveICOName field, so the output goes to the path the
                // test chose.
                typeof(frm_progress).GetField("saveICOName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p, ico);
                // action 0 builds a new file and any other value adds to an existing one, matching
                // the checks in Build and in the add test.
                ok = p.action == 0 ? p.BuildIconFile() : p.Add2IconFile();
                p.Close();
            };
            box.Start();
            run.Start();
            ((Button)frm.Controls[button]).PerformClick();
            box.Stop();
            run.Stop();
            return ok;
        }

        // index 0 a.png as it is, index 5 b.bmp scaled to 2*2
        static string Build(frm_buildXRDICO frm)
        {
            // Row 1 is b.bmp. It moves to index 5 and is scaled from 1*1 to 2*2, which leaves
            // indexes 1 to 4 empty.
            frm.dgvPictureList.Rows[1].Cells[0].Value = "5";
            frm.dgvPictureList.Rows[1].Cells[2].Value = "2*2";
            string ico = Path.Combine(frm.LPath.Text, "out.ICO");
            Assert.True(RunProgress(frm, "btnBuild", ico, p =>
            {
                Assert.Equal(0, p.action);
                Assert.Same(frm, p.frmBI);
                Assert.Equal("图标总数: 2", p.label1.Text);
            }));
            return ico;
        }

        static byte[] Bytes(byte[] file, int at, int count)
        {
            return file.Skip(at).Take(count).ToArray();
        }

        [Fact]
        public void Start_OpensMainWindow()
        {
            Form shown = null;
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                shown = Application.OpenForms.OfType<frm_buildXRDICO>().FirstOrDefault();
                if (shown != null) { t.Stop(); shown.Close(); }
            };
            t.Start();
            // Main is private, static and takes no arguments. The timer ticks inside the message
            // loop Main runs and closes the window it finds, so the call can return.
            typeof(frm_buildXRDICO).Assembly.GetType("PRIDETRO.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.NotNull(shown);
        }

        [Fact]
        public void ListPictures_ListsPicturesWithIndexNameAndSize()
        {
            frm_buildXRDICO frm = MainForm(MakePictures());

            // notes.txt gets no row. The index and size cells stay editable, which the build tests
            // rely on.
            Assert.Equal(new[] { "0 a.png 2*2", "1 b.bmp 1*1" },
                frm.dgvPictureList.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value));
            Assert.False(frm.dgvPictureList.Rows[0].Cells[0].ReadOnly);
            Assert.False(frm.dgvPictureList.Rows[0].Cells[2].ReadOnly);
            frm.Close();
        }

        [Fact]
        public void Build_WritesIndexEntriesAndRgb565Rows()
        {
            frm_buildXRDICO frm = MainForm(MakePictures());
            byte[] ico = File.ReadAllBytes(Build(frm));

            // 262144 index bytes, then 8 bytes for a.png's four pixels and 8 bytes for b.bmp
            // scaled to four pixels, at two bytes per pixel.
            Assert.Equal(262144 + 8 + 8, ico.Length);
            // Entry 0: width 2, height 2, offset 0x00020000 pixels (262144 bytes / 2, the start of
            // the pixel data), then a.png's first pixel, 11 AA.
            Assert.Equal(new byte[] { 2, 2, 0x00, 0x02, 0x00, 0x00, 0x11, 0xAA }, Bytes(ico, 0, 8));
            Assert.Equal(new byte[8 * 4], Bytes(ico, 8, 8 * 4));
            // Entry 5 sits at byte 5 * 8 = 40. Its offset is 0x20000 + 4, just past a.png's four
            // pixels, and its last two bytes are b.bmp's pixel, 07 E0.
            Assert.Equal(new byte[] { 2, 2, 0x00, 0x02, 0x00, 0x04, 0x07, 0xE0 }, Bytes(ico, 5 * 8, 8));
            // a.png comes first, row by row, then b.bmp's single green pixel repeated four times
            // by the scaling.
            Assert.Equal(new byte[] { 0x11, 0xAA, 0xF8, 0x00, 0x00, 0x1F, 0xFF, 0xFF, 0x07, 0xE0, 0x07, 0xE0, 0x07, 0xE0, 0x07, 0xE0 },
                Bytes(ico, 262144, 16));
            frm.Close();
        }

        [Fact]
        public void Add_KeepsOldEntriesAndAppendsAfterOldEnd()
        {
            frm_buildXRDICO frm = MainForm(MakePictures());
            string ico = Build(frm);
            byte[] old = File.ReadAllBytes(ico);

            string dir = Path.Combine(frm.LPath.Text, "more");
            Directory.CreateDirectory(dir);
            using (Bitmap d = new Bitmap(1, 1))
            {
                d.SetPixel(0, 0, Color.Blue);
                d.Save(Path.Combine(dir, "d.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            frm.ListPictures(dir);
            // Index 1 was empty in the old file, so the new picture fills a free slot.
            frm.dgvPictureList.Rows[0].Cells[0].Value = "1";
            Assert.True(RunProgress(frm, "btnAdd", ico, p => Assert.Equal(1, p.action)));
            byte[] now = File.ReadAllBytes(ico);

            // Only d.png's one two-byte pixel is appended; the index keeps its size, and entries 0
            // and 5 and the old pixels stay as they were.
            Assert.Equal(old.Length + 2, now.Length);
            Assert.Equal(Bytes(old, 0, 8), Bytes(now, 0, 8));
            Assert.Equal(Bytes(old, 40, 8), Bytes(now, 40, 8));
            Assert.Equal(Bytes(old, 262144, 16), Bytes(now, 262144, 16));
            // offset in pixels: old end 262160 bytes / 2 = 0x20008
            Assert.Equal(new byte[] { 1, 1, 0x00, 0x02, 0x00, 0x08, 0x00, 0x1F }, Bytes(now, 8, 8));
            Assert.Equal(new byte[] { 0x00, 0x1F }, Bytes(now, old.Length, 2));
            frm.Close();
        }

        [Fact]
        public void Browse_ListsEntriesAndReadsBackSelectedPicture()
        {
            frm_buildXRDICO frm = MainForm(MakePictures());
            string ico = Build(frm);

            frm.OpenICO(ico);
            DataGridView list = (DataGridView)frm.Controls["dgvICOList"];
            Assert.Equal(ico, frm.BrowseFileName);
            // Only the filled entries are listed, each as index, width and height.
            Assert.Equal(new[] { "0 2 2", "5 2 2" },
                list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value));

            // Making a row current shows its picture, decoded from the stored RGB565 bytes.
            list.CurrentCell = list.Rows[0].Cells[0];
            Bitmap shown = (Bitmap)((PictureBox)frm.Controls["pictureBox1"]).Image;
            // the colours as stored: 5/6/5 bits
            Assert.Equal(Color.FromArgb(0x10, 0x34, 0x50).ToArgb(), shown.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(0xF8, 0, 0).ToArgb(), shown.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0xF8).ToArgb(), shown.GetPixel(0, 1).ToArgb());
            Assert.Equal(Color.FromArgb(0xF8, 0xFC, 0xF8).ToArgb(), shown.GetPixel(1, 1).ToArgb());
            frm.Close();
            frm.fsICO.Close();
        }

        [Theory]
        [InlineData("gone.png", "2*2")]
        public void Build_MissingFile_FailsAndClosesFile(string name, string size)
        {
            frm_buildXRDICO frm = MainForm(MakePictures());
            frm.dgvPictureList.Rows[1].Cells[1].Value = name;
            frm.dgvPictureList.Rows[1].Cells[2].Value = size;
            frm_progress progress = null;

            Assert.False(RunProgress(frm, "btnBuild", Path.Combine(frm.LPath.Text, "bad.ICO"), p => progress = p));
            // dumpFile is a private stream of the progress window. After the failed build it must
            // be closed, which CanRead being false shows.
            FileStream dumpFile = (FileStream)typeof(frm_progress).GetField("dumpFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(progress);
            Assert.False(dumpFile.CanRead);
            frm.Close();
        }
    }
}
