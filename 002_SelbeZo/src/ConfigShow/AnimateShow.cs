/*
 * AnimateShow is an animated-icon display item that links a 16-bit variable address, a screen
 * position, stop and start values, a range of icon numbers, an icon library and a mode. The item
 * moves between three forms: binary serialization, a byte record (GetData writes Data,
 * CreatFromByte reads the same offsets back), and text. The text forms are VarStrPoint for the
 * address in hex and VarDis_Positon for the position as "x,y". Each loader sets the numeric fields
 * first and then rebuilds both text forms. The setters for those text forms parse back into
 * Var_Point and Var_Position, so the two representations stay in step.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using SelbeZo.ConfigShow;
using SelbeZo.ConfigInput;

namespace SelbeZo.ConfigShow
{
    [Serializable()]
    public class AnimateShow:ShowBase
    {
        private string _VarStrPoint;
        private string _VarDis_Positon;
        private UInt16 _Var_Point;
        private Cpoint _Var_Position;
        private UInt16 _V_Stop;
        private UInt16 _V_Start;
        private UInt16 _Icon_Stop;
        private UInt16 _Icon_Start;
        private UInt16 _Icon_End;
        private Byte _Icon_lib;
        private Byte _Mode;



        /// <summary>
        /// An empty Var_Name falls back to the fixed label; any other name is returned as the
        /// description.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (this.Var_Name == "")
                    return "动画图标";
                else
                    return this.Var_Name;
            }
        }
        /// <summary>
        /// Assigning "0,0" goes through the VarDis_Positon setter, so Var_Position also starts at
        /// (0,0).
        /// </summary>
        public AnimateShow()
        {
            Icon_lib = 23;
            VarDis_Positon = "0,0";
            Icon_Stop = 0;
        }

        public override ShowBase New()
        {
            return new AnimateShow();
        }

        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            return new string[] { this.Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "0x" + this.Desc_Point.ToString("X4"), Var_Name.ToString(),"Animation icon" };
        }

        public override string[] GetInitData()
        {
            // The row starts with two fixed strings, followed by DataConfig and the hex address
            // text.
            return new string[] { "3", "2", this.DataConfig, this.VarStrPoint };
        }

        public AnimateShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

            this.Var_Point = info.GetUInt16("Var_Point");
            this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
            this.V_Stop = info.GetUInt16("V_Stop");
            this.V_Start = info.GetUInt16("V_Start");
            this.Icon_Stop = info.GetUInt16("Icon_Stop");
            this.Icon_Start = info.GetUInt16("Icon_Start");
            this.Icon_End = info.GetUInt16("Icon_End");
            this.Icon_lib = info.GetByte("Icon_lib");
            this.Mode = info.GetByte("Mode");
            // This must follow the Var_Position restore above, because the setter parses this text
            // and assigns Var_Position again.
            this.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            this.VarStrPoint = this.Var_Point.ToString("X4");
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("V_Stop", this.V_Stop);
            info.AddValue("V_Start", this.V_Start);
            info.AddValue("Icon_Stop", this.Icon_Stop);
            info.AddValue("Icon_Start", this.Icon_Start);
            info.AddValue("Icon_End", this.Icon_End);
            info.AddValue("Icon_lib", this.Icon_lib);
            info.AddValue("Mode", this.Mode);

        }

        public override void SetPosition(Rectangle rect)
        {
            Cpoint p = new Cpoint();
            // The int-to-ushort casts wrap negative values: a Left of -1 becomes 65535. GetData
            // later clamps such a value to the screen edge.
            p.X = (ushort)rect.Left;
            p.Y = (ushort)rect.Top;
            this.Var_Position = p;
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
                UInt16 num;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out num))
                {
                    this.Var_Point = num;
                }
            }
        }

        public Cpoint Var_Position
        {
            get { return _Var_Position; }
            set
            {
                _Var_Position = value;
            }

        }

        public string VarDis_Positon
        {
            get { return _VarDis_Positon; }
            set
            {
                _VarDis_Positon = value;
                // The text must be "x,y" with integers. A string with no comma throws an index
                // error, non-numeric parts throw a format error, and any parts after the second
                // are ignored. Values are cast to ushort, so "-1,5" stores 65535 for X.
                string[] v = _VarDis_Positon.Split(new char[] { ',' });
                int x = int.Parse(v[0]);
                int y = int.Parse(v[1]);
                Cpoint p = new Cpoint();
                p.X = (ushort)x;
                p.Y = (ushort)y;
                this.Var_Position = p;
            }
        }
        public UInt16 V_Stop
        {
            get { return _V_Stop; }
            set { _V_Stop = value; }
        }
        public UInt16 V_Start
        {
            get { return _V_Start; }
            set { _V_Start = value; }
        }
        public UInt16 Icon_Stop
        {
            get { return _Icon_Stop; }
            set { _Icon_Stop = value; }
        }
        public UInt16 Icon_Start
        {
            get { return _Icon_Start; }
            set { _Icon_Start = value; }
        }
        public UInt16 Icon_End
        {
            get { return _Icon_End; }
            set { _Icon_End = value; }
        }
        
        public Byte Icon_lib
        {
            get { return _Icon_lib; }
            set { _Icon_lib = value; }
        }
        public Byte Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        public override UInt16 Id
        {
            get { return 0x5a01; }
        }

        public override bool CheckRange(UInt16 us)
        {
            // The accepted range is inclusive and 21 addresses wide: with Desc_Point 0x2000,
            // 0x2000 to 0x2014 match. The sum is cast to UInt16, so a Desc_Point above 0xFFEB
            // wraps dt below Desc_Point and then no value matches.
            UInt16 dt = (UInt16)(this.Desc_Point + 20);
            if (us >= this.Desc_Point && us <= dt)
                return true;
            else
                return false;
        }

        public override void GetData()
        {
            base.GetData();

            // Bytes 4 and 5 hold the fixed value 0x000A. Every 16-bit field after them is written
            // high byte first.
            this.Data[4] = 0x00;
            this.Data[5] = 0x0A;
            this.Data[6] = (byte)(this.Var_Point >> 8);
            this.Data[7] = (byte)this.Var_Point;

            // The default is the last pixel of the screen. A coordinate is used as given only when
            // it is inside the screen, so X 900 on an 800-wide screen is written as 799.
            UInt16 _x = (UInt16)(Globel.Width - 1);
            UInt16 _y = (UInt16)(Globel.Height - 1);

            if (this.Var_Position.X < Globel.Width)
                _x = this.Var_Position.X;
            if (this.Var_Position.Y < Globel.Height)
                _y = this.Var_Position.Y;

            this.Data[8] = (byte)(_x >> 8);
            this.Data[9] = (byte)_x;
            this.Data[10] = (byte)(_y >> 8);
            this.Data[11] = (byte)_y;
            // Bytes 12 and 13 are not written here, so they keep whatever base.GetData put there.
            this.Data[14] = (byte)(this.V_Stop >> 8);
            this.Data[15] = (byte)this.V_Stop;
            this.Data[16] = (byte)(this.V_Start >> 8);
            this.Data[17] = (byte)this.V_Start;
            this.Data[18] = (byte)(this.Icon_Stop >> 8);
            this.Data[19] = (byte)this.Icon_Stop;
            this.Data[20] = (byte)(this.Icon_Start >> 8);
            this.Data[21] = (byte)this.Icon_Start;
  


             this.Data[22] = (byte)(this.Icon_End >> 8);
           this.Data[23] = (byte)this.Icon_End;
            // Bytes 24 and 25 hold single-byte fields; CreatFromByte reads them from the same
            // offsets.
            this.Data[24] = this.Icon_lib;
            this.Data[25] = this.Mode;
        }
     
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // This mirrors GetData offset for offset: bytes 6 to 23 are big-endian pairs, e.g.
            // bt[6]=0x12 and bt[7]=0x34 give 0x1234.
            this.Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
            UInt16 x = (UInt16)((bt[8] << 8) + bt[9]);
            UInt16 y = (UInt16)((bt[10] << 8) + bt[11]);
            this.Var_Position = new Cpoint { X = x, Y = y };
            this.V_Stop = (UInt16)((bt[14] << 8) + bt[15]);
            this.V_Start = (UInt16)((bt[16] << 8) + bt[17]);
            this.Icon_Stop = (UInt16)((bt[18] << 8) + bt[19]);
            this.Icon_Start = (UInt16)((bt[20] << 8) + bt[21]);
            this.Icon_End = (UInt16)((bt[22] << 8) + bt[23]);
            this.Icon_lib = bt[24];
            // Any .ico whose name starts with the library digits, and no further digit, matches,
            // and the first one returned is used. If nothing matches, ICOFileName stays as it
            // was. A missing DD_SET folder throws.
            var files = System.IO.Directory.GetFiles(Globel.PrjFilePath + "\\DD_SET\\", Icon_lib.ToString()+"*.ico");
            // For library 23, "23.ico" is kept because index 2 holds '.', and "231.ico" is dropped
            // because index 2 holds '1'.
            files = Array.FindAll(files, f => !char.IsDigit(System.IO.Path.GetFileName(f)[Icon_lib.ToString().Length]));
            if (files.Length > 0)
            {
                this.ICOFileName = System.IO.Path.GetFileName(files[0]);
            }
            this.Mode = bt[25];
            // Rebuilding the text forms runs their setters, which parse them back into
            // Var_Position and Var_Point with the same values.
            this.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            this.VarStrPoint = this.Var_Point.ToString("X4");

            // Assigning each property to itself runs its setter again with the value just loaded.
            this.ICOFileName = this.ICOFileName;
            this.Var_MS = this.Var_MS;
        }
        /// <summary>
        /// Every field is copied. The position text is rebuilt from the source's Var_Position, and
        /// its setter then assigns a new Cpoint with the same coordinates.
        /// </summary>
        public override ShowBase Clone()
        {
            AnimateShow t = new AnimateShow();
            t.Desc_Point = this.Desc_Point;

            t.Icon_End = this.Icon_End;
            t.Icon_lib = this.Icon_lib;
            t.Icon_Start = this.Icon_Start;
            t.Icon_Stop = this.Icon_Stop;
            t.Mode = this.Mode;
            t.Pic_Id = this.Pic_Id;
            t.V_Start = this.V_Start;
            t.V_Stop = this.V_Stop;
            t.Var_Point = this.Var_Point;
            t.Var_Position = this.Var_Position;
            t.VarDis_Positon = this.Var_Position.X.ToString()+","+this.Var_Position.Y.ToString();
            t.VarStrPoint = this.Var_Point.ToString("X4");

            t.ICOFileName = this.ICOFileName;

            t.Var_MS = this.Var_MS;

            t.VarDescAddress = this.VarDescAddress;
            return t;
        }
        public override ShowBase Clone(string VarAdder)
        {
            AnimateShow t = new AnimateShow();
            t.Desc_Point = this.Desc_Point;

            t.Icon_End = this.Icon_End;
            t.Icon_lib = this.Icon_lib;
            t.Icon_Start = this.Icon_Start;
            t.Icon_Stop = this.Icon_Stop;
            t.Mode = this.Mode;
            t.Pic_Id = this.Pic_Id;
            t.V_Start = this.V_Start;
            t.V_Stop = this.V_Stop;
            t.Var_Point = this.Var_Point;
            t.Var_Position = this.Var_Position;
            t.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            t.VarStrPoint = this.Var_Point.ToString("X4");

            t.ICOFileName = this.ICOFileName;

            t.Var_MS = this.Var_MS;

            t.VarDescAddress = this.VarDescAddress;
            // This is set last, so a VarAdder that parses as hex replaces the copied Var_Point,
            // while text that does not parse leaves the copied number in place.
            t.VarStrPoint = VarAdder;
            return t;
        }
    }
}
