/*
 * Describes one parameter-configuration touch input as a 32-byte record, and converts it between
 * that record, .NET serialization and an editable in-memory object. CreatFromStream decodes bytes
 * 14–31 and GetByte writes them back: a two-byte type code, a fixed 0xFE byte, VP_Mode, and up to
 * 14 bytes taken from the hex text in Data_pack. The FEorFD flag and Tp_Code each update the
 * other, so the flag always matches whether the code is 0xFE07 or 0xFD07. VarStrPoint and KeyValue
 * keep hex text in step with Var_Point and Key_Code.
 */
using System;
using System.Runtime.Serialization;

namespace SelbeZo.ConfigInput
{
    [Serializable]
    public class ParamCofig : InputBase
    {
        string _VarStrPoint;
        string _KeyValue;
        ushort _Tp_Code;
        bool _FEorFD;

        public override string Desc
        {
            get
            {
                // An empty name yields the default label; CreatFromStream copies this back into
                // Var_Name, so decoded items always carry a label.
                if (Var_Name == "")
                    return "参数配置";
                else
                    return Var_Name;
            }
        }
        /// <summary>
        /// Written as byte 16 of every record produced by GetByte.
        /// </summary>
        public byte ConstByte = 0xfe;
        public ParamCofig()
        {
            BaseTouch = false;//基地址按键指令
            Data_pack = "";
            FEorFD = true;
        }
        public override InputBase New()
        {
            return new ParamCofig();
        }

        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            // Builds one list row: picture id, the address as four hex digits with "0x" (0x12
            // gives "0x0012"), a fixed type label and the name.
            string[] str = new string[] { this.Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "Parameter Config", this.Var_Name };
            return str;
        }

        #region IByteStream 成员

        public ParamCofig(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            Var_Point = info.GetUInt16("Var_Point");
            VP_Mode = info.GetByte("VP_Mode");
            Key_Code = info.GetUInt16("Key_Code");
            BaseTouch = info.GetBoolean("BaseTouch");
            // Numeric values are read first and then re-rendered as four-digit hex text, so the
            // text setters parse them back to the same numbers.
            this.KeyValue = Key_Code.ToString("X4");
            VarStrPoint = Var_Point.ToString("X4");
            Data_pack = (string)info.GetValue("Data_pack", typeof(string));
            // Older streams may lack an FEorFD entry; the lookup then throws, the exception is
            // swallowed, and FEorFD and Tp_Code keep whatever value they had before this call.
            try
            {
                FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
            }
            catch
            {

            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("VP_Mode", VP_Mode);
            info.AddValue("Key_Code", Key_Code);
            info.AddValue("BaseTouch", BaseTouch);
            info.AddValue("Data_pack", Data_pack);
            info.AddValue("FEorFD", FEorFD);
        }
        ushort _Var_Point;
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                // The text is always kept, but Var_Point changes only when it parses as hex:
                // "1A2B" gives 0x1A2B, while "XYZ" leaves the previous address.
                _VarStrPoint = value;
                ushort r = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    Var_Point = r;
                }
            }
        }
        string _Data_pack;
        public string Data_pack
        {
            get { return _Data_pack; }
            set { _Data_pack = value; }
        }
        byte _VP_Mode;
        public byte VP_Mode
        {
            get { return _VP_Mode; }
            set { _VP_Mode = value; }
        }
        ushort _Key_Code;
        public ushort Key_Code
        {
            get { return _Key_Code; }
            set { _Key_Code = value; }
        }
        public string KeyValue
        {
            get
            {
                return _KeyValue;
            }
            set
            {
                _KeyValue = value;
                ushort r = 0;
                // Same rule as VarStrPoint: text that does not parse as hex leaves Key_Code
                // unchanged.
                if (ushort.TryParse(_KeyValue, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    Key_Code = r;
                }
            }
        }
        bool _BaseTouch;
        public bool BaseTouch
        {
            get { return _BaseTouch; }
            set { _BaseTouch = value; }
        }
        public override ushort Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                // The inequality check ends the mutual update with FEorFD: FEorFD writes the code,
                // the code writes FEorFD back with the same value, and the repeated code write is
                // ignored.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xFE07)
                    {
                        FEorFD = true;
                    }
                    else
                        FEorFD = false;

                }
            }
        }
        public bool FEorFD
        {
            get
            {
                return _FEorFD;
            }
            set
            {
                _FEorFD = value;
                if (_FEorFD)
                {
                    // true maps to 0xFE07 and false to 0xFD07; any other code assigned directly
                    // turns the flag false, and that then rewrites the code to 0xFD07.
                    Tp_Code = 0xFE07;
                }
                else
                    Tp_Code = 0xFD07;
            }
        }
        public override byte[] TargetBytes
        {
            get
            {
                // Returns a new all-zero 32-byte buffer on every read.
                byte[] bw = new byte[32];
                return bw;
            }
        }
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // The type code is big-endian: bytes 0xFE, 0x07 give 0xFE07.
            Tp_Code = (ushort)((breader[14] << 8) + breader[15]);
            VP_Mode = breader[17];
            // Bytes 18–31 are appended as two hex digits each (14 bytes, 28 characters) to the
            // existing Data_pack, which the default constructor starts as empty.
            for (int i = 18; i < 32; i++)
                Data_pack += breader[i].ToString("X2");

            if (Tp_Code == 0xFE07)
                FEorFD = true;
            else
                FEorFD = false;
            Var_Name = Desc;
        }
        public byte[] DataPack_Chk()
        {
            string str = Data_pack;
            // Odd-length text gets a leading zero so it splits into whole bytes: "ABC" becomes
            // "0ABC", giving 0x0A and 0xBC. Characters that are not hex make Convert.ToByte throw.
            if (Data_pack.Length % 2 == 1)
            {
                str = Data_pack.PadLeft(Data_pack.Length + 1, '0');
            }
            byte[] bet = new byte[str.Length / 2];
            for (int i = 0; i < str.Length / 2; i++)
            {
                bet[i] = Convert.ToByte(str.Substring(2 * i, 2), 16);
            }
            return bet;
        }
        public override byte[] GetByte()
        {
            byte[] b = base.GetByte();
            byte[] c = DataPack_Chk();
            // Mirrors CreatFromStream: code high byte first, so 0xFE07 is written as 0xFE, 0x07.
            b[14] = (byte)(Tp_Code >> 8);
            b[15] = (byte)(Tp_Code);
            b[16] = ConstByte;//FE
            b[17] = VP_Mode;
            int il = 0;
            for (; il < c.Length; il++)
                b[18 + il] = c[il];
            // The data pack starts at byte 18; every byte after it up to 31 is zeroed so no
            // earlier content remains.
            il = 18 + c.Length;
            for (; il < 32; il++)
                b[il] = 0;

            return b;
        }
        public override InputBase Clone()
        {
            ParamCofig pc = new ParamCofig();
            pc.AreaEnd = this.AreaEnd;
            pc.AreaStart = this.AreaStart;
            pc.Key_Code = this.Key_Code;
            pc.Pic_Id = this.Pic_Id;
            pc.Pic_Next = this.Pic_Next;
            pc.Pic_On = this.Pic_On;
            pc.Var_Point = this.Var_Point;
            pc.VP_Mode = this.VP_Mode;
            // The text properties are rebuilt from the copied numbers so the clone's hex text
            // matches its values.
            pc.KeyValue = Key_Code.ToString("X4");
            pc.VarStrPoint = Var_Point.ToString("X4");
            pc.Data_pack = Data_pack;
            pc.Keying = this.Keying;
            pc.KeyCode = KeyCode;
            pc.IVRing = IVRing; pc.IVRCode = IVRCode;
            pc.IVRLen = IVRLen;
            // Copying the flag also sets the clone's Tp_Code to 0xFE07 or 0xFD07 through the
            // FEorFD setter.
            pc.FEorFD = this.FEorFD;
            return pc;
        }
        public override InputBase Clone(string VarAdder)
        {
            ParamCofig pc = new ParamCofig();
            pc.AreaEnd = this.AreaEnd;
            pc.AreaStart = this.AreaStart;
            pc.Key_Code = this.Key_Code;
            pc.Pic_Id = this.Pic_Id;
            pc.Pic_Next = this.Pic_Next;
            pc.Pic_On = this.Pic_On;
            pc.Var_Point = this.Var_Point;
            pc.VP_Mode = this.VP_Mode;
            pc.KeyValue = Key_Code.ToString("X4");
            pc.VarStrPoint = Var_Point.ToString("X4");
            pc.Data_pack = Data_pack;
            // Applied after the default copy, so VarAdder replaces the address text; Var_Point
            // changes only if VarAdder parses as hex.
            pc.VarStrPoint = VarAdder;
            pc.Keying = this.Keying;
            pc.KeyCode = KeyCode;
            pc.IVRing = IVRing; pc.IVRCode = IVRCode;
            pc.IVRLen = IVRLen;
            pc.FEorFD = this.FEorFD;
            return pc;
        }
        #endregion
    }
}
