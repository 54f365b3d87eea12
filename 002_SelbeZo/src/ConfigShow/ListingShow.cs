/*
 * Describes a table display element: its grid layout, text area, colors, fonts and encoding flags.
 * Those values move between a fixed 32-byte record, .NET serialization and field-by-field clones.
 * GetData writes the record at Data offsets 4 to 31, and CreatFromByte reads the same offsets
 * back. The hex strings VarStrPoint, TextColor and TextColor1 mirror Var_Point, Color_Line and
 * Color_Text: setting a string parses it into its number. That is why every path that restores the
 * numbers sets the strings again afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using SelbeZo.ConfigInput;
namespace SelbeZo.ConfigShow
{
	/// <summary>
	/// 列表显示类
	/// </summary>
	[Serializable]
	public class ListingShow : ShowBase
	{
		/// <summary>
		/// Defaults are a 2 by 2 grid starting at 0, one layer, 16 by 16 dot characters and mode 0.
		/// All three flags are true, which leaves bits 5 to 7 of the mode byte clear in GetData.
		/// </summary>
		public ListingShow() 
		{
			///表格X方向块数
			Tab_X_Num = 2;
			///表格Y方向块数
			Tab_Y_Num = 2;
			///表格X方向起始线
			Tab_X_Start = 0;
			///表格Y方向起始线
			Tab_Y_Start = 0;
			///表格堆叠层数
			Unit_Data_Num = 1;
			///字符文字宽度
			FontX_Dot = 16;
			///字符文字高度
			FontY_Dot = 16;			
			///编码方式
			Encode_Mode = 0;			
			///无边框显示
			Disborder = true;
			///自动格式化
			AutoFormat = true;
			///字体压缩
			Encode_CharSpacing = true;
		}
		/// <summary>
		/// Returns a fresh instance with constructor defaults, unlike Clone, which copies this
		/// element's values.
		/// </summary>
		public override ShowBase New()
		{
			return new ListingShow();
		}
		/// <summary>
		/// 描述符
		/// </summary>
		public override string Desc
		{
			get
			{
				// Only an empty name gives the fixed label; a null Var_Name fails this test and is
				// returned as null, unless GetPoint has already turned it into "".
				if (this.Var_Name == "")
				    return "列表显示";
				else
				    return this.Var_Name;
			}
		}
		private ushort _Var_Point = 0;
		private string _VarStrPoint;

		/// <summary>
		/// 检查变量范围
		/// </summary>
		/// <param name="us">变量地址</param>
		/// <returns>真假值</returns>
		public override bool CheckRange(ushort us)
		{
			// The accepted range is Desc_Point through Desc_Point + 26 inclusive, 27 addresses;
			// with Desc_Point 0x1000 this is 0x1000 to 0x101A.
			ushort uh = (ushort)(this.Desc_Point + 26);
			if (us >= this.Desc_Point && us <= uh )
				return true;
			else 
				return false;
		}
		/// <summary>
		/// 获取元素的地址和变量信息
		/// </summary>
		/// <returns>地址信息</returns>
		public override string[] GetPoint()
		{
			// Turning a null name into "" lets s[3] be built without a null reference, and
			// afterwards Desc returns the fixed label.
			if (Var_Name == null) Var_Name = "";
			// The five entries are picture id, variable address, description address, name and
			// type label; each address is written as "0x" plus four uppercase hex digits, so 26
			// becomes "0x001A".
			string[] s = new string[5];
			s[0] = this.Pic_Id.ToString("");
			s[1] = "0x" + this.Var_Point.ToString("X4");
			s[2] = "0x" + this.Desc_Point.ToString("X4");
			s[4] = "Table Display";
			s[3] =  this.Var_Name.ToString();
			return s;
		}
        /// <summary>
        /// Restores the keys that GetObjectData writes. It chains to the base constructor, not to
        /// the parameterless one, so the defaults set there do not apply. If a key is missing, the
        /// empty catch stops reading at that point, and every later field keeps its type default (0
        /// or false).
        /// </summary>
        public ListingShow(SerializationInfo info, StreamingContext context) : 
				base(info, context) 
		{
			try
			{
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));

				this.Tab_X_Num = info.GetByte("Tab_X_Num");
				this.Tab_Y_Num = info.GetByte("Tab_Y_Num");
				this.Tab_X_Start = info.GetByte("Tab_X_Start");
				this.Tab_Y_Start = info.GetByte("Tab_Y_Start");
				this.Unit_Data_Num = info.GetByte("Unit_Data_Num");
				this.Encode_Mode = info.GetByte("Encode_Mode");
				this.Text_Start = (Cpoint)info.GetValue("Text_Start",typeof(Cpoint));
				this.Text_End = (Cpoint)info.GetValue("Text_End",typeof(Cpoint));

				this.Color_Line = info.GetUInt16("Color_Line");
				this.Color_Text = info.GetUInt16("Color_Text");


				this.Font0_Id = info.GetByte("Font0_Id");
				this.Font1_Id = info.GetByte("Font1_Id");
				this.FontX_Dot = info.GetByte("FontX_Dot");
				this.FontY_Dot = info.GetByte("FontY_Dot");
				
				this.Tab_X_Adj_Mod = info.GetByte("Tab_X_Adj_Mod");
				this.Tab_Y_Adj_Mod = info.GetByte("Tab_Y_Adj_Mod");
                this.ShowColorLine = (Color)info.GetValue("ShowColorLine", typeof(Color));
                this.ShowColorText = (Color)info.GetValue("ShowColorText", typeof(Color));
				// The strings are rebuilt from the restored numbers; their setters parse them back
				// into the same numbers, so both forms agree.
				this.TextColor = this.Color_Line.ToString("X4");
				this.TextColor1 = this.Color_Text.ToString("X4");
                this.VarStrPoint = Var_Point.ToString("X4");
				// These three flags are read last, so a stream without them leaves them false,
				// which GetData turns into set bits 5 to 7.
				this.Encode_CharSpacing = info.GetBoolean("Encode_CharSpacing");
				this.AutoFormat = info.GetBoolean("AutoFormat");
				this.Disborder = info.GetBoolean("Disborder");
			}
			catch 
			{
			}
		}
		/// <summary>
		/// Key names and types must match the deserialization constructor. The hex strings are not
		/// stored, because they are derived from the numbers on load.
		/// </summary>
		public override void GetObjectData(SerializationInfo info,StreamingContext context) 
		{
			base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
			info.AddValue("Var_Position",this.Var_Position);
			info.AddValue("Tab_X_Num",this.Tab_X_Num);
			info.AddValue("Tab_Y_Num",this.Tab_Y_Num);
			info.AddValue("Tab_X_Start",this.Tab_X_Start);
			info.AddValue("Tab_Y_Start",this.Tab_Y_Start);
			info.AddValue("Unit_Data_Num",this.Unit_Data_Num);
			info.AddValue("Encode_Mode",this.Encode_Mode);
			info.AddValue("Text_Start",this.Text_Start);
            info.AddValue("Text_End", this.Text_End);

			info.AddValue("Color_Line",this.Color_Line);
            info.AddValue("Color_Text", this.Color_Text);

			info.AddValue("Font0_Id",this.Font0_Id);
			info.AddValue("Font1_Id",this.Font1_Id);
			info.AddValue("FontX_Dot", this.FontX_Dot);
			info.AddValue("FontY_Dot", this.FontY_Dot);			

			info.AddValue("Tab_X_Adj_Mod",this.Tab_X_Adj_Mod);
			info.AddValue("Tab_Y_Adj_Mod",this.Tab_Y_Adj_Mod);
			info.AddValue("ShowColorLine",this.ShowColorLine);
			info.AddValue("ShowColorText",this.ShowColorText);
			info.AddValue("Encode_CharSpacing",this.Encode_CharSpacing);
			info.AddValue("AutoFormat",this.AutoFormat);			
			info.AddValue("Disborder",this.Disborder);
		}

		/// <summary>
		/// The rectangle's top-left corner becomes both Var_Position and Text_Start, and
		/// Right/Bottom become Text_End. For a rectangle at (10,20) of size 100 by 50, the start is
		/// (10,20) and the end is (110,70). The ushort casts wrap negative coordinates.
		/// </summary>
		public override void SetPosition(Rectangle rect)
		{
			Cpoint p = new Cpoint();
			p.X = (ushort)rect.Left;
			p.Y = (ushort)rect.Top;
			this.Var_Position = p;
            this.Text_Start = Var_Position;

			Cpoint p1 = new Cpoint();
			p1.X = (ushort)rect.Right;
			p1.Y = (ushort)rect.Bottom;
			this.Text_End = p1;
			base.SetPosition(rect);
		}
		///变量地址
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }
		/// <summary>
		/// 十六进制地址
		/// </summary>
		public override string VarStrPoint
		{
			get
			{
				return _VarStrPoint;
			}
			// The text is always stored, but Var_Point changes only if it parses as hex. "1A2B"
			// gives 0x1A2B, while "0x1A2B" or "" fail under HexNumber and leave the old address.
			set
			{
				_VarStrPoint = value;
				ushort us = 0;
				if (ushort.TryParse(this._VarStrPoint,System.Globalization.NumberStyles.HexNumber,null,out us))
				{
					this.Var_Point = us;
				}
			}
		}
		/// <summary>
		/// 起始显示位置
		/// </summary>
		private Cpoint _Var_Position;
		public Cpoint Var_Position
		{
			get { return _Var_Position; }
			set { _Var_Position = value; }
		}
		///显示字体颜色
		private ushort _Color_Text;
		public ushort Color_Text
		{
			get 
			{
				return _Color_Text;
			}
			set
			{
			    _Color_Text = value;
			}
		}
		private string _TextColor;
		public string TextColor
		{
			get
			{
				return _TextColor;
			}
			// This string drives Color_Line, not Color_Text. A string that fails to parse still
			// replaces the text but leaves the number unchanged.
			set
			{
				ushort us = 0;
				if (ushort.TryParse(value,System.Globalization.NumberStyles.HexNumber,null,out us))
				{
					this.Color_Line = us;
				}
				_TextColor = value;
			}
		}
		private string _TextColor1;
		public string TextColor1
		{
			get
			{
				return _TextColor1;
			}
			// This second string drives Color_Text and follows the same parse rule as TextColor.
			set
			{
				ushort us = 0;
				if (ushort.TryParse(value,System.Globalization.NumberStyles.HexNumber,null,out us))
				{
					this.Color_Text = us;
				}
				_TextColor1 = value;
			}
		}
		/// <summary>
		/// 编辑界面用
		/// </summary>
		private Color _ShowColorText;
		/// <summary>
		/// ShowColorText and ShowColorLine are Color values that are serialized and cloned but
		/// never written into the byte record.
		/// </summary>
		public Color ShowColorText
		{
			get
			{
				return _ShowColorText;
			}
			set
			{
				_ShowColorText = value;
			}
		}

		private ushort _Color_Line=0;
		public ushort Color_Line
		{
			get 
			{
				return this._Color_Line;
			}
			set
			{
				this._Color_Line = value;
			}
		}
		private byte r = 0;
		private byte g = 0;
		private byte b = 0;
		private Color _ShowColorLine;
		public Color ShowColorLine
		{
			get
			{
				return _ShowColorLine;
			}
			set
			{
				_ShowColorLine = value;
			}
		}

		///起始位置
		private Cpoint _Text_Start;
		public Cpoint Text_Start
		{
			get { return _Text_Start; }
			set { _Text_Start = value; }
		}

		///结束位置
		private Cpoint _Text_End;
		public Cpoint Text_End
		{
			get { return _Text_End; }
			set { _Text_End = value; }
		}

        private byte FFont0_Id = 0;	//文字前状态号
		public byte Font0_Id
		{
			get
			{
				return FFont0_Id;
			}
			// Ids 1 to 22 are raised to 23, while 0 and 23 to 255 are kept: 5 becomes 23 and 30
			// stays 30. Because CreatFromByte and Clone also go through this setter, the same
			// mapping applies to loaded and copied values.
			set
			{
				if (value>0 && value<23)
					FFont0_Id=23;
				else
					FFont0_Id = value;
			}
		}
		private byte FFont1_Id = 0;
		public byte Font1_Id
		{
			get
			{
				return FFont1_Id;
			}
			// Same mapping as Font0_Id: values 1 to 22 become 23.
			set
			{
				if (value>0 && value<23)
				    FFont1_Id = 23;
				else 
				    FFont1_Id = value;
			}
		}
		///字符文字宽度
		private byte _FontX_Dot;
		///字符文字高度
        private byte _FontY_Dot;
		public byte FontX_Dot
		{
			get
			{
				return this._FontX_Dot;
			}
			set
			{
				this._FontX_Dot = value;
			}
		}
		public byte FontY_Dot
		{
			get
			{
				return this._FontY_Dot;
			}
			set
			{
				this._FontY_Dot = value;
			}
		}
        //编码方式0左右上下,1右左上下,2右左下上,3左右下上,4上下左右,5上下右左,6下上右左,7下上左右
		private byte FEncode_Mode = 0; //编码方式
		/// <summary>
		/// Any byte is accepted here. In the record, however, CreatFromByte keeps only the low four
		/// bits, and GetData replaces bits 5 to 7 with the flags.
		/// </summary>
		public byte Encode_Mode
		{
			get
			{
				return FEncode_Mode;
			}
			set
			{				
					FEncode_Mode = value;
			}
		}
		private bool _Encode_CharSpacing;
		public bool Encode_CharSpacing
		{
			get
			{
				return _Encode_CharSpacing;
			}
			set
			{
				_Encode_CharSpacing = value;
			}
		}
		private bool _AutoFormat;
		//无边框显示
        private bool _Disborder;
		public bool AutoFormat
		{
			get
			{
				return _AutoFormat;
			}
			set
			{
				_AutoFormat = value;
			}
		}
		public bool Disborder
		{
			get
			{
				return this._Disborder;
			}
			set
			{
				this._Disborder = value;
			}
		}
		private byte _Tab_X_Num;
		public byte Tab_X_Num
		{
			get
			{
				return _Tab_X_Num;
			}
			set
			{
				_Tab_X_Num = value;
			}
		}
		private byte _Tab_Y_Num;
		public byte Tab_Y_Num
		{
			get
			{
				return _Tab_Y_Num;
			}
			set
			{
				_Tab_Y_Num = value;
			}
		}
		private byte _Tab_X_Start;
		public byte Tab_X_Start
		{
			get
			{
				return _Tab_X_Start;
			}
			set
			{
				_Tab_X_Start = value;
			}
		}
		private byte _Tab_Y_Start;
		public byte Tab_Y_Start
		{
			get
			{
				return _Tab_Y_Start;
			}
			set
			{
				_Tab_Y_Start = value;
			}
		}
		private byte _Unit_Data_Num;
		public byte Unit_Data_Num
		{
			get
			{
				return _Unit_Data_Num;
			}
			set
			{
				_Unit_Data_Num = value;
			}
		}
		private byte _Tab_X_Adj_Mod;
		public byte Tab_X_Adj_Mod
		{
			get
			{
				return _Tab_X_Adj_Mod;
			}
			set
			{
				_Tab_X_Adj_Mod = value;
			}
		}
		private byte _Tab_Y_Adj_Mod;
		public byte Tab_Y_Adj_Mod
		{
			get
			{
				return _Tab_Y_Adj_Mod;
			}
			set
			{
				_Tab_Y_Adj_Mod = value;
			}
		}

        /// <summary>
        /// A fixed type code for this element kind.
        /// </summary>
        public override ushort Id
        {
            get { return 0x5A22; }
        }
		/// <summary>
		/// The base fills the header first; this method then writes bytes 4 to 31, with every
		/// 16-bit value big-endian (high byte first).
		/// </summary>
		public override void GetData()
		{
			//得到基本数据封头数据
			base.GetData();
			this.Data[4] = 0;
			this.Data[5] = 12;
			this.Data[6] = (byte)(this.Var_Point >> 8);
			this.Data[7] = (byte)(this.Var_Point);
			this.Data[8] = this.Tab_X_Num;//X方向表格块数

			this.Data[9] = this.Tab_Y_Num;//Y方向表格块数

			this.Data[10] = this.Tab_X_Start;//表格X方向起始
			this.Data[11] = this.Tab_Y_Start;	//表格Y方向起始

			this.Data[12] = this.Unit_Data_Num;//表格堆叠层数
			
			// The flags are stored inverted: a false value sets its bit and a true value clears
			// it. Disborder uses bit 5 (32, mask 223), AutoFormat bit 6 (64, mask 191) and
			// Encode_CharSpacing bit 7 (128, mask 127). Mode 3 with all flags true gives 0x03;
			// with Disborder false it gives 0x23.
			byte a = FEncode_Mode;	//编码方式
			if (!this.Disborder)
				a = (byte)(a | 32);
			else a = (byte)(a & 223);
			if (!this.AutoFormat)
				a = (byte)(a | 64);
			else a = (byte)(a & 191);
			if (!this.Encode_CharSpacing)
				a = (byte)(a | 128);
			else a = (byte)(a & 127);
			this.Data[13] = a; //编码方式

			this.Data[14] = (byte)(this.Text_Start.X >> 8);
			this.Data[15] = (byte)this.Text_Start.X;
			this.Data[16] = (byte)(this.Text_Start.Y >> 8);
			this.Data[17] = (byte)this.Text_Start.Y;//文字起始位置

			// Only the end point is clamped, each axis to one less than the screen size. With a
			// width of 800, an end X of 900 is written as 799, and 500 stays 500; the start point
			// is written unchanged.
			ushort as1 = (ushort)(Globel.Width - 1);
			ushort as2 = (ushort)(Globel.Height - 1);
			if (this.Text_End.X < Globel.Width)
				as1 = Text_End.X;
			if (Text_End.Y < Globel.Height)
				as2 = Text_End.Y;

			this.Data[18] = (byte)(as1 >> 8);
			this.Data[19] = (byte)as1;
			this.Data[20] = (byte)(as2 >> 8);
			this.Data[21] = (byte)as2;//文字结束位置

			this.Data[22] =(byte)(Color_Line >> 8);
			this.Data[23] = (byte)Color_Line;
			this.Data[24] = (byte)(Color_Text >> 8); 
			this.Data[25] = (byte)Color_Text;

			this.Data[26] = Font0_Id;
			this.Data[27] = Font1_Id;
			this.Data[28] = FontX_Dot;
			this.Data[29] = FontY_Dot;

			this.Data[30] = Tab_X_Adj_Mod;
			this.Data[31] = Tab_Y_Adj_Mod;
		}
		/// <summary>
		/// Reads the offsets GetData writes, so bt needs at least 32 bytes. The mode keeps bits 0
		/// to 3, and each flag is true when its bit is clear, mirroring the inversion in GetData.
		/// </summary>
		public override void CreatFromByte(byte[] bt)
		{
			base.CreatFromByte(bt);
			///获得地址
			this.Var_Point = (ushort)(bt[6] << 8);
			this.Var_Point += bt[7];

			this.Tab_X_Num = bt[8];
			this.Tab_Y_Num= bt[9];
			this.Tab_X_Start= bt[10];
			this.Tab_Y_Start = bt[11];
			this.Unit_Data_Num = bt[12];
			byte b = bt[13];//编码方式
			this.Encode_Mode = (byte)(b & 15);
			if ((b & 32) == 32)
				this.Disborder = false;
			else
				this.Disborder = true;
			if ((b & 64) == 64)
				this.AutoFormat = false;
			else
				this.AutoFormat = true;
			if ((b & 128) == 128)
				this.Encode_CharSpacing = false;
			else
				this.Encode_CharSpacing = true;

			ushort a1,a2;

			// Each coordinate is rebuilt big-endian; for example bt[14] = 0x01 and bt[15] = 0x2C
			// give 300.
			a1 = (ushort)(bt[14] << 8);
			a2 = (ushort)(bt[16] << 8);
			a1 += (ushort)(bt[15]);
			a2 += (ushort)(bt[17]);
			Cpoint p = new Cpoint();
			p.X=a1;p.Y=a2;
 
			Text_Start = p;

			a1 = (ushort)(bt[18] << 8);
			a2 = (ushort)(bt[20] << 8);
			a1 += (ushort)(bt[19]);
			a2 += (ushort)(bt[21]);
            Cpoint p1 = new Cpoint();
			p1.X=a1;p1.Y=a2;
			Text_End = p1;

			this.Color_Line = (ushort)(bt[22] << 8);
			this.Color_Line += bt[23];
			this.Color_Text = (ushort)(bt[24] << 8);
			this.Color_Text += bt[25];

			// Stored ids 1 to 22 come back as 23 because of the setter mapping.
			this.Font0_Id = bt[26];
			this.Font1_Id = bt[27];
			this.FontX_Dot = bt[28];
			this.FontY_Dot = bt[29];

			this.Tab_X_Adj_Mod =bt[30];
			this.Tab_Y_Adj_Mod =bt[31];
			
			// Assigning these base properties to themselves re-runs their setters on the loaded
			// values.
			this.Var_MS = this.Var_MS;
			this.ICOFileName= this.ICOFileName;
			// The hex strings are refreshed after the numbers so that the text matches the record.
			this.VarStrPoint  = this.Var_Point.ToString("X4");
			this.TextColor = this.Color_Line.ToString("X4");
			this.TextColor1 = this.Color_Text.ToString("X4");
		}
		/// <summary>
		/// Copies values one by one rather than by serialization. Pic_Id and Var_Name are not
		/// assigned here, so the copy keeps constructor values for them. The hex strings are
		/// rebuilt from the numbers, so text that never parsed is not carried over.
		/// </summary>
		public override ShowBase Clone()
		{
			ListingShow lhs = new ListingShow();
			lhs.Var_Point = this.Var_Point;
			lhs.Var_Position = this.Var_Position;
			lhs.Tab_X_Num = this.Tab_X_Num;
			lhs.Tab_Y_Num = this.Tab_Y_Num;
			lhs.Tab_X_Start = this.Tab_X_Start;
			lhs.Tab_Y_Start = this.Tab_Y_Start;
			lhs.Unit_Data_Num = this.Unit_Data_Num;
			lhs.Encode_Mode = this.Encode_Mode;
			lhs.Text_Start = this.Text_Start;
			lhs.Text_End= this.Text_End;

			lhs.Color_Line = this.Color_Line;
			lhs.Color_Text = this.Color_Text;

			lhs.Font0_Id = this.Font0_Id;
			lhs.Font1_Id = this.Font1_Id;
			lhs.FontX_Dot =this.FontX_Dot;
			lhs.FontY_Dot = this.FontY_Dot;;

			lhs.Tab_X_Adj_Mod = this.Tab_X_Adj_Mod;
			lhs.Tab_Y_Adj_Mod = this.Tab_Y_Adj_Mod;
            lhs.ShowColorLine = this.ShowColorLine;
            lhs.ShowColorText = this.ShowColorText;

			lhs.Var_MS = this.Var_MS;
			lhs.ICOFileName = this.ICOFileName;
			lhs.VarStrPoint = this.Var_Point.ToString("X4");
			lhs.TextColor = this.Color_Line.ToString("X4");
			lhs.TextColor1 = this.Color_Text.ToString("X4");
			lhs.Desc_Point = this.Desc_Point;
			lhs.VarDescAddress = this.VarDescAddress;
			lhs.Encode_CharSpacing = this.Encode_CharSpacing;
			lhs.AutoFormat = this.AutoFormat;			
			lhs.Disborder = this.Disborder;
			return lhs;			
		}
		/// <summary>
		/// Same copy as Clone(), then VarAdder replaces the address text. If it parses as hex, for
		/// example "2000", Var_Point becomes 0x2000; if not, Var_Point keeps the source address
		/// while VarStrPoint holds VarAdder.
		/// </summary>
		public override ShowBase Clone(string VarAdder)
		{
			ListingShow lhs = new ListingShow();
			lhs.Var_Point = this.Var_Point;
			lhs.Var_Position = this.Var_Position;
			lhs.Tab_X_Num = this.Tab_X_Num;
			lhs.Tab_Y_Num = this.Tab_Y_Num;
			lhs.Tab_X_Start = this.Tab_X_Start;
			lhs.Tab_Y_Start = this.Tab_Y_Start;
			lhs.Unit_Data_Num = this.Unit_Data_Num;
			lhs.Encode_Mode = this.Encode_Mode;
			lhs.Text_Start = this.Text_Start;
			lhs.Text_End= this.Text_End;

			lhs.Color_Line = this.Color_Line;
			lhs.Color_Text = this.Color_Text;

			lhs.Font0_Id = this.Font0_Id;
			lhs.Font1_Id = this.Font1_Id;
			lhs.FontX_Dot =this.FontX_Dot;
			lhs.FontY_Dot = this.FontY_Dot;;

			lhs.Tab_X_Adj_Mod = this.Tab_X_Adj_Mod;
			lhs.Tab_Y_Adj_Mod = this.Tab_Y_Adj_Mod;
            lhs.ShowColorLine = this.ShowColorLine;
            lhs.ShowColorText = this.ShowColorText;

			lhs.Var_MS = this.Var_MS;
			lhs.ICOFileName = this.ICOFileName;
			lhs.VarStrPoint = this.Var_Point.ToString("X4");
			lhs.TextColor = this.Color_Line.ToString("X4");
			lhs.TextColor1 = this.Color_Text.ToString("X4");
			lhs.Desc_Point = this.Desc_Point;
			lhs.VarDescAddress = this.VarDescAddress;
			lhs.VarStrPoint = VarAdder;
			lhs.Encode_CharSpacing = this.Encode_CharSpacing;
			lhs.AutoFormat = this.AutoFormat;			
			lhs.Disborder = this.Disborder;
			return lhs;
		}
	}
}
