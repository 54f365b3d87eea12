/*
 * Describes one numeric data-variable display item: where a variable is shown on screen and how it
 * is formatted. GetData packs it into the Data byte array (length code 0x000D, address, position,
 * color, font, digit counts, type and a unit string from byte 21), and CreatFromByte reads the
 * same layout back. The item can also be copied through .NET serialization or Clone. Color holds a
 * 16-bit RGB565 value; TextColor is its hex text, and ShowColor expands it to a 24-bit color for
 * the editor. Setting N_Int or N_Dot rebuilds FormatData, a sample number string. Setting VarType
 * sets DataLen.
 */
using SelbeZo.ConfigInput;
using System;
using System.Runtime.Serialization;

namespace SelbeZo.ConfigShow
{
    [Serializable]
    public class DataTextShow : ShowBase
    {
        /// <summary>
        /// Sample of the widest value the item can show, rebuilt by the N_Int and N_Dot setters;
        /// the constructor's N_Int of 2 makes it "88".
        /// </summary>
        public string FormatData = "";
        public DataTextShow()
        {
            FontSize = 8;
            N_Int = 2;
        }

        public override ShowBase New()
        {
            return new DataTextShow();
        }

        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "数据变量";
                else
                    return Var_Name;
            }
        }

        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            // One list row: picture id, variable address and description address as "0x" plus four
            // hex digits, then the name and a fixed type label.
            string[] str = new string[] { this.Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "0x" + this.Desc_Point.ToString("X4"), this.Var_Name.ToString(), "Data Display" };
            return str;
        }

        public override string[] GetInitData()
        {
            // Initial-data row: DataLen as text, a fixed "2", DataConfig and the variable address
            // text.
            string[] strl = new string[] { DataLen.ToString(), "2", DataConfig, VarStrPoint };
            return strl;
        }

        public DataTextShow(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
            Color = info.GetUInt16("Color");
            // Goes through the Lib_Id setter, so a stored 1–22 is read back as 23.
            Lib_Id = info.GetByte("Lib_Id");
            FontSize = info.GetByte("FontSize");
            Align = info.GetByte("Align");
            N_Int = info.GetByte("N_Int");
            N_Dot = info.GetByte("N_Dot");
            // Goes through the VarType setter, which also recalculates DataLen.
            VarType = info.GetByte("VarType");
            V_Len = info.GetByte("V_Len");
            String_Uint = info.GetString("String_Uint");
            VarStrPoint = Var_Point.ToString("X4");
            ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));
            // Rebuilds the hex text from the restored Color so the two agree.
            TextColor = Color.ToString("X4");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Color", Color);
            info.AddValue("Lib_Id", Lib_Id);
            info.AddValue("FontSize", FontSize);
            info.AddValue("Align", Align);
            info.AddValue("N_Int", N_Int);
            info.AddValue("N_Dot", N_Dot);
            info.AddValue("VarType", VarType);
            info.AddValue("V_Len", V_Len);
            info.AddValue("String_Uint", String_Uint);
            info.AddValue("ShowColor", ShowColor);
        }
        string _TextColor;
        public string TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                ushort r = 0;
                // Color is updated only when the text parses as hex ("F800" gives 0xF800); the
                // text itself is always stored.
                if (ushort.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    Color = r;
                }
                _TextColor = value;
            }
        }
        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            Cpoint pos = new Cpoint();
            // Only the rectangle's top-left corner is kept, narrowed to ushort, before the base
            // class handles the rectangle.
            pos.X = (ushort)rect.Left;
            pos.Y = (ushort)rect.Top;
            Var_Position = pos;
            base.SetPosition(rect);
        }
        ushort _Var_Point;
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }
        string _VarStrPoint;

        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
                ushort r = 0;
                // Text that is not hex leaves Var_Point at its previous value.
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    Var_Point = r;
                }
            }
        }
        System.Drawing.Color _ShowColor;
        public System.Drawing.Color ShowColor
        {
            get
            {
                // The getter always derives the color from the RGB565 value in Color. Each channel
                // keeps its 5 or 6 bits in the high positions, and the low bits are filled with
                // ones when the top bit is set. For example, 0xF800 gives red 0xF8|0x07 = 0xFF and
                // zero green and blue, so pure red; 0x07E0 gives green 0xFC|0x03 = 0xFF.
                byte red, green, blue;
                int colorInt = Color;
                red = (byte)(colorInt >> 8);
                if ((red & 128) == 0) //红色保留5位
                    red &= 0xF8;  //255-0000 0111 1111的值正好保留高5位，丢弃低三位
                else
                    red |= 0x07; //这里囊括了高位点亮情况，

                // Shifting left by 5 and then right by 8 moves the 6 green bits (5–10) into the
                // top of the byte.
                green = (byte)(colorInt << 5 >> 8);
                if ((green & 128) == 0)
                    green &= 0xFC;  //255-0000 0011 1111的值正好保留高6位，丢弃低二位
                else
                    green |= 0x03;

                // Shifting left by 3 puts the 5 blue bits in the top of the byte; the byte cast
                // drops everything above.
                blue = (byte)(colorInt << 3);           //左移3为丢弃高位保留低5位
                if ((blue & 128) == 0)
                    blue &= 0xF8;
                else
                    blue |= 0x07;
                // Addition binds tighter than &, so the mask applies to the whole sum.
                int posTemp = (red << 16) + (green << 8) + blue &

                0xFFFFFF;

                return System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(posTemp));
            }
            set
            {
                _ShowColor = value;
            }
        }
        Cpoint _Var_Position;
        public Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }
        ushort _Color;
        public ushort Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        byte FLib_Id;
        public byte Lib_Id
        {
            get
            {
                return FLib_Id;
            }
            set
            {
                // Library ids 1–22 are replaced by 23; 0 and values from 23 up are kept as given
                // (5 becomes 23).
                if (value > 0 && value < 23)
                    FLib_Id = 23;
                else
                    FLib_Id = value;
            }
        }
        byte _FontSize;
        public byte FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }
        byte _Align;
        public byte Align
        {
            get { return _Align; }
            set { _Align = value; }
        }
        byte _N_Int;
        public byte N_Int
        {
            get
            {
                return _N_Int;
            }
            set
            {
                _N_Int = value;
                FormatData = "";
                // FormatData is N_Int eights, plus a point and N_Dot zeros when there are
                // decimals: N_Int 3 and N_Dot 2 give "888.00". Both setters rebuild it, so the
                // last one called uses both current values.
                FormatData = FormatData.PadLeft(_N_Int, '8');
                if (N_Dot > 0)
                    FormatData += ".".PadRight(N_Dot + 1, '0');
            }
        }
        byte _N_Dot;
        public byte N_Dot
        {
            get
            {
                return _N_Dot;
            }
            set
            {
                _N_Dot = value;
                FormatData = "";
                FormatData = FormatData.PadLeft(_N_Int, '8');
                if (N_Dot > 0)
                    FormatData += ".".PadRight(N_Dot + 1, '0');
            }
        }
        byte FVarType;
        public byte VarType
        {
            get
            {
                // The getter recalculates DataLen as well, so reading VarType also restores
                // DataLen.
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
                // Types 0 and 5 set DataLen to 3, 1 and 6 set 4, 2 sets 1, 3 sets 2, and 4 sets
                // 41; any other value leaves DataLen as it was.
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
        byte _V_Len;
        public byte V_Len
        {
            get { return _V_Len; }
            set { _V_Len = value; }
        }
        string _String_Uint;
        public string String_Uint
        {
            get { return _String_Uint; }
            set { _String_Uint = value; }
        }
        public override ushort Id
        {
            get
            {
                // Every instance reports the same fixed identifier, 0x5A10.
                return 0x5A10;
            }
        }
        public override bool CheckRange(ushort us)
        {
            // The range is inclusive, Desc_Point to Desc_Point+32. The sum wraps in ushort, so
            // with Desc_Point 0xFFF0 the end is 0x0010 and no address matches.
            ushort ue = (ushort)(Desc_Point + 32);
            if (us >= Desc_Point && us <= ue)
                return true;
            else
                return false;
        }
        public override void GetData()
        {
            base.GetData();
            // Bytes 4–5 hold the fixed big-endian value 0x000D.
            Data[4] = 0x00;    //MSB
            Data[5] = 0x0D;    //LSB
            //变量地址
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)(Var_Point);
            //显示坐标位置始终
            ushort x = (ushort)(Globel.Width - 1);
            ushort y = (ushort)(Globel.Height - 1);
            if (Var_Position.X < Globel.Width)
                x = Var_Position.X;
            if (Var_Position.Y < Globel.Height)
                y = Var_Position.Y;
            Data[8] = (byte)(x >> 8);
            Data[9] = (byte)(x);
            Data[10] = (byte)(y >> 8);
            Data[11] = (byte)(y);
            //显示颜色值
            Data[12] = (byte)(Color >> 8);
            Data[13] = (byte)Color;
            Data[14] = Lib_Id;//库ID
            Data[15] = FontSize;//字体大小
            Data[16] = Align;//对齐方式

            Data[17] = N_Int;//整数位数
            Data[18] = N_Dot;//小数点位数
            Data[19] = VarType;
            Data[20] = V_Len;//string长度


            // Unit characters start at byte 21, each cut to its low 8 bits. The loop stops once
            // index 31 is written, so at most 11 characters are kept.
            int il = 21;
            if (!string.IsNullOrEmpty(String_Uint))
            {
                foreach (var ia in String_Uint)
                {
                    Data[il] = (byte)ia;
                    il += 1;
                    if (il > 31)
                    {
                        break;
                    }
                }
            }
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            ushort px = (ushort)((bt[8] << 8) + bt[9]);
            ushort py = (ushort)((bt[10] << 8) + bt[11]);
            Var_Position = new Cpoint() { X = px, Y = py };
            Color = (ushort)((bt[12] << 8) + bt[13]);
            Lib_Id = bt[14];//库ID
            FontSize = bt[15];//字体大小
            Align = bt[16];//对齐方式
            // N_Int is set before N_Dot; the N_Dot setter then rebuilds FormatData with both new
            // values.
            N_Int = bt[17];//整数位数
            N_Dot = bt[18];//小数点位数
            VarType = bt[19];
            V_Len = bt[20];//string长度
            System.Text.StringBuilder sbr = new System.Text.StringBuilder();
            // Reads bytes 0x15–0x1F, the same span GetData writes, skipping zero bytes.
            for (int ib = 0x15; ib < 0x20; ib++)
            {
                if (bt[ib] > 0)
                    sbr.Append((char)(bt[ib]));
            }

            String_Uint = sbr.ToString();
            ICOFileName = ICOFileName;
            Var_MS = Var_MS;
            // The text properties are rebuilt from the decoded numbers so hex text and values
            // agree.
            TextColor = Color.ToString("X4");
            VarStrPoint = Var_Point.ToString("X4");
        }
        public override ShowBase Clone()
        {
            DataTextShow db = new DataTextShow();
            db.Align = Align;
            db.Color = Color;
            db.Desc_Point = Desc_Point;
            db.FontSize = FontSize;
            db.Lib_Id = Lib_Id;
            // N_Dot is copied before N_Int, so N_Int's setter rebuilds FormatData with both copied
            // values.
            db.N_Dot = N_Dot;
            db.N_Int = N_Int;
            db.Pic_Id = Pic_Id;
            db.String_Uint = String_Uint;
            db.V_Len = V_Len;
            db.Var_Point = Var_Point;
            db.Var_Position = Var_Position;
            db.VarType = VarType;
            db.ShowColor = ShowColor;
            db.ICOFileName = ICOFileName;
            db.Var_MS = Var_MS;
            db.TextColor = Color.ToString("X4");
            db.Var_Point = Var_Point;
            db.VarStrPoint = Var_Point.ToString("X4");
            db.Desc_Point = Desc_Point;
            db.VarDescAddress = VarDescAddress;
            db.DataConfig = DataConfig;
            // Copied after VarType, so the clone's DataLen ends equal to this item's DataLen even
            // when VarType's setter changed it.
            db.DataLen = DataLen;
            return db;
        }

        public override ShowBase Clone(string VarAdder)
        {
            DataTextShow db = new DataTextShow();
            db.Align = Align;
            db.Color = Color;
            db.Desc_Point = Desc_Point;
            db.FontSize = FontSize;
            db.Lib_Id = Lib_Id;
            db.N_Dot = N_Dot;
            db.N_Int = N_Int;
            db.Pic_Id = Pic_Id;
            db.String_Uint = String_Uint;
            db.V_Len = V_Len;
            db.Var_Point = Var_Point;
            db.Var_Position = Var_Position;
            db.VarType = VarType;
            db.ShowColor = ShowColor;
            db.ICOFileName = ICOFileName;
            db.Var_MS = Var_MS;
            db.TextColor = Color.ToString("X4");
            db.Var_Point = Var_Point;
            db.VarStrPoint = Var_Point.ToString("X4");
            db.Desc_Point = Desc_Point;
            db.VarDescAddress = VarDescAddress;
            // Replaces the copied address text; the clone's Var_Point follows only if VarAdder
            // parses as hex.
            db.VarStrPoint = VarAdder;
            db.DataConfig = DataConfig;
            db.DataLen = DataLen;
            return db;
        }

    }
}
