/*
 * Describes one industrial-application display item with a single 16-bit variable address, kept
 * both as a number (Var_Point) and as hex text (VarStrPoint). Setting the text parses it back into
 * the number. The address goes three ways: through binary serialization, into the five-string
 * listing from GetPoint, and into a byte block. GetData writes it high byte first at offsets 6 and
 * 7, and CreatFromByte reads it back from the same offsets.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using SelbeZo;
using SelbeZo.ConfigShow;
using SelbeZo.ConfigInput;

namespace SelbeZo.ConfigShow
{
    [Serializable]
    public class BaseApply : ShowBase
    {
        ushort  base_Apply;
        public override string Desc
        {
            get
            {
                // An empty name falls back to a fixed default label. A null name is not equal to
                // "" and is returned unchanged.
                if (Var_Name == "") return "行业应用"; else return Var_Name;
            }
        }
        public BaseApply()
            : base()
        {
        }
        public override ShowBase New()
        {
            return new BaseApply();
        }
        public override string[] GetPoint()
        {
            // A null name becomes an empty string before it is listed in slot 3.
            if (Var_Name == null) Var_Name="";
            string[] s = new string[5];
            s[0] = Pic_Id.ToString();
            // Addresses are listed as 0x plus four upper-case hex digits, e.g. 0x1A2B.
            s[1] = "0x" + Var_Point.ToString("X4");
            s[2] = "0x" + Desc_Point.ToString("X4");
            s[4] = "Industrial App";
            s[3] = Var_Name.ToString();
            return s;
        }
        public BaseApply(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
            // Only the number is stored, so the hex text is rebuilt from the restored value.
            VarStrPoint = Var_Point.ToString("X4");
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
        }
        
        public override void SetPosition(Rectangle rect)
        {
            Cpoint tpoint;
            tpoint = new Cpoint();
            tpoint.X = (ushort)rect.Left;
            tpoint.Y = (ushort)rect.Top;
            Var_Position = tpoint;
            base.SetPosition(rect);
        }

        /// <summary>
        /// 返回点的变量地址
        /// </summary>
        public ushort Var_Point
        {
            get
            {
    
                return base_Apply;
            }
            set
            { 
                base_Apply = value; 
            }
        }
        // 这是txt 表达的string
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
                ushort t = 0;
                // The text is always kept, but Var_Point changes only if the text parses as bare
                // hex within 0..FFFF. "1A2B" sets 0x1A2B, while "0x1A2B" or "10000" leave the old
                // value.
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out t))
                {
                    Var_Point = t;
                }
            }
        }

        // var_position
        Cpoint var_position;
        public Cpoint Var_Position
        {
            get
            {
                return var_position;
            }
            set
            {
                var_position = value;
            }
        }
        public override ushort Id
        {
            get
            {
                return 0x5A23;
            }
        }
        public override bool CheckRange(ushort us)
        {
            ushort dp = (ushort)(Desc_Point + 20);
            // Matches the 21 addresses from Desc_Point to Desc_Point+20 inclusive, e.g. Desc_Point
            // 0x0100 accepts 0x0100..0x0114.
            if (us >= Desc_Point && us <= dp)
                return true;
            else return false;
        }
        
        public override void GetData()
        {
            base.GetData();            
            Data[4] = 0x00;            
            Data[5] = 1;// 长度为1
            // The address is written high byte first: 0x1A2B gives Data[6]=0x1A and Data[7]=0x2B,
            // which CreatFromByte reverses.
            Data[6] = (byte)((Var_Point & 0xff00) >> 8);
            Data[7] = (byte)(Var_Point&0xff);
            Data[8] = 0x00;
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            VarStrPoint = Var_Point.ToString("X4");
        }

        public override ShowBase Clone()
        {
            // Only the two addresses and VarDescAddress are copied; the name and position keep
            // their defaults.
            BaseApply b = new BaseApply();
            b.Var_Point = Var_Point;
            b.Desc_Point = Desc_Point;
            b.VarDescAddress = VarDescAddress;
            return b;
        }

        public override ShowBase Clone(string VarAdder)
        {
            BaseApply b = new BaseApply();
            b.Var_Point = Var_Point;
            b.Desc_Point = Desc_Point;
            b.VarDescAddress = VarDescAddress;
            // The text is set last, so a parsable hex argument replaces the copied Var_Point.
            b.VarStrPoint = VarAdder;
            return b;
        }
    }
}
