/*
 * Describes an incremental adjustment control: a variable address, a value mode, an adjust mode, a
 * step and lower and upper bounds. It moves these settings between .NET serialization (the
 * serialization constructor and GetObjectData), a 32-byte communication frame (CreatFromStream and
 * GetByte) and a point-table row (GetPoint). FEorFD and Tp_Code set each other, so that true goes
 * with 0xFE02 and false with 0xFD02. VP_Mode also sets DataLen, and VarStrPoint parses hex text
 * into Var_Point.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SelbeZo.ConfigInput
{
    /// <summary>
    /// 增量调节器
    /// </summary>
    [Serializable]
    public class IncManager : InputBase
    {
        #region 成员变量
        /// <summary>
        /// 字符串变量地址
        /// </summary>
        private string _VarStrPoint;
        /// <summary>
        /// FVP值
        /// </summary>
        public byte FVP_Mode;
        #endregion

        /// <summary>
        /// 控件描述
        /// </summary>
        public override string Desc
        {
            get
            {
                // An empty name falls back to the fixed label, but a null Var_Name is returned as
                // null, because null is not equal to "".
                if (Var_Name == "") return "增量调节";
                else return Var_Name;
            }
        }

        /// <summary>
        /// 用于一键设置
        /// </summary>
        public byte ConstByte = 0xFE;

        /// <summary>
        /// 目的地址数据
        /// </summary>
        private byte[] bbt = new byte[32];
        #region 构造函数

        /// <summary>
        /// 增量调节器
        /// </summary>
        public IncManager()
        {
            // The FEorFD setter also writes Tp_Code, so every instance built here starts with code
            // 0xFE02.
            this.FEorFD = true;
            this.FTDesc = "1.Adjusting mode: 0x00: - - <minus>, 0x01-0xFF: ++<plus>\r\n2.Set step size and bound  limits according to adjusting mode.\r\n Note: Hold the button to minus / plus continuously. ";
        }
        /// <summary>
        /// 控件备注
        /// </summary>
        public  string FTDesc
        {
            get
            {
                return ftdesc;
            }
            set
            {
                ftdesc = value;
            }
        }

        /// <summary>
        /// 新建窗体
        /// </summary>
        public override InputBase New()
        {
            return new IncManager();
        }

        /// <summary>
        /// 增量调节器
        /// </summary>
        public IncManager(SerializationInfo info, StreamingContext context)
            : base(info, context)//元件基础序列化操作
        {
            // A missing key throws, and the exception is swallowed, so fields read before the
            // failure keep their loaded values and the rest keep their defaults; streams saved
            // without Key_Mode or FEorFD still load this way.
            try
            {
                //显示变量获取
                Var_Point = info.GetUInt16("Var_Point");
                //显示变量处理方式
                VP_Mode = info.GetByte("VP_Mode");
                //调节方式
                Adj_Mode = info.GetByte("Adj_Mode");
                //0x00 单次调节,0x01 循环调节
                Return_Mode = info.GetByte("Return_Mode");
                //调节步长
                Adj_Step = info.GetUInt16("Adj_Step");
                //调节下限
                V_Min = info.GetInt16("V_Min");
                //调节上限
                V_Max = info.GetInt16("V_Max");
                Key_Mode = info.GetByte("Key_Mode");
                // Rebuilds the text address from the loaded number, e.g. 0x1A2B gives "1A2B", and
                // the setter parses that back to the same Var_Point.
                VarStrPoint = Var_Point.ToString("X4");
                // FEorFD is read last, and its setter then forces Tp_Code to 0xFE02 or 0xFD02 to
                // match.
                this.FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
            }
            catch { }
            //标题中文（Chinese）:增量调节
            //标题英文（English）:Incremental
            this.FTDesc = "1.Adjusting mode: 0x00: - - <minus>, 0x01-0xFF: ++<plus>\r\n2.Set step size and bound  limits according to adjusting mode.\r\n Note: Hold the button to minus / plus continuously. ";
        }

        /// <summary>
        /// 返回通讯本信息
        /// </summary>
        public override string[] GetPoint()
        {
            // Replaces a null name with "" so the remark column of the row is never null.
            if (Var_Name == null) Var_Name = "";
            // The row holds the page id, the address as "0x" plus four hex digits, a fixed type
            // label and the user's name.
            string[] values = new string[] { //序列（不用修改）
                Pic_Id.ToString(),
                //通讯点（用户填写）
                "0x"+Var_Point.ToString("X4"), 
                /*类型，不需要修改*/"Incremental Adjustment", 
                //备注，用户填写
                Var_Name};
            return values;
        }
        /// <summary>
        /// 序列化处理，不能更改序列化元素名称
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names here must match the ones the serialization constructor reads, or those
            // values load as defaults.
            base.GetObjectData(info, context);
            //显示变量地址
            info.AddValue("Var_Point", Var_Point);
            //显示变量处理方式
            info.AddValue("VP_Mode", VP_Mode);
            //调节方式
            info.AddValue("Adj_Mode", Adj_Mode);
            //0x00 单次调节,0x01 循环调节
            info.AddValue("Return_Mode", Return_Mode);
            //调节步长
            info.AddValue("Adj_Step", Adj_Step);
            //调节下限
            info.AddValue("V_Min", V_Min);
            //调节上限
            info.AddValue("V_Max", V_Max);
             // Key_Mode and FEorFD are written inside a try, matching the constructor, which also
             // reads them inside a try.
             try{
            info.AddValue("Key_Mode", Key_Mode);
            info.AddValue("FEorFD", FEorFD);
             }catch{}
        }

        #endregion

        #region 属性
        /// <summary>
        /// 显示变量地址
        /// </summary>
        public UInt16 Var_Point { get; set; }

        /// <summary>
        /// 字符串变量地址
        /// </summary>
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort isV;
                // Only text that parses as hex and fits in 16 bits updates Var_Point, e.g. "1A2B"
                // gives 6699; text like "G1" is stored, but Var_Point keeps its old value.
                if (UInt16.TryParse(_VarStrPoint, NumberStyles.HexNumber, null, out isV))
                {
                    this.Var_Point = isV;
                }
            }
        }

        /// <summary>
        /// 模式
        /// </summary>
        public byte VP_Mode
        {
            // Reading or writing the mode also sets DataLen: 0 gives 2, and any other byte value
            // gives 1.
            get { if (FVP_Mode == 0) { DataLen = 2; } else if (FVP_Mode > 0) { DataLen = 1; } else { DataLen = 0; } return FVP_Mode; }
            set { FVP_Mode = value; if (value == 0) { DataLen = 2; } else if (value > 0) { DataLen = 1; } else { DataLen = 0; } }
        }

        /// <summary>
        /// 调节方式
        /// </summary>
        public byte Adj_Mode { get; set; }
        /// <summary>
        /// 按键模式
        /// </summary>
        public byte Key_Mode { get; set; }
        /// <summary>
        /// 0x00 单次调节,0x01 循环调节
        /// </summary>
        public byte Return_Mode { get; set; }

        /// <summary>
        ///  调节步长
        /// </summary>
        public UInt16 Adj_Step { get; set; }
        /// <summary>
        /// 调节下限
        /// </summary>
        public Int16 V_Min { get; set; }
        /// <summary>
        /// 调节上限
        /// </summary>
        public Int16 V_Max { get; set; }

         public override UInt16 Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                // The change guard stops the loop with the FEorFD setter. For example, 0x1234 sets
                // FEorFD false, which writes 0xFD02 back, and that matches and stops; so any code
                // other than 0xFE02 ends up as 0xFD02.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xFE02)
                    {
                        this.FEorFD = true;
                    }
                    else
                        this.FEorFD = false;
                }
            }
        }
        private UInt16 _Tp_Code;
        /// <summary>
        /// FEorFD
        /// </summary>
        public bool FEorFD
        {
            get
            {
                return _FEorFD;
            }
            set
            {
                // Always writes Tp_Code back; the equality check in the Tp_Code setter ends the
                // loop between the two properties.
                _FEorFD = value;
                if (_FEorFD)
                {
                    Tp_Code = 0xFE02;
                }
                else Tp_Code = 0xFD02;
            }

        }
        /// <summary>
        /// FEorFD
        /// </summary>
        private bool _FEorFD;
        #endregion

        #region IDMTPort 成员
        /// <summary>
        /// 控件备注
        /// </summary>
        string ftdesc;

        /// <summary>
        /// 获取目的地址
        /// </summary>
        /// <returns>目的地址</returns>
        public override byte[] TargetBytes
        {
            get
            {
                // Returns the same 32-byte array each time; nothing in this class fills it.
                return bbt;
            }
        }

        /// <summary>
        /// 从通讯数据解析
        /// </summary>
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // Multi-byte fields are big-endian, high byte first. Tp_Code goes through its setter,
            // so FEorFD is updated too. Byte 16 is not read here, and the frame must hold at least
            // 29 bytes.
            Tp_Code = (UInt16)((breader[14] << 8) + breader[15]);
            Var_Point = (UInt16)((breader[17] << 8) + breader[18]);
            VP_Mode = breader[19];
            Adj_Mode = breader[20];
            Return_Mode = breader[21];
            Adj_Step = (UInt16)((breader[22] << 8) + breader[23]);
            // The 16-bit sum is cast to a signed value, e.g. 0xFF and 0x9C give 0xFF9C, which is
            // -100.
            V_Min = (Int16)((breader[24] << 8) + breader[25]);
            V_Max = (Int16)((breader[26] << 8) + breader[27]);
            Key_Mode = breader[28];
            // A frame sets no name, so an empty Var_Name becomes the default label returned by
            // Desc.
            Var_Name = Desc;
        }


        public override byte[] GetByte()
        {
            // The base supplies the buffer and this method fills bytes 16 to 31, so the base must
            // return at least 32 bytes. Byte 16 takes ConstByte (0xFE unless changed), and the
            // values are written high byte first, e.g. V_Min -100 gives 0xFF then 0x9C.
            byte[] B = base.GetByte();
            B[16] = ConstByte;
            B[17] = (byte)(Var_Point >> 8);
            B[18] = (byte)(Var_Point);
            B[19] = VP_Mode;
            B[20] = Adj_Mode;
            B[21] = Return_Mode;
            B[22] = (byte)(Adj_Step >> 8);
            B[23] = (byte)(Adj_Step);
            B[24] = (byte)(V_Min >> 8);
            B[25] = (byte)(V_Min);
            B[26] = (byte)(V_Max >> 8);
            B[27] = (byte)(V_Max);
            B[28] = this.Key_Mode;
            // The trailing bytes 29 to 31 are cleared so no earlier content is left in them.
            B[29] = 0;
            B[30] = 0;
            B[31] = 0;
            return B;
        }
        #region 复制部分

        /// <summary>
        /// Copies the settings field by field, FEorFD (and so Tp_Code) included. FTDesc comes from
        /// the new object's constructor.
        /// </summary>
        public override InputBase Clone()
        {
            IncManager incManager = new IncManager();

            incManager.Adj_Mode = Adj_Mode;
            incManager.Adj_Step = Adj_Step;
            incManager.AreaEnd = AreaEnd;
            incManager.AreaStart = AreaStart;
            incManager.Pic_Id = Pic_Id;
            incManager.Pic_Next = Pic_Next;
            incManager.Pic_On = Pic_On;
            incManager.Return_Mode = Return_Mode;
            incManager.V_Max = V_Max;
            incManager.V_Min = V_Min;
            incManager.Var_Point = Var_Point;
            // Setting the mode through the property also gives the copy the matching DataLen.
            incManager.VP_Mode = VP_Mode;
            // Parses back to the same Var_Point, which keeps the text and numeric addresses
            // consistent.
            incManager.VarStrPoint = Var_Point.ToString("X4");
            incManager.Key_Mode = Key_Mode;

            incManager.Keying = Keying;
            incManager.KeyCode = KeyCode;
            incManager.IVRing = IVRing;
            incManager.IVRCode = IVRCode;
            incManager.IVRLen = IVRLen;
            // Set last, so the copy's Tp_Code becomes 0xFE02 or 0xFD02 to match this object.
            incManager.FEorFD = this.FEorFD;
            return incManager;
        }
        public override InputBase Clone(String VarAdder)
        {
            IncManager incManager = new IncManager();

            incManager.Adj_Mode = Adj_Mode;
            incManager.Adj_Step = Adj_Step;
            incManager.AreaEnd = AreaEnd;
            incManager.AreaStart = AreaStart;
            incManager.Pic_Id = Pic_Id;
            incManager.Pic_Next = Pic_Next;
            incManager.Pic_On = Pic_On;
            incManager.Return_Mode = Return_Mode;
            incManager.V_Max = V_Max;
            incManager.V_Min = V_Min;
            incManager.Var_Point = Var_Point;
            incManager.VP_Mode = VP_Mode;
            incManager.VarStrPoint = Var_Point.ToString("X4");
            // Replaces the copied address with VarAdder. If VarAdder is not valid hex, the copy
            // stores that text, but Var_Point keeps the value copied from this object.
            incManager.VarStrPoint = VarAdder;
            incManager.Key_Mode = Key_Mode;

            incManager.Keying = Keying;
            incManager.KeyCode = KeyCode;
            incManager.IVRing = IVRing;
            incManager.IVRCode = IVRCode;
            incManager.IVRLen = IVRLen;
            incManager.FEorFD = this.FEorFD;
            return incManager;
        }
        #endregion
        #endregion
    }
}
