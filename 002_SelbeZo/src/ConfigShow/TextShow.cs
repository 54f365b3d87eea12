/*
 * Holds one text-display entry of a screen configuration and converts it between editable
 * properties, .NET serialization and a byte record written into and read from offsets 4 through
 * 30. The numeric address Var_Point and colour Color each have a hex-string twin (VarStrPoint,
 * TextColor). Their setters, the deserializing constructor, CreatFromByte and both Clone overloads
 * keep each pair in step. Text_Length mirrors every read and write into DataLen. GetData and
 * CreatFromByte use the same big-endian layout, but GetData clamps the text start and end points
 * to Globel's screen size.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using SelbeZo.ConfigInput;

namespace SelbeZo.ConfigShow
{
    /// <summary>
    /// 文本
    /// </summary>
    [Serializable]
    public class TextShow :ShowBase
    {
        /// <summary>
        /// Hex text shown for Color; kept separately so text that fails to parse still displays as
        /// typed.
        /// </summary>
        string _TextColor;
        /// <summary>
        /// Hex text of the display address; parsed into Var_Point by the VarStrPoint setter.
        /// </summary>
        string _VarStrPoint;
        Color _ShowColor;
        public TextShow()
        {
            // Going through the Text_Length setter also makes DataLen 100.
            Text_Length = 100;
            FontX_Dot = 8;
            FontY_Dot = 8;
            Encode_Mode = 0;
        }
        
        public override ShowBase New()
        {
            // Gives a fresh default entry; Clone is the overload that copies values.
            return new TextShow();
        }



        public override string Desc
        {
            get
            {
                // Only an empty name falls back to the default label; a null Var_Name is returned
                // as null.
                if (Var_Name == "")
                    return "文本显示";
                else
                    return Var_Name;
            }
        }

        public override bool CheckRange(ushort us)
        {
            // The entry owns Desc_Point through Desc_Point + 26 inclusive. If that sum passes
            // 0xFFFF, the cast wraps iend below Desc_Point and nothing matches.
            ushort iend = (ushort)(Desc_Point + 26);
            if(us>=Desc_Point && us<=iend)
                return true;
            return false;
        }

        public override string[] GetPoint()
        {
            // A null name is normalised to "" so the ToString call below does not throw.
            if (Var_Name == null)
                Var_Name = "";
            // Row layout: picture id, display address, description address (both as "0x" plus four
            // hex digits), name, then the type tag "Text".
            string[] res = new string[5];
            res[0] = Pic_Id.ToString();
            res[1] = "0x" + Var_Point.ToString("X4");
            res[2] = "0x" + Desc_Point.ToString("X4");
            res[4] = "Text";
            res[3] = Var_Name.ToString();
            return res;
        }
        public override string[] GetInitData()
        {
            // Four values: the fixed tag "5", the data length, DataConfig and the hex address
            // text.
            string[] res = new string[4];
            res[0] = "5";
            res[1] = DataLen.ToString();
            res[2] = this.DataConfig;
            res[3] = this.VarStrPoint;
            return res;
        }

        #region 序列化
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public TextShow(SerializationInfo info, StreamingContext context) :
          base(info, context)
        {
            // Keys must match those written in GetObjectData. Font ids pass through their setters
            // here, so stored values 1 to 22 load as 23.
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
            Color = info.GetUInt16("Color");
            Text_Start = (Cpoint)info.GetValue("Text_Start", typeof(Cpoint));
            Text_End = (Cpoint)info.GetValue("Text_End", typeof(Cpoint)); ;
            Text_Length = info.GetUInt16("Text_Length");
            Font0_Id = info.GetByte("Font0_Id");
            Font1_Id = info.GetByte("Font1_Id");
            FontX_Dot = info.GetByte("FontX_Dot");
            FontY_Dot = info.GetByte("FontY_Dot");
            Encode_Mode = info.GetByte("Encode_Mode");
            Hor_Dis = info.GetByte("Hor_Dis");
            Ver_Dis = info.GetByte("Ver_Dis");



            ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));
            // Rebuilds the string twins from the loaded numbers, since the strings themselves are
            // not serialized.
            this._TextColor = Color.ToString("X4");
            this.VarStrPoint = Var_Point.ToString("X4");

        }



        public string TextColor
        {
            get { return _TextColor; }
            set
            {
                ushort u;
                // Parses as hex: "F800" gives 0xF800. Text that fails, such as "FFFFF" or "G1",
                // leaves Color unchanged but is still stored below.
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u))
                {
                    this.Color = u;
                }
                _TextColor = value;
            }
        }



        /// <summary>
        /// 序列化TextShow
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base class writes its own values first; the keys added here are the ones the
            // deserializing constructor reads back.
            base.GetObjectData(info, context);

            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Color", Color);
            info.AddValue("Text_Start", Text_Start);
            info.AddValue("Text_End", Text_End);
            info.AddValue("Text_Length", Text_Length);
            info.AddValue("Font0_Id", Font0_Id);
            info.AddValue("Font1_Id", Font1_Id);
            info.AddValue("FontX_Dot", FontX_Dot);
            info.AddValue("FontY_Dot", FontY_Dot);
            info.AddValue("Encode_Mode", Encode_Mode);
            info.AddValue("Hor_Dis", Hor_Dis);
            info.AddValue("Ver_Dis", Ver_Dis);
            info.AddValue("ShowColor", ShowColor);

        }
        #endregion


        /// <summary>
        /// 重置坐标，文本坐标都系那个改
        /// </summary>
        /// <param name="rect"></param>
        public override void SetPosition(Rectangle rect)
        {
            // The ushort casts keep only 16 bits, so a negative rect coordinate wraps to a large
            // value.
            Cpoint P1 = new Cpoint();
            P1.X = (ushort)(rect.Left);
            P1.Y = (ushort)(rect.Top);
           // The top-left corner becomes both the display position and the text start.
           Var_Position=this.Text_Start = P1;
            Cpoint P2 = new Cpoint();
            P2.X = (ushort)(rect.Right);
            P2.Y = (ushort)(rect.Bottom);
            this.Text_End = P2;
            base.SetPosition(rect);
        }
        /// <summary>
        /// 显示数据地址 
        /// 
        /// </summary>
        public ushort Var_Point { get; set; }

        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                // The text is stored even when it is not valid hex; Var_Point changes only when
                // parsing succeeds.
                _VarStrPoint = value;
                ushort us;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out us))
                {
                    this.Var_Point = us;
                }
            }
        }

        /// <summary>
        /// 显示坐标
        /// </summary>
        public Cpoint Var_Position { get; set; }
        /// <summary>
        /// 字体色
        /// </summary>
        public ushort Color { get; set; }
        /// <summary>
        /// 文本显示起始位置X
        /// </summary>
        public SelbeZo.ConfigInput.Cpoint Text_Start { get; set; }
        /// <summary>
        /// 文本显示结束位置X
        /// </summary>
        public SelbeZo.ConfigInput.Cpoint Text_End
        {
            get;
            set;
        }
        /// <summary>
        /// 文本显示最大长度
        /// </summary>
        public ushort Text_Length
        {
            get
            {
                // The getter also writes DataLen, so reading the length re-syncs DataLen with it.
                DataLen = FText_Length;
                return FText_Length;
            }
            set
            {
                DataLen = value;
                FText_Length = value;
            }
        }
        /// <summary>
        /// 文本字库0ID
        /// </summary> 
        public byte Font0_Id
        {
            get
            {
                return FFont0_Id;
            }
            set
            {
                // Ids 1 to 22 are raised to 23; 0 and 23 to 255 are kept. For example, 5 becomes
                // 23 and 0 stays 0.
                if (value > 0 && value < 23)
                    FFont0_Id = 23;
                else
                    FFont0_Id = value;
            }
        }
        /// <summary>
        /// 文本字库1ID
        /// </summary>
        public byte Font1_Id
        {
            get
            {
                return FFont1_Id;
            }
            set
            {
                // Same rule as Font0_Id: 1 to 22 become 23.
                if (value > 0 && value < 23)
                    FFont1_Id = 23;
                else
                    FFont1_Id = value;
            }

        }
        /// <summary>
        /// 字体点阵大小宽度
        /// </summary>
        public byte FontX_Dot { get; set; }
        /// <summary>
        /// 字体点阵大小高度
        /// </summary>
        public byte FontY_Dot { get; set; }
        /// <summary>
        /// 编码模式
        /// </summary>
        public byte Encode_Mode { get; set; }

        /// <summary>
        /// 文本水平显示间距
        /// </summary>
        public byte Hor_Dis { get; set; }

        /// <summary>
        /// 文本垂直显示间距
        /// </summary>
        public byte Ver_Dis { get; set; }


        public Color ShowColor
        {
            get
            {
                /*表达式间的转换计算*/
                byte R, G, B;
                // Treats Color as 5-6-5 bits of red, green and blue and widens each part to 8
                // bits, based on the part's top bit.
                int X1 = Color;
                // Red is bits 15 to 11. If the top bit is clear, the low 3 bits are cleared;
                // otherwise they are set. For example, 0xF800 gives R = 0xF8, then 0xFF.
                R = (byte)(X1 >> 8);
                if ((R & 0x80) == 0)
                    R = (byte)(R & 0xf8);
                else
                    R = (byte)(R | 0x07);
                // Shifting left 5 and right 8 equals shifting right 3, so the byte holds bits 10
                // to 3, with green's 6 bits on top. Here the low 2 bits are filled the same way.
                G = (byte)((X1 << 5) >> 8);
                if ((G & 0x80) == 0)
                    G = (byte)(G & 0xfc);
                else
                    G = (byte)(G | 0x03);
                // Shifting left 3 moves blue's 5 low bits to the top of the byte. For 0xF800 this
                // gives 0, so the result is pure red, 0xFF0000.
                B = (byte)(X1 << 3);
                if ((B & 0x80) == 0)
                    B = (byte)(B & 0xf8);
                else
                    B = (byte)(B | 0x07);
                int X2 = (R << 16) + (G << 8) + B;
                // The outer FromArgb forces alpha to 255.
                return System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(X2 & 0xffffff));
            }
            set
            {
                // The getter never reads this value; the shown colour always comes from Color.
                _ShowColor = value;
            }
        }

        byte r, g, b;
        ushort FText_Length;
        byte FFont0_Id;
        byte FFont1_Id;
        /// <summary>
        /// 条目ID索引（唯一）
        /// </summary>
        public override ushort Id
        {
            // Fixed type id returned by every text entry.
            get { return 0x5A11; }
        }
        /// <summary>
        /// 将条目数据转化为Byte
        /// </summary> 
        public override void GetData()
        {
            // Base data is written first; the bytes below then overwrite offsets 4 through 30.
            base.GetData();
            this.Data[4] = 0x00;
            // Bytes 4 and 5 always hold 0x000D.
            this.Data[5] = 0x0d;
            // 16-bit values are stored big-endian: Var_Point 0x1234 gives 0x12 then 0x34.
            this.Data[6] = (byte)(Var_Point >> 8);
            this.Data[7] = (byte)(Var_Point);
            this.Data[8] = (byte)(Var_Position.X >> 8);
            this.Data[9] = (byte)(Var_Position.X);
            this.Data[10] = (byte)(Var_Position.Y >> 8);
            this.Data[11] = (byte)(Var_Position.Y);
            this.Data[12] = (byte)(Color >> 8);
            this.Data[13] = (byte)(Color);
          
           
            
            // A coordinate at or beyond the screen size is replaced by the last pixel. With Width
            // 800, a start X of 900 is written as 799 (0x03, 0x1F); an X of 100 is kept.
            ushort w = (ushort)(Globel.Width - 1);
            ushort h = (ushort)(Globel.Height - 1);
            if (this.Text_Start.X < Globel.Width)
                w = this.Text_Start.X;
            if (this.Text_Start.Y < Globel.Height)
                h = this.Text_Start.Y;
            this.Data[14] = (byte)(w >> 8);
            this.Data[15] = (byte)(w);
            this.Data[16] = (byte)(h >> 8);
            this.Data[17] = (byte)(h);
            // The fallbacks are reset before the end point is clamped the same way.
            w = (ushort)(Globel.Width - 1);
            h = (ushort)(Globel.Height - 1);
            if (this.Text_End.X < Globel.Width)
                w = this.Text_End.X;
            if (this.Text_End.Y < Globel.Height)
                h = this.Text_End.Y;
            this.Data[18] = (byte)(w >> 8);
            this.Data[19] = (byte)(w);
            this.Data[20] = (byte)(h >> 8);
            this.Data[21] = (byte)(h);
            this.Data[22] = (byte)(Text_Length >> 8);
            this.Data[23] = (byte)(Text_Length);
            this.Data[24] = Font0_Id;
            this.Data[25] = Font1_Id;
            this.Data[26] = FontX_Dot;
            this.Data[27] = FontY_Dot;
            this.Data[28] = Encode_Mode;
            this.Data[29] = Hor_Dis;
            this.Data[30] = Ver_Dis;
        }
        /// <summary>
        /// 通过Byte数组转换为条目数据
        /// </summary> 
        public override void CreatFromByte(byte[] bt)
        {
            // Reads back the offsets GetData writes, so bt needs at least 31 bytes; bytes 4 and 5
            // are not read.
            base.CreatFromByte(bt);
           
            Var_Point= (ushort)((bt[6] << 8) + bt[7]);
            ushort w = (ushort)((bt[8] << 8) + bt[9]);
            ushort h = (ushort)((bt[10] << 8) + bt[11]);
            Var_Position = new Cpoint {X=w,Y=h };
            Color = (ushort)((bt[12] << 8) + bt[13]);
            w = (ushort)((bt[14] << 8) + bt[15]);
            h = (ushort)((bt[16] << 8) + bt[17]);
            Text_Start = new Cpoint { X = w, Y = h };
            w = (ushort)((bt[18] << 8) + bt[19]);
            h = (ushort)((bt[20] << 8) + bt[21]);
            Text_End = new Cpoint { X = w, Y = h };
            Text_Length = (ushort)((bt[22] << 8) + bt[23]);
            // The setters apply the 1-to-22 rule, so a loaded id can differ from the byte.
            Font0_Id= bt[24];
            Font1_Id= bt[25];
            FontX_Dot = bt[26];
            FontY_Dot = bt[27];

            Encode_Mode = bt[28];
            Hor_Dis = bt[29];
            Ver_Dis= bt[30];
            // These self-assignments pass the current values back through their setters.
            this.Var_MS = this.Var_MS;
            this.ICOFileName = this.ICOFileName;
            // Rebuilds the hex-string twins from the loaded numbers.
            this.TextColor = Color.ToString("X4");
            this.VarStrPoint = Var_Point.ToString("X4");
        }

        public override ShowBase Clone()
        {
            // Copies value by value instead of copying the object. Text_Length sets DataLen, but
            // DataLen is copied last so the clone ends with the source's DataLen.
            TextShow o = new TextShow();
            o.Color = this.Color;
            o.Desc_Point = this.Desc_Point;
            o.Encode_Mode = this.Encode_Mode;
            o.Font0_Id = this.Font0_Id;
            o.Font1_Id = this.Font1_Id;
            o.FontX_Dot = this.FontX_Dot;
            o.FontY_Dot = this.FontY_Dot;
            o.Hor_Dis = this.Hor_Dis;
            o.Pic_Id = this.Pic_Id;
            o.Text_End = this.Text_End;
            o.Text_Length = this.Text_Length;
            o.Text_Start = this.Text_Start;
            o.Var_Point = this.Var_Point;
            o.Var_Position = this.Var_Position;
            o.Ver_Dis = this.Ver_Dis;
            o.Var_MS = this.Var_MS;
            o.ICOFileName = this.ICOFileName;
            // The strings are rebuilt from the numbers, not copied, so unparsed text in the
            // source's VarStrPoint or TextColor is not carried over.
            o.VarStrPoint = this.Var_Point.ToString("X4");
            o.TextColor = this.Color.ToString("X4");
            o.Desc_Point = this.Desc_Point;
            o.VarDescAddress = this.VarDescAddress;
            o.DataConfig = this.DataConfig;
            o.DataLen = this.DataLen;
            return o;
        }
        public override ShowBase Clone(string VarAdder)
        {
            // Same copy as Clone(), then the display address is replaced by VarAdder.
            TextShow o = new TextShow();
            o.Color = this.Color;
            o.Desc_Point = this.Desc_Point;
            o.Encode_Mode = this.Encode_Mode;
            o.Font0_Id = this.Font0_Id;
            o.Font1_Id = this.Font1_Id;
            o.FontX_Dot = this.FontX_Dot;
            o.FontY_Dot = this.FontY_Dot;
            o.Hor_Dis = this.Hor_Dis;
            o.Pic_Id = this.Pic_Id;
            o.Text_End = this.Text_End;
            o.Text_Length = this.Text_Length;
            o.Text_Start = this.Text_Start;
            o.Var_Point = this.Var_Point;
            o.Var_Position = this.Var_Position;
            o.Ver_Dis = this.Ver_Dis;
            o.Var_MS = this.Var_MS;
            o.ICOFileName = this.ICOFileName;
            o.VarStrPoint = this.Var_Point.ToString("X4");
            o.TextColor = this.Color.ToString("X4");
            o.Desc_Point = this.Desc_Point;
            o.VarDescAddress = this.VarDescAddress;

            // If VarAdder parses as hex it also resets Var_Point. Otherwise Var_Point keeps the
            // source's value while VarStrPoint shows VarAdder.
            o.VarStrPoint = VarAdder;
            o.DataConfig = this.DataConfig;
            o.DataLen = this.DataLen;
            return o;
        }
    }
}
