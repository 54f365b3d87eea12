/*
 * Models a touch region on a numbered picture and converts it to and from a fixed 16-byte
 * big-endian record. GetByte writes the picture id, the start corner, the screen-clamped end
 * corner, the next and on pictures and Tp_Code. It packs either a key code (Keying) or
 * character-input settings (IVRing) into spare bits, and CreatFromStream reverses that layout. The
 * corners are held in AreaStart and AreaEnd, and assigning the text form "x1,y1,x2,y2" to
 * Touch_Area overwrites both. Binary serialization goes through GetObjectData and the matching
 * constructor, and the Clone methods copy settings field by field.
 */
using System;

namespace SelbeZo.ConfigInput
{
    /// <summary>
    /// Implements ISerializable, so a formatter stores the object through GetObjectData and
    /// restores it through the (SerializationInfo, StreamingContext) constructor instead of copying
    /// fields.
    /// </summary>
    [Serializable]
    public class InputBase : System.Runtime.Serialization.ISerializable, IPositionFace
    {
        /// <summary>
        /// Text form of the corners. It is only written through Touch_Area, so later changes to
        /// AreaStart or AreaEnd are not reflected here until it is rebuilt.
        /// </summary>
        private string _Touch_Area;


        private string _DataConfig;

        private int _DataLen;
        private string _Var_Name;
        private string _Var_MS;
        private short _Pic_Id;
        private bool _Keying;
        private byte _KeyCode;
        private bool _IVRing;
        private byte _IVRCode;
        private byte _IVRLen;

        private Cpoint _AreaStart;
        private Cpoint _AreaEnd;
        private short _Pic_Next;
        private short _Pic_On;

        private string _TextColor;
        private string _VarStrPoint;
        /// <summary>
        /// The parameterless constructor copies this label into Var_Name, so an override changes
        /// the initial name of a derived type.
        /// </summary>
        public virtual string Desc
        {
            get
            {
                return "Basic Touch Control";
            }
        }
        public string DataConfig
        {
            get { return _DataConfig; }
            set { _DataConfig = value; }
        }

        public int DataLen
        {
            get { return _DataLen; }
            set { _DataLen = value; }
        }

        public string Var_Name
        {
            get { return _Var_Name; }
            set { _Var_Name = value; }
        }
        public string Var_MS
        {
            get { return _Var_MS; }
            set { _Var_MS = value; }
        }
        public short Pic_Id
        {
            get { return _Pic_Id; }
            set { _Pic_Id = value; }
        }
        /// <summary>
        /// 启动键盘，扩展指令
        /// </summary>
        public bool Keying
        {
            get { return _Keying; }
            set { _Keying = value; }
        }
        /// <summary>
        /// 启动键盘的键值
        /// </summary>
        public byte KeyCode
        {
            get { return _KeyCode; }
            set { _KeyCode = value; }
        }
        /// <summary>
        /// 启动输入字符，扩展指令
        /// </summary>
        public bool IVRing
        {
            get { return _IVRing; }
            set { _IVRing = value; }
        }
        /// <summary>
        /// 启动字符的键值
        /// </summary>
        public byte IVRCode
        {
            get { return _IVRCode; }
            set { _IVRCode = value; }
        }
        /// <summary>
        /// 启动字符的长度
        /// </summary>
        public byte IVRLen
        {
            get { return _IVRLen; }
            set { _IVRLen = value; }
        }

        public string Touch_Area
        {
            get
            {
                return _Touch_Area;
            }
            set
            {
                _Touch_Area = value;
                // Expects at least four comma-separated integers: start X, start Y, end X, end Y.
                // The text is stored first. Fewer parts then throw IndexOutOfRangeException, and
                // non-numeric parts throw FormatException from int.Parse. Values are cast to
                // ushort, so -1 becomes 65535.
                string[] posi = _Touch_Area.Split(',');
                int x = int.Parse(posi[0]);
                int y = int.Parse(posi[1]);
                Cpoint pot = new Cpoint();

                pot.X = (ushort)x;
                pot.Y = (ushort)y;
                AreaStart = pot;
                x = int.Parse(posi[2]);
                y = int.Parse(posi[3]);

                pot.X = (ushort)x;
                pot.Y = (ushort)y;
                AreaEnd = pot;

            }
        }

        public Cpoint AreaStart
        {
            get { return _AreaStart; }
            set { _AreaStart = value; }
        }
        public Cpoint AreaEnd
        {
            get { return _AreaEnd; }
            set { _AreaEnd = value; }
        }
        public short Pic_Next
        {
            get { return _Pic_Next; }
            set { _Pic_Next = value; }
        }
        public short Pic_On
        {
            get { return _Pic_On; }
            set { _Pic_On = value; }
        }

        /// <summary>
        /// Type code written to bytes 14–15. Tp_Code's setter discards its value, so on this class
        /// this field is how the code is changed.
        /// </summary>
        public ushort tp_code = 0xff00;

        public virtual ushort Tp_Code
        {
            get
            {
                return tp_code;
            }
            set
            {

            }
        }
        /// <summary>
        /// Builds a fresh TargetBytes array only to read its length, which is 16 unless TargetBytes
        /// is overridden.
        /// </summary>
        public int ByteLen
        {
            get
            {
                return TargetBytes.Length;
            }
        }
        /// <summary>
        /// Each read returns a new zeroed array, so GetByte fills a buffer that nothing else holds.
        /// </summary>
        public virtual byte[] TargetBytes
        {
            get
            {
                return (new byte[16]);
            }
        }
        public virtual string TextColor
        {
            get { return _TextColor; }
            set { _TextColor = value; }
        }
        public virtual byte[] GetByte()
        {
            byte[] Result = TargetBytes;
            if (Result != null)
            {
                Result[0] = (byte)(Pic_Id >> 8);
                Result[1] = (byte)(Pic_Id);
                // Key mode. 0xFFFF in the X position marks the record, byte 4 carries the key
                // code, and byte 5 carries only the low byte of AreaStart.Y. CreatFromStream
                // recognises the mode by the 0xFFFF.
                if (Keying)//启动键盘
                {
                    Result[2] = Result[3] = 0xff;
                    Result[4] = KeyCode;
                    Result[5] = (byte)(AreaStart.Y);
                }
                else
                {
                    Result[2] = (byte)(AreaStart.X >> 8);
                    // Input mode adds 0x50 to the high byte of X. CreatFromStream tests 0x5000 on
                    // the 16-bit value and subtracts it, so X reads back correctly while it is
                    // below 0x1000.
                    if (IVRing)
                    {
                        Result[2] += 0x50;
                    }
                    Result[3] = (byte)(AreaStart.X);
                    Result[4] = (byte)(AreaStart.Y >> 8);
                    Result[5] = (byte)(AreaStart.Y & 0xff);
                }

                // The end corner is clamped to the screen: a coordinate at or beyond Globel.Width
                // or Globel.Height becomes Width-1 or Height-1. For example, with Width 800 an
                // AreaEnd.X of 1024 is written as 799.
                ushort right = (ushort)(Globel.Width - 1), down = (ushort)(Globel.Height - 1);
                if (AreaEnd.X < Globel.Width) right = AreaEnd.X;
                if (AreaEnd.Y < Globel.Height) down = AreaEnd.Y;
                Result[6] = (byte)(right >> 8);
                Result[7] = (byte)(right);
                Result[8] = (byte)(down >> 8);
                Result[9] = (byte)(down);
                // Input settings are added into the high nibbles of bytes 4, 6 and 8, which
                // assumes those nibbles are zero, i.e. coordinates below 0x1000. Example: IVRLen 2
                // and IVRCode 0x3A add 0x20 to byte 4, 0x30 to byte 6 and 0xA0 to byte 8, and
                // CreatFromStream rebuilds 0x30 + 0x0A = 0x3A.
                if (IVRing)
                {
                    Result[4] += (byte)(IVRLen << 4);
                    Result[6] += (byte)(IVRCode & 0xf0);
                    Result[8] += (byte)((IVRCode & 0x0f) << 4);
                }
                // Any negative Pic_Next, not only -1, is written as the marker 0xFF 0x00, which
                // CreatFromStream reads back as -1. Pic_On below follows the same rule.
                if (Pic_Next > -1)
                {
                    Result[10] = (byte)(Pic_Next >> 8);
                    Result[11] = (byte)(Pic_Next);
                }
                else
                {
                    Result[10] = 0xff;
                    Result[11] = 0x00;
                }
                if (Pic_On > -1)
                {
                    Result[12] = (byte)(Pic_On >> 8);
                    Result[13] = (byte)(Pic_On);
                }
                else
                {
                    Result[12] = 0xff;
                    Result[13] = 0x00;
                }
                Result[14] = (byte)(Tp_Code >> 8);
                Result[15] = (byte)(Tp_Code);
            }
            return Result;
        }
        /// <summary>
        /// Reads the layout GetByte writes from indexes 0 to 13, so the array must hold at least 14
        /// bytes or indexing throws. Bytes 14–15 are not read.
        /// </summary>
        public virtual void CreatFromStream(byte[] breader)
        {
            Pic_Id = (short)((breader[0] << 8) + (breader[1]));
            ushort x = (ushort)((breader[2] << 8) + (breader[3]));

            ushort y = (ushort)((breader[4] << 8) + (breader[5]));

            int rawX = x;
            Cpoint pot;

            // 0xFFFF in bytes 2–3 means key mode: the start point becomes (0xFFFF, 0) and byte 4
            // is taken as the key code.
            if (rawX == 0xffff)
            {
                pot = new Cpoint();
                pot.X = x;
                pot.Y = 0;
                AreaStart = pot;
                Keying = true;
                KeyCode = breader[4];
            }
            else
            {
                Keying = false;
                // Input mode strips the 0x5000 marker from X and keeps only the low 12 bits of Y,
                // since the high nibble of byte 4 holds IVRLen. Example: bytes 2–5 = 51 20 20 40
                // give X 0x0120, Y 0x0040 and IVRLen 2.
                if ((rawX & 0x5000) == 0x5000)//Input
                {
                    x -= 0x5000;
                    y = (ushort)(((breader[4] & 0x0f) << 8) + breader[5]);
                    pot = new Cpoint();
                    pot.X = x;
                    pot.Y = y;
                    AreaStart = pot;
                    IVRing = true;
                    IVRCode = (byte)((breader[6] & 0xf0) + ((breader[8] & 0xf0) >> 4));
                    IVRLen = (byte)((breader[4] & 0xf0) >> 4);
                }
                pot = new Cpoint();
                pot.X = x;
                pot.Y = y;
                AreaStart = pot;
            }
            x = (ushort)((breader[6] << 8) + (breader[7]));
            y = (ushort)((breader[8] << 8) + (breader[9]));
            // rawX is tested because x has already been altered. In input mode the end corner also
            // drops the high nibbles that carry IVRCode.
            if ((rawX & 0x5000) == 0x5000 && rawX != 0xffff)
            {
                x = (ushort)(((breader[6] & 0x0f) << 8) + breader[7]);
                y = (ushort)(((breader[8] & 0x0f) << 8) + breader[9]);
            }
            pot = new Cpoint();
            pot.X = x;
            pot.Y = y;
            AreaEnd = pot;
            // 0xFF 0x00 is the "no picture" marker that GetByte writes for negative values.
            if (breader[10] == 0xff && breader[11] == 0x00)
            {
                Pic_Next = -1;
            }
            else
            {
                Pic_Next = (short)((breader[10] << 8) + (breader[11]));
            }
            if (breader[12] == 0xff && breader[13] == 0x00)
            {
                Pic_On = -1;
            }
            else
                Pic_On = (short)((breader[12] << 8) + (breader[13]));
        }
        /// <summary>
        /// Stores values under fixed keys that the constructor below must read with the same names;
        /// for example, Var_Name is stored as "VarName". TextColor and VarStrPoint are not stored.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Pic_Id", Pic_Id);
            info.AddValue("AreaStart", AreaStart);
            info.AddValue("AreaEnd", AreaEnd);
            info.AddValue("Pic_Next", Pic_Next);
            info.AddValue("Pic_On", Pic_On);
            info.AddValue("tp_code", tp_code);
            info.AddValue("VarName", Var_Name);
            info.AddValue("Var_MS", Var_MS);
            info.AddValue("Keying", Keying);
            info.AddValue("KeyCode", KeyCode);
            info.AddValue("DataConfig", DataConfig);
            info.AddValue("DataLen", DataLen);
            info.AddValue("IVRing", IVRing);
            info.AddValue("IVRCode", IVRCode);
            info.AddValue("IVRLen", IVRLen);
        }
        public InputBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The first group of keys is required: if one is missing, SerializationInfo throws
            // SerializationException.
            Pic_Id = info.GetInt16("Pic_Id");

            AreaStart = (Cpoint)info.GetValue("AreaStart", typeof(Cpoint));

            AreaEnd = (Cpoint)info.GetValue("AreaEnd", typeof(Cpoint));

            Pic_Next = info.GetInt16("Pic_Next");

            Pic_On = info.GetInt16("Pic_On");

            tp_code = info.GetUInt16("tp_code");
            Var_Name = (string)info.GetValue("VarName", typeof(string));
            Var_MS = (string)info.GetValue("Var_MS", typeof(string));
            // These keys may be absent. The first missing one throws, the empty catch swallows the
            // exception, and that field and every field after it in the block keep their defaults.
            try
            {
                Keying = info.GetBoolean("Keying");
                KeyCode = info.GetByte("KeyCode");
                DataConfig = (string)info.GetValue("DataConfig", typeof(string));
                DataLen = info.GetUInt16("DataLen");
                IVRing = info.GetBoolean("IVRing");
                IVRCode = info.GetByte("IVRCode");
                IVRLen = info.GetByte("IVRLen");
            }
            catch
            {

            }
            // Rebuilds the text form from the restored corners; the assignment reparses the same
            // numbers into AreaStart and AreaEnd. This constructor does not chain to the
            // parameterless one, so the field behind VarStrPoint stays null.
            Touch_Area = AreaStart.X + "," + AreaStart.Y + "," + AreaEnd.X + "," + AreaEnd.Y;
        }
        public InputBase()
        {
            Var_Name = "";
            // A value of -1 means no picture, which GetByte encodes as 0xFF00.
            Pic_On = -1;
            Pic_Next = -1;

            Var_Name = (this.Desc);
            VarStrPoint = "0000";
            DataLen = 0;
            DataConfig = "";
        }

        public virtual string VarStrPoint
        {
            get { return _VarStrPoint; }
            set { _VarStrPoint = value; }
        }
        /// <summary>
        /// AreaEnd becomes Left+Width and Top+Height, the first pixel past the rectangle. Values
        /// are cast to ushort without range checks, and Touch_Area is not updated.
        /// </summary>
        public virtual void SetPosition(System.Drawing.Rectangle rect)
        {
            Cpoint pot = new Cpoint();
            pot.X = (ushort)rect.Left;
            pot.Y = (ushort)rect.Top;
            AreaStart = pot;
            pot = new Cpoint();
            pot.X = (ushort)(rect.Left + rect.Width);
            pot.Y = (ushort)(rect.Top + rect.Height);
            AreaEnd = pot;
        }
        /// <summary>
        /// Listing row: picture id, a fixed address of 0x0000, a fixed type label and the name. A
        /// null name is first turned into "".
        /// </summary>
        public virtual string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            string[] result = new string[4];
            result[0] = Pic_Id.ToString();
            result[1] = "0x0000";
            result[2] = "基础触控";
            result[3] = Var_Name;
            return result;
        }

        public virtual string[] GetInitData()
        {
            // Zeros and an empty string fill the first three columns; VarStrPoint goes last.
            string[] result = new string[4];
            result[0] = "0";
            result[1] = "0";
            result[2] = "";
            result[3] = VarStrPoint;
            return result;
        }
        /// <summary>
        /// Virtual, so a derived type can return a blank instance of its own type.
        /// </summary>
        public virtual InputBase New()
        {
            return new InputBase();
        }
        /// <summary>
        /// Copies fields into a new plain InputBase. DataConfig, DataLen, VarStrPoint and TextColor
        /// are not copied, so they keep the constructor defaults "", 0, "0000" and null.
        /// </summary>
        public virtual InputBase Clone()
        {
            InputBase tmpInput = new InputBase();
            tmpInput.AreaEnd = this.AreaEnd;
            tmpInput.AreaStart = this.AreaStart;
            tmpInput.Pic_Id = Pic_Id;
            tmpInput.Pic_Next = Pic_Next;
            tmpInput.Pic_On = Pic_On;
            tmpInput.tp_code = tp_code;
            tmpInput.Var_MS = Var_MS;
            // Assigned after the corners so the text form matches them; it reparses the same
            // values into AreaStart and AreaEnd.
            tmpInput.Touch_Area = tmpInput.AreaStart.X + "," + tmpInput.AreaStart.Y + "," + tmpInput.AreaEnd.X + "," + tmpInput.AreaEnd.Y;
            tmpInput.Var_Name = (this.Var_Name);
            tmpInput.Keying = Keying;
            tmpInput.KeyCode = KeyCode;
            tmpInput.IVRing = IVRing;
            tmpInput.IVRCode = IVRCode;
            tmpInput.IVRLen = IVRLen;
            return tmpInput;
        }

        /// <summary>
        /// Builds the same copy as Clone(); Vpadder does not enter the result.
        /// </summary>
        public virtual InputBase Clone(string Vpadder)
        {
            InputBase tmpInput = new InputBase();
            tmpInput.AreaEnd = this.AreaEnd;
            tmpInput.AreaStart = this.AreaStart;
            tmpInput.Pic_Id = Pic_Id;
            tmpInput.Pic_Next = Pic_Next;
            tmpInput.Pic_On = Pic_On;
            tmpInput.tp_code = tp_code;
            tmpInput.Var_MS = Var_MS;
            tmpInput.Touch_Area = tmpInput.AreaStart.X + "," + tmpInput.AreaStart.Y + "," + tmpInput.AreaEnd.X + "," + tmpInput.AreaEnd.Y;
            tmpInput.Var_Name = (this.Var_Name);
            tmpInput.Keying = Keying;
            tmpInput.KeyCode = KeyCode;
            tmpInput.IVRing = IVRing;
            tmpInput.IVRCode = IVRCode;
            tmpInput.IVRLen = IVRLen;
            return tmpInput;
        }
    }
}
