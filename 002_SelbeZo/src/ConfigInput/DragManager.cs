/*
 * Holds the settings of a drag-adjust touch control and moves them between three forms: the object
 * itself, .NET serialization (GetObjectData plus the matching constructor), and a 32-byte device
 * record (GetByte and CreatFromStream). VarStrPoint is the text form of Var_Point. Tp_Code and
 * FEorFD mirror each other, so after either one is set the code is 0xFE03 or 0xFD03. Clone copies
 * every setting into a new instance, optionally with a new address text.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace SelbeZo.ConfigInput
{
    /// <summary>
    /// 拖动调节（触控类型 0x03，触控码 0xFE03/0xFD03）
    /// </summary>
    [Serializable]
    public class DragManager : InputBase
    {
        #region 成员变量
        /// <summary>
        /// Text form of the address; if it holds text that is not hex, it no longer matches
        /// Var_Point.
        /// </summary>
        private string _VarStrPoint;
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
                if (Var_Name == "") return "拖动调节";
                else return Var_Name;
            }
        }

        #region 构造函数
        /// <summary>
        /// FEorFD 为 true，触控码 0xFE03
        /// </summary>
        public DragManager()
        {
            // Setting FEorFD also sets Tp_Code to 0xFE03.
            FEorFD = true;
            FTDesc = FTDescText;
        }

        private const string FTDescText = "1.Drag on the touch area to adjust the value of the VP address.\r\n" +
            "2.Adjusting mode: the high and low half of Adj_Mode hold the two choices of the property window.";

        public override InputBase New()
        {
            return new DragManager();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 用于一键设置的分隔字节
        /// </summary>
        public byte ConstByte = 0xFE;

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
                // HexNumber accepts "1A2B" as 0x1A2B but rejects a "0x" prefix, values over FFFF
                // and empty text. On rejection Var_Point keeps its earlier value.
                if (UInt16.TryParse(_VarStrPoint, NumberStyles.HexNumber, null, out v))
                {
                    this.Var_Point = v;
                }
            }
        }

        /// <summary>
        /// 调节方式：高 4 位、低 4 位各是一项选择（属性窗口的 comboBox1、comboBox2，各 0..2）
        /// </summary>
        public byte Adj_Mode { get; set; }

        /// <summary>
        /// 0xFE03 时 FEorFD 为 true，其他值都变为 0xFD03；两个设置器互相调用，值不变时停止
        /// </summary>
        public override UInt16 Tp_Code
        {
            get { return _Tp_Code; }
            set
            {
                // The equality check ends the mutual calls. Setting 0x1234 stores it; FEorFD=false
                // then sets 0xFD03, which is stored and calls FEorFD=false again. That call's
                // Tp_Code=0xFD03 now matches, so it stops.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xFE03) FEorFD = true;
                    else FEorFD = false;
                }
            }
        }

        /// <summary>
        /// 数据自动上传：true 为 0xFE03，false 为 0xFD03
        /// </summary>
        public bool FEorFD
        {
            get { return _FEorFD; }
            set
            {
                // The flag is stored before Tp_Code is set, so the nested call back from Tp_Code
                // sees the same value and the recursion ends after one round.
                _FEorFD = value;
                if (_FEorFD) Tp_Code = 0xFE03;
                else Tp_Code = 0xFD03;
            }
        }

        /// <summary>
        /// 控件说明
        /// </summary>
        public string FTDesc { get; set; }
        #endregion

        #region 序列化
        public DragManager(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Var_Point is restored first so that the text form can be built from it as four hex
            // digits; for example, 0x00A0 becomes "00A0".
            Var_Point = info.GetUInt16("Var_Point");
            Adj_Mode = info.GetByte("Adj_Mode");
            VarStrPoint = Var_Point.ToString("X4");
            // The stored flag decides Tp_Code, because Tp_Code is not among the values this class
            // stores.
            FEorFD = info.GetBoolean("FEorFD");
            FTDesc = FTDescText;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // These keys must match the names read in the deserialization constructor. The text
            // form, FTDesc and ConstByte are not stored; they are rebuilt or reset on load.
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Adj_Mode", Adj_Mode);
            info.AddValue("FEorFD", FEorFD);
        }
        #endregion

        #region 13 号文件记录：GetByte / CreatFromStream
        /// <summary>
        /// 每次取一个新的 32 字节记录（两行，每行 16 字节）
        /// </summary>
        public override byte[] TargetBytes
        {
            // A new array on each read, so one record being filled never shares its buffer with
            // another.
            get { return new byte[32]; }
        }

        /// <summary>
        /// 0-15 基本触控；16 0xFE、17-18 变量地址（高字节在前）、19 调节方式、20-31 为 0
        /// </summary>
        public override byte[] GetByte()
        {
            // Bytes 16 to 19 are written into whatever base.GetByte returns, which must be at
            // least 20 bytes long.
            byte[] b = base.GetByte();
            b[16] = ConstByte;
            // The address is written high byte first: 0x1234 gives 12 then 34.
            b[17] = (byte)(Var_Point >> 8);
            b[18] = (byte)Var_Point;
            b[19] = Adj_Mode;
            return b;
        }

        /// <summary>
        /// 按 GetByte 的布局读回；16 的 0xFE 跳过
        /// </summary>
        public override void CreatFromStream(byte[] bt)
        {
            base.CreatFromStream(bt);
            // Bytes 14 and 15 hold the touch code, high byte first. FE 03 sets FEorFD true; any
            // other code ends as 0xFD03.
            Tp_Code = (UInt16)((bt[14] << 8) + bt[15]);
            Var_Point = (UInt16)((bt[17] << 8) + bt[18]);
            Adj_Mode = bt[19];
            VarStrPoint = Var_Point.ToString("X4");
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
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "Drag Adjustment", Var_Name };
        }

        #region 复制
        /// <summary>
        /// 复制全部设置，包括 FEorFD（触控码）
        /// </summary>
        public override InputBase Clone()
        {
            DragManager a = new DragManager();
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
            // The text is rebuilt from Var_Point, so non-hex text in the source is not carried
            // over.
            a.VarStrPoint = Var_Point.ToString("X4");
            a.Adj_Mode = Adj_Mode;
            // Set last, so the copy's Tp_Code is 0xFE03 or 0xFD03 to match the source.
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
