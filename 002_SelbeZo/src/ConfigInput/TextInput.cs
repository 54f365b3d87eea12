/*
 * Holds the settings of a text input control and converts them between four forms: typed
 * properties, "x,y" and hex strings for editing, named serialization entries, and a byte block at
 * offsets 16 to 55 of the buffer from the base GetByte. Each of the five Cpoint position
 * properties has a string twin whose setter parses back into it. So every path that changes the
 * points (PositionChange, the deserializing constructor, CreatFromStream, Clone) rebuilds the
 * strings afterwards. VarStrPoint and TextColor feed VarPoint and DisColor the same way through
 * hex parsing. FEorFD and Tp_Code set each other, so setting either leaves Tp_Code at 0xfe06 or
 * 0xfd06.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SelbeZo.ConfigInput
{
	// 定义传递数据类型
	/// <summary>
	/// Description of TextInput.
	/// </summary>
	[Serializable]
	public class TextInput : InputBase
	{
		/// <summary>
		/// Defaults for a new control only; the deserializing constructor does not run this, so its
		/// fields start from zero instead.
		/// </summary>
		public TextInput()
		{
			Font_Hor = 16;
			Font_Ver = 16;
			
			// The VP_Len_Max setter below writes DataLen again, so both end at 2.
			DataLen = 2;
			PIC_KB = -1;
			// Through the FEorFD setter this also sets Tp_Code to 0xfe06.
			FEorFD = true;
			
			// Each setter parses its "x,y" text into the matching Cpoint, so Area_KB_Start,
			// Area_KB_End, Scan_Area_Start, Scan_Area_End and Area_KB_Positon all start at (0,0).
			Area_KB_SPositon = "0,0";
			Area_KB_EPositon = "0,0";
			Area_Start = "0,0";
			Area_End = "0,0";
			Key_DisPosition = "0,0";
			
			Scan_Return_Mode = 0x55;
			VP_Len_Max = 2;
			
			FTDesc = "1.Create buttons in particular position on designated image ID to input words\r\n2.Max length of text variable is 0x7B (words). End mark 0xFFFF will be added in the end of text data, so the space of text data is VP_Len_Max + 1.\r\n3.Use user-defined font files to change fonts, sizes for texts.";
		}
		
        /// <summary>
        /// Help text that is not written by GetObjectData, so the deserializing constructor assigns
        /// it again; Clone leaves the copy's constructor value.
        /// </summary>
        public string FTDesc { get; set; }

		/// <summary>
		/// Falls back to the fixed label only when Var_Name is exactly the empty string; a null
		/// Var_Name is returned as null.
		/// </summary>
		public override string Desc
        {
            get
            {
                if (Var_Name == "") return "ASCII 录入";
                else return Var_Name;
            }
        }

        /// <summary>
        /// Returns a default-configured instance, unlike Clone, which copies this one's settings.
        /// </summary>
        public override InputBase New()
        {
            return new TextInput();
        }

        public override string[] GetInitData()
        {
        	//5文本录入	录入系数	录入参数			变量地址
            string[] Tag = new string[4];
            Tag[0] = "5";
            // DataLen follows VP_Len_Max because that property's getter and setter both write it;
            // VP_Len_Max 2 gives "2" here.
            Tag[1] = DataLen.ToString();
            Tag[2] = DataConfig;
            Tag[3] = VarStrPoint;

            return Tag;
        }


		public override string[] GetPoint()
		{
			// Replacing null with "" is kept on the object, so Tag[3] and later reads of Var_Name
			// are never null after this call.
			if (Var_Name == null) Var_Name = "";
			string[] Tag = new string[4];
			Tag[0] = Pic_Id.ToString();
			// "X4" pads to four uppercase hex digits, e.g. VarPoint 0x1A gives "0x001A".
			Tag[1] = "0x" + VarPoint.ToString("X4");
			Tag[2] = "Text Input";
            Tag[3] = Var_Name;
			return Tag;
		}

        /// <summary>
        /// Rescales the five stored positions by the zoom factors, rounding to nearest by adding
        /// 0.5 before truncating: X 100 at xZoom 1.5 gives 150.5, stored as 150; X 101 gives 152.0,
        /// stored as 152. Only X and Y of each rectangle are used; the size 10 is ignored. The
        /// string forms are rebuilt at the end, after all points are set, so their setters parse
        /// back the new values.
        /// </summary>
        public void PositionChange(float xZoom, float yZoom)
        {
            // 触摸按钮
            fRect = new Rectangle((int)(Scan_Area_Start.X * xZoom + 0.5), (int)(Scan_Area_Start.Y * yZoom + 0.5), 10, 10);
            // Cp is a reused scratch value; Cpoint is a struct, so assigning it to a property
            // stores a copy and refilling Cp for the next point leaves earlier ones unchanged.
            Cp.X = (UInt16)fRect.X;
            Cp.Y = (UInt16)fRect.Y;
            Scan_Area_Start = Cp;

            fRect = new Rectangle((int)(Scan_Area_End.X * xZoom + 0.5), (int)(Scan_Area_End.Y * yZoom + 0.5), 10, 10);
            Cp.X = (UInt16)fRect.X;
            Cp.Y = (UInt16)fRect.Y;
            Scan_Area_End = Cp;

            fRect = new Rectangle((int)(Area_KB_Positon.X * xZoom + 0.5), (int)(Area_KB_Positon.Y * yZoom + 0.5), 10, 10);
            Cp.X = (UInt16)fRect.X;
            Cp.Y = (UInt16)fRect.Y;
            Area_KB_Positon = Cp;

            fRect = new Rectangle((int)(Area_KB_Start.X * xZoom + 0.5), (int)(Area_KB_Start.Y * yZoom + 0.5), 10, 10);
            Cp.X = (UInt16)fRect.X;
            Cp.Y = (UInt16)fRect.Y;
            Area_KB_Start = Cp;

            fRect = new Rectangle((int)(Area_KB_End.X * xZoom + 0.5), (int)(Area_KB_End.Y * yZoom + 0.5), 10, 10);
            Cp.X = (UInt16)fRect.X;
            Cp.Y = (UInt16)fRect.Y;
            Area_KB_End = Cp;

            Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
            Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();
            Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();
            Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
            Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
        }
		/// <summary>
		/// Scratch rectangle used by PositionChange to hold each scaled point.
		/// </summary>
		[NonSerialized]
		private Rectangle fRect;
		// 创建序列化数据的方法
        public TextInput(SerializationInfo info, StreamingContext context):base(info, context)
		{
            #region 解析

            // Reads the keys that GetObjectData writes, with identical names. A failure in this
            // outer block (missing key, wrong type) shows a message box and skips the rest. The
            // remaining fields then keep their zero values, since the parameterless constructor's
            // defaults were never applied.
            try
            {

                VarPoint = info.GetUInt16("VarPoint");
                VP_Len_Max = info.GetByte("VP_Len_Max");
                Scan_Mode = info.GetByte("Scan_Mode");
                Lib_Id = info.GetByte("Lib_Id");
                Font_Hor = info.GetByte("Font_Hor");
                Font_Ver = info.GetByte("Font_Ver");
                Cusor_Color = info.GetByte("Cusor_Color");
                DisColor = info.GetUInt16("DisColor");
                ShowColor = (Color)info.GetValue("ShowColor", typeof(Color));
                Scan_Area_Start = (Cpoint)info.GetValue("Scan_Area_Start", typeof(Cpoint));
                Scan_Area_End = (Cpoint)info.GetValue("Scan_Area_End", typeof(Cpoint));
                KB_Source = info.GetByte("KB_Source");
                PIC_KB = info.GetInt16("PIC_KB");
                Area_KB_Start = (Cpoint)info.GetValue("Area_KB_Start", typeof(Cpoint));
                Area_KB_End = (Cpoint)info.GetValue("Area_KB_End", typeof(Cpoint));
                Area_KB_Positon = (Cpoint)info.GetValue("Area_KB_Positon", typeof(Cpoint));

                // The string forms are not stored, so they are rebuilt from the points just read;
                // each setter parses its text back to the same point.
                Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
                Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();
                Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
                Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
                Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();

                // Four-digit hex text, e.g. VarPoint 0x00A3 gives "00A3"; the VarStrPoint and
                // TextColor setters parse it back into VarPoint and DisColor.
                VarStrPoint = VarPoint.ToString("X4");
                TextColor = DisColor.ToString("X4");
                // FEorFD, Scan_Return_Mode and DISPLAY_EN may be absent from older saved data. A
                // missing key throws, which is caught here, and the values already set stay in
                // place: the new-control defaults for the first two.
                FEorFD = true;
                Scan_Return_Mode = 0x55;
                try
                {
                    // The three reads share one try, so a missing FEorFD key also skips
                    // Scan_Return_Mode and DISPLAY_EN even when they are present, and DISPLAY_EN
                    // then stays 0.
                    FEorFD = (Boolean)info.GetValue("FEorFD", typeof(Boolean));

                    Scan_Return_Mode = info.GetByte("Scan_Return_Mode");
                    DISPLAY_EN = info.GetByte("DISPLAY_EN");
                }
                catch
                { }
                // Needed here because this constructor does not run the parameterless one that
                // normally sets the help text.
                FTDesc = "1.Create buttons in particular position on designated image ID to input words\r\n2.Max length of text variable is 0x7B (words). End mark 0xFFFF will be added in the end of text data, so the space of text data is VP_Len_Max + 1.\r\n3.Use user-defined font files to change fonts, sizes for texts.";
            }
            catch (Exception err)
            {
                // The error is only shown; construction still completes with whatever was read
                // before the failure.
                MessageBox.Show(err.Message);
            }
            #endregion
        }

        // 实现 ISerializable 接口的方法，用来实现对 TextInput 对象的自定义序列化
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            // The base entries go first. Strings, N_Dot, ConstCode and Tp_Code are not stored:
            // strings are rebuilt on load, and Tp_Code comes back through FEorFD.
            base.GetObjectData(info, context);

            info.AddValue("VarPoint", VarPoint);
            info.AddValue("VP_Len_Max", VP_Len_Max);
            info.AddValue("Scan_Mode", Scan_Mode);
            info.AddValue("Lib_Id", Lib_Id);
            info.AddValue("Font_Hor", Font_Hor);
            info.AddValue("Font_Ver", Font_Ver);
            info.AddValue("Cusor_Color", Cusor_Color);
            info.AddValue("DisColor", DisColor);
            info.AddValue("ShowColor", ShowColor);
            info.AddValue("Scan_Area_Start", Scan_Area_Start);
            info.AddValue("Scan_Area_End", Scan_Area_End);
            info.AddValue("KB_Source", KB_Source);
            info.AddValue("PIC_KB", PIC_KB);
            info.AddValue("Area_KB_Start", Area_KB_Start);
            info.AddValue("Area_KB_End", Area_KB_End);
            info.AddValue("Area_KB_Positon", Area_KB_Positon);
            info.AddValue("FEorFD", FEorFD);
            info.AddValue("Scan_Return_Mode", Scan_Return_Mode);
            info.AddValue("DISPLAY_EN", DISPLAY_EN);
            
        }

        /// <summary>
        /// Backing fields are marked NonSerialized; the values that persist go through the named
        /// keys in GetObjectData instead.
        /// </summary>
        [NonSerialized]
        private UInt16 _VarPoint;
        public UInt16 VarPoint
        {
            get { return this._VarPoint; }
            set { this._VarPoint = value; }
        }
        [NonSerialized]
         private string _VarStrPoint;
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            // The text is always kept, but VarPoint changes only when the text parses as a 16-bit
            // hex number. "1A2B" gives 0x1A2B. "XYZ", "10000" (too large) and "0x1A2B" (HexNumber
            // takes no prefix) all leave VarPoint unchanged.
            set
            {
                _VarStrPoint = value;

                UInt16 n = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out n))
                {
                    VarPoint = n;
                }
            }
        }

        [NonSerialized]
        private byte _DISPLAY_EN;
        public byte DISPLAY_EN
        {
            get { return this._DISPLAY_EN; }
            set { this._DISPLAY_EN = value; }
        }
        [NonSerialized]
        private byte _Scan_Return_Mode;
        public byte Scan_Return_Mode
        {
            get { return this._Scan_Return_Mode; }
            set { this._Scan_Return_Mode = value; }
        }


        [NonSerialized]
        private byte FVP_Len_Max;
        public byte VP_Len_Max
        {
            // Even a read copies the value into DataLen, so DataLen always matches VP_Len_Max
            // after any access.
            get { DataLen = FVP_Len_Max; return FVP_Len_Max; }
            set { DataLen = value; FVP_Len_Max = value; }
        }

        [NonSerialized]
        private byte _Scan_Mode;
        public byte Scan_Mode
        {
            get { return this._Scan_Mode; }
            set { this._Scan_Mode = value; }
        }

        [NonSerialized]
        private byte _N_Dot;
        public byte N_Dot
        {
            get { return this._N_Dot; }
            set { this._N_Dot = value; }
        }

        [NonSerialized]
        private Cpoint _Scan_Area_Start;
        public Cpoint Scan_Area_Start
        {
            get { return this._Scan_Area_Start; }
            set { this._Scan_Area_Start = value; }
        }

        [NonSerialized]
        private Cpoint _Scan_Area_End;
        public Cpoint Scan_Area_End
        {
            get { return this._Scan_Area_End; }
            set { this._Scan_Area_End = value; }
        }
        /// <summary>
        /// Scratch point for PositionChange.
        /// </summary>
        [NonSerialized]
        private Cpoint Cp = new Cpoint();

        [NonSerialized]
        private string _Area_Start;
        public string Area_Start
        {
            get { return _Area_Start; }
            // Expects "x,y" text with integers: "120,45" gives (120,45). Extra comma parts are
            // ignored. Text without a comma or with non-numeric parts throws. The string is stored
            // before parsing, so after a throw the text has changed but Scan_Area_Start has not.
            set
            {
                _Area_Start = value;
                string s = _Area_Start;
                string[] str = s.Split(',');
                int x = int.Parse(str[0]);
                int y = int.Parse(str[1]);
                Cpoint po = new Cpoint();
                po.X = (ushort)x;
                po.Y = (ushort)y;
                Scan_Area_Start = po;
            }
        }
        [NonSerialized]
        private string _Area_End;
        public string Area_End
        {
            get { return _Area_End; }
            // Same "x,y" parsing as Area_Start, feeding Scan_Area_End.
            set
            {
                _Area_End = value;
                string s = _Area_End;
                string[] str = s.Split(',');
                int x = int.Parse(str[0]);
                int y = int.Parse(str[1]);
                Cpoint po = new Cpoint();
                po.X = (ushort)x;
                po.Y = (ushort)y;
                Scan_Area_End = po;
            }
        }
        
        [NonSerialized]
        private UInt16 _DisColor;
        /// <summary>
        /// Sixteen-bit color written big-endian at bytes 25-26; TextColor is its hex text form.
        /// </summary>
        public UInt16 DisColor
        {
            get { return this._DisColor; }
            set { this._DisColor = value; }
        }
        [NonSerialized]
        private byte FLib_Id;
        public byte Lib_Id
        {
            get { return FLib_Id; }
            // Values 1 to 22 are raised to 23; 0 and 23 to 255 are kept, e.g. 5 becomes 23 while 0
            // and 30 stay. This also applies on load, so a stored 5 reads back as 23.
            set
            {
                if (value > 0 && value < 23)
                    FLib_Id = 23;
                else
                    FLib_Id = value;
            }
        }
        [NonSerialized]
        private byte _Font_Hor;
        public byte Font_Hor
        {
            get { return this._Font_Hor; }
            set { this._Font_Hor = value; }
        }

        [NonSerialized]
        private byte _Font_Ver;
        public byte Font_Ver
        {
            get { return this._Font_Ver; }
            set { this._Font_Ver = value; }
        }

        [NonSerialized]
        private byte _Cusor_Color;
        public byte Cusor_Color
        {
            get { return this._Cusor_Color; }
            set { this._Cusor_Color = value; }
        }

        [NonSerialized]
        private byte _KB_Source;
        public byte KB_Source
        {
            get { return this._KB_Source; }
            set { this._KB_Source = value; }
        }

        [NonSerialized]
        private Int16 _PIC_KB;
        /// <summary>
        /// Signed, with -1 as the new-control default; written big-endian at bytes 38-39.
        /// </summary>
        public Int16 PIC_KB
        {
            get { return this._PIC_KB; }
            set { this._PIC_KB = value; }
        }

        [NonSerialized]
        private string _TextColor;
        [AttributeProvider(typeof(string)),Bindable(true)]
        public string TextColor
        {
            get { return _TextColor; }
            // DisColor changes only when the text parses as 16-bit hex, e.g. "F800" gives 0xF800.
            // Unlike VarStrPoint, the text is stored after the parse attempt, but it is stored
            // either way.
            set
            {
                UInt16 n = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out n))
                {
                    DisColor = n;
                }
                _TextColor = value;
            }
        }

        [NonSerialized]
        private Color _ShowColor;

        /// <summary>
        /// Persisted through GetObjectData but never written to the GetByte block.
        /// </summary>
        public Color ShowColor
        {
            get { return _ShowColor; }
            set
            {
                _ShowColor = value;
            }
        }

        [NonSerialized]
		private Cpoint _Area_KB_Start;
        public Cpoint Area_KB_Start
        {
            get { return this._Area_KB_Start; }
            set { this._Area_KB_Start = value; }
        }
        [NonSerialized]
		private Cpoint _Area_KB_End;
        public Cpoint Area_KB_End
        {
            get { return this._Area_KB_End; }
            set { this._Area_KB_End = value; }
        }

        [NonSerialized]
        private string _Area_KB_SPositon;

        public string Area_KB_SPositon
        {
            get { return _Area_KB_SPositon; }
            // Same "x,y" parsing as Area_Start, feeding Area_KB_Start.
            set
            {
                _Area_KB_SPositon = value;
                string s = _Area_KB_SPositon;
                string[] str = s.Split(',');
                int x = int.Parse(str[0]);
                int y = int.Parse(str[1]);
                Cpoint po = new Cpoint();
                po.X = (ushort)x;
                po.Y = (ushort)y;
                Area_KB_Start  = po;
            }
        }

        [NonSerialized]
        private string _Area_KB_EPositon;

        public string Area_KB_EPositon
        {
            get { return _Area_KB_EPositon; }
            // Same "x,y" parsing, feeding Area_KB_End.
            set
            {
                _Area_KB_EPositon = value;
                string s = _Area_KB_EPositon;
                string[] str = s.Split(',');
                int x = int.Parse(str[0]);
                int y = int.Parse(str[1]);
                Cpoint po = new Cpoint();
                po.X = (ushort)x;
                po.Y = (ushort)y;
                Area_KB_End = po;
            }
        }

        [NonSerialized]
        private Cpoint _Area_KB_Positon;
        public Cpoint Area_KB_Positon
        {
            get { return this._Area_KB_Positon; }
            set { this._Area_KB_Positon = value; }
        }

        [NonSerialized]
        private string _Key_DisPosition;

        public string Key_DisPosition
        {
            get { return _Key_DisPosition; }
            // Same "x,y" parsing, feeding Area_KB_Positon.
            set
            {
                _Key_DisPosition = value;
                string s = _Key_DisPosition;
                string[] str = s.Split(',');
                int x = int.Parse(str[0]);
                int y = int.Parse(str[1]);
                Cpoint po = new Cpoint();
                po.X = (ushort)x;
                po.Y = (ushort)y;
                Area_KB_Positon = po;
            }
        }
        /// <summary>
        /// Written at bytes 16, 32 and 48. CreatFromStream reloads it from byte 32 only; after
        /// deserialization it is 0xfe from this initializer.
        /// </summary>
        [NonSerialized]
		public byte ConstCode = 0xfe;

        [NonSerialized]
        private UInt16 _Tp_Code;
        public override UInt16 Tp_Code
        {
            get { return _Tp_Code; }
            // Acts only on a change, which ends the back-and-forth with FEorFD. Example: setting
            // 0x1234 sets FEorFD false, whose setter writes 0xfd06; that change sets FEorFD false
            // again, which writes 0xfd06 again with no further change. So any code other than
            // 0xfe06 ends as 0xfd06.
            set
            {
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xfe06)
                    {
                        FEorFD = true;
                    }
                    else
                        FEorFD = false;
                }
            }
        }

        [NonSerialized]
        private bool _FEorFD;
        /// <summary>
        /// Tpcode
        /// false 0xfd06
        /// true  0xfe06
        /// </summary>
        public bool FEorFD
        {
            get { return _FEorFD; }
            set
            {
                _FEorFD = value;
                if (_FEorFD)
                {
                    Tp_Code = 0xfe06;
                }
                else
                    Tp_Code = 0xfd06;
            }
        }



        /// <summary>
        /// The array handed out by TargetBytes; the same instance is returned on every call.
        /// </summary>
        [NonSerialized]
        private byte[] byt = new byte[64];
        
		/// <summary>
		/// Takes the base buffer and fills offsets 16-55, so that buffer must hold at least 56
		/// bytes. Sixteen-bit values are big-endian, e.g. VarPoint 0x1234 gives 0x12 at 17 and 0x34
		/// at 18. Bytes 14-15, which CreatFromStream reads as Tp_Code, are left to the base.
		/// </summary>
		public override byte[] GetByte()
		{
			byte[] bytes = base.GetByte();
			bytes[16] = ConstCode;
			bytes[17] = (byte)(VarPoint >> 8);
			bytes[18] = (byte)VarPoint;
			bytes[19] = VP_Len_Max;
			bytes[20] = Scan_Mode;
			bytes[21] = Lib_Id;
			bytes[22] = Font_Hor;
			bytes[23] = Font_Ver;
			bytes[24] = Cusor_Color;
			bytes[25] = (byte)(DisColor >> 8);
			bytes[26] = (byte)DisColor;
			bytes[27] = (byte)(Scan_Area_Start.X >> 8);
			bytes[28] = (byte)Scan_Area_Start.X;
			bytes[29] = (byte)(Scan_Area_Start.Y >> 8);
			bytes[30] = (byte)Scan_Area_Start.Y;
			bytes[31] = Scan_Return_Mode;
			// End points are clamped to the bounds in Globel: a coordinate at or past Width or
			// Height becomes Width-1 or Height-1. With Width 800, X 900 is written as 799 while
			// 500 stays. Start points at 27-30 and 40-43 are written unclamped.
			UInt16 w = (UInt16)(Globel.Width - 1), h = (UInt16)(Globel.Height - 1);
			if (Scan_Area_End.X < Globel.Width) w = Scan_Area_End.X;
			if (Scan_Area_End.Y < Globel.Height) h = Scan_Area_End.Y;
            bytes[32] = ConstCode;
            bytes[33] = (byte)(w >> 8);
            bytes[34] = (byte)w;
            bytes[35] = (byte)(h >> 8);
            bytes[36] = (byte)h;

            bytes[37] = KB_Source;
            bytes[38] = (byte)(PIC_KB >> 8);
			bytes[39] = (byte)PIC_KB;
			bytes[40] = (byte)(Area_KB_Start.X >> 8);
			bytes[41] = (byte)Area_KB_Start.X;
			bytes[42] = (byte)(Area_KB_Start.Y >> 8);
			bytes[43] = (byte)Area_KB_Start.Y;
			w = (UInt16)(Globel.Width - 1);h = (UInt16)(Globel.Height - 1);
			if (Area_KB_End.X < Globel.Width) w = Area_KB_End.X;
			if (Area_KB_End.Y < Globel.Height) h = Area_KB_End.Y;
			bytes[44] = (byte)(w >> 8);
			bytes[45] = (byte)w;
			bytes[46] = (byte)(h >> 8);
			bytes[47] = (byte)h;
			bytes[48] = ConstCode;
			w = (UInt16)(Globel.Width - 1);h = (UInt16)(Globel.Height - 1);
			if (Area_KB_Positon.X < Globel.Width) w = Area_KB_Positon.X;
			if (Area_KB_Positon.Y < Globel.Height) h = Area_KB_Positon.Y;
			bytes[49] = (byte)(w >> 8);
			bytes[50] = (byte)w;
			bytes[51] = (byte)(h >> 8);
			bytes[52] = (byte)h;
			bytes[53] = DISPLAY_EN;
			// 下一版本预留
			bytes[54] = 0x00;
			bytes[55] = 0x00;
			return bytes;
		}



        // 从数据流生成数据定义
        public override void CreatFromStream(byte[] bt)
        {
            // Reads the same offsets that GetByte writes, after the base has read its part.
            base.CreatFromStream(bt);

            // Setting Tp_Code here also sets FEorFD, so any code other than 0xFE06 is stored as
            // 0xfd06.
            Tp_Code = (UInt16)((bt[14] << 8) + bt[15]);
            VarPoint = (UInt16)(((bt[17]) << 8) + bt[18]);
            // Also sets DataLen through the VP_Len_Max setter.
            VP_Len_Max = bt[19];
            UInt16 ex, ey;
            Scan_Mode = bt[20];
            // The Lib_Id setter raises 1-22 to 23, so those stream values do not round-trip.
            Lib_Id = bt[21];
            Font_Hor = bt[22];
            Font_Ver = bt[23];
            Cusor_Color = bt[24];
            DisColor = (UInt16)(((bt[25]) << 8) + bt[26]);
            ex = (UInt16)((bt[27] << 8) + bt[28]);
            ey = (UInt16)((bt[29] << 8) + bt[30]);
            Cpoint sPoint = new Cpoint();
            sPoint.X = ex;
            sPoint.Y = ey;
            Scan_Area_Start = sPoint;
            Scan_Return_Mode = bt[31];
            int n = 32;
            // Only byte 32 is read back; the copies at 16 and 48 are ignored.
            ConstCode = bt[n];
            n = 33;
            ex = (UInt16)((bt[n] << 8) + bt[n + 1]);
            ey = (UInt16)((bt[n + 2] << 8) + bt[n + 3]);
            Cpoint ePoint = new Cpoint();
            ePoint.X = ex;
            ePoint.Y = ey;
            Scan_Area_End = ePoint;
            n += 4;
            KB_Source = bt[n];
            PIC_KB = (Int16)(((bt[n + 1]) << 8) + bt[n + 2]);
            n += 3;
            ex = (UInt16)((bt[n] << 8) + bt[n + 1]);
            ey = (UInt16)((bt[n + 2] << 8) + bt[n + 3]);
            Cpoint mPoint = new Cpoint();
            mPoint.X = ex;
            mPoint.Y = ey;
            Area_KB_Start = mPoint;
            n = 44;
            ex = (UInt16)((bt[n] << 8) + bt[n + 1]);
            ey = (UInt16)((bt[n + 2] << 8) + bt[n + 3]);
            Cpoint NPoint = new Cpoint();
            NPoint.X = ex;
            NPoint.Y = ey;
            Area_KB_End = NPoint;
            ex = (UInt16)((bt[49] << 8) + bt[50]);
            ey = (UInt16)((bt[51] << 8) + bt[52]);
            Cpoint mtPoint = new Cpoint();
            mtPoint.X = ex;
            mtPoint.Y = ey;
            Area_KB_Positon = mtPoint;
            DISPLAY_EN = bt[53];
            // Points are all set first, then the string forms are rebuilt from them; each setter
            // parses back the same values.
            Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
            Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();
            Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
            Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
            Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();

            VarStrPoint = VarPoint.ToString("X4");
            TextColor = DisColor.ToString("X4");

            if (Tp_Code == 0xFE06)
                FEorFD = true;
            else
                FEorFD = false;
            // Desc returns Var_Name unless it is "", so an empty name becomes the fixed label and
            // any other name is kept.
            Var_Name = Desc;
        }
        public override byte[] TargetBytes
        {
            // Returns byt, a 64-byte array.
            get { return byt; }
        }
        /// <summary>
        /// A field-by-field copy. FEorFD is copied, which also sets Tp_Code; N_Dot and FTDesc are
        /// not copied, so the copy keeps the constructor defaults for them.
        /// </summary>
        public override InputBase Clone()
        {
            TextInput temp = new TextInput();
            // Typed values are copied first. The string forms are then rebuilt from this object's
            // points, and their setters parse back to the same values. FEorFD is set last, which
            // also sets Tp_Code.
            temp.VarPoint = VarPoint;
            temp.VP_Len_Max = VP_Len_Max;
            temp.Scan_Mode = Scan_Mode;
            temp.Lib_Id = Lib_Id;
            temp.Font_Hor = Font_Hor;
            temp.Font_Ver = Font_Ver;
            temp.Cusor_Color = Cusor_Color;
            temp.DisColor = DisColor;
            temp.ShowColor = ShowColor;
            temp.Scan_Area_Start = Scan_Area_Start;
            temp.Scan_Area_End = Scan_Area_End;
            temp.KB_Source = KB_Source;
            temp.PIC_KB = PIC_KB;
            temp.Area_KB_Start = Area_KB_Start;
            temp.Area_KB_End = Area_KB_End;
            temp.Area_KB_Positon = Area_KB_Positon;
            temp.Pic_Id = Pic_Id;
            temp.Pic_Next = Pic_Next;
            temp.Pic_On = Pic_On;
            temp.Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
            temp.Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();
            temp.Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
            temp.Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
            temp.Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();
            temp.VarStrPoint = VarPoint.ToString("X4");
            temp.TextColor = DisColor.ToString("X4");
            temp.Scan_Return_Mode = Scan_Return_Mode;
            temp.DISPLAY_EN = DISPLAY_EN;
            temp.Keying = Keying;
            temp.KeyCode = KeyCode;
            temp.IVRing = IVRing;
            temp.IVRCode = IVRCode;
            temp.IVRLen = IVRLen;
            temp.FEorFD = this.FEorFD;
            return temp;
        }
        /// <summary>
        /// Same copy as Clone, but VarStrPoint is overwritten with VarAdder near the end. N_Dot and
        /// FTDesc are not copied.
        /// </summary>
        public override InputBase Clone(string VarAdder)
        {
            TextInput temp = new TextInput();
            temp.VarPoint = VarPoint;
            temp.VP_Len_Max = VP_Len_Max;
            temp.Scan_Mode = Scan_Mode;
            temp.Lib_Id = Lib_Id;
            temp.Font_Hor = Font_Hor;
            temp.Font_Ver = Font_Ver;
            temp.Cusor_Color = Cusor_Color;
            temp.DisColor = DisColor;
            temp.ShowColor = ShowColor;
            temp.Scan_Area_Start = Scan_Area_Start;
            temp.Scan_Area_End = Scan_Area_End;
            temp.KB_Source = KB_Source;
            temp.PIC_KB = PIC_KB;
            temp.Area_KB_Start = Area_KB_Start;
            temp.Area_KB_End = Area_KB_End;
            temp.Area_KB_Positon = Area_KB_Positon;
            temp.Pic_Id = Pic_Id;
            temp.Pic_Next = Pic_Next;
            temp.Pic_On = Pic_On;
            temp.Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
            temp.Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();
            temp.Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
            temp.Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
            temp.Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();
            temp.VarStrPoint = VarPoint.ToString("X4");
            temp.TextColor = DisColor.ToString("X4");
            temp.Scan_Return_Mode = Scan_Return_Mode;
            temp.DISPLAY_EN = DISPLAY_EN;
            // VarPoint takes the parsed hex address, e.g. "2000" gives 0x2000. Text that does not
            // parse still becomes VarStrPoint, while VarPoint keeps the source value copied above.
            temp.VarStrPoint = VarAdder;
            temp.Keying = Keying;
            temp.KeyCode = KeyCode;
            temp.IVRing = IVRing;
            temp.IVRCode = IVRCode;
            temp.IVRLen = IVRLen;
            temp.FEorFD = this.FEorFD;
            return temp;
        }
	}



}
