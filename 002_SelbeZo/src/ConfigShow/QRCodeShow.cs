/*
 * A QR code display element that holds a variable address (kept as both a number and hex text), a
 * screen position and a pixels-per-unit size. These values move between three forms: .NET binary
 * serialization, a fixed byte record (GetData writes it, CreatFromByte reads it) and string arrays
 * for listings. Setting the hex text VarStrPoint also sets Var_Point whenever the text parses, so
 * paths that set the number rebuild the text afterwards to keep the two matching. Clone copies
 * every field into a new instance, and its overload takes new address text.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Drawing.Design;
using System.Drawing;

namespace SelbeZo.ConfigShow
{
    [Serializable]
    public class QRCodeShow :ShowBase
    {
      
        private string _VarStrPoint;
        private UInt16 _Var_Point;
        private SelbeZo.ConfigInput.Cpoint _Var_Position;
        private UInt16 _Unit_Pixels;
        /// <summary>
        /// Unit_Pixels starts at 4 here; the serialization constructor and CreatFromByte overwrite
        /// it with stored values.
        /// </summary>
        public QRCodeShow()
        {
            Unit_Pixels = 4;
        }
        public override ShowBase New()
        {
            return new QRCodeShow();
        }
        public override string Desc
        {
            get
            {
                // Only an empty name gives the fixed label, so a null name is returned as null.
                if (Var_Name == "") return "QR Code";
                else return Var_Name;
            }
        }
        public override string[] GetPoint()
        {
            // A null name is turned into an empty one so the ToString call below cannot throw.
            if (Var_Name == null) Var_Name = "";
            // The columns are picture id, address, description address, name and type label; the
            // address 0x12 shows as "0x0012".
            string[] ss = new string[5];
            ss[0]=Pic_Id.ToString();
            ss[1]="0x"+ Var_Point.ToString("X4");
            ss[2]="0x"+ Desc_Point.ToString("X4");
            ss[4]="QR Code";
            ss[3] = Var_Name.ToString();
            return ss;
        }
        public override string[] GetInitData()
        {
            // Four entries: a fixed "6", the data length, the config string and the hex address
            // text.
            string[] ss = new string[4];
            ss[0]="6";
            ss[1]=DataLen.ToString();
            ss[2]=DataConfig;
            ss[3]=VarStrPoint;
            return ss;
        }
        #region 序列化
        public QRCodeShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (SelbeZo.ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(SelbeZo.ConfigInput.Cpoint));
            Unit_Pixels = info.GetUInt16("Unit_Pixels");
            // VarStrPoint is not stored, so it is rebuilt from Var_Point; its setter parses the
            // text back to the same value.
            VarStrPoint = Var_Point.ToString("X4");
        }
        /// <summary>
        /// The three keys must match the names the serialization constructor reads.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point",Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Unit_Pixels", Unit_Pixels);
        }
        #endregion
        public override void SetPosition(Rectangle rect)
        {
            ConfigInput.Cpoint ps = new ConfigInput.Cpoint();
            // The cast to UInt16 wraps negative edges, so a Left of -1 becomes 65535, which
            // GetData then clamps.
            ps.X = (UInt16)rect.Left; ps.Y = (UInt16)rect.Top;
            Var_Position = ps;
            base.SetPosition(rect);
        }
        public UInt16 Var_Point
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
                UInt16 aa = 0;
                // HexNumber accepts no "0x" prefix. "1A2B" sets Var_Point to 6699, and text that
                // fails to parse is kept while Var_Point stays unchanged.
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out aa))
                {
                    Var_Point = aa;
                }
            }
        }
        public SelbeZo.ConfigInput.Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }
        public UInt16 Unit_Pixels
        {
            get { return _Unit_Pixels; }
            set { _Unit_Pixels = value; }
        }
        public override UInt16 Id
        {
            get
            {
                return 0x5A25;
            }
        }
        public override bool CheckRange(UInt16 us)
        {
            // Accepts 33 addresses, Desc_Point through Desc_Point+32 inclusive; for example,
            // 0x2000 covers 0x2000 to 0x2020. The sum wraps past 65535.
            UInt16 us2 = (UInt16)(Desc_Point + 32);
            if (us >= Desc_Point && us <= us2) return true;
            else return false;
        }
        public override void GetData()
        {
            base.GetData();
            // Bytes 4–5 get a fixed 0 and 4, and bytes 6–7 hold the address high byte first.
            this.Data[4] = 0;
            this.Data[5] = 4;
            this.Data[6] = (byte)(Var_Point >> 8);
            this.Data[7] = (byte)Var_Point;
            UInt16 u1 = (UInt16)(Globel.Width - 1);
            UInt16 u2 = (UInt16)(Globel.Height - 1);
            // A coordinate at or beyond the screen size becomes the last pixel: with Width 800, an
            // X of 900 becomes 799, written as 0x03, 0x1F.
            if (Var_Position.X < Globel.Width) u1 = Var_Position.X;
            if (Var_Position.Y < Globel.Height) u2 = Var_Position.Y;
            this.Data[8] = (byte)(u1 >> 8);
            this.Data[9] = (byte)u1;
            this.Data[10] = (byte)(u2 >> 8);
            this.Data[11] = (byte)u2;
            this.Data[12] = (byte)(Unit_Pixels >> 8);
            this.Data[13] = (byte)Unit_Pixels;
        }
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // Reads the same big-endian offsets GetData writes but skips bytes 4–5; bt needs at
            // least 14 bytes or indexing throws.
            Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
            UInt16 px = (UInt16)((bt[8] << 8) + bt[9]);
            UInt16 py = (UInt16)((bt[10] << 8) + bt[11]);
            ConfigInput.Cpoint pps = new ConfigInput.Cpoint();
            pps.X = px;
            pps.Y = py;
            Var_Position = pps;
            Unit_Pixels = (UInt16)((bt[12] << 8) + bt[13]);
            VarStrPoint = Var_Point.ToString("X4");
        }
        public override ShowBase Clone()
        {
            QRCodeShow sb = new QRCodeShow();
            sb.Desc_Point = Desc_Point;
            sb.Pic_Id = Pic_Id;
            // Cpoint is a struct, so the copy gets its own position value.
            sb.Var_Position = Var_Position;
            sb.ICOFileName = ICOFileName;
            sb.Var_MS = Var_MS;
            sb.Var_Point = Var_Point;
            // The text is rebuilt from the number, so source text that failed to parse is not
            // copied.
            sb.VarStrPoint = Var_Point.ToString("X4");
            sb.VarDescAddress=VarDescAddress;
            sb.DataConfig = DataConfig;
            sb.DataLen = DataLen;
            sb.Unit_Pixels = Unit_Pixels;
            return sb;
        }
        public override ShowBase Clone(string VarAdder)
        {
            QRCodeShow sb = new QRCodeShow();
            sb.Desc_Point = Desc_Point; 
            sb.Pic_Id = Pic_Id;
            sb.Var_Position = Var_Position;
            sb.ICOFileName = ICOFileName;
            sb.Var_MS = Var_MS;
            sb.Var_Point = Var_Point;
            // This runs after Var_Point is copied, so VarAdder replaces the address if it parses;
            // otherwise the source address stays with the new text.
            sb.VarStrPoint = VarAdder;
            sb.VarDescAddress = VarDescAddress;
            sb.DataConfig = DataConfig;
            sb.DataLen = DataLen;
            sb.Unit_Pixels = Unit_Pixels;
            return sb;
        }
    }
}
