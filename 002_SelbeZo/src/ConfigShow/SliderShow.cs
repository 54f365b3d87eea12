/*
 * Describes one slider display object as a set of typed fields and moves that set between four
 * forms: .NET binary serialization through the serialization constructor and GetObjectData, which
 * share field names; a big-endian byte block that GetData writes and CreatFromByte reads back;
 * string rows from GetPoint and GetInitData; and editor geometry through SetPosition. Var_Point
 * and VarStrPoint are kept in step: a hex string assigned to VarStrPoint also updates Var_Point,
 * and the loaders and clones rebuild VarStrPoint from Var_Point. Reading or writing VP_Mod also
 * recomputes DataLen. Clone copies the fields into a new instance, and Clone(string) then replaces
 * the address text.
 */
using System;
using System.Runtime.Serialization;
using SelbeZo.ConfigInput;
using System.IO;
using SelbeZo.Objects;
using SelbeZo.Controls;
using System.Windows.Forms;
using System.Drawing;
namespace SelbeZo.ConfigShow
{
    [Serializable()]
    public class SliderShow : ShowBase
    {
        /// <summary>
        /// New instances start with Icon_lib 23. The serialization constructor and CreatFromByte
        /// overwrite it when a stored value is read.
        /// </summary>
        public SliderShow()
        {
            Icon_lib = 23;

        }


        /// <summary>
        /// Returns a default instance, unlike Clone, which copies this object's field values.
        /// </summary>
        public override ShowBase New()
        {
            return new SliderShow();
        }

        public override string Desc
        {
            get
            {
                // A null Var_Name takes the else branch and is returned as null. GetPoint replaces
                // null with an empty string, and after that this returns the default label.
                if (this.Var_Name == "")
                    return "滑动刻度";
                else
                    return this.Var_Name;

            }
        }

        public override string[] GetPoint()
        {
            // Turns a null name into an empty string, so str[3] is never null and later Desc calls
            // return the default label.
            if (Var_Name == null) Var_Name = "";
            string[] str = new string[5];
            str[0] = this.Pic_Id.ToString();
            // Addresses are shown as "0x" plus four upper-case hex digits. For example, Var_Point
            // 0x5A gives "0x005A" and Desc_Point 4096 gives "0x1000".
            str[1] = "0x" + Var_Point.ToString("X4");
            str[2] = "0x" + Desc_Point.ToString("X4");
            str[4] = "Slider Display";
            str[3] = this.Var_Name.ToString();
            return str;
        }

        public override string[] GetInitData()
        {
            // Two constant codes, then DataConfig, then VarStrPoint as stored. Unlike GetPoint,
            // this row adds no "0x" prefix to the address.
            string[] str = new string[4];
            str[0] = "3";
            str[1] = "2";
            str[2] = DataConfig;
            str[3] = VarStrPoint;
            return str;
        }
        /// <summary>
        /// Fields are read in order inside one try block. A missing field silently stops the
        /// reading, so later fields keep their defaults. VarStrPoint is rebuilt from Var_Point
        /// either way.
        /// </summary>
        public SliderShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.V_Begin = info.GetInt16("V_Begin");
                this.V_End = info.GetInt16("V_End");
                this.X_Begin = info.GetUInt16("X_Begin");
                this.X_End = info.GetUInt16("X_End");
                this.Icon_Id = info.GetUInt16("Icon_Id");
                this.Y = info.GetUInt16("Y");
                this.X_Adj = info.GetByte("X_Adj");
                this.Icon_lib = info.GetByte("Icon_lib");
                this.Icon_Mod = info.GetByte("Icon_Mod");
                this.Mode = info.GetByte("Mode");
                this.VP_Mod = info.GetByte("VP_Mod");
            }
            catch
            { }
            VarStrPoint = Var_Point.ToString("X4");

        }

        /// <summary>
        /// Writes the same twelve names, in the same order and with the same types, that the
        /// serialization constructor reads. A name changed here must also change there, or loading
        /// stops at that field.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("V_Begin", V_Begin);
            info.AddValue("V_End", V_End);
            info.AddValue("X_Begin", X_Begin);
            info.AddValue("X_End", X_End);
            info.AddValue("Icon_Id", Icon_Id);
            info.AddValue("Y", Y);
            info.AddValue("X_Adj", X_Adj);
            info.AddValue("Icon_lib", Icon_lib);
            info.AddValue("Icon_Mod", Icon_Mod);
            info.AddValue("Mode", Mode);
            info.AddValue("VP_Mod", VP_Mod);
        }
        /// <summary>
        /// Mode 0 uses the horizontal mapping: rect (10, 20, 100, 30) stores X_Begin 10, X_End 110
        /// and Y 20. Any other Mode stores the vertical span instead: X_Begin 20, X_End 50 and Y
        /// 10. The ushort casts wrap negative coordinates, so -1 becomes 65535.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            if (Mode == 0)
            {
                X_Begin = (ushort)rect.Left;
                X_End = (ushort)rect.Right;
                Y = (ushort)rect.Y;
            }
            else
            {
                X_Begin = (ushort)rect.Top;
                X_End = (ushort)rect.Bottom;
                Y = (ushort)rect.X;
            }
        }


        private ushort _Var_Point;
        public ushort Var_Point
        {
            get
            {
                return _Var_Point;
            }

            set
            {
                _Var_Point = value;
            }
        }

        private string _VarStrPoint;

        /// <summary>
        /// The text is stored even when it is not valid hex, and only a successful parse changes
        /// Var_Point. HexNumber accepts no "0x" prefix and nothing above FFFF. So "0x005A" and
        /// "10000" leave Var_Point as it was, while "005A" sets it to 0x5A.
        /// </summary>
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;

                ushort varPoint = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out varPoint))
                {
                    Var_Point = varPoint;
                }
            }
        }



        /// <summary>
        /// V_Begin and V_End are signed and travel as two big-endian bytes. So -2 is written as
        /// 0xFF 0xFE and read back as -2.
        /// </summary>
        private short _V_Begin;
        public short V_Begin
        {
            get
            {
                return _V_Begin;
            }

            set
            {
                _V_Begin = value;
            }
        }
        private short _V_End;
        public short V_End
        {
            get
            {
                return _V_End;
            }

            set
            {
                _V_End = value;
            }
        }
        private ushort _X_Begin;
        public ushort X_Begin
        {
            get
            {
                return _X_Begin;
            }

            set
            {
                _X_Begin = value;
            }
        }

        private ushort _X_End;
        public ushort X_End
        {
            get
            {
                return _X_End;
            }

            set
            {
                _X_End = value;
            }
        }
        private ushort _Icon_Id;
        public ushort Icon_Id
        {
            get
            {
                return _Icon_Id;
            }

            set
            {
                _Icon_Id = value;
            }
        }

        private ushort _Y;
        public ushort Y
        {
            get
            {
                return _Y;
            }

            set
            {
                _Y = value;
            }
        }
        private byte _X_Adj;
        public byte X_Adj
        {
            get
            {
                return _X_Adj;
            }

            set
            {
                _X_Adj = value;
            }
        }

        private byte _Icon_lib;
        public byte Icon_lib
        {
            get
            {
                return _Icon_lib;
            }

            set
            {
                _Icon_lib = value;
            }
        }


        private byte _Icon_Mod;
        public byte Icon_Mod
        {
            get
            {
                return _Icon_Mod;
            }

            set
            {
                _Icon_Mod = value;
            }
        }




        /// <summary>
        /// Backing store for VP_Mod. It is assigned only in the VP_Mod setter, which also sets
        /// DataLen.
        /// </summary>
        private byte FVarType;
        /// <summary>
        /// DataLen follows VP_Mod: 0 gives 2, 1 or 2 gives 1, and any other value gives 0. Both the
        /// getter and the setter recompute it, so even reading VP_Mod, as GetData and Clone do,
        /// rewrites DataLen.
        /// </summary>
        public byte VP_Mod
        {
            get
            {
                DataLen = 0;
                if (FVarType == 0)
                {
                    DataLen = 2;
                }
                if (FVarType == 1 || FVarType == 2)
                {
                    DataLen = 1;
                }
                return FVarType;
            }
            set
            {
                FVarType = value;
                DataLen = 0;
                if (value == 0)
                {
                    DataLen = 2;
                }
                if (value == 1 || value == 2)
                {
                    DataLen = 1;
                }


            }
        }
        /// <summary>
        /// Mode selects the axis mapping in SetPosition (0 versus any other value) and is carried
        /// in byte 21 of the block.
        /// </summary>
        private byte _Mode;
        public byte Mode
        {
            get
            {
                return _Mode;
            }

            set
            {
                _Mode = value;
            }
        }

        #region
        /// <summary>
        /// 子功能ID
        /// </summary>
        #endregion
        public override ushort Id
        {
            get
            {
                // The type code is a constant; no field or setter changes it.
                return 0x5A02;
            }
        }

        #region
        /// <summary>
        /// 描述文件搜索

        /// </summary>
        #endregion
        public override bool CheckRange(ushort us)
        {
            // The range holds 19 addresses, both ends included. With Desc_Point 0x1000 it runs
            // from 0x1000 through 0x1012.
            ushort end = (ushort)(Desc_Point + 18);
            if (us >= Desc_Point && us <= end) return true;
            else return false;
        }

        #region
        /// <summary>
        /// 对象字节流数据获取

        /// </summary>
        #endregion
        public override void GetData()
        {

            // base.GetData runs first, and the writes below then overwrite bytes 4 to 24. So Data
            // must hold at least 25 bytes when the base call returns. Each 16-bit value goes high
            // byte first: X_Begin 300 (0x012C) becomes 0x01, 0x2C.
            base.GetData();
            // Bytes 4 and 5 are always the constants 0x00 and 0x0A, whatever the field values.
            Data[4] = 0x00;
            Data[5] = 0x0A;
            Data[6] = (byte)(this.Var_Point >> 8);
            Data[7] = (byte)(this.Var_Point);
            Data[8] = (byte)(this.V_Begin >> 8);
            Data[9] = (byte)(this.V_Begin);
            Data[10] = (byte)(this.V_End >> 8);
            Data[11] = (byte)(this.V_End);
            Data[12] = (byte)(this.X_Begin >> 8);
            Data[13] = (byte)(this.X_Begin);
            Data[14] = (byte)(this.X_End >> 8);
            Data[15] = (byte)(this.X_End);
            Data[16] = (byte)(this.Icon_Id >> 8);
            Data[17] = (byte)(this.Icon_Id);
            Data[18] = (byte)(this.Y >> 8);
            Data[19] = (byte)(this.Y);
            Data[20] = (this.X_Adj);
            Data[21] = (this.Mode);
            Data[22] = (this.Icon_lib);
            Data[23] = (this.Icon_Mod);
            Data[24] = (this.VP_Mod);

        }
        #region
        /// <summary>
        /// 字节流创建对象
        /// </summary>
        /// <param name="bt"></param>
        #endregion
        public override void CreatFromByte(byte[] bt)
        {
            // Reads the layout GetData writes, so bt needs at least 25 bytes; bytes 4 and 5 are
            // not read. Each pair is rebuilt as high * 256 + low, so bt[6]=0x12 and bt[7]=0x34
            // give Var_Point 0x1234. The short casts turn 0xFFFE into -2 in an unchecked context.
            base.CreatFromByte(bt);

            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            V_Begin = (short)((bt[8] << 8) + bt[9]);
            V_End = (short)((bt[10] << 8) + bt[11]);
            X_Begin = (ushort)((bt[12] << 8) + bt[13]);
            X_End = (ushort)((bt[14] << 8) + bt[15]);
            Icon_Id = (ushort)((bt[16] << 8) + bt[17]);
            Y = (ushort)((bt[18] << 8) + bt[19]);
            X_Adj = bt[20];
            Mode = bt[21];
            Icon_lib = bt[22];
            // The pattern matches any icon whose name starts with the Icon_lib digits; names with
            // a further digit (23 for 2) belong to another library and are dropped. The first
            // match is used. GetFiles throws if the DD_SET folder does not exist.
            string[] str = System.IO.Directory.GetFiles(Globel.PrjFilePath + "\\DD_SET\\", Icon_lib.ToString() + "*.ico");
            str = Array.FindAll(str, f => !char.IsDigit(Path.GetFileName(f)[Icon_lib.ToString().Length]));
            if (str.Length > 0)
            {
                this.ICOFileName = Path.GetFileName(str[0]);
            }
            // Icon_Mod and VP_Mod are read after the icon lookup. Setting VP_Mod here also sets
            // DataLen from it.
            Icon_Mod = bt[23];
            VP_Mod = bt[24];
            // The address text is rebuilt from the loaded Var_Point. It parses back to the same
            // value, so Var_Point is unchanged.
            VarStrPoint = Var_Point.ToString("X4");
            // These self-assignments act only through the property setters, which run even when
            // the value is unchanged. They must stay property assignments.
            this.Var_MS = this.Var_MS;
            this.ICOFileName = ICOFileName;

        }
        /// <summary>
        /// 定制对象

        /// </summary>
        /// <returns></returns>
        public override ShowBase Clone()
        {
            // Copies field by field rather than through serialization. A field added to the class
            // must also be copied here and in Clone(string).
            SliderShow newobj = new SliderShow();

            newobj.Desc_Point = this.Desc_Point;
            newobj.Icon_Id = this.Icon_Id;
            newobj.Icon_lib = this.Icon_lib;
            newobj.Icon_Mod = this.Icon_Mod;
            newobj.Mode = this.Mode;
            // Reading this.VP_Mod recomputes the source's DataLen, and setting newobj.VP_Mod sets
            // the copy's. DataLen is copied again at the end.
            newobj.VP_Mod = this.VP_Mod;
            newobj.Pic_Id = this.Pic_Id;
            newobj.V_Begin = this.V_Begin;
            newobj.V_End = this.V_End;
            newobj.Var_Point = this.Var_Point;
            newobj.X_Adj = this.X_Adj;
            newobj.X_Begin = this.X_Begin;
            newobj.X_End = this.X_End;
            newobj.VP_Mod = this.VP_Mod;
            newobj.Y = this.Y;
            newobj.Var_MS = this.Var_MS;
            newobj.ICOFileName = this.ICOFileName;
            // The hex text of Var_Point parses back to the same number, so the copy's Var_Point
            // stays as just assigned.
            newobj.VarStrPoint = Var_Point.ToString("X4");
            newobj.Desc_Point = this.Desc_Point;
            newobj.VarDescAddress = this.VarDescAddress;
            newobj.DataConfig = this.DataConfig;

            newobj.DataLen = this.DataLen;
            return newobj;

        }


        /// <summary>
        /// 定制对象

        /// </summary>
        /// <returns></returns>
        public override ShowBase Clone(string VarAdder)
        {
            SliderShow newobj = new SliderShow();

            newobj.Desc_Point = this.Desc_Point;
            newobj.Icon_Id = this.Icon_Id;
            newobj.Icon_lib = this.Icon_lib;
            newobj.Icon_Mod = this.Icon_Mod;
            newobj.Mode = this.Mode;
            newobj.VP_Mod = this.VP_Mod;
            newobj.Pic_Id = this.Pic_Id;
            newobj.V_Begin = this.V_Begin;
            newobj.V_End = this.V_End;
            newobj.Var_Point = this.Var_Point;
            newobj.X_Adj = this.X_Adj;
            newobj.X_Begin = this.X_Begin;
            newobj.X_End = this.X_End;
            newobj.VP_Mod = this.VP_Mod;
            newobj.Y = this.Y;
            newobj.Var_MS = this.Var_MS;
            newobj.ICOFileName = this.ICOFileName;
            newobj.VarStrPoint = Var_Point.ToString("X4");
            newobj.Desc_Point = this.Desc_Point;
            newobj.VarDescAddress = this.VarDescAddress;
            // VarAdder replaces the address text set just above. If it is valid hex of up to four
            // digits, Var_Point changes too: "1A2B" gives 0x1A2B. Otherwise the copy keeps the
            // source address but shows VarAdder as its text.
            newobj.VarStrPoint = VarAdder;
            newobj.DataConfig = this.DataConfig;

            newobj.DataLen = this.DataLen;
            return newobj;

        }
    }
}
