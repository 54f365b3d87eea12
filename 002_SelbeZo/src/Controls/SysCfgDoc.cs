/*
 * Holds the settings written to DD_SET\CONFIG.txt under Globel.ProjectPath as lines of the form
 * key=value. Each line may carry a comment after a semicolon. R1 is a two-digit baud-rate code,
 * and GetR1 and CreatR1 convert it to and from rate text. R2 packs six 0/1 flags into bits 7 to 2,
 * with CreatR2 and GetR2 doing the conversion. The other keys are plain strings that are written
 * only when they are non-empty. Open fills the properties from the file, or resets them to the
 * constructor defaults when the file is missing. Save rewrites the whole file.
 */
using System;



using System.Text;

using System.IO;

using System.Runtime.InteropServices;

namespace SelbeZo.Controls
{
    public class SysCfgDoc
    {
        /// <summary>
        /// Declares the kernel32 profile functions for callers. Save and Open here read and write
        /// the file with streams rather than through these functions.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string segName, string keyName,
        string sDefault, StringBuilder buffer, int nSize, string fileName);

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileSection")]
        public static extern int GetPrivateProfileSection(string segName, StringBuilder buffer,
       int nSize, string fileName);

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileSection")]
        public static extern int WritePrivateProfileSection(string segName, string sValue, string fileName);



        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        public static extern int WritePrivateProfileString(string segName, string keyName,
        string sValue, string fileName);
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileSectionNamesA")]
        public static extern int GetPrivateProfileSectionNamesA(byte[] buffer, int iLen, string fileName);

        /// <summary>
        /// baud rate, 0x00=1200, 0x01=2400 ,0x02=4800 ,0x03=9600 ,0x04=19200  ,0x05=38400  ,0x06=57600  ,0x07=115200,
        ///             0x08=28800  ,0x09=76800  ,0x0a=62500  ,0x0b=125000  ,0x0c=250000  ,0x0d=230400  ,0x0e=345600  ,0x0f=691200 ,0x10=921600 ,0x11
        /// </summary>
        string _R1;


        UInt16 _R2;

        string _R3;

        string _R5;

        string _R6;

        string _R7;

        string _R8;

        string _R9;

        string _RA;

        public string R1
        {
            get { return _R1; }
            set { _R1 = value; }
        }

        public UInt16 R2
        {
            get { return _R2; }
            set { _R2 = value; }
        }

        public string R3
        {
            get { return _R3; }
            set { _R3 = value; }
        }

        public string R5
        {
            get { return _R5; }
            set { _R5 = value; }
        }

        public string R6
        {
            get { return _R6; }
            set { _R6 = value; }
        }

        public string R7
        {
            get { return _R7; }
            set { _R7 = value; }
        }

        public string R8
        {
            get { return _R8; }
            set { _R8 = value; }
        }

        public string R9
        {
            get { return _R9; }
            set { _R9 = value; }
        }

        public string RA
        {
            get { return _RA; }
            set { _RA = value; }
        }




        public SysCfgDoc()
        {
            // Code "07" maps to 115200 in GetR1, and R2 starts with all six flags clear.
            R1 = "07";
            R2 = 0x00;
            R3 = "";
            R5 = "";
            R6 = "";
            R7 = "";
            R8 = "";
            R9 = "";
            RA = "";
        }

        public void CreatR2(byte f1, byte f2, byte f3, byte f4, byte f5, byte f6)
        {
            // Each flag sets one bit from bit 7 down to bit 2. For example, flags 1,0,1,0,0,1 give
            // 0x80 + 0x20 + 0x04 = 0xA4. Values above 1 spill into other bits: f2 = 2 adds 0x80,
            // the same as f1 = 1.
            this.R2 = (UInt16)(f1 * 0x80 + f2 * 0x40 + f3 * 0x20 + f4 * 0x10 + f5 * 0x08 + f6 * 0x04);
        }
        /// <summary>
        /// 返回属性转换
        /// </summary>
        /// <returns></returns>
        public byte[] GetR2()
        {

            // Each entry is 1 when its bit is set, in the order f1 to f6. Bits 0 and 1 and any
            // bits above 7 are ignored.
            byte[] bts = new byte[6] { (byte)((this.R2 & 0x80) > 0 ? 1 : 0), (byte)((this.R2 & 0x40) > 0 ? 1 : 0),
                (byte)((this.R2 & 0x20) > 0 ? 1 : 0),(byte)((this.R2 & 0x10) > 0 ? 1 : 0),(byte)((this.R2 & 0x08) > 0 ? 1 : 0),(byte)((this.R2 & 0x04) > 0 ? 1 : 0)
            };
            return bts;
        }

        public string GetR1()
        {
            // The match is case-sensitive and needs two digits. Any other code, such as "0a" or
            // "7", returns the default "115200".
            switch (this.R1)
            {
                case "00": return "1200";
                case "01": return "2400";
                case "02": return "4800";
                case "03": return "9600";
                case "04": return "19200";
                case "05": return "38400";
                case "06": return "57600";
                case "07": return "115200";
                case "08": return "28800";
                case "09": return "76800";
                case "0A": return "62500";
                case "0B": return "125000";
                case "0C": return "250000";
                case "0D": return "230400";
                case "0E": return "345600";
                case "0F": return "691200";
                case "10": return "921600";
                case "11": return "define";
                default: return "115200";
            }
        }

        public void CreatR1(string comrate)
        {
            // This is the reverse of GetR1, so "9600" gives "03" and GetR1 then gives "9600"
            // again. Unknown text falls back to "07".
            switch (comrate)
            {
                case "1200": this.R1 = "00"; return;
                case "2400": this.R1 = "01"; return;
                case "4800": this.R1 = "02"; return;
                case "9600": this.R1 = "03"; return;
                case "19200": this.R1 = "04"; return;
                case "38400": this.R1 = "05"; return;
                case "57600": this.R1 = "06"; return;
                case "115200": this.R1 = "07"; return;
                case "28800": this.R1 = "08"; return;
                case "76800": this.R1 = "09"; return;
                case "62500": this.R1 = "0A"; return;
                case "125000": this.R1 = "0B"; return;
                case "250000": this.R1 = "0C"; return;
                case "230400": this.R1 = "0D"; return;
                case "345600": this.R1 = "0E"; return;
                case "691200": this.R1 = "0F"; return;
                case "921600": this.R1 = "10"; return;
                case "define": this.R1 = "11"; return;
                default: this.R1 = "07"; return;
            }
        }

        public void Save()
        {
            String sPath = Globel.ProjectPath + "\\DD_SET\\CONFIG.txt";
            StringBuilder Cat = new StringBuilder(100);
            // X2 writes at least two hex digits. For example, 0xA4 is written as "A4", and a value
            // of 0x100 or more gets more digits.
            string sss = this.R2.ToString("X2").Replace("0x", "");
            // This produces a line such as "R1=07      ;baud rate,07=115200". Open removes
            // everything from the semicolon onward.
            Cat.AppendLine("R1=" + this.R1 + "      ;baud rate," + R1 + "=" + this.GetR1());
            Cat.AppendLine("R2=" + sss + "      ;Sys_CFG");
            if (!string.IsNullOrEmpty(this.R3))
                Cat.AppendLine("R3=" + R3 + "      ;");
            if (!string.IsNullOrEmpty(this.R5))
                Cat.AppendLine("R5=" + R5 + "      ;");
            if (!string.IsNullOrEmpty(this.R6))
                Cat.AppendLine("R6=" + R6 + "      ;");
            if (!string.IsNullOrEmpty(this.R7))
                Cat.AppendLine("R7=" + R7 + "      ;");
            if (!string.IsNullOrEmpty(this.R8))
                Cat.AppendLine("R8=" + R8 + "      ;");
            if (!string.IsNullOrEmpty(this.R9))
                Cat.AppendLine("R9=" + R9 + "      ;");
            if (!string.IsNullOrEmpty(this.RA))
                Cat.AppendLine("RA=" + RA + "      ;");
            // FileMode.Create replaces any existing file. The writer is flushed explicitly because
            // only the stream is disposed. Without the flush, buffered text would be lost.
            using (FileStream sw = File.Open(sPath, FileMode.Create))
            {
                StreamWriter ff = new StreamWriter(sw);
                ff.WriteLine(Cat.ToString());
                ff.Flush();
            }

        }
        public void Open()
        {
            String sPath = Globel.ProjectPath + "\\DD_SET\\CONFIG.txt";
            if (File.Exists(sPath))
            {
                using (FileStream sw = File.Open(sPath, FileMode.Open))
                {
                    StreamReader ff = new StreamReader(sw);
                    while (!ff.EndOfStream)
                    {
                        string ss = ff.ReadLine();
                        if (!string.IsNullOrEmpty(ss))
                        {
                            // A line such as "R1=07 ;baud rate,07=115200" splits into three parts.
                            // Only item[1] is used, and it is cut at the ';' to give "07".
                            string[] item = ss.Split('=');
                            if (item.Length > 1)
                            {
                                // A value is trimmed only when a ';' follows it. A semicolon right
                                // after the '=' gives an index of 0, so that value is not cut.
                                if (item[1].IndexOf(';') > 0)
                                {
                                    item[1] = item[1].Substring(0, item[1].IndexOf(';')).Trim();
                                }
                                switch (item[0].Trim())
                                {
                                    case "R1": this.R1 = item[1]; break;
                                    // R2 is parsed as hex. Text that is not hex throws
                                    // FormatException, which stops reading the rest of the file.
                                    case "R2": this.R2 = ushort.Parse(item[1], System.Globalization.NumberStyles.HexNumber); break;
                                    case "R3": this.R3 = item[1]; break;
                                    // R4 is read and ignored, and keys not listed here are
                                    // skipped. Properties whose keys are absent keep their current
                                    // values.
                                    case "R4": break;
                                    case "R5": this.R5 = item[1]; break;
                                    case "R6": this.R6 = item[1]; break;
                                    case "R7": this.R7 = item[1]; break;
                                    case "R8": this.R8 = item[1]; break;
                                    case "R9": this.R9 = item[1]; break;
                                    case "RA": this.RA = item[1]; break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // When there is no file, the properties are reset to the same defaults the
                // constructor sets.
                R1 = "07";
                R2 = 0x00;
                R3 = "";
                R5 = "";
                R6 = "";
                R7 = "";
                R8 = "";
                R9 = "";
                RA = "";
            }
        }

    }
}
