/*
 * Checks that the designer's display and touch control settings turn into fixed-layout byte
 * records, and that those bytes come back unchanged after rebuilding a control from them, after a
 * BinaryFormatter round trip and after both Clone overloads. Filled gives every settable property
 * a distinct non-default value, so a field lost on any of these paths changes the bytes. The
 * second half builds a two-page project in a temporary folder and drives TDocumentSpace's address
 * check and save-as command. Those commands show modal boxes, so Answer must be armed before the
 * command is called; its timer then clicks through the boxes while the command runs.
 */
namespace SelbeZo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using SelbeZo.ConfigInput;
    using SelbeZo.ConfigShow;
    using SelbeZo.Controls;
    using SelbeZo.Core;
    using SelbeZo.Objects;
    using Xunit;

    /// <summary>
    /// xUnit makes a new instance for each test case, so every case gets its own folder, timer and
    /// Globel settings from the constructor, and Dispose removes the folder afterwards.
    /// </summary>
    public class RecordTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance writes into a
        /// folder of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "rec-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread from the message loop, so it still
        /// fires while a command waits in a modal message box; Answer attaches its handler here.
        /// </summary>
        private readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };

        public RecordTests()
        {
            // CreatFromByte looks for the icon library in <project>\DD_SET.
            Directory.CreateDirectory(Path.Combine(dir, "DD_SET"));
            // Static state read by CreatFromByte and by the save commands; the display round trip
            // sets it again just before rebuilding a control.
            Globel.PrjFilePath = dir;
            // 800 by 480 matches the pages built in Project; VarInput clamps its keyboard edge
            // against this width, so 900 becomes 799 = 0x031F.
            Globel.Width = 800;
            Globel.Height = 480;
        }

        public void Dispose()
        {
            answer.Dispose();
            // The recursive delete takes DD_SET, the written pictures and the save-as target
            // folder with it.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Thirteen display types, each yielding one case of the display theory.
        /// </summary>
        public static IEnumerable<object[]> ShowClasses()
        {
            foreach (Type t in new[] { typeof(IconShow), typeof(AnimateShow), typeof(SliderShow), typeof(ArtTextShow), typeof(ICONRotate), typeof(DataTextShow), typeof(TextShow), typeof(Clock_Dis), typeof(ScrTextShow), typeof(BaseGraphs), typeof(ListingShow), typeof(BaseApply), typeof(QRCodeShow) })
                yield return new object[] { t };
        }

        /// <summary>
        /// Nine touch types, each yielding one case of the touch theory.
        /// </summary>
        public static IEnumerable<object[]> TouchClasses()
        {
            foreach (Type t in new[] { typeof(VarInput), typeof(PopMenu), typeof(IncManager), typeof(DragManager), typeof(RtcInput), typeof(KeyCodeReturn), typeof(TextInput), typeof(GBKInput), typeof(ParamCofig) })
                yield return new object[] { t };
        }

        // Values that are not the defaults: FE/FD off, no key or voice mode; TxtAlign has its own test.
        private static readonly Dictionary<string, object> Fixed = new Dictionary<string, object>
        {
            { "FEorFD", false }, { "Keying", false }, { "IVRing", false }, { "BaseTouch", false }, { "TxtAlign", (byte)0 },
            { "String_Uint", "kg" }, { "Var_Name", "n1" }, { "Var_MS", "ms" }, { "VarDescAddress", "5000" }, { "DataConfig", "cfg" }, { "ICOFileName", "24.ico" },
        };

        /// <summary>
        /// A control whose every numeric setting differs from the default, with the address "1234".
        /// Positions stay inside any screen, so no value depends on the screen size.
        /// </summary>
        private static object Filled(Type t)
        {
            // Values come from i, which counts only the settable properties visited, so each
            // property's value depends on its place in the reflection order.
            object o = Activator.CreateInstance(t);
            int i = 0;
            foreach (PropertyInfo p in t.GetProperties())
            {
                // Read-only properties, Tp_Code and DataLen keep whatever the constructor gave
                // them and do not advance i.
                if (p.GetSetMethod() == null || p.Name == "Tp_Code" || p.Name == "DataLen") continue;
                i++;
                Type pt = p.PropertyType;
                // Names in Fixed win over the type rule. Otherwise, for the third settable
                // property (i = 3), a byte gets 4, a ushort 0x10 + 39 = 0x37, a short 5, an int
                // 40003, a bool false and a Cpoint (13, 23). Bytes run 1..13 and ushorts
                // 0x10..0xAC, so none is zero.
                object v = Fixed.ContainsKey(p.Name) ? Fixed[p.Name]
                    : pt == typeof(byte) ? (byte)(1 + i % 13)
                    : pt == typeof(ushort) ? (ushort)(0x10 + 13 * (i % 13))
                    : pt == typeof(short) ? (short)(2 + i)
                    : pt == typeof(int) ? 40000 + i
                    : pt == typeof(bool) ? i % 2 == 0
                    : pt == typeof(Cpoint) ? new Cpoint { X = (ushort)(10 + i), Y = (ushort)(20 + i) }
                    : (object)null;
                // Any other type, such as a string absent from Fixed, gets null here and keeps its
                // default.
                if (v != null) p.SetValue(o, v);
            }
            // Every listed type must have VarStrPoint, or GetProperty returns null and this call
            // throws; "1234" is also the address passed to Clone("1234") below.
            t.GetProperty("VarStrPoint").SetValue(o, "1234");
            return o;
        }

        private static T Reload<T>(T o)
        {
            // Writing to memory and reading back goes through whatever serialization the type
            // defines and yields a separate object graph.
            BinaryFormatter f = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                f.Serialize(m, o);
                // Rewinding is needed; otherwise Deserialize starts at the end of the stream and
                // fails.
                m.Position = 0;
                return (T)f.Deserialize(m);
            }
        }

        private static byte[] Record(ShowBase s)
        {
            // A fixed rectangle, so records of different copies can differ only by their settings.
            s.SetPosition(new Rectangle(30, 40, 50, 60));
            // GetData rebuilds Data from the current settings; the returned copy is a snapshot
            // that later calls on the same control leave untouched.
            s.GetData();
            return (byte[])s.Data.Clone();
        }

        private static byte[] Record(InputBase s)
        {
            // Touch controls hand out their record from GetByte, cloned for the same reason.
            s.SetPosition(new Rectangle(30, 40, 50, 60));
            return (byte[])s.GetByte().Clone();
        }

        [Theory]
        [MemberData(nameof(ShowClasses))]
        public void Display_records_survive_bytes_saving_and_copying(Type t)
        {
            ShowBase a = (ShowBase)Filled(t);
            byte[] rec = Record(a);
            // Every display record is 32 bytes.
            Assert.Equal(32, rec.Length);
            // Bytes 0 to 3 hold Id and Desc_Point high byte first; a Desc_Point of 0x37 gives 00
            // 37 in bytes 2 and 3.
            Assert.Equal(new byte[] { (byte)(a.Id >> 8), (byte)a.Id, (byte)(a.Desc_Point >> 8), (byte)a.Desc_Point }, new[] { rec[0], rec[1], rec[2], rec[3] });

            // A fresh default instance must take every value from the bytes alone, since
            // re-encoding it has to reproduce rec exactly.
            ShowBase b = (ShowBase)Activator.CreateInstance(t);
            Globel.PrjFilePath = dir;
            b.CreatFromByte(rec);
            b.GetData();
            Assert.Equal(rec, b.Data);

            // The serialized copy must give the same record and also keep these string, page and
            // length settings.
            ShowBase c = Reload(a);
            Assert.Equal(rec, Record(c));
            Assert.Equal(new object[] { a.Pic_Id, "n1", "ms", a.Desc_Point, "5000", "cfg", a.DataLen, "24.ico" },
                new object[] { c.Pic_Id, c.Var_Name, c.Var_MS, c.Desc_Point, c.VarDescAddress, c.DataConfig, c.DataLen, c.ICOFileName });

            // The string overload gets the same address "1234" that Filled set, so its record must
            // match too.
            Assert.Equal(rec, Record(a.Clone()));
            Assert.Equal(rec, Record(a.Clone("1234")));
            // A setting kept outside the record (the scrolling text's length) survives too.
            PropertyInfo textLength = t.GetProperty("Text_Length");
            // Only types that have Text_Length are checked, on each of the three copies.
            if (textLength != null)
                foreach (ShowBase copy in new[] { c, a.Clone(), a.Clone("1234") })
                    Assert.Equal(textLength.GetValue(a), textLength.GetValue(copy));
        }

        [Theory]
        [MemberData(nameof(TouchClasses))]
        public void Touch_records_survive_bytes_saving_and_copying(Type t)
        {
            InputBase a = (InputBase)Filled(t);
            byte[] rec = Record(a);
            // Byte 14 of the first 16-byte line must be 0xFD and each later line must start with
            // 0xFE; for a 48-byte record the loop checks bytes 16 and 32, for a 16-byte record
            // none.
            Assert.Equal(0xFD, rec[14]);
            for (int line = 16; line < rec.Length; line += 16) Assert.Equal(0xFE, rec[line]);

            InputBase b = (InputBase)Activator.CreateInstance(t);
            // The reader gets its own copy, so rec stays the expected value whatever it does to
            // its input.
            b.CreatFromStream((byte[])rec.Clone());
            Assert.Equal(rec, (byte[])b.GetByte().Clone());

            // Reload, Clone() and Clone("1234") must each re-encode to the same bytes.
            Assert.Equal(rec, Record(Reload(a)));
            Assert.Equal(rec, Record(a.Clone()));
            Assert.Equal(rec, Record(a.Clone("1234")));
        }

        [Fact]
        public void VarInput_writes_its_three_lines_in_record_order()
        {
            VarInput v = (VarInput)Filled(typeof(VarInput));
            // Pic_KB of -1 has the 16-bit form FF FF, expected in bytes 34 and 35.
            v.Pic_KB = -1;
            // X of 900 lies past the 800-pixel screen.
            v.Area_KB_End = new Cpoint { X = 900, Y = 40 };
            Globel.Width = 800;
            byte[] rec = Record(v);
            // Three 16-byte lines.
            Assert.Equal(48, rec.Length);
            // The second line starts with FE, then the address "1234" as the two bytes 0x12 0x34,
            // then type and digit counts.
            Assert.Equal(new byte[] { 0xFE, 0x12, 0x34, v.Var_Type, v.N_Int, v.N_Dot }, new ArraySegment<byte>(rec, 16, 6));
            // Bytes 26 to 35 run from the colour, high byte first, across the third line's FE at
            // byte 32 to the keyboard source and page.
            Assert.Equal(new byte[] { (byte)(v.InShowColor >> 8), (byte)v.InShowColor, v.Lib_Id, v.Font_Hor, v.Cusor_Color, v.Hide_En, 0xFE, v.KB_Source, 0xFF, 0xFF }, new ArraySegment<byte>(rec, 26, 10));
            // The keyboard's right edge past the screen is written as the last pixel.
            Assert.Equal(new byte[] { 0x03, 0x1F, 0, 40 }, new ArraySegment<byte>(rec, 40, 4));
        }

        [Fact]
        public void ArtTextShow_takes_the_alignment_from_the_record()
        {
            // A record built with alignment 1 must set 1 on a default control whose own record was
            // built first.
            ArtTextShow src = new ArtTextShow { TxtAlign = 1 };
            src.GetData();
            ArtTextShow dst = new ArtTextShow();
            dst.GetData();
            dst.CreatFromByte(src.Data);
            Assert.Equal(1, dst.TxtAlign);
        }

        [Fact]
        public void TextInput_reads_a_record_without_writing_into_it()
        {
            // Byte 32 starts the third 16-byte line; putting 0 there replaces the line marker, and
            // reading must still leave every byte of the array as it was.
            byte[] rec = (byte[])new TextInput().GetByte().Clone();
            rec[32] = 0;
            byte[] before = (byte[])rec.Clone();
            new TextInput().CreatFromStream(rec);
            Assert.Equal(before, rec);
        }

        [Fact]
        public void PopMenu_saves_its_description_under_FTDesc()
        {
            PopMenu p = new PopMenu();
            // GetString throws if the FTDesc entry is missing, so the check covers both its
            // presence and its value.
            SerializationInfo info = new SerializationInfo(typeof(PopMenu), new FormatterConverter());
            p.GetObjectData(info, new StreamingContext());
            Assert.Equal(p.FTDesc, info.GetString("FTDesc"));
        }
        // A project of two pages (listed out of order): page 0 holds a data input, a popup menu,
        // a text input, an icon (SP 0x1000..0x1010) and a number; page 1 a basic touch, a key
        // return, a drag control, a text and a QR code.
        private Document[] pages;
        /// <summary>
        /// Kept so the overlap test can move the QR code's block after the project is built.
        /// </summary>
        private QRCodeShow qr;

        private TDocumentSpace Project()
        {
            string dd = Path.Combine(dir, "DD_SET");
            // An 800 by 480 red page picture with one blue pixel at (10, 5); the save-as test
            // finds that pixel again after rotation.
            using (Bitmap b = new Bitmap(800, 480))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
                b.SetPixel(10, 5, Color.Blue);
                b.Save(Path.Combine(dd, "0.bmp"), ImageFormat.Bmp);
            }
            // Files with known text; 22.ico, 12.hzk and abc.hzk are the ones the save-as test
            // expects left out of the target.
            foreach (string n in new[] { "22.ico", "23.ico", "40图标.ico", "12.hzk", "24字库.hzk", "abc.hzk", "CONFIG.txt" })
                File.WriteAllText(Path.Combine(dd, n), "content of " + n);
            // The project file lists pictures 0 and 1; only 0.bmp exists in DD_SET.
            File.WriteAllText(Path.Combine(dir, "HMI_Designer.hmi"), "[IMG]\r\n0=0.bmp\r\n1=1.bmp\r\n");

            TDocumentSpace ds = new TDocumentSpace { filepath = dir, documentFileName = Path.Combine(dir, "HMI_Designer.hmi") };
            // currentDocument is private, so reflection sets it.
            typeof(TDocumentSpace).GetField("currentDocument", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ds, new Document { Width = 800, Height = 480 });
            pages = new[] { new Document { Width = 800, Height = 480 }, new Document { Width = 800, Height = 480 } };
            // Rows go in as page 1 then page 0, each holding page number, picture file and
            // Document; the save-as output is still expected in page-number order.
            ds.m_taskList.dgvPictureList.Rows.Add("1", "1.bmp", pages[1]);
            ds.m_taskList.dgvPictureList.Rows.Add("0", "0.bmp", pages[0]);
            // Type codes below 100 are touch controls and 100 and up display controls, the split
            // the save-as checks use.
            Add(0, 1, new VarInput { VarStrPoint = "1000", DisPositon = "20,30" }, 10, 10);
            Add(0, 2, new PopMenu { VarStrPoint = "1002", FEorFD = false }, 120, 10);
            Add(0, 8, new TextInput { VarStrPoint = "1100" }, 200, 10);
            // This icon's description block 0x1000..0x1010 is the one the overlap test hits.
            Add(0, 100, new IconShow { VarStrPoint = "2000", Desc_Point = 0x1000 }, 10, 100);
            Add(0, 106, new DataTextShow { VarStrPoint = "2002", Desc_Point = 0x1100 }, 100, 100);
            Add(1, 6, new KeyCodeReturn { BaseTouch = true, KeyValue = "00F1" }, 10, 300);
            Add(1, 7, new KeyCodeReturn { VarStrPoint = "3000", KeyValue = "0102" }, 60, 300);
            Add(1, 4, new DragManager { VarStrPoint = "3002", Adj_Mode = 0x12 }, 160, 300);
            Add(1, 107, new TextShow { VarStrPoint = "4000", Desc_Point = 0x1300 }, 10, 10);
            Add(1, 116, qr = new QRCodeShow { VarStrPoint = "4100", Desc_Point = 0x1400 }, 400, 10);
            return ds;
        }

        private void Add(int page, int type, object config, int x, int y)
        {
            // Every control gets a 40 by 30 rectangle at (x, y); for the first data input that is
            // 10..50 by 10..40.
            pages[page].Items.Add(new DrawRectangle(x, y, 40, 30) { f13Type = type, ConfigObject = config });
        }

        /// <summary>
        /// Answers the message boxes in turn ("Yes", "No", else OK) and the folder dialog with a
        /// path from answers; returns the texts of the boxes shown.
        /// </summary>
        private List<string> Answer(params string[] answers)
        {
            // Filled from the timer while the command runs, so the caller reads it only after the
            // command returns.
            List<string> texts = new List<string>();
            Queue<string> q = new Queue<string>(answers);
            // Each call adds one more handler to the shared timer.
            answer.Tick += (s, e) =>
            {
                // A snapshot of the open forms, since clicking a button closes a form and changes
                // the live collection.
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                {
                    // Hidden forms and forms owned by another thread are skipped.
                    if (f.InvokeRequired || !f.Visible) continue;
                    // A folder dialog's window is recognized by a private owner field holding the
                    // FolderBrowserDialog; it takes the next queued answer as its path, so answers
                    // must list the folder in the order the boxes appear.
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (owner != null && owner.GetValue(f) is System.Windows.Forms.FolderBrowserDialog)
                    {
                        texts.Add("folder");
                        ((System.Windows.Forms.FolderBrowserDialog)owner.GetValue(f)).SelectedPath = q.Dequeue();
                        f.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    // Message boxes are recognized by a private msgbox_text field; other forms are
                    // ignored.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null) continue;
                    texts.Add((string)text.GetValue(f));
                    // A Yes or No at the head of the queue is used up by this box; anything else
                    // stays queued and the box gets OK. With Answer("No", target) the first box
                    // gets No, the folder dialog gets target and every later box OK.
                    string want = q.Count > 0 && (q.Peek() == "Yes" || q.Peek() == "No") ? q.Dequeue() : "OK";
                    // Captions may hold & mnemonic markers, removed before matching; First throws
                    // if no button matches.
                    f.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text.Replace("&", "") == want).PerformClick();
                }
            };
            // Polls every 100 ms until Dispose stops the timer.
            answer.Start();
            return texts;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Check_addresses_reports_pages_whose_description_pointers_overlap(bool overlap)
        {
            TDocumentSpace ds = Project();
            // The QR code's block starts inside the icon's 0x1000..0x1010 on the other page.
            if (overlap) qr.Desc_Point = 0x1008;
            // No answers, so each box is closed with OK.
            List<string> boxes = Answer();
            // CheckAllAddress returns true when it found a conflict, and then shows one box naming
            // both pages.
            Assert.Equal(overlap, ds.CheckAllAddress());
            Assert.Equal(overlap ? new[] { "画面1与0画面的描述指针冲突!" } : new string[0], boxes);
        }

        [Fact]
        public void Save_as_turned_writes_the_touch_and_display_files_fonts_icons_and_pictures()
        {
            TDocumentSpace ds = Project();
            // An empty target folder whose DD_SET receives the output.
            string target = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName, dd = Path.Combine(target, "DD_SET");
            // The first box is answered No and the folder dialog gets target; entries 1 and 2 are
            // then the folder and the closing message.
            List<string> boxes = Answer("No", target);
            // The handler runs the whole save synchronously while the timer answers its dialogs.
            ds.toolStripButton39_Click(null, EventArgs.Empty);
            Assert.Equal("folder", boxes[1]);
            Assert.Equal("保存成功!", boxes[2]);

            // 13: each page's touch records in page order (page number and rectangle in the
            // first ten bytes), then FF FF.
            byte[] touch = File.ReadAllBytes(Path.Combine(dd, "13触控配置文件.bin"));
            // at walks through the touch file one record after another.
            int at = 0;
            for (int n = 0; n < 2; n++)
                foreach (DrawRectangle r in pages[n].Items.Cast<DrawRectangle>().Where(r => r.f13Type < 100))
                {
                    byte[] rec = ((InputBase)r.ConfigObject).GetByte();
                    Assert.Equal(rec, touch.Skip(at).Take(rec.Length));
                    // For the data input at (10, 10), 40 by 30, on page 0 the ten bytes are 00 00
                    // 00 0A 00 0A 00 32 00 28: Left and Right are one byte after a zero, Top and
                    // Bottom high byte first.
                    Assert.Equal(new byte[] { 0, (byte)n, 0, (byte)r.Rectangle.Left, (byte)(r.Rectangle.Top >> 8), (byte)r.Rectangle.Top, 0, (byte)r.Rectangle.Right, (byte)(r.Rectangle.Bottom >> 8), (byte)r.Rectangle.Bottom }, rec.Take(10));
                    at += rec.Length;
                }
            // Exactly two FF bytes remain after the last record.
            Assert.Equal(new byte[] { 0xFF, 0xFF }, touch.Skip(at));

            // 14: page n's display records from n * 2048, the rest 0xFF.
            byte[] show = File.ReadAllBytes(Path.Combine(dd, "14显示变量配置文件.bin"));
            // Each page gets a 2048-byte block, room for 64 records of 32 bytes.
            Assert.Equal(2 * 2048, show.Length);
            for (int n = 0; n < 2; n++)
            {
                // Page 0's two display records fill bytes 0..63, page 1's two fill 2048..2111.
                at = n * 2048;
                foreach (DrawRectangle r in pages[n].Items.Cast<DrawRectangle>().Where(r => r.f13Type >= 100))
                {
                    Assert.Equal(((ShowBase)r.ConfigObject).Data, show.Skip(at).Take(32));
                    at += 32;
                }
                // The count (n + 1) * 2048 - at reaches the end of the page's block, 2048 - 64 =
                // 1984 bytes for page 0.
                Assert.All(show.Skip(at).Take((n + 1) * 2048 - at), b => Assert.Equal(0xFF, b));
            }

            // Icons and fonts numbered 23 and up, and CONFIG.txt, are copied.
            Assert.Equal(new[] { "0.bmp", "13触控配置文件.bin", "14显示变量配置文件.bin", "23.ico", "24字库.hzk", "40图标.ico", "CONFIG.txt" }, Directory.GetFiles(dd).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            // Copies keep their content.
            Assert.Equal("content of 24字库.hzk", File.ReadAllText(Path.Combine(dd, "24字库.hzk")));
            // The page picture is turned a quarter to the left: (10,5) goes to (5,789).
            using (Bitmap b = new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(dd, "0.bmp")))))
            {
                // Width and height swap, so 800 by 480 becomes 480 by 800.
                Assert.Equal(new Size(480, 800), b.Size);
                // A left turn maps (x, y) to (y, 799 - x), and 799 - 10 = 789.
                Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(5, 789).ToArgb());
            }
        }

        [Fact]
        public void Save_as_stops_at_a_page_with_more_display_controls_than_its_records()
        {
            TDocumentSpace ds = Project();
            // Page 1 already has two display controls; 63 more icons with distinct Desc_Point
            // values make 65, one more than a 2048-byte block holds.
            for (int i = 0; i < 63; i++) Add(1, 100, new IconShow { Desc_Point = (ushort)(0x2000 + 0x20 * i) }, i, 200);
            // The first box is answered Yes; the count check then stops the save.
            List<string> boxes = Answer("Yes");
            ds.toolStripButton39_Click(null, EventArgs.Empty);
            Assert.Equal("画面1有65个显示变量，一个画面最多64个!", boxes.Last());
            // Only the first question and the count error appear, so neither the folder dialog nor
            // the closing message was shown.
            Assert.Equal(2, boxes.Count);
        }
    }
}
