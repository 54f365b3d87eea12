/*
 * Holds the settings of an RTC input object (display point and color, font library and size,
 * cursor color, keyboard source and picture, and a keyboard area with its key display point) and
 * moves them between three forms. Each point exists both as a Cpoint and as an "x,y" string. The
 * string setters parse into the Cpoint, so every loader fills the points first and then rebuilds
 * the strings from them. GetByte and CreatFromStream map the fields to and from offsets 16 to 47
 * of a 48-byte big-endian record, on top of the array handled by the base class. GetObjectData and
 * the serialization constructor use named SerializationInfo entries instead. Tp_Code and FEorFD
 * are kept in step, so whenever either is assigned, Tp_Code ends as 0xFE04 or 0xFD04.
 */
using System;

namespace SelbeZo.ConfigInput
{
    [Serializable()]
    public class RtcInput : InputBase 
    {
        /// <summary>
        /// Scratch rectangle that PositionChange uses only to carry each scaled, rounded coordinate
        /// pair; its 10×10 size is not read back in this class.
        /// </summary>
        private System.Drawing.Rectangle fRect;

        /// <summary>
        /// Hex text of InShowColor, set through TextColor, which also parses it back into
        /// InShowColor.
        /// </summary>
        private String _TextColor;

        /// <summary>
        /// Public and mutable; GetByte writes it to byte 16 of the record, and CreatFromStream does
        /// not read that byte back.
        /// </summary>
        public Byte ConstCode = 0xFE;

        #region 属性

        private String _DisPosition;

        /// <summary>
        /// Falls back to the fixed label when Var_Name is the empty string; a null Var_Name is
        /// returned as null because null does not equal "".
        /// </summary>
        public override string Desc
        {
            get {
                if (Var_Name == "") return "RTC设置"; else return Var_Name; 
            }
        }

        //显示颜色

        private System.Drawing.Color _ShowColor;

        private Byte FLib_Id;

        private String _Area_KB_SPositon;

        private String _Area_KB_EPositon;

        private String _Key_DisPosition;

        private UInt16 _Tp_Code;

        private Boolean _FEorFD;

        /// <summary>
        /// Scratch point that PositionChange fills again for each of the four scaled positions in
        /// turn.
        /// </summary>
        private Cpoint Cp = new Cpoint();

        public Cpoint InShowPoint { get; set; }

        public String DisPositon
        {
            get
            {
                return _DisPosition;
            }
            set
            {
                _DisPosition = value;
                // Expects "x,y" with integer parts, and any text after a second comma is ignored.
                // A missing comma makes parts[1] throw and non-numeric text makes int.Parse throw;
                // in both cases the string field is already updated while InShowPoint keeps its
                // old value.
                String[] parts = _DisPosition.Split(new char[] { ',' });
                Cpoint p = new Cpoint();
                p.X = (UInt16)int.Parse(parts[0]);
                p.Y = (UInt16)int.Parse(parts[1]);
                InShowPoint = p;
            }
        }

        /// <summary>
        /// Color in the 16-bit form written to bytes 24–25; TextColor holds the same value as four
        /// hex digits.
        /// </summary>
        public UInt16 InShowColor { get; set; }

        public System.Drawing.Color ShowColor
        {
            get
            {
                return _ShowColor;
            }
            set
            {
                _ShowColor = value;
            }
        }

        public Byte Lib_Id
        {
            get
            {
                return FLib_Id;
            }
            set
            {
                // Values 1 through 22 are raised to 23, while 0 and 23 or more are kept. For
                // example, 5 is stored as 23, 0 stays 0 and 40 stays 40.
                if (value > 0 && value < 23) FLib_Id = 23; else FLib_Id = value;
            }
        }

        public Byte Font_Hor { get; set; }

        public Byte Cusor_Color { get; set; }

        public Byte KB_Source { get; set; }

        /// <summary>
        /// Keyboard picture number, written as a signed 16-bit value at bytes 30–31; the
        /// constructor starts it at -1.
        /// </summary>
        public Int16 Pic_KB { get; set; }

        public Cpoint Area_KB_Start { get; set; }

        public Cpoint Area_KB_End { get; set; }

        public String Area_KB_SPositon
        {
            get
            {
                return _Area_KB_SPositon;
            }
            set
            {
                _Area_KB_SPositon = value;
                // Same "x,y" parsing as DisPositon, feeding Area_KB_Start.
                String[] parts = _Area_KB_SPositon.Split(new char[] { ',' });
                Cpoint p = new Cpoint();
                p.X = (UInt16)int.Parse(parts[0]);
                p.Y = (UInt16)int.Parse(parts[1]);
                Area_KB_Start = p;
            }
        }

        public String Area_KB_EPositon
        {
            get
            {
                return _Area_KB_EPositon;
            }
            set
            {
                _Area_KB_EPositon = value;
                // Same "x,y" parsing as DisPositon, feeding Area_KB_End.
                String[] parts = _Area_KB_EPositon.Split(new char[] { ',' });
                Cpoint p = new Cpoint();
                p.X = (UInt16)int.Parse(parts[0]);
                p.Y = (UInt16)int.Parse(parts[1]);
                Area_KB_End = p;
            }
        }

        public Cpoint Area_KB_Positon { get; set; }

        public String Key_DisPosition
        {
            get
            {
                return _Key_DisPosition;
            }
            set
            {
                _Key_DisPosition = value;
                // This string feeds Area_KB_Positon, the point GetByte writes at bytes 41–44.
                String[] parts = _Key_DisPosition.Split(new char[] { ',' });
                Cpoint p = new Cpoint();
                p.X = (UInt16)int.Parse(parts[0]);
                p.Y = (UInt16)int.Parse(parts[1]);
                Area_KB_Positon = p;
            }
        }

        public override UInt16 Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                // The inequality check ends the mutual calls with FEorFD, because FEorFD's setter
                // assigns Tp_Code again and that assignment does nothing when the value is
                // unchanged. Example: assigning 0x1234 stores it and sets FEorFD false, which
                // assigns 0xFD04. That stores 0xFD04 and sets FEorFD false again, which assigns
                // 0xFD04 and stops. So any value other than 0xFE04 ends as 0xFD04.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xFE04)
                        FEorFD = true;
                    else FEorFD = false;
                }
            }
        }

        public Boolean FEorFD
        {
            get
            {
                return _FEorFD;
            }
            set
            {
                // True selects 0xFE04 and false selects 0xFD04; setting the flag always assigns
                // Tp_Code through its setter.
                _FEorFD = value;
                if (_FEorFD)
                    Tp_Code = 0xFE04;
                else Tp_Code = 0xFD04;
            }
        }

        #endregion

        /// <summary>
        /// Setting FEorFD true gives a new instance a Tp_Code of 0xFE04. Assigning the four "0,0"
        /// strings is what sets the four Cpoint properties, so the points hold (0,0) only after
        /// those lines run.
        /// </summary>
        public RtcInput()
        {
            Font_Hor = 16;

            Pic_KB = -1;

            FEorFD = true;

            DisPositon = "0,0";
            Area_KB_SPositon = "0,0";
            Area_KB_EPositon = "0,0";
            Key_DisPosition = "0,0";

            FTDesc = "1.Create buttons to input numbers to achieve time and date setting.2.Create a <RTC display> (digital or analog) to display current time.";

        }

        private String _FTDesc;
        public String FTDesc
        {
            get { return _FTDesc; }
            set { _FTDesc = value; }
        }

        public override InputBase New()
        {
            return new RtcInput();
        }

        /// <summary>
        /// Scales every stored point by the zoom factors, rounding by adding 0.5 before truncating
        /// to int. For example, X = 7 with xZoom = 0.5 gives 3.5 + 0.5 = 4. The results are cast to
        /// ushort for the Cpoint fields. The last four lines rewrite the position strings from the
        /// scaled points, so strings and points agree after a zoom.
        /// </summary>
        public void PositionChange(float xZoom, float yZoom)
        {
            fRect = new System.Drawing.Rectangle((int)(this.InShowPoint.X * xZoom + 0.5), (int)(this.InShowPoint.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            this.InShowPoint = Cp;
            fRect = new System.Drawing.Rectangle((int)(this.Area_KB_Positon.X * xZoom + 0.5), (int)(this.Area_KB_Positon.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            this.Area_KB_Positon = Cp;
            fRect = new System.Drawing.Rectangle((int)(this.Area_KB_Start.X * xZoom + 0.5), (int)(this.Area_KB_Start.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            this.Area_KB_Start = Cp;
            fRect = new System.Drawing.Rectangle((int)(this.Area_KB_End.X * xZoom + 0.5), (int)(this.Area_KB_End.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            this.Area_KB_End = Cp;

            this.DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
            this.Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            this.Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            this.Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
        }

        

        #region FromStream

        /// <summary>
        /// Restores the fields from the named entries written by GetObjectData. Lib_Id goes through
        /// its setter, so a stored value from 1 to 22 comes back as 23.
        /// </summary>
        public RtcInput(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

            InShowPoint = (Cpoint)info.GetValue("InShowPoint", typeof(Cpoint));
            InShowColor = info.GetUInt16("InShowColor");
            Lib_Id = info.GetByte("Lib_Id");
            Font_Hor = info.GetByte("Font_Hor");
            Cusor_Color = info.GetByte("Cusor_Color");
            KB_Source = info.GetByte("KB_Source");
            Pic_KB = info.GetInt16("Pic_KB");
            Area_KB_Start = (Cpoint)info.GetValue("Area_KB_Start", typeof(Cpoint));
            Area_KB_End = (Cpoint)info.GetValue("Area_KB_End", typeof(Cpoint));
            Area_KB_Positon = (Cpoint)info.GetValue("Area_KB_Positon", typeof(Cpoint));

            // The strings are rebuilt from the restored points because they are not stored, and
            // each setter parses its string back into the same point.
            this.DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
            this.Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            this.Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            this.Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;

            this.ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));

            // Derives the hex text from the restored color; for example, 0xF800 becomes "F800",
            // which TextColor parses back to the same number.
            this.TextColor = this.InShowColor.ToString("X4");

            // Data without an FEorFD entry makes GetValue throw. The exception is swallowed, and
            // FEorFD and Tp_Code keep whatever values they already had.
            try
            {

                this.FEorFD = (Boolean)info.GetValue("FEorFD", typeof(Boolean));

            }
            catch { }

            // FTDesc is not stored, so every load resets it to the fixed help text.
            this.FTDesc = "1.Create buttons to input numbers to achieve time and date setting.2.Create a <RTC display> (digital or analog) to display current time.";
        }

        public String TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                // Only a valid hex number of at most four digits updates InShowColor. For example,
                // "F800" sets 63488, while "XYZ" or "10000" leaves InShowColor unchanged; the text
                // itself is stored either way.
                UInt16 s = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out s))
                {
                    this.InShowColor = s;
                }
                _TextColor = value;
            }
        }

        /// <summary>
        /// Writes the named entries that the serialization constructor reads back. The position
        /// strings, TextColor and FTDesc are not written because the constructor derives or resets
        /// them.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("InShowPoint", InShowPoint);
            info.AddValue("InShowColor", InShowColor);
            info.AddValue("Lib_Id", Lib_Id);
            info.AddValue("Font_Hor", Font_Hor);
            info.AddValue("Cusor_Color", Cusor_Color);
            info.AddValue("KB_Source", KB_Source);
            info.AddValue("Pic_KB", Pic_KB);
            info.AddValue("Area_KB_Start", Area_KB_Start);
            info.AddValue("Area_KB_End", Area_KB_End);
            info.AddValue("ShowColor", ShowColor);
            info.AddValue("Area_KB_Positon", Area_KB_Positon);

            info.AddValue("FEorFD", FEorFD);

        }

        public override string[] GetPoint()
        {
            // A null Var_Name is replaced with "" on the object itself before it is copied into
            // the result.
            if (Var_Name == null) Var_Name = "";
            // Row of four cells: picture id, an empty cell, the fixed type label and the variable
            // name.
            String[] str = new String[4];
            str[0] = this.Pic_Id.ToString();
            str[1] = "";

            str[2] = "RTC Settings";

            str[3] = this.Var_Name;
            return str;
        }

        #endregion

        /// <summary>
        /// Overwrites bytes 16 through 47 of the array returned by base.GetByte, so that array must
        /// be at least 48 bytes long. Multi-byte values are written high byte first; for example,
        /// InShowPoint.X = 300 (0x012C) gives byte 20 = 0x01 and byte 21 = 0x2C.
        /// </summary>
        public override byte[] GetByte()
        {
            byte[] fByte;
            fByte = base.GetByte();

            fByte[16] = ConstCode;

            fByte[17] = 0x00;
            fByte[18] = 0x00;
            fByte[19] = 0x00;

            //显示坐标
            fByte[20] = (byte)(InShowPoint.X >> 8);
            fByte[21] = (byte)(InShowPoint.X);
            fByte[22] = (byte)(InShowPoint.Y >> 8);
            fByte[23] = (byte)(InShowPoint.Y);
            //显示颜色
            fByte[24] = (byte)(InShowColor >> 8);
            fByte[25] = (byte)(InShowColor);

            fByte[26] = this.Lib_Id;
            fByte[27] = this.Font_Hor;
            fByte[28] = this.Cusor_Color;
            fByte[29] = this.KB_Source;
            fByte[30] = (byte)(this.Pic_KB >> 8);
            fByte[31] = (byte)(this.Pic_KB);

            // Fixed byte, independent of ConstCode and not read by CreatFromStream.
            fByte[32] = 0xFE;
            fByte[33] = (byte)(this.Area_KB_Start.X >> 8);
            fByte[34] = (byte)(this.Area_KB_Start.X);
            fByte[35] = (byte)(this.Area_KB_Start.Y >> 8);
            fByte[36] = (byte)(this.Area_KB_Start.Y);
            // Area_KB_End is clamped to the screen, so a coordinate at or beyond Globel.Width or
            // Globel.Height is sent as the last pixel index. For example, with a width of 800, an
            // end X of 900 is sent as 799, bytes 0x03 0x1F. The property itself keeps its value.
            UInt16 x = (UInt16)(Globel.Width - 1);
            UInt16 y = (UInt16)(Globel.Height - 1);
            if (this.Area_KB_End.X < Globel.Width)
                x = this.Area_KB_End.X;
            if (this.Area_KB_End.Y < Globel.Height)
                y = this.Area_KB_End.Y;

            fByte[37] = (byte)(x >> 8);
            fByte[38] = (byte)(x);
            fByte[39] = (byte)(y >> 8);
            fByte[40] = (byte)(y);

            // The same clamping applies to Area_KB_Positon, while Area_KB_Start above is sent as
            // it stands.
            x = (UInt16)(Globel.Width - 1);
            y = (UInt16)(Globel.Height - 1);
            if (this.Area_KB_Positon.X < Globel.Width)
                x = this.Area_KB_Positon.X;
            if (this.Area_KB_Positon.Y < Globel.Height)
                y = this.Area_KB_Positon.Y;
            fByte[41] = (byte)(x >> 8);
            fByte[42] = (byte)(x);
            fByte[43] = (byte)(y >> 8);
            fByte[44] = (byte)(y);
            fByte[45] = 0x00;
            fByte[46] = 0x00;
            fByte[47] = 0x00;
            return fByte;
        }

        /// <summary>
        /// Reads the layout written by GetByte and indexes up to byte 44, so the array needs at
        /// least 45 bytes. Bytes 16 and 32 and the trailing zero bytes are not read.
        /// </summary>
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // Goes through the Tp_Code setter, so a stored code other than 0xFE04 comes back as
            // 0xFD04.
            this.Tp_Code = (UInt16)(breader[14] << 8 | breader[15]);
            UInt16 x = (UInt16)(breader[20] << 8 | breader[21]);
            UInt16 y = (UInt16)(breader[22] << 8 | breader[23]);
            this.InShowPoint = new Cpoint() { X = x, Y = y };
            this.InShowColor = (UInt16)(breader[24] << 8 | breader[25]);

            // Lib_Id's setter applies here too, raising 1 through 22 to 23.
            this.Lib_Id = breader[26];
            this.Font_Hor = breader[27];
            Cusor_Color = breader[28];
            KB_Source = breader[29];
            this.Pic_KB = (Int16)(breader[30] << 8 | breader[31]);
            x = (UInt16)(breader[33] << 8 | breader[34]);
            y = (UInt16)(breader[35] << 8 | breader[36]);

            this.Area_KB_Start = new Cpoint() { X = x, Y = y };
            x = (UInt16)(breader[37] << 8 | breader[38]);
            y = (UInt16)(breader[39] << 8 | breader[40]);
            this.Area_KB_End = new Cpoint() { X = x, Y = y };
            x = (UInt16)(breader[41] << 8 | breader[42]);
            y = (UInt16)(breader[43] << 8 | breader[44]);

            this.Area_KB_Positon = new Cpoint() { X = x, Y = y };

            // Rebuilds the strings from the decoded points so the two forms match.
            DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
            Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            Key_DisPosition = this.Area_KB_Positon.X + "," + this.Area_KB_Positon.Y;

            TextColor = InShowColor.ToString("X4");

            if (Tp_Code == 0xFE04)
                FEorFD = true;
            else FEorFD = false;

            // Replaces an empty name with the default label from Desc; a null name stays null.
            Var_Name = this.Desc;
        }

        /// <summary>
        /// Zero-filled 48-byte array, the same length as the record GetByte writes, returned by
        /// TargetBytes.
        /// </summary>
        private Byte[] byt = new Byte[48];

        public override byte[] TargetBytes
        {
            get
            {
                return byt;
            }
        }


        /// <summary>
        /// Copies the settings into a fresh instance. Rebuilding the four strings from this
        /// object's points also gives the copy freshly parsed Cpoint values. FEorFD is assigned
        /// last, which sets the copy's Tp_Code to 0xFE04 or 0xFD04.
        /// </summary>
        public override InputBase Clone()
        {
            RtcInput a = new RtcInput();

            a.Area_KB_End = this.Area_KB_End;
            a.Area_KB_Positon = this.Area_KB_Positon;
            a.Area_KB_Start = this.Area_KB_Start;
            a.AreaEnd = this.AreaEnd;
            a.AreaStart = this.AreaStart;
            a.Cusor_Color = this.Cusor_Color;
            a.Font_Hor = this.Font_Hor;
            a.InShowColor = this.InShowColor;
            a.InShowPoint = this.InShowPoint;
            a.KB_Source = this.KB_Source;
            a.Lib_Id = this.Lib_Id;
            a.Pic_Id = this.Pic_Id;
            a.Pic_KB = this.Pic_KB;
            a.Pic_Next = this.Pic_Next;
            a.Pic_On = this.Pic_On;
            a.DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
            a.Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            a.Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            a.Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            // TextColor is set after InShowColor so the copy's hex text matches its color.
            a.TextColor = InShowColor.ToString("X4");

            a.Keying = this.Keying;
            a.KeyCode = this.KeyCode;
            a.IVRing = this.IVRing;
            a.IVRCode = this.IVRCode;
            a.IVRLen = this.IVRLen;


            a.FEorFD = this.FEorFD;
            return a;
        }


        /// <summary>
        /// Builds the copy in the same steps as Clone().
        /// </summary>
        public override InputBase Clone(string VarAdder)
        {
            RtcInput a = new RtcInput();
            a.Area_KB_End = this.Area_KB_End;
            a.Area_KB_Positon = this.Area_KB_Positon;
            a.Area_KB_Start = this.Area_KB_Start;
            a.AreaEnd = this.AreaEnd;
            a.AreaStart = this.AreaStart;
            a.Cusor_Color = this.Cusor_Color;
            a.Font_Hor = this.Font_Hor;
            a.InShowColor = this.InShowColor;
            a.InShowPoint = this.InShowPoint;
            a.KB_Source = this.KB_Source;
            a.Lib_Id = this.Lib_Id;
            a.Pic_Id = this.Pic_Id;
            a.Pic_KB = this.Pic_KB;
            a.Pic_Next = this.Pic_Next;
            a.Pic_On = this.Pic_On;
            a.DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
            a.Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            a.Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            a.Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            a.TextColor = InShowColor.ToString("X4");

            a.Keying = this.Keying;
            a.KeyCode = this.KeyCode;
            a.IVRing = this.IVRing;
            a.IVRCode = this.IVRCode;
            a.IVRLen = this.IVRLen;


            a.FEorFD = this.FEorFD;
            return a;
        }

    }
}
