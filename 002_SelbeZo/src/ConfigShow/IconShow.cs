/*
 * A serializable ShowBase item that links a variable address to an icon range, an icon library
 * number and a screen position. It converts between three forms. One is .NET binary serialization
 * through the SerializationInfo constructor and GetObjectData. Another is a byte record through
 * GetData and CreatFromByte. The last is the string properties VarStrPoint (hex address) and
 * VarDis_Positon ("x,y"), whose setters parse into Var_Point and Var_Position. Each load path ends
 * by rewriting both strings from the numeric fields so they stay in step, and the two Clone
 * methods copy fields into a new instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Globalization;

namespace SelbeZo.ConfigShow
{
    [Serializable]
    public class IconShow : ShowBase
    {
        public IconShow()
        {
            // The position string goes through its setter, so Var_Position starts at (0,0).
            Icon_lib = 23;
            VarDis_Positon = "0,0";
        }

        public override ShowBase New()
        {
            return new IconShow();
        }

        public override string Desc
        {
            get
            {
                // Only an empty Var_Name selects the fixed label; any other value, null included,
                // is returned as it is.
                if (Var_Name == "")
                    return "变量图标";
                else
                    return Var_Name;
            }
        }

        /// <summary>
        /// 获取地址信息
        /// </summary>
        /// <returns>地址信息列表</returns>
        public override string[] GetPoint()
        {
            // Null becomes empty so the ToString below cannot throw. Addresses are written as 0x
            // plus four uppercase hex digits, e.g. 4660 gives 0x1234.
            if (Var_Name == null) Var_Name = "";
            //点=图形ID|变量地址|描述地址|注释|属性
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(), "VAR Icon" };
        }

        /// <summary>
        /// 读取数据处理
        /// </summary>
        /// <returns>处理数所需的数据列表</returns>
        public override string[] GetInitData()
        {
            return new string[] { "3", "2", DataConfig, VarStrPoint };
        }

        /// <summary>
        /// Reads the same keys GetObjectData writes, then rebuilds the two display strings, which
        /// parse back to the same values.
        /// </summary>
        public IconShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
            V_Min = info.GetUInt16("V_Min");
            V_Max = info.GetUInt16("V_Max");
            Icon_Min = info.GetUInt16("Icon_Min");
            Icon_Max = info.GetUInt16("Icon_Max");
            Icon_lib = info.GetByte("Icon_lib");
            Mode = info.GetByte("Mode");
            VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            VarStrPoint = Var_Point.ToString("X4");
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point, typeof(ushort));
            info.AddValue("Var_Position", Var_Position, typeof(Cpoint));
            info.AddValue("V_Min", V_Min, typeof(ushort));
            info.AddValue("V_Max", V_Max, typeof(ushort));
            info.AddValue("Icon_Min", Icon_Min, typeof(ushort));
            info.AddValue("Icon_Max", Icon_Max, typeof(ushort));
            info.AddValue("Icon_lib", Icon_lib, typeof(byte));
            info.AddValue("Mode", Mode, typeof(byte));
        }

        public override void SetPosition(Rectangle rect)
        {
            Cpoint point = new Cpoint();
            point.X = (ushort)rect.Left;
            // The unchecked ushort cast wraps negatives: a Left of -1 is stored as 65535.
            point.Y = (ushort)rect.Top;
            Var_Position = point;
            base.SetPosition(rect);
        }

        private ushort _Var_Point;
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }
        private string _VarStrPoint = null;

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort Num = 0;
                // The text is stored whatever it is, but Var_Point changes only when it parses as
                // hex in 0..FFFF. "1A2B" gives 6699, while "0x1A", "G1" or "10000" leave Var_Point
                // as it was.
                if (UInt16.TryParse(_VarStrPoint, NumberStyles.HexNumber, null, out Num))
                {
                    this.Var_Point = Num;
                }
            }
        }
        private Cpoint _Var_Position;
        public Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }
        private string _VarDis_Positon = null;

        public string VarDis_Positon
        {
            get { return _VarDis_Positon; }
            set
            {
                _VarDis_Positon = value;
                // Expects "x,y". A missing comma or a non-number throws. Values are cast to
                // ushort, so "-1,5" gives X 65535.
                string[] pos = _VarDis_Positon.Split(',');
                int px = int.Parse(pos[0]);
                int py = int.Parse(pos[1]);
                Cpoint point = new Cpoint();
                point.X = (ushort)px;
                point.Y = (ushort)py;
                Var_Position = point;
            }
        }
        private ushort _V_Min;
        public ushort V_Min
        {
            get { return _V_Min; }
            set { _V_Min = value; }
        }
        private ushort _V_Max;
        public ushort V_Max
        {
            get { return _V_Max; }
            set { _V_Max = value; }
        }
        private ushort _Icon_Min;
        public ushort Icon_Min
        {
            get { return _Icon_Min; }
            set { _Icon_Min = value; }
        }
        private ushort _Icon_Max;
        public ushort Icon_Max
        {
            get { return _Icon_Max; }
            set { _Icon_Max = value; }
        }
        private byte _Icon_lib;
        public byte Icon_lib
        {
            get { return _Icon_lib; }
            set { _Icon_lib = value; }
        }
        private byte _Mode = 0;
        public byte Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }
        public override ushort Id
        {
            get
            {
                return 0x5A00;
            }
        }
        //变量地址在描述地址起16字节以内才返回真.
        public override bool CheckRange(ushort us)
        {
            // Inclusive at both ends, so 17 addresses pass. Example: Desc_Point 0x0100 accepts
            // 0x0100 through 0x0110.
            ushort end = (ushort)(Desc_Point + 16);
            if (us >= Desc_Point && us <= end) return true;
            else return false;
        }
        public override void GetData()
        {
            base.GetData();
            // After the base fills the record, bytes 6 to 19 hold seven 16-bit values, high byte
            // first: address, X, Y, V_Min, V_Max, Icon_Min and Icon_Max. Bytes 20 and 21 hold the
            // library and the mode. Example: Var_Point 0x1234 gives Data[6] 0x12 and Data[7] 0x34.
            this.Data[4] = 0x00;
            this.Data[5] = 8;
            this.Data[6] = (byte)(Var_Point >> 8);
            this.Data[7] = (byte)Var_Point;
            this.Data[8] = (byte)(Var_Position.X >> 8);
            this.Data[9] = (byte)Var_Position.X;
            this.Data[10] = (byte)(Var_Position.Y >> 8);
            this.Data[11] = (byte)Var_Position.Y;
            this.Data[12] = (byte)(V_Min >> 8);
            this.Data[13] = (byte)V_Min;
            this.Data[14] = (byte)(V_Max >> 8);
            this.Data[15] = (byte)V_Max;
            this.Data[16] = (byte)(Icon_Min >> 8);
            this.Data[17] = (byte)Icon_Min;
            this.Data[18] = (byte)(Icon_Max >> 8);
            this.Data[19] = (byte)Icon_Max;
            this.Data[20] = Icon_lib;
            this.Data[21] = Mode;
        }
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // Reads the offsets GetData writes, high byte first, so bt needs at least 22 bytes.
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            ushort x = (ushort)((bt[8] << 8) + bt[9]);
            ushort y = (ushort)((bt[10] << 8) + bt[11]);
            Cpoint position = new Cpoint();
            position.X = x;
            position.Y = y;
            Var_Position = position;
            V_Min = (ushort)((bt[12] << 8) + bt[13]);
            V_Max = (ushort)((bt[14] << 8) + bt[15]);
            Icon_Min = (ushort)((bt[16] << 8) + bt[17]);
            Icon_Max = (ushort)((bt[18] << 8) + bt[19]);
            Icon_lib = bt[20];
            // Finds a file in the project's DD_SET folder whose name starts with the library
            // number and keeps the first match. Library 5, for example, matches "5a.ico" but not
            // "51.ico". If nothing matches, ICOFileName keeps its previous value.
            // Directory.GetFiles throws if the folder does not exist.
            string[] files = Directory.GetFiles(Globel.PrjFilePath + "\\DD_SET\\", Icon_lib.ToString() + "*.ico");
            files = Array.FindAll(files, f => !char.IsDigit(Path.GetFileName(f)[Icon_lib.ToString().Length]));
            if (files.Length > 0)
            {
                ICOFileName = System.IO.Path.GetFileName(files[0]);
            }
                
            Mode = bt[21];

            //重新添加图片名和图片库号
            Var_MS = Var_MS;
            ICOFileName = ICOFileName;
            // Refreshes the display strings from the fields just read.
            VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            VarStrPoint = Var_Point.ToString("X4");

        }

        public override ShowBase Clone()
        {
            // Copies field by field, then rebuilds both display strings from the numeric fields.
            IconShow info = new IconShow();
            info.Desc_Point = this.Desc_Point;
            info.Icon_lib = this.Icon_lib;
            info.Icon_Max = this.Icon_Max;
            info.Icon_Min = this.Icon_Min;
            info.Mode = this.Mode;
            info.Pic_Id = this.Pic_Id;
            info.V_Max = this.V_Max;
            info.V_Min = this.V_Min;
            info.Var_Point = this.Var_Point;
            info.Var_Position = this.Var_Position;
            info.Var_MS = this.Var_MS;
            info.ICOFileName = this.ICOFileName;
            info.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            info.VarStrPoint = this.Var_Point.ToString("X4");

            info.Desc_Point = Desc_Point;
            info.VarDescAddress = VarDescAddress;
            info.DataConfig = DataConfig;
            info.DataLen = DataLen;
            return info;
        }

        public override ShowBase Clone(string VarAdder)
        {
            IconShow info = new IconShow();
            info.Desc_Point = this.Desc_Point;
            info.Icon_lib = this.Icon_lib;
            info.Icon_Max = this.Icon_Max;
            info.Icon_Min = this.Icon_Min;
            info.Mode = this.Mode;
            info.Pic_Id = this.Pic_Id;
            info.V_Max = this.V_Max;
            info.V_Min = this.V_Min;
            info.Var_Point = this.Var_Point;
            info.Var_Position = this.Var_Position;
            info.Var_MS = this.Var_MS;
            info.ICOFileName = this.ICOFileName;
            info.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            info.VarStrPoint = this.Var_Point.ToString("X4");

            info.Desc_Point = Desc_Point;
            info.VarDescAddress = VarDescAddress;
            // The given address text replaces the copied one. If it is not valid hex, Var_Point
            // keeps the copied address while VarStrPoint holds the given text.
            info.VarStrPoint = VarAdder;
            info.DataConfig = DataConfig;
            info.DataLen = DataLen;
            return info;
        }
    }
}
