/*
 * Holds the settings of a numeric-input touch control: the variable address and type, digit
 * counts, where and how the typed value is shown, where the keyboard comes from and where it
 * appears, and optional limits. Several settings exist twice, once as "x,y" or hex text for the
 * property window and once as a number or Cpoint, and each text setter refreshes its number.
 * Deserialization, CreatFromStream (which reads a 48-byte device record) and Clone all end by
 * rebuilding the text forms from the numbers. Tp_Code and FEorFD keep each other in step.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace SelbeZo.ConfigInput
{
    /// <summary>
    /// 变量数据录入（触控类型 0x00，触控码 0xFE00/0xFD00）：按下后用键盘输入一个数值写到变量地址。
    /// 属性名由 frm_VarInput 按名称绑定，拼写不能改（DisPositon、Area_KB_Positon、Cusor_Color 等）
    /// </summary>
    [Serializable]
    public class VarInput : InputBase
    {
        #region 成员变量
        private string _VarStrPoint;
        private string _DisPosition;
        private string _TextColor;
        /// <summary>
        /// Backing value of Lib_Id; it is only written through that property's setter, so it never
        /// holds 1 to 22.
        /// </summary>
        private byte FLib_Id;
        private string _Area_KB_SPositon;
        private string _Area_KB_EPositon;
        private string _Key_DisPosition;
        private UInt16 _Tp_Code;
        private bool _FEorFD;
        #endregion

        /// <summary>
        /// 名称为空时显示默认名称
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "") return "数据录入";
                else return Var_Name;
            }
        }

        #region 构造函数
        /// <summary>
        /// FEorFD 为 true，触控码 0xFE00；各坐标文字为 "0,0"，键盘画面 -1（无）
        /// </summary>
        public VarInput()
        {
            // The defaults are font size 16 and keyboard page -1, which GetByte writes as FF FF.
            Font_Hor = 16;
            Pic_KB = -1;
            // FEorFD sets Tp_Code to 0xFE00. The text setters that follow also fill InShowPoint
            // and the three keyboard points, so every point starts at (0,0).
            FEorFD = true;
            DisPositon = "0,0";
            Area_KB_SPositon = "0,0";
            Area_KB_EPositon = "0,0";
            Key_DisPosition = "0,0";
            // "0000" sets InShowColor to 0.
            TextColor = "0000";
            FTDesc = FTDescText;
        }

        private const string FTDescText = "1.Press the button to input a value with a keyboard and write it to the VP address.\r\n" +
            "2.Set the variable type, integer and decimal digits, display position, colour, font and cursor.\r\n" +
            "3.The keyboard is on the current page or cut from another page; a lower and upper limit can be set.";

        public override InputBase New()
        {
            return new VarInput();
        }
        #endregion

        #region 属性（按 13 号文件记录的顺序）
        /// <summary>
        /// 用于一键设置的分隔字节
        /// </summary>
        public byte ConstCode = 0xFE;

        /// <summary>
        /// 变量地址
        /// </summary>
        public UInt16 Var_Point { get; set; }

        /// <summary>
        /// 变量地址的十六进制文字；不是十六进制时只存文字，Var_Point 不变
        /// </summary>
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                UInt16 v;
                // Same parsing as TextColor: "1A2B" sets 0x1A2B, while text with a "0x" prefix or
                // a value over FFFF is kept as text only.
                if (UInt16.TryParse(_VarStrPoint, NumberStyles.HexNumber, null, out v))
                {
                    this.Var_Point = v;
                }
            }
        }

        /// <summary>
        /// 变量类型：0 整数（字） 1 长整数（双字） 2 变量指针高字节 3 变量指针低字节 4 超长整数
        /// </summary>
        public byte Var_Type { get; set; }

        /// <summary>
        /// 整数位数
        /// </summary>
        public byte N_Int { get; set; }

        /// <summary>
        /// 小数位数
        /// </summary>
        public byte N_Dot { get; set; }

        /// <summary>
        /// 输入数据的显示位置
        /// </summary>
        public Cpoint InShowPoint { get; set; }

        // "x,y" 转成坐标
        private static Cpoint ToCpoint(string text)
        {
            // Only the first two comma-separated parts are used, so "5,6,7" gives (5,6); a missing
            // comma or a non-number throws. The int is cast to UInt16 with no range check, so in
            // the default unchecked context "-1" becomes 65535 and "70000" becomes 4464.
            string[] parts = text.Split(',');
            Cpoint p = new Cpoint();
            p.X = (UInt16)int.Parse(parts[0]);
            p.Y = (UInt16)int.Parse(parts[1]);
            return p;
        }

        /// <summary>
        /// 显示位置 "x,y"，同时设置 InShowPoint
        /// </summary>
        public string DisPositon
        {
            get { return _DisPosition; }
            set
            {
                // The text is stored before parsing, so if ToCpoint throws, the text has changed
                // but InShowPoint keeps its old value.
                _DisPosition = value;
                InShowPoint = ToCpoint(_DisPosition);
            }
        }

        /// <summary>
        /// 显示颜色（RGB565）
        /// </summary>
        public UInt16 InShowColor { get; set; }

        /// <summary>
        /// 显示颜色的十六进制文字；不是十六进制时只存文字，InShowColor 不变
        /// </summary>
        public override string TextColor
        {
            get { return _TextColor; }
            set
            {
                UInt16 s;
                // Unlike VarStrPoint, the colour is parsed before the text is stored. For example,
                // "F800" sets InShowColor to 0xF800.
                if (UInt16.TryParse(value, NumberStyles.HexNumber, null, out s))
                {
                    this.InShowColor = s;
                }
                _TextColor = value;
            }
        }

        /// <summary>
        /// 字库位置：1..22 提升为 23
        /// </summary>
        public byte Lib_Id
        {
            get { return FLib_Id; }
            // 0 and values of 23 and above are stored unchanged; 1 to 22 become 23, so 5 is stored
            // as 23. Deserialization, CreatFromStream and Clone all pass through this setter.
            set { if (value > 0 && value < 23) FLib_Id = 23; else FLib_Id = value; }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public byte Font_Hor { get; set; }

        /// <summary>
        /// 光标颜色：0 黑色 1 白色
        /// </summary>
        public byte Cusor_Color { get; set; }

        /// <summary>
        /// 0 显示 '*'，1 直接显示
        /// </summary>
        public byte Hide_En { get; set; }

        /// <summary>
        /// 键盘位置：0 当前页面，1 其他页面
        /// </summary>
        public byte KB_Source { get; set; }

        /// <summary>
        /// 键盘所在画面，-1 为无
        /// </summary>
        public Int16 Pic_KB { get; set; }

        /// <summary>
        /// Setting this or Area_KB_End directly does not update the matching text. Only the text
        /// setters link the two, and each loading path rebuilds the text afterwards.
        /// </summary>
        public Cpoint Area_KB_Start { get; set; }

        public Cpoint Area_KB_End { get; set; }

        /// <summary>
        /// 键盘区域左上角 "x,y"，同时设置 Area_KB_Start
        /// </summary>
        public string Area_KB_SPositon
        {
            get { return _Area_KB_SPositon; }
            set
            {
                _Area_KB_SPositon = value;
                Area_KB_Start = ToCpoint(_Area_KB_SPositon);
            }
        }

        /// <summary>
        /// 键盘区域右下角 "x,y"，同时设置 Area_KB_End
        /// </summary>
        public string Area_KB_EPositon
        {
            get { return _Area_KB_EPositon; }
            set
            {
                _Area_KB_EPositon = value;
                Area_KB_End = ToCpoint(_Area_KB_EPositon);
            }
        }

        /// <summary>
        /// 键盘在当前画面上的显示位置
        /// </summary>
        public Cpoint Area_KB_Positon { get; set; }

        /// <summary>
        /// 键盘显示位置 "x,y"，同时设置 Area_KB_Positon
        /// </summary>
        public string Key_DisPosition
        {
            get { return _Key_DisPosition; }
            set
            {
                _Key_DisPosition = value;
                Area_KB_Positon = ToCpoint(_Key_DisPosition);
            }
        }

        /// <summary>
        /// 范围限制：0xFF 启用，0 不启用
        /// </summary>
        public byte Limits_En { get; set; }

        /// <summary>
        /// 下限
        /// </summary>
        public int V_min { get; set; }

        /// <summary>
        /// 上限
        /// </summary>
        public int V_max { get; set; }

        /// <summary>
        /// 0xFE00 时 FEorFD 为 true，其他值都变为 0xFD00；两个设置器互相调用，值不变时停止
        /// </summary>
        public override UInt16 Tp_Code
        {
            get { return _Tp_Code; }
            set
            {
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    // Setting 0xFE00 stores it, and FEorFD=true then sets 0xFE00 again, which
                    // matches and stops. Any other code ends as 0xFD00 by the same round trip.
                    if (_Tp_Code == 0xFE00) FEorFD = true;
                    else FEorFD = false;
                }
            }
        }

        /// <summary>
        /// 数据自动上传：true 为 0xFE00，false 为 0xFD00
        /// </summary>
        public bool FEorFD
        {
            get { return _FEorFD; }
            set
            {
                // The flag is stored before Tp_Code is set, so the call back from Tp_Code finds
                // the same value.
                _FEorFD = value;
                if (_FEorFD) Tp_Code = 0xFE00;
                else Tp_Code = 0xFD00;
            }
        }

        /// <summary>
        /// 控件说明（显示在设计窗口的说明框）
        /// </summary>
        public string FTDesc { get; set; }
        #endregion

        #region 序列化
        public VarInput(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Every key read here must have been written by GetObjectData under the same name, or
            // SerializationInfo throws.
            Var_Point = info.GetUInt16("Var_Point");
            Var_Type = info.GetByte("Var_Type");
            N_Int = info.GetByte("N_Int");
            N_Dot = info.GetByte("N_Dot");
            InShowPoint = (Cpoint)info.GetValue("InShowPoint", typeof(Cpoint));
            InShowColor = info.GetUInt16("InShowColor");
            // This goes through the Lib_Id setter, so a stored 1 to 22 loads as 23.
            Lib_Id = info.GetByte("Lib_Id");
            Font_Hor = info.GetByte("Font_Hor");
            Cusor_Color = info.GetByte("Cusor_Color");
            Hide_En = info.GetByte("Hide_En");
            KB_Source = info.GetByte("KB_Source");
            Pic_KB = info.GetInt16("Pic_KB");
            Area_KB_Start = (Cpoint)info.GetValue("Area_KB_Start", typeof(Cpoint));
            Area_KB_End = (Cpoint)info.GetValue("Area_KB_End", typeof(Cpoint));
            Area_KB_Positon = (Cpoint)info.GetValue("Area_KB_Positon", typeof(Cpoint));
            Limits_En = info.GetByte("Limits_En");
            V_min = info.GetInt32("V_min");
            V_max = info.GetInt32("V_max");
            // 文字形式由读回的数值重建
            VarStrPoint = Var_Point.ToString("X4");
            // Parsing a rebuilt "x,y" again gives back the same point: (120,40) becomes "120,40"
            // and then (120,40).
            DisPositon = InShowPoint.X + "," + InShowPoint.Y;
            Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
            Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
            Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            TextColor = InShowColor.ToString("X4");
            // Applied after the base constructor, so the stored flag decides Tp_Code, either
            // 0xFE00 or 0xFD00.
            FEorFD = info.GetBoolean("FEorFD");
            // FTDesc is not serialized and is reset to the fixed text.
            FTDesc = FTDescText;
        }

        /// <summary>
        /// Only numbers are stored. The text forms, FTDesc and ConstCode are left out and rebuilt
        /// or reset by the constructor above.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Type", Var_Type);
            info.AddValue("N_Int", N_Int);
            info.AddValue("N_Dot", N_Dot);
            info.AddValue("InShowPoint", InShowPoint);
            info.AddValue("InShowColor", InShowColor);
            info.AddValue("Lib_Id", Lib_Id);
            info.AddValue("Font_Hor", Font_Hor);
            info.AddValue("Cusor_Color", Cusor_Color);
            info.AddValue("Hide_En", Hide_En);
            info.AddValue("KB_Source", KB_Source);
            info.AddValue("Pic_KB", Pic_KB);
            info.AddValue("Area_KB_Start", Area_KB_Start);
            info.AddValue("Area_KB_End", Area_KB_End);
            info.AddValue("Area_KB_Positon", Area_KB_Positon);
            info.AddValue("Limits_En", Limits_En);
            info.AddValue("V_min", V_min);
            info.AddValue("V_max", V_max);
            info.AddValue("FEorFD", FEorFD);
        }
        #endregion

        #region 13 号文件记录：GetByte / CreatFromStream
        /// <summary>
        /// 每次取一个新的 48 字节记录（三行，每行 16 字节）
        /// </summary>
        public override byte[] TargetBytes
        {
            // A new 48-byte array on each read.
            get { return new byte[48]; }
        }

        /// <summary>
        /// 0-15 基本触控；16 0xFE、17-18 变量地址、19 类型、20 整数位、21 小数位、22-25 显示位置、
        /// 26-27 颜色、28 字库、29 字体大小、30 光标颜色、31 显示方式；32 0xFE、33 键盘位置、
        /// 34-35 键盘画面、36-39 键盘区域左上、40-43 右下、44-47 键盘显示位置。高字节在前，
        /// 键盘区域右下和显示位置超出屏幕时写最后一个像素
        /// </summary>
        public override byte[] GetByte()
        {
            // Fills bytes 16 to 47 of the base buffer, which must be at least 48 bytes long.
            byte[] b = base.GetByte();
            // 0xFE starts the second 16-byte row here, and again the third row at byte 32.
            b[16] = ConstCode;
            b[17] = (byte)(Var_Point >> 8);
            b[18] = (byte)Var_Point;
            b[19] = Var_Type;
            b[20] = N_Int;
            b[21] = N_Dot;
            // Points and the colour are written high byte first: X = 480 (0x01E0) gives 01 E0.
            b[22] = (byte)(InShowPoint.X >> 8);
            b[23] = (byte)InShowPoint.X;
            b[24] = (byte)(InShowPoint.Y >> 8);
            b[25] = (byte)InShowPoint.Y;
            b[26] = (byte)(InShowColor >> 8);
            b[27] = (byte)InShowColor;
            b[28] = Lib_Id;
            b[29] = Font_Hor;
            b[30] = Cusor_Color;
            b[31] = Hide_En;
            b[32] = ConstCode;
            b[33] = KB_Source;
            // Pic_KB -1 stays -1 when shifted, so both bytes truncate to FF FF; page 3 gives 00
            // 03.
            b[34] = (byte)(Pic_KB >> 8);
            b[35] = (byte)Pic_KB;
            b[36] = (byte)(Area_KB_Start.X >> 8);
            b[37] = (byte)Area_KB_Start.X;
            b[38] = (byte)(Area_KB_Start.Y >> 8);
            b[39] = (byte)Area_KB_Start.Y;
            // Each coordinate of the keyboard end corner starts at the last pixel and takes the
            // stored value only if it lies inside Globel.Width and Globel.Height. With Width 800,
            // X 900 is written as 799 and X 500 as 500. The start corner and InShowPoint are
            // written without this check.
            UInt16 x = (UInt16)(Globel.Width - 1), y = (UInt16)(Globel.Height - 1);
            if (Area_KB_End.X < Globel.Width) x = Area_KB_End.X;
            if (Area_KB_End.Y < Globel.Height) y = Area_KB_End.Y;
            b[40] = (byte)(x >> 8);
            b[41] = (byte)x;
            b[42] = (byte)(y >> 8);
            b[43] = (byte)y;
            // x and y are reset here; otherwise the check on the display position would start from
            // the end corner's values.
            x = (UInt16)(Globel.Width - 1);
            y = (UInt16)(Globel.Height - 1);
            if (Area_KB_Positon.X < Globel.Width) x = Area_KB_Positon.X;
            if (Area_KB_Positon.Y < Globel.Height) y = Area_KB_Positon.Y;
            b[44] = (byte)(x >> 8);
            b[45] = (byte)x;
            b[46] = (byte)(y >> 8);
            b[47] = (byte)y;
            return b;
        }

        /// <summary>
        /// 按 GetByte 的布局读回；16、32 两个 0xFE 跳过
        /// </summary>
        public override void CreatFromStream(byte[] bt)
        {
            base.CreatFromStream(bt);
            // Bytes 14 and 15 give the touch code. FD 00 sets FEorFD false, and any code other
            // than 0xFE00 ends as 0xFD00.
            Tp_Code = (UInt16)((bt[14] << 8) + bt[15]);
            Var_Point = (UInt16)((bt[17] << 8) + bt[18]);
            Var_Type = bt[19];
            N_Int = bt[20];
            N_Dot = bt[21];
            InShowPoint = new Cpoint() { X = (UInt16)((bt[22] << 8) + bt[23]), Y = (UInt16)((bt[24] << 8) + bt[25]) };
            InShowColor = (UInt16)((bt[26] << 8) + bt[27]);
            // This goes through the setter, so a byte from 1 to 22 becomes 23.
            Lib_Id = bt[28];
            Font_Hor = bt[29];
            Cusor_Color = bt[30];
            Hide_En = bt[31];
            // Byte 32 (0xFE) is skipped. Bytes 34 and 35 of FF FF make 65535, which the Int16 cast
            // turns into -1.
            KB_Source = bt[33];
            Pic_KB = (Int16)((bt[34] << 8) + bt[35]);
            Area_KB_Start = new Cpoint() { X = (UInt16)((bt[36] << 8) + bt[37]), Y = (UInt16)((bt[38] << 8) + bt[39]) };
            Area_KB_End = new Cpoint() { X = (UInt16)((bt[40] << 8) + bt[41]), Y = (UInt16)((bt[42] << 8) + bt[43]) };
            Area_KB_Positon = new Cpoint() { X = (UInt16)((bt[44] << 8) + bt[45]), Y = (UInt16)((bt[46] << 8) + bt[47]) };
            // 文字形式由读回的数值重建
            VarStrPoint = Var_Point.ToString("X4");
            // Limits_En, V_min and V_max have no place in the record, so they keep whatever values
            // the object already had.
            DisPositon = InShowPoint.X + "," + InShowPoint.Y;
            Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
            Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
            Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            TextColor = InShowColor.ToString("X4");
            // Copies the default name into Var_Name when the base left the name empty.
            Var_Name = Desc;
        }
        #endregion

        /// <summary>
        /// 变量表的一行：画面号、变量地址、类型、名称
        /// </summary>
        public override string[] GetPoint()
        {
            // A null name becomes empty before it goes into the row.
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "Variable Data Input", Var_Name };
        }

        #region 复制
        /// <summary>
        /// 复制全部设置，包括 FEorFD（触控码）
        /// </summary>
        public override InputBase Clone()
        {
            VarInput a = new VarInput();
            a.AreaStart = AreaStart;
            a.AreaEnd = AreaEnd;
            // Touch_Area is rebuilt as "x1,y1,x2,y2" from the copied points; for example,
            // (10,20)-(110,60) gives "10,20,110,60".
            a.Touch_Area = AreaStart.X + "," + AreaStart.Y + "," + AreaEnd.X + "," + AreaEnd.Y;
            a.Pic_Id = Pic_Id;
            a.Pic_Next = Pic_Next;
            a.Pic_On = Pic_On;
            a.Var_Name = Var_Name;
            a.Var_MS = Var_MS;
            a.DataConfig = DataConfig;
            a.DataLen = DataLen;
            a.Keying = Keying;
            a.KeyCode = KeyCode;
            a.IVRing = IVRing;
            a.IVRCode = IVRCode;
            a.IVRLen = IVRLen;
            // Text forms are rebuilt from the source's numbers, and their setters also fill the
            // copy's Cpoint and colour values.
            a.VarStrPoint = Var_Point.ToString("X4");
            a.Var_Type = Var_Type;
            a.N_Int = N_Int;
            a.N_Dot = N_Dot;
            a.DisPositon = InShowPoint.X + "," + InShowPoint.Y;
            a.TextColor = InShowColor.ToString("X4");
            // The value passes through the setter again; the source value is already 0 or 23 and
            // above, so it copies unchanged.
            a.Lib_Id = Lib_Id;
            a.Font_Hor = Font_Hor;
            a.Cusor_Color = Cusor_Color;
            a.Hide_En = Hide_En;
            a.KB_Source = KB_Source;
            a.Pic_KB = Pic_KB;
            a.Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
            a.Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
            a.Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            a.Limits_En = Limits_En;
            a.V_min = V_min;
            a.V_max = V_max;
            // Set last, so the copy's Tp_Code matches the source.
            a.FEorFD = FEorFD;
            return a;
        }

        /// <summary>
        /// 同 Clone()，变量地址换成 VarAdder
        /// </summary>
        public override InputBase Clone(string VarAdder)
        {
            InputBase a = Clone();
            // A non-hex VarAdder changes only the text; Var_Point keeps the copied address.
            a.VarStrPoint = VarAdder;
            return a;
        }
        #endregion
    }
}
