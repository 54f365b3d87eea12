/*
 * Models a scrolling-text element as an editable object that can be saved and rebuilt. GetData
 * packs the element into a fixed command layout, with 16-bit values written high byte first and
 * coordinates clamped to the screen size in Globel. CreatFromByte reads the same byte positions
 * back. Two string properties, TextColor and VarStrPoint, mirror Color and Var_Point as four hex
 * digits. Setting either string re-parses it into its number, so the pair stays in step.
 * Serialization stores most fields under named keys and rebuilds the hex strings on load. The two
 * Clone overloads copy every field, and one of them can also move the copy to a new variable
 * address.
 */
using System;


using System.Windows.Forms;
using System.Xml.Schema;
using System.Drawing;
using System.Runtime.Serialization;
using System.Globalization;
using SelbeZo.ConfigInput;

namespace SelbeZo.ConfigShow
{
    /// <summary>
    /// 滚动文本
    /// </summary>
    [Serializable()]
    public class ScrTextShow : ShowBase
    {
        public ScrTextShow()
        {
            // These are only starting values. Deserialization or CreatFromByte overwrites them
            // later.
            this.FontX_Dot = 8;
            this.FontY_Dot = 8;
            this.Encode_Mode = 0;
            this.DataConfig = "串口屏";
        }
        public override ShowBase New()
        {
            return new ScrTextShow();
        }

        public override string Desc
        {
            get
            {
                if (this.Var_Name == "")
                    return "滚动文本";
                else
                    return this.Var_Name;
            }
        }
        public override bool CheckRange(UInt16 us)
        {
            // Accepts addresses from Desc_Point to Desc_Point + 26, both ends included. For
            // example, 0x1000 accepts 0x1000 to 0x101A. The ushort cast wraps, so when Desc_Point
            // is above 0xFFE5 the upper bound falls below the start and no address matches.
            UInt16 usp2 = (ushort)(Desc_Point + 26);
            if (us >= Desc_Point && us <= usp2)
                return true;
            else
                return false;
        }
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            // Gives a table row of picture id, variable address, description address, name and the
            // type label. For example, Var_Point 0x12A gives "0x012A".
            return new string[] { this.Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(), "Text" };
        }

        public override string[] GetInitData()
        {
            return new string[] { "5", this.DataLen.ToString(), this.DataConfig, this.VarStrPoint };
        }

        /// <summary>
        /// Restores fields in the order GetObjectData wrote them. Rolling_Mode and Rolling_Dis are
        /// read through their backing fields, and Adjust_Mode is read under the key "Alignment".
        /// </summary>
        public ScrTextShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.Var_Point = info.GetUInt16("Var_Point");
            this.Var_Position = (SelbeZo.ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(SelbeZo.ConfigInput.Cpoint));
            this.Color = info.GetUInt16("Color");
            this.Text_Start = (SelbeZo.ConfigInput.Cpoint)info.GetValue("Text_Start", typeof(SelbeZo.ConfigInput.Cpoint));
            this.Text_End = (SelbeZo.ConfigInput.Cpoint)info.GetValue("Text_End", typeof(SelbeZo.ConfigInput.Cpoint));
            this.Font0_Id = info.GetByte("Font0_Id");
            this.Font1_Id = info.GetByte("Font1_Id");
            this.FontX_Dot = info.GetByte("FontX_Dot");
            this.FontY_Dot = info.GetByte("FontY_Dot");
            this.Encode_Mode = info.GetByte("Encode_Mode");
            this.Hor_Dis = info.GetByte("Hor_Dis");
            this.ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));
            // The hex strings are not serialized, so they are rebuilt here from the restored
            // numbers. Setting VarStrPoint re-parses the same value into Var_Point.
            this._TextColor = this.Color.ToString("X4");
            this.VarStrPoint = this.Var_Point.ToString("X4");
            this.FRolling_Mode = info.GetByte("Rolling_Mode");
            this.FRolling_Dis = info.GetByte("Rolling_Dis");
            this.Adjust_Mode = info.GetByte("Alignment");
            // The text length is not stored under its own key; DataLen, which the base restores,
            // holds it.
            this.FText_Length = (ushort)this.DataLen;
        }

        private string _TextColor;

        private string _VarStrPoint;
        public string TextColor
        {
            get
            {
                return this._TextColor;
            }
            set
            {
                ushort usTemp = 0;
                // Parses the text as hex. If parsing fails, Color keeps its old value but the text
                // is still stored. For example, "F800" gives Color 0xF800, and "zz" leaves Color
                // unchanged.
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out usTemp))
                {
                    this.Color = usTemp;
                }
                this._TextColor = value;
            }
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("Color", this.Color);
            info.AddValue("Text_Start", this.Text_Start);
            info.AddValue("Text_End", this.Text_End);
            info.AddValue("Font0_Id", this.Font0_Id);
            info.AddValue("Font1_Id", this.Font1_Id);
            info.AddValue("FontX_Dot", this.FontX_Dot);
            info.AddValue("FontY_Dot", this.FontY_Dot);
            info.AddValue("Encode_Mode", this.Encode_Mode);
            info.AddValue("Hor_Dis", Hor_Dis);
            info.AddValue("ShowColor", this.ShowColor);
            info.AddValue("Rolling_Dis", this.FRolling_Dis);
            info.AddValue("Rolling_Mode", this.FRolling_Mode);
            info.AddValue("Alignment", this.Adjust_Mode);
        }
        public override void SetPosition(Rectangle rect)
        {
            // Left/Top becomes both the display position and the scroll start. Right/Bottom
            // becomes the scroll end. Casting to ushort wraps negative coordinates to large
            // values, and GetData then clamps those to the screen edge.
            Cpoint p1 = new Cpoint();
            p1.X = (ushort)rect.Left;
            p1.Y = (ushort)rect.Top;
            this.Var_Position = p1;
            this.Text_Start = this.Var_Position;
            p1 = new Cpoint();
            p1.X = (ushort)rect.Right;
            p1.Y = (ushort)rect.Bottom;
            this.Text_End = p1;
            base.SetPosition(rect);
        }

        private ushort _Var_Point;

        /// <summary>
        /// 显示变量指针
        /// </summary>
        public ushort Var_Point { get { return this._Var_Point; } set { this._Var_Point = value; } }

        public override string VarStrPoint
        {
            get
            {
                return this._VarStrPoint;
            }
            set
            {
                // The text is stored before parsing. If it is not valid hex, Var_Point keeps its
                // previous value.
                this._VarStrPoint = value;
                ushort usTemp = 0;
                if (ushort.TryParse(this._VarStrPoint, NumberStyles.HexNumber, null, out usTemp))
                {
                    this.Var_Point = usTemp;
                }
            }
        }
        private Cpoint _Var_Position;

        private Color _ShowColor;

        private byte r;
        private byte g;
        private byte b;
        /// <summary>
        /// 显示位置
        /// </summary>
        public Cpoint Var_Position { get { return this._Var_Position; } set { this._Var_Position = value; } }
        private UInt16 _Color;

        /// <summary>
        /// 颜色初值
        /// </summary>
        public UInt16 Color { get { return this._Color; } set { this._Color = value; } }

        /// <summary>
        /// 界面显示颜色
        /// </summary>
        public Color ShowColor
        {
            // Expands Color, a 5-6-5 bit colour, to 8 bits per channel. The low bits of each
            // channel are set to ones when the channel's top bit is 1, and cleared when it is 0.
            // For example, 0xF800 gives r 0xF8, which becomes 0xFF, with g 0 and b 0, so the
            // result is pure red. 0x07E0 gives green 0xFF.
            get
            {
                byte r, g, b;
                int c = this.Color;

                r = (byte)(c >> 8);
                if ((r & 0x80) == 0)//0时保持原始数据，1还原数据
                {
                    r = (byte)(r & 0xF8);//低三位无效
                }
                else
                {
                    r = (byte)(r | 0x07);
                }

                // This is Color shifted right by 3, truncated to a byte. The top six bits hold
                // green, and the two low bits are then forced by the branch below.
                g = (byte)(this.Color << 5 >> 8);
                if((g & 0x80) == 0)
                    g = (byte)(g & 0xFC);//&=0xFC低二位无效
                else
                    g = (byte)(g | 0x03);
                // Takes the five blue bits into the byte's top bits, so the three low bits start
                // at zero.
                b = (byte)(this.Color << 3);
                if ((b & 0x80) == 0)
                    b = (byte)(b & 0xF8);//&=0xF8低三位无效
                else
                    b = (byte)(b | 0x07);

                // Addition binds tighter than &, so the mask applies to the whole sum. FromArgb
                // then sets alpha to 0xFF.
                int xx = (r << 16) + (g << 8) + b & 0x0FFFFFF;
                return System.Drawing.Color.FromArgb(0xFF, System.Drawing.Color.FromArgb(xx));
            }
            set
            {
                // The getter reads only Color, so a value set here does not change what the
                // property returns.
                this._ShowColor = value;
            }
        }

        private Cpoint _Text_Start;

        private Cpoint _Text_End;
        /// <summary>
        /// 滚动显示起始位置
        /// </summary>
        public Cpoint Text_Start { get { return this._Text_Start; } set { this._Text_Start = value; } }

        /// <summary>
        /// 滚动显示结束位置
        /// </summary>
        public Cpoint Text_End { get { return this._Text_End; } set { this._Text_End = value; } }

        private byte FRolling_Mode;

        /// <summary>
        /// 滚动模式
        /// </summary>
        public byte Rolling_Mode { get { return this.FRolling_Mode; } set { this.FRolling_Mode = value; } }
        public byte FRolling_Dis;

        /// <summary>
        /// 滚动步长
        /// </summary>
        public byte Rolling_Dis { get { return this.FRolling_Dis; } set { this.FRolling_Dis = value; } }
        public byte FAdjust_Mode;

        /// <summary>
        /// 调整模式
        /// </summary>
        public byte Adjust_Mode { get { return this.FAdjust_Mode; } set { this.FAdjust_Mode = value; } }

        private ushort FText_Length;

        /// <summary>
        /// 文本最大长度
        /// </summary>
        public UInt16 Text_Length
        {
            get
            {
                // The getter also copies the length into DataLen, so DataLen always matches after
                // the length is read.
                this.DataLen = this.FText_Length;
                return this.FText_Length;
            }
            set
            {
                this.DataLen = value;
                this.FText_Length = value;
            }
        }
        private byte FFont0_Id;

        /// <summary>
        /// 字库0
        /// </summary>
        public byte Font0_Id { get { return this.FFont0_Id; } set { if (value > 0 && value < 23) this.FFont0_Id = 23; else this.FFont0_Id = value; } }

        private byte FFont1_Id;
        /// <summary>
        /// 字库1
        /// </summary>
        public byte Font1_Id { get { return this.FFont1_Id; } set { if (value > 0 && value < 23) this.FFont1_Id = 23; else this.FFont1_Id = value; } }

        private byte _FontX_Dot;

        /// <summary>
        /// 字体宽度
        /// </summary>
        public byte FontX_Dot { get { return this._FontX_Dot; } set { this._FontX_Dot = value; } }

        private byte _FontY_Dot;

        /// <summary>
        /// 字体高度
        /// </summary>
        public byte FontY_Dot { get { return this._FontY_Dot; } set { this._FontY_Dot = value; } }

        private byte _Encode_Mode;

        /// <summary>
        /// 编码模式
        /// </summary>
        public byte Encode_Mode { get { return this._Encode_Mode; } set { this._Encode_Mode = value; } }

        private byte _Hor_Dis;

        /// <summary>
        /// 横向间距
        /// </summary>
        public byte Hor_Dis { get { return this._Hor_Dis; } set { this._Hor_Dis = value; } }

        private byte _Ver_Dis;

        /// <summary>
        /// 纵向间距
        /// </summary>
        public byte Ver_Dis { get { return this._Ver_Dis; } set { this._Ver_Dis = value; } }
        #region 指令相关
        /// <summary>
        /// 指令ID
        /// </summary>
        public override UInt16 Id
        {
            get { return 0x5a14; }
        }

        public override void GetData()
        {
            // The base runs first, then this method writes indexes 4 to 31. Data must therefore
            // hold at least 32 bytes once base.GetData returns.
            base.GetData();
            this.Data[4] = 0;
            this.Data[5] = 11;
            // Var_Point is written high byte first. For example, 0x1234 gives bytes 0x12, 0x34.
            // Color at 12 and 13 uses the same order.
            this.Data[6] = (byte)(this.Var_Point >> 8);
            this.Data[7] = (byte)this.Var_Point;
            this.Data[8] = this.Rolling_Mode;
            this.Data[9] = this.Rolling_Dis;
            this.Data[10] = this.Adjust_Mode;
            this.Data[11] = 0;
            this.Data[12] = (byte)(this.Color >> 8);
            this.Data[13] = (byte)(this.Color);
            // A coordinate at or beyond the screen size is replaced by the last pixel. For
            // example, with width 800, Text_Start.X 900 is sent as 799, bytes 0x03 0x1F. If Width
            // is 0, the subtraction wraps to 65535 and no coordinate is below it.
            UInt16 x = (UInt16)(Globel.Width - 1);
            UInt16 y = (UInt16)(Globel.Height - 1);
            if (this.Text_Start.X < Globel.Width)
            {
                x = this.Text_Start.X;
            }
            if (this.Text_Start.Y < Globel.Height)
            {
                y = this.Text_Start.Y;
            }
            this.Data[14] = (byte)(x >> 8);
            this.Data[15] = (byte)x;
            this.Data[16] = (byte)(y >> 8);
            this.Data[17] = (byte)y;
            x = (UInt16)(Globel.Width - 1);
            y = (UInt16)(Globel.Height - 1);
            if (this.Text_End.X < Globel.Width)
            {
                x = this.Text_End.X;
            }
            if (this.Text_End.Y < Globel.Height)
            {
                y = this.Text_End.Y;
            }
            this.Data[18] = (byte)(x >> 8);
            this.Data[19] = (byte)x;
            this.Data[20] = (byte)(y >> 8);
            this.Data[21] = (byte)y;//终点Y


            // Font ids are sent as stored, which is after the setter's mapping of 1 to 22 up to
            // 23.
            this.Data[22] = this.Font0_Id;
            this.Data[23] = this.Font1_Id;
            this.Data[24] = this.FontX_Dot;
            this.Data[25] = this.FontY_Dot;

            this.Data[26] = this.Encode_Mode;
            this.Data[27] = this.Hor_Dis;
            this.Data[28] = 0;
            this.Data[29] = 0;
            this.Data[30] = 0;
            this.Data[31] = 0;
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // Reads the same positions GetData writes, so bt needs at least 28 bytes. Ver_Dis and
            // Text_Length are not part of this layout.
            this.Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            this.Rolling_Mode = bt[8];
            this.Rolling_Dis = bt[9];
            this.Adjust_Mode = bt[10];
            this.Color = (ushort)((bt[12] << 8) + bt[13]);
            ushort x = (ushort)((bt[14] << 8) + bt[15]);
            ushort y = (ushort)((bt[16] << 8) + bt[17]);
            Cpoint p;
            p = new Cpoint();
            p.X = x;
            p.Y = y;
            this.Text_Start = p;
            x = (ushort)((bt[18] << 8) + bt[19]);
            y = (ushort)((bt[20] << 8) + bt[21]);
            p = new Cpoint();
            p.X = x;
            p.Y = y;
            this.Text_End = p;
            // These go through the font setters, so ids 1 to 22 read from the bytes become 23.
            this.Font0_Id = bt[22];
            this.Font1_Id = bt[23];
            this.FontX_Dot = bt[24];
            this.FontY_Dot = bt[25];
            this.Encode_Mode = bt[26];
            this.Hor_Dis = bt[27];
            this.Var_MS = this.Var_MS;
            this.ICOFileName = this.ICOFileName;
            // Color and Var_Point were set directly above, so the hex strings are refreshed last
            // to match them.
            this.TextColor = this.Color.ToString("X4");
            this.VarStrPoint = this.Var_Point.ToString("X4");
        }

        public override ShowBase Clone()
        {
            ScrTextShow tn = new ScrTextShow();
            tn.Color = this.Color;
            tn.Desc_Point = this.Desc_Point;
            tn.Encode_Mode = this.Encode_Mode;
            tn.Font0_Id = this.Font0_Id;
            tn.Font1_Id = this.Font1_Id;
            tn.FontX_Dot = this.FontX_Dot;
            tn.FontY_Dot = this.FontY_Dot;
            tn.Hor_Dis = this.Hor_Dis;
            tn.Pic_Id = this.Pic_Id;
            tn.Text_End = this.Text_End;
            tn.Text_Start = this.Text_Start;
            tn.Var_Point = this.Var_Point;
            tn.Var_Position = this.Var_Position;
            tn.Ver_Dis = this.Ver_Dis;
            tn.Var_MS = this.Var_MS;
            tn.ICOFileName = this.ICOFileName;
            tn.Rolling_Dis = this.FRolling_Dis;
            tn.Rolling_Mode = this.FRolling_Mode;
            tn.Adjust_Mode = this.FAdjust_Mode;
            // The hex strings are set after the numbers, so parsing them reproduces the same Color
            // and Var_Point. FText_Length is copied directly, so the setter of Text_Length is
            // skipped.
            tn.VarStrPoint = this.Var_Point.ToString("X4");
            tn.TextColor = this.Color.ToString("X4");
            tn.Desc_Point = this.Desc_Point;
            tn.VarDescAddress = this.VarDescAddress;
            tn.DataConfig = this.DataConfig;
            tn.DataLen = this.DataLen;
            tn.FText_Length = this.FText_Length;
            tn.Var_Name = this.Var_Name;
            return tn;
        }
        public override ShowBase Clone(string VarAdder)
        {
            ScrTextShow tn = new ScrTextShow();
            tn.Color = this.Color;
            tn.Desc_Point = this.Desc_Point;
            tn.Encode_Mode = this.Encode_Mode;
            tn.Font0_Id = this.Font0_Id;
            tn.Font1_Id = this.Font1_Id;
            tn.FontX_Dot = this.FontX_Dot;
            tn.FontY_Dot = this.FontY_Dot;
            tn.Hor_Dis = this.Hor_Dis;
            tn.Pic_Id = this.Pic_Id;
            tn.Text_End = this.Text_End;
            tn.Text_Start = this.Text_Start;
            tn.Var_Point = this.Var_Point;
            tn.Var_Position = this.Var_Position;
            tn.Ver_Dis = this.Ver_Dis;
            tn.Var_MS = this.Var_MS;
            tn.ICOFileName = this.ICOFileName;
            tn.Rolling_Dis = this.FRolling_Dis;
            tn.Rolling_Mode = this.FRolling_Mode;
            tn.Adjust_Mode = this.FAdjust_Mode;
            tn.VarStrPoint = this.Var_Point.ToString("X4");
            tn.TextColor = this.Color.ToString("X4");
            tn.Desc_Point = this.Desc_Point;
            tn.VarDescAddress = this.VarDescAddress;

            // This runs after the copied address, so a valid hex VarAdder replaces Var_Point. For
            // example, "2000" gives 0x2000. If the text does not parse, Var_Point keeps the
            // source's value while VarStrPoint holds the new text.
            tn.VarStrPoint = VarAdder;
            tn.DataConfig = this.DataConfig;
            tn.DataLen = this.DataLen;
            tn.FText_Length = this.FText_Length;
            tn.Var_Name = this.Var_Name;
            return tn;
        }
        #endregion
    }
}
