/*
 * Describes a word-art variable display: a variable address (Var_Point), an anchor point
 * (Var_Position), an icon library and start icon, N_Int, N_Dot, a variable type and an alignment.
 * GetData and CreatFromByte write and read bytes 4–19 of the record after the base class handles
 * its part. GetObjectData and the serialization constructor extend the base entries with the same
 * fields. VarStrPoint and DisPositon are text forms that reparse into Var_Point and Var_Position
 * when assigned, and reading or assigning VarType recalculates DataLen.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelbeZo.ConfigShow
{
    [Serializable]
    public class ArtTextShow : ShowBase
    {
        private string _DisPosition;
        private string _VarStrPoint;
        private byte _TxtAlign;
        private ushort _Var_Point;
        private ConfigInput.Cpoint _Var_Position;
        private ushort _Icon0;
        private byte _N_Int;
        private byte _N_Dot;
        /// <summary>
        /// Backing value for VarType. Reading it directly skips the DataLen update that VarType
        /// performs.
        /// </summary>
        private byte FVarType;
        private byte _Icon_lib;
        private byte _Icon_Mod;
        public override ShowBase New()
        {
            return new ArtTextShow();
        }
        public ArtTextShow()
        {
            Icon_lib = 23;
            N_Int = 8;
            // The DisPositon setter also sets Var_Position to (0,0). FVarType stays 0 without the
            // VarType setter running, so DataLen is not set to 3 until VarType is read or
            // assigned.
            DisPositon = "0,0";
            TxtAlign = 0;
        }

        public override string Desc
        {
            get
            {
                // Only an empty name falls back to the fixed label; a null Var_Name is returned as
                // null.
                if (Var_Name == "") return "艺术字变量";
                else return Var_Name;
            }
        }
        /// <summary>
        /// Five columns: picture id, Var_Point and Desc_Point as four-digit hex (0x12 gives
        /// "0x0012"), the name and a fixed label. A null name becomes "" first.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            string[] result = new string[5];
            result[0] = Pic_Id.ToString();
            result[1] = "0x" + Var_Point.ToString("X4");
            result[2] = "0x" + Desc_Point.ToString("X4");
            result[4] = "WordArt variable";
            result[3] = Var_Name.ToString();

            return result;
        }
        public byte TxtAlign
        {
            get { return _TxtAlign; }
            set { _TxtAlign = value; }
        }

        public ArtTextShow(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Any of these keys that is missing throws SerializationException. Only TxtAlign below
            // is optional.
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(ConfigInput.Cpoint));
            Icon0 = info.GetUInt16("Icon0");
            N_Int = info.GetByte("N_Int");
            N_Dot = info.GetByte("N_Dot");
            VarType = info.GetByte("VarType");
            Icon_lib = info.GetByte("Icon_lib");
            Icon_Mod = info.GetByte("Icon_Mod");

            // The text forms are rebuilt from the restored numbers so that they match Var_Point
            // and Var_Position.
            VarStrPoint = Var_Point.ToString("X4");
            DisPositon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            // Data without a TxtAlign entry falls back to 0.
            try
            {
                TxtAlign = info.GetByte("TxtAlign");
            }
            catch
            {
                TxtAlign = 0;
            }

        }
        /// <summary>
        /// TxtAlign 0 anchors the variable at the rectangle's top-left corner; any other value
        /// anchors it at the top-right. For example, rect (10, 20, 100, 30) with TxtAlign 1 gives
        /// (110, 20). DisPositon is not refreshed here.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            ConfigInput.Cpoint pot = new ConfigInput.Cpoint();
            if (TxtAlign == 0)
            {
                pot.X = (ushort)rect.Left;
                pot.Y = (ushort)rect.Top;
                Var_Position = pot;

            }
            else
            {
                pot.X = (ushort)(rect.Left + rect.Width);
                pot.Y = (ushort)(rect.Top);
                Var_Position = pot;
            }
            base.SetPosition(rect);
        }
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Icon0", Icon0);
            info.AddValue("N_Int", N_Int);
            info.AddValue("N_Dot", N_Dot);
            info.AddValue("VarType", VarType);
            info.AddValue("Icon_lib", Icon_lib);
            info.AddValue("Icon_Mod", Icon_Mod);
            info.AddValue("TxtAlign", TxtAlign);
        }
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
                _VarStrPoint = value;
                ushort out1 = 0;
                // Parses hex without a prefix: "01A0" sets Var_Point to 0x01A0. "0x01A0" or other
                // invalid text fails and leaves Var_Point unchanged, although the text itself is
                // still stored.
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out out1))
                {
                    Var_Point = out1;
                }
            }
        }
        public ConfigInput.Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }
        public string DisPositon
        {
            get
            {
                return _DisPosition;
            }
            set
            {
                // Expects "x,y" integers. The text is stored first, then missing parts or
                // non-numbers throw, and negative values wrap when cast to ushort.
                _DisPosition = value;
                string[] posi = _DisPosition.Split(',');
                int x = int.Parse(posi[0]);
                int y = int.Parse(posi[1]);
                ConfigInput.Cpoint pot = new ConfigInput.Cpoint();
                pot.X = (ushort)x;
                pot.Y = (ushort)y;
                Var_Position = pot;
            }
        }
        public ushort Icon0
        {
            get { return _Icon0; }
            set { _Icon0 = value; }
        }
        public byte N_Int
        {
            get { return _N_Int; }
            set { _N_Int = value; }
        }
        public byte N_Dot
        {
            get { return _N_Dot; }
            set { _N_Dot = value; }
        }
        /// <summary>
        /// The getter also recalculates DataLen, so any read, including the one in GetData,
        /// refreshes it. Values 0 and 5 give 3, 1 and 6 give 4, 2 gives 1, 3 gives 2 and 4 gives
        /// 41; any other value leaves DataLen unchanged.
        /// </summary>
        public byte VarType
        {
            get
            {
                if (FVarType == 0 || FVarType == 5)
                {
                    DataLen = 3;
                }
                if (FVarType == 1 || FVarType == 6)
                {
                    DataLen = 4;
                }
                if (FVarType == 2 || FVarType == 3)
                {
                    DataLen = FVarType - 1;
                }
                if (FVarType == 4)
                {
                    DataLen = 41;
                }
                return FVarType;
            }
            set
            {
                FVarType = value;
                if (value == 0 || value == 5)
                {
                    DataLen = 3;
                }
                if (value == 1 || value == 6)
                {
                    DataLen = 4;
                }
                if (value == 2 || value == 3)
                {
                    DataLen = value - 1;
                }
                if (value == 4)
                {
                    DataLen = 41;
                }
            }
        }
        /// <summary>
        /// Row of DataLen, a fixed "2", DataConfig and VarStrPoint.
        /// </summary>
        public override string[] GetInitData()
        {
            string[] result = new string[4];
            result[0] = DataLen.ToString();
            result[1] = "2";
            result[2] = DataConfig;
            result[3] = VarStrPoint;
            return result;
        }
        public byte Icon_lib
        {
            get { return _Icon_lib; }
            set { _Icon_lib = value; }
        }
        public byte Icon_Mod
        {
            get { return _Icon_Mod; }
            set { _Icon_Mod = value; }
        }
        /// <summary>
        /// Constant 0x5A03, independent of the object's state.
        /// </summary>
        public override ushort Id
        {
            get
            {
                return 0x5a03;
            }
        }
        /// <summary>
        /// True for Desc_Point through Desc_Point + 14 inclusive, 15 values; Desc_Point 0x2000
        /// covers 0x2000–0x200E. The ushort cast wraps, so above 0xFFF1 the upper bound falls below
        /// Desc_Point and nothing matches.
        /// </summary>
        public override bool CheckRange(ushort us)
        {
            ushort tmp = (ushort)(Desc_Point + 14);
            if (us >= Desc_Point && us <= tmp) return true;
            else return false;
        }

        /// <summary>
        /// Fills bytes 4–19 after the base call, so Data must hold at least 20 bytes. Bytes 4–5 are
        /// the constant 0x0007.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0;
            Data[5] = 7;
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)Var_Point;
            // The anchor is clamped to the screen: with Globel.Height 480, a Y of 500 is written
            // as 479.
            ushort right = (ushort)(Globel.Width - 1), down = (ushort)(Globel.Height - 1);
            if (Var_Position.X < Globel.Width) right = Var_Position.X;
            if (Var_Position.Y < Globel.Height) down = Var_Position.Y;
            Data[8] = (byte)(right >> 8);
            Data[9] = (byte)right;
            Data[10] = (byte)(down >> 8);
            Data[11] = (byte)down;
            Data[12] = (byte)(Icon0 >> 8);
            Data[13] = (byte)Icon0;
            Data[14] = Icon_lib;
            Data[15] = Icon_Mod;
            Data[16] = N_Int;
            Data[17] = N_Dot;
            // Reading VarType here also recalculates DataLen.
            Data[18] = VarType;
            Data[19] = TxtAlign;
        }
        /// <summary>
        /// Reads the layout GetData writes from index 6 onward, so bt needs at least 20 bytes.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            ushort x = (ushort)((bt[8] << 8) + bt[9]);
            ushort y = (ushort)((bt[10] << 8) + bt[11]);
            ConfigInput.Cpoint pot = new ConfigInput.Cpoint();
            pot.X = x;
            pot.Y = y;
            Var_Position = pot;
            Icon0 = (ushort)((bt[12] << 8) + bt[13]);
            Icon_lib = bt[14];
            // The first .ico file whose name starts with the library number, and no further
            // digit, is taken. If none matches, ICOFileName is left as it was.
            string[] fName = Directory.GetFiles(Globel.PrjFilePath + "\\DD_SET\\", Icon_lib.ToString() + "*.ico");
            // With Icon_lib 23, "23 Icons.ico" is kept and "230.ico" is dropped. The checked index
            // always exists, because the pattern guarantees the prefix followed by ".ico".
            fName = Array.FindAll(fName, f => !char.IsDigit(Path.GetFileName(f)[Icon_lib.ToString().Length]));

            if (fName.Length > 0)
            {
                ICOFileName = Path.GetFileName(fName[0]);
            }
            Icon_Mod = bt[15];
            N_Int = bt[16];
            N_Dot = bt[17];
            // Assigning VarType also sets DataLen from the type.
            VarType = bt[18];
            TxtAlign = bt[19];
            // The text forms are rebuilt so that they match the values just decoded.
            VarStrPoint = Var_Point.ToString("X4");
            DisPositon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            ICOFileName = ICOFileName;
            Var_MS = Var_MS;
        }
        /// <summary>
        /// Copies into a new ArtTextShow. VarType is assigned before DataLen, so the final DataLen
        /// is the source's value rather than the one VarType derives.
        /// </summary>
        public override ShowBase Clone()
        {
            ArtTextShow tmp = new ArtTextShow();
            tmp.Desc_Point = this.Desc_Point;
            tmp.Icon_lib = Icon_lib;
            tmp.Icon_Mod = Icon_Mod;
            tmp.Icon0 = Icon0;
            tmp.N_Dot = N_Dot;
            tmp.N_Int = N_Int;
            tmp.Pic_Id = Pic_Id;
            tmp.Var_Point = Var_Point;
            tmp.Var_Position = Var_Position;
            tmp.VarType = VarType;
            tmp.VarStrPoint = Var_Point.ToString("X4");
            tmp.DisPositon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            tmp.ICOFileName = ICOFileName;
            tmp.Var_MS = Var_MS;
            tmp.Desc_Point = Desc_Point;
            tmp.VarDescAddress = VarDescAddress;
            tmp.TxtAlign = TxtAlign;

            tmp.DataConfig = DataConfig;
            tmp.DataLen = DataLen;
            return tmp;
        }
        /// <summary>
        /// Same copy as Clone(), except that VarAdder replaces the text address.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            ArtTextShow tmp = new ArtTextShow();
            tmp.Desc_Point = this.Desc_Point;
            tmp.Icon_lib = Icon_lib;
            tmp.Icon_Mod = Icon_Mod;
            tmp.Icon0 = Icon0;
            tmp.N_Dot = N_Dot;
            tmp.N_Int = N_Int;
            tmp.Pic_Id = Pic_Id;
            tmp.Var_Point = Var_Point;
            tmp.Var_Position = Var_Position;
            tmp.VarType = VarType;
            tmp.VarStrPoint = Var_Point.ToString("X4");
            tmp.DisPositon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            tmp.ICOFileName = ICOFileName;
            tmp.Var_MS = Var_MS;
            tmp.Desc_Point = Desc_Point;
            tmp.VarDescAddress = VarDescAddress;
            // The setter reparses the text: a valid hex string such as "3000" sets Var_Point to
            // 0x3000, while invalid text keeps the copied Var_Point.
            tmp.VarStrPoint = VarAdder;
            tmp.TxtAlign = this.TxtAlign;
            tmp.DataConfig = DataConfig;
            tmp.DataLen = DataLen;
            return tmp;
        }

    }
}
