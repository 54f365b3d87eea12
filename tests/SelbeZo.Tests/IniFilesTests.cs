/*
 * Checks IniFiles against a file in a per-test temporary folder. The static
 * WritePrivateProfileString and GetPrivateProfileInt work on a path, while an instance reads and
 * erases sections of its own file. The tests fix the exact text written and case-insensitive
 * matching of sections and keys. They also fix the file order kept, and what comes back for empty
 * values, missing keys, missing files and missing folders.
 */
namespace SelbeZo.Tests
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using SelbeZo.Objects.Editors;
    using Xunit;

    public class IniFilesTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N"));
        private readonly string file;

        public IniFilesTests()
        {
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "HMI_Designer.hmi");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Sections_and_keys_match_without_case_and_an_empty_value_gives_the_default()
        {
            IniFiles.WritePrivateProfileString("INIT", "SPADDRESS", "16384", file);
            // Same section and key in other case: the entry is replaced, the section line keeps
            // "[INIT]", and the key takes the new spelling "SPAddress".
            IniFiles.WritePrivateProfileString("init", "SPAddress", "20480", file);
            IniFiles.WritePrivateProfileString("INIT", "EMPTY", "", file);

            IniFiles ini = new IniFiles(file);
            Assert.Equal("20480", ini.ReadString("Init", "spaddress", "x"));
            // An empty value is stored as "EMPTY=" but reads back as the default.
            Assert.Equal("prev", ini.ReadString("INIT", "EMPTY", "prev"));
            Assert.Equal("[INIT]\r\nSPAddress=20480\r\nEMPTY=\r\n", File.ReadAllText(file));
        }

        [Fact]
        public void ReadSection_keeps_file_order_and_EraseSection_removes_only_that_section()
        {
            File.WriteAllText(file, "[IMG]\r\n3=c.bmp\r\n1=a.bmp\r\n; note\r\n2=b.bmp\r\n[INIT]\r\nPICFIX=1\r\n");
            IniFiles ini = new IniFiles(file);
            StringCollection keys = new StringCollection();
            // "stale" shows that ReadSection clears the collection before filling it.
            keys.Add("stale");

            ini.ReadSection("img", keys);
            // Keys come in file order, 3, 1, 2, not sorted, and the "; note" line is not a key.
            Assert.Equal(new[] { "3", "1", "2" }, new[] { keys[0], keys[1], keys[2] });
            Assert.Equal(3, keys.Count);

            ini.EraseSection("IMG");
            ini.ReadSection("IMG", keys);
            Assert.Empty(keys);
            Assert.Equal("[INIT]\r\nPICFIX=1\r\n", File.ReadAllText(file));
        }

        [Fact]
        public void Writing_keeps_comments_and_other_lines()
        {
            File.WriteAllText(file, "; project\r\n[INIT]\r\nPICFIX=1\r\n\r\n[IMG]\r\n0=a.bmp\r\n");

            IniFiles.WritePrivateProfileString("INIT", "SCREENDSIZE", "800X480", file);
            IniFiles.WritePrivateProfileString("IMG", "0", "b.bmp", file);
            IniFiles.WritePrivateProfileString("TFTPRJ", "Prj1", "/p", file);

            // A new key goes to the end of its section before the blank line, an existing key is
            // changed in place, and a new section is appended at the end.
            Assert.Equal("; project\r\n[INIT]\r\nPICFIX=1\r\nSCREENDSIZE=800X480\r\n\r\n[IMG]\r\n0=b.bmp\r\n[TFTPRJ]\r\nPrj1=/p\r\n",
                File.ReadAllText(file));
        }

        [Fact]
        public void A_missing_file_reads_as_defaults_and_a_missing_folder_is_not_created()
        {
            Assert.Equal(1, IniFiles.GetPrivateProfileInt("DGUSOption", "DATAAUTO", 1, file));
            Assert.Equal("16384", new IniFiles(file).ReadString("INIT", "SPAddress", "16384"));

            string inMissingFolder = Path.Combine(dir, "Config", "Terminal.ini");
            // Writing into a folder that does not exist returns false and does not create the
            // folder.
            Assert.False(IniFiles.WritePrivateProfileString("DGUSOption", "COLOR", "12", inMissingFolder));
            Assert.False(Directory.Exists(Path.Combine(dir, "Config")));

            File.WriteAllText(file, "[DGUSOption]\r\nCOLOR=-12px\r\nFONTID=abc\r\n");
            // "-12px" reads as −12, its leading number; "abc" gives 0 rather than the default;
            // only the missing key gives the default 4.
            Assert.Equal(-12, IniFiles.GetPrivateProfileInt("DGUSOPTION", "color", 0, file));
            Assert.Equal(0, IniFiles.GetPrivateProfileInt("DGUSOption", "FONTID", 4, file));
            Assert.Equal(4, IniFiles.GetPrivateProfileInt("DGUSOption", "FONTSIZE", 4, file));
        }
    }
}
