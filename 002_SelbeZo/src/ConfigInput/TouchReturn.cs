/*
 * TouchReturn is an input item that records a 16-bit address (Var_Point) and a mode byte and
 * carries them through binary serialization, a fixed byte record and clones. In that record,
 * GetByte writes bytes 16 to 19 on top of the array from the base class, and CreatFromStream reads
 * bytes 17 to 19 back. Var_Point and its hex text VarStrPoint are kept in step: loaders and clones
 * set the number, then rebuild the text. Setting the text alone updates the number only when it
 * parses as hex.
 */
using System;
using SelbeZo.ConfigShow;
using System.Runtime.Serialization;
using SelbeZo.ConfigInput;

namespace SelbeZo.ConfigInput
{
    [Serializable()]
    public class TouchReturn : InputBase
    {
        private string _VarStrPoint;
        private UInt16 _Var_Point;
        private byte _VP_Mode;
        public override string Desc
        {
            get
            {
                return "按键值返回";
            }
        }

        /// <summary>
        /// GetByte writes this into byte 16, and CreatFromStream never reads it back.
        /// </summary>
        public byte ConstByte = 0xFE;


        byte[] bbt= new byte[32];
        /// <summary>
        /// The same 32-byte array instance is returned on every read.
        /// </summary>
        public override byte[] TargetBytes
        {
            get { return this.bbt; }
         
        }
        public TouchReturn()
        {
        }
        public override InputBase New()
        {
            return new TouchReturn();
        }

        /// <summary>
        /// A null Var_Name is replaced with "" before the row is built, and the address is shown as
        /// "0x" plus four hex digits, e.g. 0x1A2B.
        /// </summary>
        public override string [] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
              return new string[] { this.Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "按键值返回", Var_Name };
        }

        public TouchReturn(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.Var_Point = info.GetUInt16("Var_Point");
            this.VP_Mode = info.GetByte("VP_Mode");
            // The text form is rebuilt from the restored number so both forms match after loading.
            this.VarStrPoint = this.Var_Point.ToString("X4");

        }


        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            base.SetPosition(rect);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("VP_Mode", this.VP_Mode);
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
                // Parsed as hex with no prefix: "1A2B" sets Var_Point to 0x1A2B, but "0x1A2B" or
                // "12345" fails, and then Var_Point keeps its old value while the text still
                // changes.
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out num))
                {
                    this.Var_Point = num;
                }
            }
        }

        public byte VP_Mode
        {
            get { return _VP_Mode; }
            set { _VP_Mode = value; }
        }

        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);

            // Big-endian: bytes 0x1A and 0x2B give 0x1A2B.
            this.Var_Point = (UInt16)((breader[17] << 8) + breader[18]);
            this.VP_Mode = breader[19];
            this.VarStrPoint = this.Var_Point.ToString("X4");
        }

        public override byte[] GetByte()
        {
            byte[] bt = base.GetByte();
            bt[16] = this.ConstByte;
            // High byte first, the reverse of the read in CreatFromStream.
            bt[17] = (byte)(this.Var_Point >> 8);
            bt[18] = (byte)this.Var_Point;
            bt[19] = this.VP_Mode;
            return bt;
        }

        public override InputBase Clone()
        {
            TouchReturn t = new TouchReturn();


            t.VP_Mode = this.VP_Mode;
            t.Var_Point = this.Var_Point;
            t.VarStrPoint = this.Var_Point.ToString("X4");
            return t;

        }
        public override InputBase Clone(string VarAdder)
        {
            TouchReturn t = new TouchReturn();


            t.VP_Mode = this.VP_Mode;
            t.Var_Point = this.Var_Point;
            t.VarStrPoint = this.Var_Point.ToString("X4");
            // This runs after the copy, so a VarAdder that parses as hex replaces the copied
            // Var_Point; if it does not parse, the copied number stays.
            t.VarStrPoint = VarAdder;
            return t;

        }
    }
}
