/*
 * Models a touch input that is stored in one of two record forms, basic touch or key return,
 * chosen by BaseTouch. CreatFromStream decodes a byte record into the numeric fields, and GetByte
 * writes them back at matching offsets. The serialization constructor and GetObjectData carry the
 * same numbers through .NET serialization. KeyValue and VarStrPoint hold hex text whose setters
 * push parsed values into Key_Code and Var_Point. The Tp_Code and FEorFD setters call each other
 * to keep the two in step.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelbeZo.ConfigInput
{
    [Serializable]
    public class KeyCodeReturn : SelbeZo.ConfigInput.InputBase
    {
        /// <summary>
        /// Falls back to one of two fixed labels, picked by BaseTouch, only when Var_Name is the
        /// empty string. A null Var_Name is returned as null, which is why GetPoint turns null into
        /// "" first.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                {
                    if (!BaseTouch)
                        return ("按键返回");
                    else
                        return ("基本触控");
                }
                else
                    return Var_Name;
            }
        }
        //添加到已有objectdata以便进行序列化 
        #region 按键返回键值
        public byte ConstByte = 0xFE;
        private string _KeyValue;
        private UInt16 _Tp_Code;
        private bool _FEorFD; //用于选择0xFE05与0xFD05选项
        public KeyCodeReturn()
        {
            this.BaseTouch = false;
            // Goes through the FEorFD setter, which sets Tp_Code to 0xFE05, so a new instance
            // starts in key-return form with both properties consistent.
            this.FEorFD = true;
            FTDesc = "1. Set return value for button Set a return value for button and write the value into given VP address.\r\n"+
                "2. Basic Control \r\n\ta). Switch to particular image ID \r\n"+
                "\tb). Add press effect for buttons \r\n"+
                "3. Create button, valid keycode 0x0030-0x0039 (0-9),0x002E(.)0x002D(+/-),0x00F0(Cancel),0x00F1(Confirm),0x00F2(Backspace)";
        }
        #region 暂不定义，根据平台软件规定可响应的按键代码多少确定
        private String _VarStrPoint;
        private UInt16 _Var_Point;
        private Byte _VP_Mode;//规定VP的45°还是90°（无实现）
        private UInt16 _Key_Code;
        private bool _BaseTouch;
        //值取00-0F 按低四位相加后可以触发2种以上的按钮
        //其值数字转换为ASCII码表示字符，+0x30 --0x30表示二进制码加30为ASCII码地址 
        //转换后ASCII码对应的 0x30-0x39，即0-9；0x21-0x2A，即!...),0X2B,0X2C,0x2D,0x2E,0x2F 即+,-,/,.;089?
        //按键判断时，取第4字节数据 如=30转0x30对应0,8,21对应!,9,22对应"等。0x9~0xE为未使用区  
        //配置数据中按键码均为0XFE 表示是按键返回模式 控件以此判断该类型按钮事件
        //
        public string FTDesc { get; set; }
        public override InputBase New()
        {
            return new KeyCodeReturn();
        }
        #endregion
        #endregion 

        #region 基本方法定义
        /// <summary>
        /// Column 1 shows Var_Point as four-digit hex with a 0x prefix; for example, 6699 becomes
        /// 0x1A2B.
        /// </summary>
        public override string[] GetPoint()
        {
            if (this.Var_Name == null)
                this.Var_Name = "";
            string[] sNum = new string[4];
            sNum[0] = base.Pic_Id.ToString();//当前画面ID
            sNum[1] = "0x" + this.Var_Point.ToString("X4");//控件地址
            sNum[2] = this.Desc.ToString();//描述
            sNum[3] = "" + this.Var_Name + "";//变量名称

            return sNum;
        }
        #region 序列化相关
        //序列化构造函数
        public KeyCodeReturn(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Keys must match the names written in GetObjectData. This constructor does not run
            // the parameterless one, so every value comes from info or is rebuilt below.
            Var_Point = info.GetUInt16("Var_Point");
            VP_Mode = info.GetByte("VP_Mode");
            Key_Code = info.GetUInt16("Key_Code");
            BaseTouch = info.GetBoolean("BaseTouch");
            // The hex text is not stored. It is rebuilt from the numbers, and the setters parse it
            // back to the same value: Key_Code 0x0031 gives "0031", which gives 0x0031 again.
            KeyValue = Key_Code.ToString("X4");
            VarStrPoint = Var_Point.ToString("X4");
            try
            {
                // Tp_Code is not serialized, so assigning FEorFD through its setter is what
                // restores it. If the entry cannot be read, the exception is swallowed and both
                // keep their current values.
                FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
            }
            catch
            { }
            FTDesc = "1. Set return value for button Set a return value for button and write the value into given VP address.\r\n" +
                "2. Basic Control \r\n\ta). Switch to particular image ID \r\n" +
                "\tb). Add press effect for buttons \r\n" +
                "3. Create button, valid keycode 0x0030-0x0039 (0-9),0x002E(.)0x002D(+/-),0x00F0(Cancel),0x00F1(Confirm),0x00F2(Backspace)";
        }
        //序列化方法
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("VP_Mode", this.VP_Mode);
            info.AddValue("Key_Code", this.Key_Code);
            info.AddValue("BaseTouch", this.BaseTouch);
            info.AddValue("FEorFD", this.FEorFD);
        }
        #endregion
        #region Property
        #region ---------------------响应区域-------------------------
        //保留地址
        public UInt16 Var_Point//保存的变量地址,需转为字符串。预留
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }
        public override string VarStrPoint
        {
            get{ return _VarStrPoint;  }
            // The text is always kept, but Var_Point changes only for valid hex that fits in 16
            // bits. "1A2B" sets 0x1A2B, while "0x1A2B" or "12345" leave Var_Point unchanged.
            set
            {
                _VarStrPoint = value;
                UInt16 varResult=0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out varResult))
                {
                    Var_Point = varResult;
                }
            }
        }
        //保留
        public Byte VP_Mode
        {
            get { return _VP_Mode; }
            set { _VP_Mode = value; }
        }
        public UInt16 Key_Code
        {
            get { return _Key_Code; }
            set { _Key_Code = value; }
        }
        public string KeyValue
        {
            get { return _KeyValue; }
            set
            {
                // Same rule as VarStrPoint: "00F1" sets Key_Code to 0x00F1, and text that does not
                // parse leaves Key_Code as it was.
                _KeyValue = value;
                UInt16 varResult = 0;
                if (UInt16.TryParse(_KeyValue, System.Globalization.NumberStyles.HexNumber, null, out varResult))
                {
                    Key_Code = varResult;
                }
            }
        }
        //基本触控选项 为真时,所有响应区域只用判断键值是否有按键（0）按下
        //用于文本键盘输入时的响应判断。
        //配置数据 类型 1字节+地址2字节+1字节（高位0 低2 DGUS1.54本控件无高2） +键值2字节  共7字节
        public bool BaseTouch
        {
            get { return _BaseTouch; }
            set { _BaseTouch = value; }
        }
        //Tp_Code为0xFE05时FEorFD选项自动勾选
        public override UInt16 Tp_Code
        {
            get { return _Tp_Code; }
            set {
                    // This change check ends the mutual calls with FEorFD. Assigning 0x1234 first
                    // stores 0x1234, then FEorFD becomes false and its setter writes 0xFD05 back
                    // here; the nested write of an unchanged value stops the chain. Any value
                    // other than 0xFE05 therefore ends as 0xFD05.
                    if (_Tp_Code != value)
                    {
                        _Tp_Code = value;
                        //根据设置，判断选项自动勾选
                        if (_Tp_Code == 0xFE05)
                        {
                            this.FEorFD = true;
                        }
                        else
                            this.FEorFD = false;
                    }
                }
        }
        //选择类型为FE05
        public bool FEorFD
        {
            get { return _FEorFD; }
            set
            {
                // There is no change check here, so every assignment rewrites Tp_Code: true gives
                // 0xFE05 and false gives 0xFD05.
                _FEorFD = value;
                if (_FEorFD)
                {
                    this.Tp_Code = 0xFE05;
                }
                else
                    this.Tp_Code = 0xFD05;
            }
        }
        
        #endregion --------------------响应区域-------------------------

        #region-----------------  数据段属性 ----------------------------
        /// <summary>
        /// 公用属性，指定应答长度
        /// </summary>
        override public byte[] TargetBytes
        //定义本属性的目的是通过配置数据获得控件数据的字节长度
        {
            get {
                // Each call returns a new zero-filled array. Its length is 16 in basic-touch form
                // and 32 otherwise, matching the highest offset GetByte writes in each branch.
                if (this.BaseTouch)
                {
                    return new byte[16];
                }
                else
                {
                    return new byte[32];
                }
                 
            }
        }

        /// <summary>
        /// The base class reads the common part first. The branch then depends on BaseTouch as it
        /// stands after that call; the buffer must reach index 21 in key-return form and index 15
        /// in basic-touch form.
        /// </summary>
        public override void CreatFromStream(byte[] breader)//用byte[]流构建一个控件,取配置数据
        //1.44以后版本控件位置在常用信息基础上增了4字节长度。
        {
           //取数--------在PIC平台类实现
            base.CreatFromStream(breader);
            //-------------------------------
            if (!this.BaseTouch)
            {
                //修改程序中的指定元素值
                //配置数据 类型 1字节+地址2字节+项 +键值2字节  共7字节
                this.Tp_Code = (UInt16)((breader[14] << 8) + breader[15]);
                // Values are read high byte first: 0x10 at index 17 and 0x20 at 18 give Var_Point
                // 0x1020. Tp_Code just above passes through its setter, so any value other than
                // 0xFE05 is stored as 0xFD05.
                this.Var_Point = (UInt16)((breader[17] << 8) + breader[18]);
                this.VP_Mode = breader[19];
                this.Key_Code = (UInt16)((breader[20] << 8) + breader[21]);
                KeyValue=this.Key_Code.ToString("X4");
                VarStrPoint=this.Var_Point.ToString("X4");
                if(this.Tp_Code==0xFE05)
                    this.FEorFD = true;
                else
                this.FEorFD = false;
                // Copying Desc into Var_Name fixes an empty name as the default label.
                this.Var_Name = this.Desc;
            }
            else
            {
                // In basic-touch form the key code sits in bytes 14 and 15, the slot the other
                // form uses for Tp_Code.
                this.Key_Code = (UInt16)((breader[14] << 8) + breader[15]);
                KeyValue = this.Key_Code.ToString("X4");
                this.Var_Name = this.Desc;
            }
        }
        public override byte[] GetByte()//生成配置数据流
        {
            //根据占位获得数据
            byte[] breader = base.GetByte();
            // Basic-touch form changes only bytes 14 and 15, high byte first, so the base buffer
            // needs at least 16 bytes.
            if (BaseTouch)
            {
                //修改程序中的指定元素值
                breader[14] = (byte)(Key_Code >> 8);
                breader[15] = (byte)Key_Code;
                return breader;
            }
            else
            {
                // Offsets mirror CreatFromStream, so Var_Point, VP_Mode and Key_Code read back
                // unchanged. Bytes 22 to 31 are cleared, so the base buffer must be at least 32
                // bytes long.
                breader[16] = ConstByte;
                breader[17] = (byte)(Var_Point >> 8);
                breader[18] = (byte)(Var_Point);
                breader[19] = VP_Mode;
                //修改程序中的指定元素值
                breader[20] = (byte)(Key_Code >> 8);
                breader[21] = (byte)Key_Code;
                breader[22] = 0;
                breader[23] = 0;
                breader[24] = 0;
                breader[25] = 0;
                breader[26] = 0;
                breader[27] = 0;
                breader[28] = 0;
                breader[29] = 0;
                breader[30] = 0;
                breader[31] = 0;
                return breader;
            }
        }
        #endregion 数据段
       
        #region 克隆函数
        public override InputBase Clone()
        {
            // The copy is built through property setters, so the text fields and Tp_Code are
            // recomputed from the copied numbers rather than copied.
            KeyCodeReturn ret = new KeyCodeReturn();
            ret.AreaEnd = AreaEnd;
            ret.AreaStart = AreaStart;
            ret.Key_Code = this.Key_Code;
            // BaseTouch is copied before anything that depends on the record length. FEorFD is
            // copied last, which also sets Tp_Code.
            ret.BaseTouch = this.BaseTouch;
            ret.Pic_Id = this.Pic_Id;
            ret.Pic_Next = this.Pic_Next;
            ret.Pic_On = this.Pic_On;
            ret.Var_Point = this.Var_Point;
            ret.VP_Mode = this.VP_Mode;
            ret.KeyValue = this.Key_Code.ToString("X4");
            ret.VarStrPoint = Var_Point.ToString("X4");
            ret.Var_Name = this.Var_Name;
            ret.Keying=this.Keying;
            ret.KeyCode = this.KeyCode;
            ret.IVRing = this.IVRing;
            ret.IVRCode = this.IVRCode;
            ret.IVRLen = this.IVRLen;
            ret.FEorFD = this.FEorFD;
            return ret;
        }
        public override InputBase Clone(string VarAdder)
        {
            KeyCodeReturn ret = new KeyCodeReturn();
            ret.AreaEnd = AreaEnd;
            ret.AreaStart = AreaStart;
            ret.Key_Code = this.Key_Code;
            ret.BaseTouch = this.BaseTouch;
            ret.Pic_Id = this.Pic_Id;
            ret.Pic_Next = this.Pic_Next;
            ret.Pic_On = this.Pic_On;
            ret.Var_Point = this.Var_Point;
            ret.VP_Mode = this.VP_Mode;
            ret.KeyValue = this.Key_Code.ToString("X4");

            ret.VarStrPoint = Var_Point.ToString("X4");
            ret.Var_Name = this.Var_Name;
            // This overrides the address text set just above. Var_Point takes VarAdder's value
            // only if it parses as 16-bit hex; otherwise it keeps the copied number while
            // VarStrPoint shows VarAdder.
            ret.VarStrPoint = VarAdder;
            ret.Keying = this.Keying;
            ret.KeyCode = this.KeyCode;
            ret.IVRing = this.IVRing;
            ret.IVRCode = this.IVRCode;
            ret.IVRLen = this.IVRLen;
            ret.FEorFD = this.FEorFD;
            return ret;
        }
        #endregion
        #endregion
        #endregion 基本方法定义
    }
}
