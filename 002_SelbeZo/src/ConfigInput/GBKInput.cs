/*
 * Holds the settings of one GBK text-input entry and converts them between four forms. The forms
 * are typed fields, "x,y" strings that parse back into the point fields whenever they are set, a
 * 64-byte frame in which 16-bit values go high byte first, and .NET serialization entries. GetByte
 * and CreatFromStream share one byte layout, and GetObjectData and the serialization constructor
 * share one set of key names, so a change to one side of either pair needs the matching change on
 * the other. Tp_Code and FEorFD set each other, and every load path rebuilds the string forms from
 * the points so both views agree.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace SelbeZo.ConfigInput
{
	[Serializable]
	public class GBKInput : InputBase
	{
		/// <summary>
		/// Returns the fixed label when Var_Name is empty. A null Var_Name is not equal to "", so
		/// it is returned as null. CreatFromStream copies this value back into Var_Name.
		/// </summary>
		public override string Desc
		{
			get
			{
				if (this.Var_Name == "")
					return "GBK录入";
				else
					return this.Var_Name;
			}
		}
		/// <summary>
		/// Scratch point reused by PositionChange for each of the six scaled coordinates in turn.
		/// </summary>
		private Cpoint Cp = new Cpoint();
		/// <summary>
		/// GetByte writes this as byte 16 of the frame. CreatFromStream does not read it back, and
		/// Clone leaves the new object with its own initial value.
		/// </summary>
		public byte ConstCode = 0XFE;
		/// <summary>
		/// The order of these defaults matters. FEorFD = true also sets Tp_Code to 0xFE06. Each
		/// "0,0" string goes through a setter that splits and parses it, so the point properties
		/// start as (0,0). A value without a comma here would throw.
		/// </summary>
		public GBKInput()
		{
			this.Scan_Dis = 1;
			this.VP_Len_Max = 0X01;
			this.Font_Scale1 = 0x10;
			this.Font_Scale2 = 0x10;
			this.PIC_KB = -1;
			this.FEorFD = true;
			Area_KB_SPositon = "0,0";
			Area_KB_EPositon = "0,0";
			Area_Start = "0,0";
			Area_End = "0,0";
			Key_DisPosition = "0,0";
			Area_Disp = "0,0";
			Scan_Return_Mode = 0XAA;
			// Fixed help text in Chinese giving the 0x01–0x7B word range for VP_Len_Max and the
			// 0xFFFF end marker. It is not serialized, and the deserialization constructor assigns
			// it again.
			FTDesc = "1：通过键盘设置，实现输入效果\r\n2：文本变量最大长度，字（Word）数目，0x01-0x7B；文本保存到指定地址时，自动在文本结束处加上0xFFFF作为结束符；录入的文本变量实际可能占用最大变量空间＝VP_Len_Max＋1\r\n3：通过字库设置，设置显示效果的同时，还可设置录入过程时的显示效果和显示位置，使应用效果更加友好";
		}

        string _FTDesc;

		public string FTDesc
		{
			set
			{
				this._FTDesc  = value;
			}
			get
			{
				return this._FTDesc;
			}
		}
		public override InputBase New()
		{
			return new GBKInput();
		}
		/// <summary>
		/// Builds a summary row of picture id, address, type label and name. A null Var_Name is
		/// first replaced with "" on the object itself. The address is "0x" plus four upper-case
		/// hex digits, so VarPoint 160 gives "0x00A0".
		/// </summary>
		public override string[] GetPoint()
		{
			if (this.Var_Name == null)
				this.Var_Name = "";
			string[] str ={ this.Pic_Id.ToString(), "0x" + this.VarPoint.ToString("X4"), "GBK Input", this.Var_Name };
			return str;
		}

        byte _Scan_Return_Mode;
		public byte Scan_Return_Mode
		{
			set
			{
				this._Scan_Return_Mode = value;
			}
			get
			{
				return this._Scan_Return_Mode;
			}
		}

		private string _TextColor;
		public string TextColor
		{
			get
			{
				return this._TextColor;
			}
			set
			{
				UInt16 u = 0;
				// Hex text without a "0x" prefix is parsed into Color0, so "F800" gives 63488.
				// Text that fails to parse is still stored but leaves Color0 unchanged; this
				// includes a "0x" prefix, more than four digits or null.
				if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u))
				{
					this.Color0 = u;
				}
				this._TextColor = value;
			}

		}
		private string _TextColor1;
		public string TextColor1
		{
			get
			{
				return this._TextColor1;
			}
			set
			{
				UInt16 u = 0;
				// Same parsing rule as TextColor, feeding Color1 instead of Color0.
				if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out u))
				{
					this.Color1 = u;
				}
				this._TextColor1 = value;
			}

		}
		Rectangle fRect;
		/// <summary>
		/// Scales all six points by the zoom factors and rounds to nearest by adding 0.5 before
		/// truncating. For example, X = 101 with xZoom 1.5 gives 151.5 + 0.5 = 152. The Rectangle
		/// only carries the rounded pair; its 10 by 10 size is not used, and the results are
		/// narrowed to ushort.
		/// </summary>
		public void PositionChange(float xZoom, float yZoom)
		{
			this.fRect = new Rectangle((int)(this.Area_KB_Positon.X * xZoom + .5), (int)(this.Area_KB_Positon.Y * yZoom + .5), 10, 10);
			this.Cp.X =(ushort) this.fRect.X;
			this.Cp.Y = (ushort)this.fRect.Y;
			this.Area_KB_Positon = this.Cp;
			this.fRect = new Rectangle((int)(this.Area_KB_Start.X * xZoom + .5), (int)(this.Area_KB_Start.Y * yZoom + .5), 10, 10);
			this.Cp.X =(ushort) this.fRect.X;
			this.Cp.Y = (ushort) this.fRect.Y;
			this.Area_KB_Start = this.Cp;
			this.fRect = new Rectangle((int)(this.Area_KB_End.X * xZoom + .5), (int)(this.Area_KB_End.Y * yZoom + .5), 10, 10);
			this.Cp.X = (ushort)this.fRect.X;
			this.Cp.Y = (ushort)this.fRect.Y;

			this.Area_KB_End = this.Cp;
			this.fRect = new Rectangle((int)(this.Scan_Area_Start.X * xZoom + .5), (int)(this.Scan_Area_Start.Y * yZoom + .5), 10, 10);
			this.Cp.X = (ushort)this.fRect.X;
			this.Cp.Y = (ushort)this.fRect.Y;

			this.Scan_Area_Start = this.Cp;
			this.fRect = new Rectangle((int)(this.Scan_Area_End.X * xZoom + .5), (int)(this.Scan_Area_End.Y * yZoom + .5), 10, 10);
			this.Cp.X = (ushort)this.fRect.X;
			this.Cp.Y = (ushort)this.fRect.Y;

			this.Scan_Area_End = this.Cp;
			this.fRect = new Rectangle((int)(this.Scan_Area_Disp.X * xZoom + .5), (int)(this.Scan_Area_Disp.Y * yZoom + .5), 10, 10);
			this.Cp.X = (ushort)this.fRect.X;
			this.Cp.Y = (ushort)this.fRect.Y;

			this.Scan_Area_Disp = this.Cp;
			// Rebuilds the string forms from the scaled points. Each setter parses its string
			// again and replaces the matching point, so strings and points end up equal.
			this.Area_KB_SPositon = this.Area_KB_Start.X.ToString() + "," + this.Area_KB_Start.Y.ToString();
			this.Area_KB_EPositon = this.Area_KB_End.X.ToString() + "," + this.Area_KB_End.Y.ToString();
			this.Key_DisPosition = this.Area_KB_Positon.X.ToString() + "," + this.Area_KB_Positon.Y.ToString();
			this.Area_Start = this.Scan_Area_Start.X.ToString() + "," + this.Scan_Area_Start.Y.ToString();
			this.Area_End = this.Scan_Area_End.X.ToString() + "," + this.Scan_Area_End.Y.ToString();
			this.Area_Disp = this.Scan_Area_Disp.X.ToString() + "," + this.Scan_Area_Disp.Y.ToString();
		}
		/// <summary>
		/// Runs instead of the parameterless constructor, so its defaults (FEorFD true, Scan_Dis 1
		/// and the rest) are not applied. State comes only from field initializers, the base
		/// constructor and the entries read below.
		/// </summary>
		public GBKInput(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			try
			{
				VarPoint = info.GetUInt16("VarPoint");
				VP_Len_Max = info.GetByte("VP_Len_Max");
				Scan_Mode = info.GetByte("Scan_Mode");
				Lib_GBK1 = info.GetByte("Lib_GBK1");
				Lib_GBK2 = info.GetByte("Lib_GBK2");
				Font_Scale1 = info.GetByte("Font_Scale1");
				Font_Scale2 = info.GetByte("Font_Scale2");
				Cusor_Color = info.GetByte("Cusor_Color");
				Color0 = info.GetUInt16("Color0");
				ShowColor0 = (Color)info.GetValue("ShowColor0", typeof(Color));
				Color1 = info.GetUInt16("Color1");
				ShowColor1 = (Color)info.GetValue("ShowColor1", typeof(Color));
				PY_Disp_Mode = info.GetByte("PY_Disp_Mode");
				Scan_Area_Start = (Cpoint)info.GetValue("Scan_Area_Start", typeof(Cpoint));
				Scan_Area_End = (Cpoint)info.GetValue("Scan_Area_End", typeof(Cpoint));
				Scan_Area_Disp = (Cpoint)info.GetValue("Scan_Area_Disp", typeof(Cpoint));
				Scan_Dis = info.GetByte("Scan_Dis");
				KB_Source = info.GetByte("KB_Source");
				PIC_KB = info.GetInt16("PIC_KB");
				Area_KB_Start = (Cpoint)info.GetValue("Area_KB_Start", typeof(Cpoint));
				Area_KB_End = (Cpoint)info.GetValue("Area_KB_End", typeof(Cpoint));
				Area_KB_Positon = (Cpoint)info.GetValue("Area_KB_Positon", typeof(Cpoint));
				// The string forms and hex strings are rebuilt from the restored points and
				// numbers, because none of them is stored under its own key. The TextColor setters
				// parse back to the same Color0 and Color1.
				Area_KB_SPositon = this.Area_KB_Start.X.ToString() + "," + this.Area_KB_Start.Y.ToString();
				Area_KB_EPositon = this.Area_KB_End.X.ToString() + "," + this.Area_KB_End.Y.ToString();
				Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
				Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
				Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();
				Area_Disp = Scan_Area_Disp.X.ToString() + "," + Scan_Area_Disp.Y.ToString();
				VarStrPoint = VarPoint.ToString("X4");
				TextColor = Color0.ToString("X4");
				TextColor1 = Color1.ToString("X4");
				// FEorFD and Scan_Return_Mode are read in their own try, so a stream lacking them
				// still loads. FEorFD is read first and survives when only Scan_Return_Mode is
				// missing. A missing FEorFD is skipped without this constructor touching FEorFD or
				// Tp_Code.
				try
				{
					FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
					Scan_Return_Mode = info.GetByte("Scan_Return_Mode");
				}
				catch
				{
				}

				FTDesc = "1：通过键盘设置，实现输入效果\r\n2：文本变量最大长度，字（Word）数目，0x01-0x7B；文本保存到指定地址时，自动在文本结束处加上0xFFFF作为结束符；录入的文本变量实际可能占用最大变量空间＝VP_Len_Max＋1\r\n3：通过字库设置，设置显示效果的同时，还可设置录入过程时的显示效果和显示位置，使应用效果更加友好";
			}
			catch(Exception exp)
			{
				// Any other failure, such as a missing key or a type mismatch, stops reading at
				// that entry. The remaining fields keep their current values, and the message is
				// shown in a box instead of being thrown to the caller.
				MessageBox.Show(exp.Message);
			}
		}

		/// <summary>
		/// Key names must match those read by the serialization constructor. Tp_Code is not stored;
		/// loading restores it through the FEorFD setter.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("VarPoint", VarPoint);
			info.AddValue("VP_Len_Max", VP_Len_Max);
			info.AddValue("Scan_Mode", Scan_Mode);
			info.AddValue("Lib_GBK1", Lib_GBK1);
			info.AddValue("Lib_GBK2", Lib_GBK2);
			info.AddValue("Font_Scale1", Font_Scale1);
			info.AddValue("Font_Scale2", Font_Scale2);
			info.AddValue("Cusor_Color", Cusor_Color);
			info.AddValue("Color0", Color0);
			info.AddValue("ShowColor0", ShowColor0);
			info.AddValue("Color1", Color1);
			info.AddValue("ShowColor1", ShowColor1);
			info.AddValue("PY_Disp_Mode", PY_Disp_Mode);
			info.AddValue("Scan_Area_Start", Scan_Area_Start);
			info.AddValue("Scan_Area_End", Scan_Area_End);
			info.AddValue("Scan_Area_Disp", Scan_Area_Disp);
			info.AddValue("Scan_Dis", Scan_Dis);
			info.AddValue("KB_Source", KB_Source);
			info.AddValue("PIC_KB", PIC_KB);
			info.AddValue("Area_KB_Start", Area_KB_Start);
			info.AddValue("Area_KB_End", Area_KB_End);
			info.AddValue("Scan_Return_Mode", Scan_Return_Mode);
			info.AddValue("Area_KB_Positon", Area_KB_Positon);
			info.AddValue("FEorFD", FEorFD);
		}
        ushort _VarPoint;
		public ushort VarPoint
		{
			set
			{
				this._VarPoint = value;
			}
			get
			{
				return this._VarPoint;
			}
		}

		private string _VarStrPoint;
		/// <summary>
		/// Stores the text as given and, when it parses as hex without a "0x" prefix, updates
		/// VarPoint, so "1A2B" gives 0x1A2B. Invalid text is kept, but VarPoint stays as it was.
		/// </summary>
		public override string VarStrPoint
		{
			set
			{
				this._VarStrPoint = value;
				ushort uTemp = 0;
				if (UInt16.TryParse(this._VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out uTemp))
				{
					this.VarPoint = uTemp;
				}
			}
			get
			{
				return this._VarStrPoint;
			}
		}

        byte _VP_Len_Max;
		public byte VP_Len_Max
		{
			set
			{
				this._VP_Len_Max = value;
			}
			get
			{
				return this._VP_Len_Max;
			}
		}

        byte _Scan_Mode;
		public byte Scan_Mode
		{
			set
			{
				this._Scan_Mode = value;
			}
			get
			{
				return this._Scan_Mode;
			}
		}

        byte _Scan_Dis;
		public byte Scan_Dis
		{
			set
			{
				this._Scan_Dis = value;
			}
			get
			{
				return this._Scan_Dis;
			}
		}

        byte _PY_Disp_Mode;
		public byte PY_Disp_Mode
		{
			set
			{
				this._PY_Disp_Mode = value;
			}
			get
			{
				return this._PY_Disp_Mode;
			}
		}

        Cpoint _Scan_Area_Start;
		public Cpoint Scan_Area_Start
		{
			set
			{
				this._Scan_Area_Start = value;
			}
			get
			{
				return this._Scan_Area_Start;
			}
		}

        Cpoint _Scan_Area_End;
		public Cpoint Scan_Area_End
		{
			set
			{
				this._Scan_Area_End = value;
			}
			get
			{
				return this._Scan_Area_End;
			}
		}

        Cpoint _Scan_Area_Disp;
		public Cpoint Scan_Area_Disp
		{
			set
			{
				this._Scan_Area_Disp = value;
			}
			get
			{
				return this._Scan_Area_Disp;
			}
		}

		private string _Area_Disp;
		public string Area_Disp
		{
			set
			{
				this._Area_Disp = value;
				string str = this._Area_Disp;
				string[] AP;
				Int32 x, y;
				Cpoint CP;
				// Expects decimal "x,y". Without a comma it throws IndexOutOfRangeException, and
				// with non-numbers it throws FormatException. Parts after a second comma are
				// ignored. Values are narrowed to ushort, so "-1,0" gives X = 65535 in the default
				// unchecked context.
				AP = str.Split(',');
				x = int.Parse(AP[0]);
				y = int.Parse(AP[1]);
				CP= new Cpoint();
				CP.X =(ushort) x;
				CP.Y = (ushort)y;
				this.Scan_Area_Disp = CP;
			}
			get
			{
				return this._Area_Disp;
			}

		}
		private string _Area_Start;
		public string Area_Start
		{
			set
			{
				this._Area_Start = value;
				string str = this._Area_Start;
				string[] AP;
				int x, y;
				Cpoint CP;
				// Same parsing and narrowing rules as Area_Disp, feeding Scan_Area_Start.
				AP = str.Split(',');
				x = int.Parse(AP[0]);
				y = int.Parse(AP[1]);
				CP = new Cpoint();
				CP.X = (ushort)x;
				CP.Y = (ushort)y;
				this.Scan_Area_Start = CP;
			}
			get
			{
				return this._Area_Start;
			}

		}
		private string _Area_End;
		public string Area_End
		{
			set
			{
				this._Area_End = value;
				string str = this._Area_End;
				string[] AP;
				int x, y;
				Cpoint CP;
				// Same parsing and narrowing rules as Area_Disp, feeding Scan_Area_End.
				AP = str.Split(',');
				x = int.Parse(AP[0]);
				y = int.Parse(AP[1]);
				CP = new Cpoint();
				CP.X = (ushort)x;
				CP.Y = (ushort)y;
				this.Scan_Area_End = CP;
			}
			get
			{
				return this._Area_End;
			}

		}

        UInt16 _Color0;
		public UInt16 Color0
		{
			set
			{
				this._Color0 = value;
			}
			get
			{
				return this._Color0;
			}
		}

        UInt16 _Color1;
		public UInt16 Color1
		{
			set
			{
				this._Color1 = value;
			}
			get
			{
				return this._Color1;
			}
		}

        byte FLib_GBK1;
		public byte Lib_GBK1
		{
			set
			{
				// Values from 1 to 0x16 are raised to 0x17, while 0 and anything from 0x17 up are
				// kept, so 5 becomes 0x17. Because CreatFromStream goes through this setter, a
				// frame byte of 5 reads back as 0x17.
				if (value > 0 && value < 0X17)
					this.FLib_GBK1 = 0x17;
				else
					this.FLib_GBK1 = value;
			}
			get
			{
				return this.FLib_GBK1;
			}
		}

        byte FLib_GBK2;
		public byte Lib_GBK2
		{
			set
			{
				// Same raising rule as Lib_GBK1.
				if (value > 0 && value < 0X17)
					this.FLib_GBK2 = 0x17;
				else
					this.FLib_GBK2 = value;
			}
			get
			{
				return this.FLib_GBK2;
			}
		}

        byte _Font_Scale1;
		public byte Font_Scale1
		{
			set
			{
				this._Font_Scale1 = value;
			}
			get
			{
				return this._Font_Scale1;
			}
		}

        byte _Font_Scale2;
		public byte Font_Scale2
		{
			set
			{
				this._Font_Scale2 = value;
			}
			get
			{
				return this._Font_Scale2;
			}
		}

        byte _Cusor_Color;
		public byte Cusor_Color
		{
			set
			{
				this._Cusor_Color = value;
			}
			get
			{
				return this._Cusor_Color;
			}
		}

		Color _ShowColor0 ;
        
		public Color ShowColor0
		{
			set
			{
				this._ShowColor0 = value;
			}
			get
			{
				return this._ShowColor0;
			}
		}

        System.Drawing.Color _ShowColor1 ;
        
		public Color ShowColor1
		{
			set
			{
				this._ShowColor1 = value;
			}
			get
			{
				return this._ShowColor1;
			}
		}

        byte _KB_Source;
		public byte KB_Source
		{
			set
			{
				this._KB_Source = value;
			}
			get
			{
				return this._KB_Source;
			}
		}

        /// <summary>
        /// Signed, and set to -1 by the parameterless constructor. It takes two bytes in the frame,
        /// so -1 is written as 0xFF 0xFF.
        /// </summary>
        Int16 _PIC_KB;
		public Int16 PIC_KB
		{
			set
			{
				this._PIC_KB = value;
			}
			get
			{
				return this._PIC_KB;
			}
		}

        Cpoint _Area_KB_Start;
		public Cpoint Area_KB_Start
		{
			set
			{
				this._Area_KB_Start = value;
			}
			get
			{
				return this._Area_KB_Start;
			}
		}

        Cpoint _Area_KB_End;
		public Cpoint Area_KB_End
		{
			set
			{
				this._Area_KB_End = value;
			}
			get
			{
				return this._Area_KB_End;
			}
		}
		private string _Area_KB_SPositon;
		public string Area_KB_SPositon
		{
			set
			{
				// Same "x,y" parsing and narrowing as Area_Disp, feeding Area_KB_Start.
				this._Area_KB_SPositon = value;
				string str = this._Area_KB_SPositon;
				string[] AP;
				int x, y;
				Cpoint CP;
				AP = str.Split(',');
				x = int.Parse(AP[0]);
				y = int.Parse(AP[1]);
				CP = new Cpoint();
				CP.X = (ushort)x;
				CP.Y = (ushort)y;
				this.Area_KB_Start = CP;
			}
			get
			{
				return this._Area_KB_SPositon;
			}

		}

		private string _Area_KB_EPositon;
		public string Area_KB_EPositon
		{
			set
			{
				// Same "x,y" parsing and narrowing as Area_Disp, feeding Area_KB_End.
				this._Area_KB_EPositon = value;
				string str = this._Area_KB_EPositon;
				string[] AP;
				int x, y;
				Cpoint CP;
				AP = str.Split(',');
				x = int.Parse(AP[0]);
				y = int.Parse(AP[1]);
				CP = new Cpoint();
				CP.X = (ushort)x;
				CP.Y = (ushort)y;
				this.Area_KB_End = CP;
			}
			get
			{
				return this._Area_KB_EPositon;
			}

		}

        Cpoint _Area_KB_Positon;
		public Cpoint Area_KB_Positon
		{
			set
			{
				this._Area_KB_Positon = value;
			}
			get
			{
				return this._Area_KB_Positon;
			}
		}

		private string _Key_DisPosition;
		public string Key_DisPosition
		{
			set
			{
				// Same "x,y" parsing and narrowing as Area_Disp, feeding Area_KB_Positon.
				this._Key_DisPosition = value;
				string str = this._Key_DisPosition;
				string[] AP;
				int x, y;
				Cpoint CP;
				AP = str.Split(',');
				x = int.Parse(AP[0]);
				y = int.Parse(AP[1]);
				CP = new Cpoint();
				CP.X = (ushort)x;
				CP.Y = (ushort)y;
				this.Area_KB_Positon = CP;
			}
			get
			{
				return this._Key_DisPosition;
			}

		}
		private UInt16 _Tp_Code;
		/// <summary>
		/// Tp_Code and FEorFD call each other; the recursion ends because this setter does nothing
		/// when the value is unchanged. Any code other than 0xFE06 ends as 0xFD06. Setting 0x1234
		/// stores it and sets FEorFD false, which sets Tp_Code to 0xFD06, which sets FEorFD false
		/// again and then stops on the equal value.
		/// </summary>
		public override UInt16 Tp_Code

		{
			set
			{
				if (this._Tp_Code != value)
				{
					this._Tp_Code = value;
					if (this._Tp_Code == 0xFE06)
					{
						this.FEorFD = true;
					}
					else
						this.FEorFD = false;
				}
			}
			get
			{
				return this._Tp_Code;
			}

		}

		private bool _FEorFD;
		/// <summary>
		/// Forces Tp_Code to 0xFE06 or 0xFD06. FEorFD therefore carries the choice in GetObjectData
		/// and Clone, and Tp_Code follows from it.
		/// </summary>
		public bool FEorFD
		{
			set
			{
				this._FEorFD = value;
				if (this._FEorFD)
				{
					this.Tp_Code = 0xFE06;
				}
				else
					this.Tp_Code = 0xFD06;
			}
			get
			{
				return this._FEorFD;
			}
		}

		/// <summary>
		/// Returned by TargetBytes. GetByte builds its frame in the array from base.GetByte, not in
		/// this one.
		/// </summary>
		byte[] byt = new byte[64];
		public override byte[] GetByte()
		{
			// Fills bytes 16 to 63 of the base array, which must be at least 64 long. Sixteen-bit
			// values go high byte first, so VarPoint 0x1234 puts 0x12 at 17 and 0x34 at 18. Bytes
			// 32 and 48 are fixed 0xFE, 46 is 0 and 63 is 2. Tp_Code is not written here, although
			// CreatFromStream reads it from bytes 14 and 15.
			byte[] by = base.GetByte();
			by[16] = this.ConstCode;
			by[17] = (byte)(this.VarPoint >> 8);
			by[18] = (byte)(this.VarPoint);
			by[19] = this.VP_Len_Max;
			by[20] = this.Scan_Mode;
			by[21] = this.Lib_GBK1;
			by[22] = this.Lib_GBK2;
			by[23] = this.Font_Scale1;
			by[24] = this.Font_Scale2;
			by[25] = this.Cusor_Color;
			by[26] = (byte)(this.Color0 >> 8);
			by[27] = (byte)(this.Color0);
			by[28] = (byte)(this.Color1 >> 8);
			by[29] = (byte)(this.Color1);
			by[30] = this.PY_Disp_Mode;
			by[31] = this.Scan_Return_Mode;
			by[32] = 0XFE;
			by[33] = (byte)(this.Scan_Area_Start.X >> 8);
			by[34] = (byte)(this.Scan_Area_Start.X);
			by[35] = (byte)(this.Scan_Area_Start.Y >> 8);
			by[36] = (byte)(this.Scan_Area_Start.Y);
			by[37] = (byte)(this.Scan_Area_End.X >> 8);
			by[38] = (byte)(this.Scan_Area_End.X);
			by[39] = (byte)(this.Scan_Area_End.Y >> 8);
			by[40] = (byte)(this.Scan_Area_End.Y);
			by[41] = (byte)(this.Scan_Area_Disp.X >> 8);
			by[42] = (byte)(this.Scan_Area_Disp.X);
			by[43] = (byte)(this.Scan_Area_Disp.Y >> 8);
			by[44] = (byte)(this.Scan_Area_Disp.Y);
			by[45] = this.Scan_Dis;
			by[46] = 0;
			by[47] = this.KB_Source;
			by[48] = 0XFE;
			by[49] = (byte)(this.PIC_KB >> 8);
			by[50] = (byte)(this.PIC_KB);
			by[51] = (byte)(this.Area_KB_Start.X >> 8);
			by[52] = (byte)(this.Area_KB_Start.X);
			by[53] = (byte)(this.Area_KB_Start.Y >> 8);
			by[54] = (byte)(this.Area_KB_Start.Y);
			by[55] = (byte)(this.Area_KB_End.X >> 8);
			by[56] = (byte)(this.Area_KB_End.X);
			by[57] = (byte)(this.Area_KB_End.Y >> 8);
			by[58] = (byte)(this.Area_KB_End.Y);
			by[59] = (byte)(this.Area_KB_Positon.X >> 8);
			by[60] = (byte)(this.Area_KB_Positon.X);
			by[61] = (byte)(this.Area_KB_Positon.Y >> 8);
			by[62] = (byte)(this.Area_KB_Positon.Y);
			by[63] = 2;
			return by;
		}
		public override void CreatFromStream(byte[] bt)
		{
			// Reads the layout written by GetByte up to index 62 and skips the fixed bytes 16, 32,
			// 46 and 48. Every value goes through its setter, so setter rules such as the Lib_GBK
			// raising apply to incoming bytes.
			base.CreatFromStream(bt);
			// Set first. A code other than 0xFE06 is stored as 0xFD06 by the Tp_Code/FEorFD setter
			// chain.
			this.Tp_Code = (UInt16)((bt[14] << 8) + bt[15]);
			this.VarPoint = (ushort)((bt[17] << 8) + bt[18]);
			this.VP_Len_Max = bt[19];
			this.Scan_Mode = bt[20];
			this.Lib_GBK1 = bt[21];
			this.Lib_GBK2 = bt[22];
			this.Font_Scale1 = bt[23];
			this.Font_Scale2 = bt[24];
			this.Cusor_Color = bt[25];
			this.Color0 = (UInt16)((bt[26] << 8) + bt[27]);
			this.Color1 = (UInt16)((bt[28] << 8) + bt[29]);
			this.PY_Disp_Mode = bt[30];
			this.Scan_Return_Mode = bt[31];
			UInt16 Temp_X, Temp_Y;
			Temp_X = (UInt16)((bt[33] << 8) + bt[34]);
			Temp_Y = (UInt16)((bt[35] << 8) + bt[36]);
			Cpoint CP;
			CP = new Cpoint();
			CP.X = Temp_X;
			CP.Y = Temp_Y;
			this.Scan_Area_Start = CP;
			Temp_X = (UInt16)((bt[37] << 8) + bt[38]);
			Temp_Y = (UInt16)((bt[39] << 8) + bt[40]);
			CP = new Cpoint();
			CP.X = Temp_X;
			CP.Y = Temp_Y;
			this.Scan_Area_End = CP;
			Temp_X = (UInt16)((bt[41] << 8) + bt[42]);
			Temp_Y = (UInt16)((bt[43] << 8) + bt[44]);
			CP = new Cpoint();
			CP.X = Temp_X;
			CP.Y = Temp_Y;
			this.Scan_Area_Disp = CP;
			this.Scan_Dis = bt[45];
			this.KB_Source = bt[47];

			// The two bytes are combined as an int and narrowed to Int16, so 0xFF 0xFF (65535)
			// becomes -1.
			this.PIC_KB = (Int16)((bt[49] << 8) + bt[50]);
			Temp_X = (ushort)((bt[51] << 8) + bt[52]);
			Temp_Y = (UInt16)((bt[53] << 8) + bt[54]);
			CP = new Cpoint();
			CP.X = Temp_X;
			CP.Y = Temp_Y;
			this.Area_KB_Start = CP;
			Temp_X = (UInt16)((bt[55] << 8) + bt[56]);
			Temp_Y = (UInt16)((bt[57] << 8) + bt[58]);
			CP = new Cpoint();
			CP.X = Temp_X;
			CP.Y = Temp_Y;
			this.Area_KB_End = CP;

			Temp_X = (UInt16)((bt[59] << 8) + bt[60]);
			Temp_Y = (UInt16)((bt[61] << 8) + bt[62]);
			CP = new Cpoint();
			CP.X = Temp_X;
			CP.Y = Temp_Y;
			this.Area_KB_Positon = CP;

			// Strings are rebuilt from the points as in the serialization constructor, and each
			// setter parses its string again and replaces its point.
			this.Area_KB_SPositon = this.Area_KB_Start.X.ToString() + "," + this.Area_KB_Start.Y.ToString();
			this.Area_KB_EPositon = this.Area_KB_End.X.ToString() + "," + this.Area_KB_End.Y.ToString();
			this.Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
			this.Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
			this.Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();
			this.Area_Disp = Scan_Area_Disp.X.ToString() + "," + Scan_Area_Disp.Y.ToString();
			this.VarStrPoint = VarPoint.ToString("X4");
			this.TextColor = Color0.ToString("X4");
			this.TextColor1 = Color1.ToString("X4");
			// After the setter chain above, FEorFD already matches Tp_Code; this assigns the same
			// value again.
			if (Tp_Code == 0xFE06)
				this.FEorFD = true;
			else this.FEorFD = false;
			// Turns an empty Var_Name into the fixed label returned by Desc.
			Var_Name = this.Desc;

		}
		public override byte[] TargetBytes
		{
			get
			{
				return byt;
			}
		}
		public override InputBase Clone()
		{
			// Copies settings into an object built by the parameterless constructor, so anything
			// not copied, such as ConstCode, keeps that constructor's value. FEorFD is copied last
			// and sets Tp_Code from it.
			GBKInput GBK = new GBKInput();
			GBK.VarPoint = this.VarPoint;
			GBK.VP_Len_Max = this.VP_Len_Max;
			GBK.Scan_Mode = this.Scan_Mode;
			GBK.Lib_GBK1 = this.Lib_GBK1;
			GBK.Lib_GBK2 = this.Lib_GBK2;
			GBK.Font_Scale1 = this.Font_Scale1;
			GBK.Font_Scale2 = this.Font_Scale2;
			GBK.Cusor_Color = this.Cusor_Color;
			GBK.Color0 = this.Color0;
			GBK.ShowColor0 = this.ShowColor0;
			GBK.Color1 = this.Color1;
			GBK.ShowColor1 = this.ShowColor1;
			GBK.PY_Disp_Mode = this.PY_Disp_Mode;
			GBK.Scan_Area_Start = this.Scan_Area_Start;
			GBK.Scan_Area_End = this.Scan_Area_End;
			GBK.Scan_Area_Disp = this.Scan_Area_Disp;
			GBK.Scan_Dis = this.Scan_Dis;
			GBK.KB_Source = this.KB_Source;
			GBK.PIC_KB = this.PIC_KB;
			GBK.Area_KB_Start = this.Area_KB_Start;
			GBK.Area_KB_End = this.Area_KB_End;
			GBK.Area_KB_Positon = this.Area_KB_Positon;
			GBK.Pic_Id = this.Pic_Id;
			GBK.Pic_Next = this.Pic_Next;
			GBK.Pic_On = this.Pic_On;
			// These string setters replace the point properties assigned above with new points of
			// equal coordinates, so the clone ends with point objects of its own.
			GBK.Area_KB_SPositon = this.Area_KB_Start.X.ToString() + "," + this.Area_KB_Start.Y.ToString();
			GBK.Area_KB_EPositon = this.Area_KB_End.X.ToString() + "," + this.Area_KB_End.Y.ToString();
			GBK.Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
			GBK.Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
			GBK.Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();
			GBK.Area_Disp = Scan_Area_Disp.X.ToString() + "," + Scan_Area_Disp.Y.ToString();
			GBK.VarStrPoint = VarPoint.ToString("X4");
			GBK.TextColor = Color0.ToString("X4");
			GBK.TextColor1 = Color1.ToString("X4");
			GBK.Scan_Return_Mode = this.Scan_Return_Mode;
			GBK.Keying = Keying;
			GBK.KeyCode = KeyCode;
			GBK.FEorFD = this.FEorFD;
			return GBK;
		}
		public override InputBase Clone(string VarAdder)
		{
			// Same copy as Clone, except that the address comes from VarAdder as a hex string
			// without "0x".
			GBKInput GBK = new GBKInput();
			GBK.VarPoint = this.VarPoint;
			GBK.VP_Len_Max = this.VP_Len_Max;
			GBK.Scan_Mode = this.Scan_Mode;
			GBK.Lib_GBK1 = this.Lib_GBK1;
			GBK.Lib_GBK2 = this.Lib_GBK2;
			GBK.Font_Scale1 = this.Font_Scale1;
			GBK.Font_Scale2 = this.Font_Scale2;
			GBK.Cusor_Color = this.Cusor_Color;
			GBK.Color0 = this.Color0;
			GBK.ShowColor0 = this.ShowColor0;
			GBK.Color1 = this.Color1;
			GBK.ShowColor1 = this.ShowColor1;
			GBK.PY_Disp_Mode = this.PY_Disp_Mode;
			GBK.Scan_Area_Start = this.Scan_Area_Start;
			GBK.Scan_Area_End = this.Scan_Area_End;
			GBK.Scan_Area_Disp = this.Scan_Area_Disp;
			GBK.Scan_Dis = this.Scan_Dis;
			GBK.KB_Source = this.KB_Source;
			GBK.PIC_KB = this.PIC_KB;
			GBK.Area_KB_Start = this.Area_KB_Start;
			GBK.Area_KB_End = this.Area_KB_End;
			GBK.Area_KB_Positon = this.Area_KB_Positon;
			GBK.Pic_Id = this.Pic_Id;
			GBK.Pic_Next = this.Pic_Next;
			GBK.Pic_On = this.Pic_On;
			GBK.Area_KB_SPositon = this.Area_KB_Start.X.ToString() + "," + this.Area_KB_Start.Y.ToString();
			GBK.Area_KB_EPositon = this.Area_KB_End.X.ToString() + "," + this.Area_KB_End.Y.ToString();
			GBK.Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
			GBK.Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
			GBK.Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();
			GBK.Area_Disp = Scan_Area_Disp.X.ToString() + "," + Scan_Area_Disp.Y.ToString();
			GBK.VarStrPoint = VarPoint.ToString("X4");
			GBK.TextColor = Color0.ToString("X4");
			GBK.TextColor1 = Color1.ToString("X4");
			GBK.Scan_Return_Mode = this.Scan_Return_Mode;
			// Overrides the copied address. If VarAdder does not parse as hex, VarStrPoint shows
			// VarAdder while VarPoint keeps the source's value.
			GBK.VarStrPoint = VarAdder;
			GBK.Keying = Keying;
			GBK.KeyCode = KeyCode;
			GBK.FEorFD = this.FEorFD;
			return GBK;
		}
	}
}
