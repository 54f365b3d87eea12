/*
 * Models a pop-up menu input control that is edited as properties, saved through .NET
 * serialization and converted to and from a fixed byte record. Coordinates are held twice, as
 * Cpoint or ushort values and as "x,y" strings; each string setter parses its text back into the
 * numeric form, so code that changes the numbers rebuilds the strings afterwards to keep both
 * forms in step. Tp_Code and FEorFD set each other, so assigning either settles the type code on
 * 0xfe01 or 0xfd01. VP_Mode also sets the inherited DataLen.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using SelbeZo.ConfigInput;

namespace SelbeZo.ConfigInput
{
	///////////////////////////////////////////
	//Object:  PopMenu
	//Aim:    弹出菜单对象
	////////////////////////////////////////
	[SerializableAttribute] 
	public class PopMenu:InputBase
	{
		public override string Desc
		{
			get{
				// An empty name falls back to a fixed Chinese label for the pop-up menu;
				// CreatFromStream copies this result into Var_Name.
				if(Var_Name=="") return "弹出菜单";
				return Var_Name;
			}
		}
		/// <summary>
		/// Scratch values used only by PositionChange to carry scaled coordinates.
		/// </summary>
		Rectangle r=new Rectangle();
		string _FTDesc;
		public string FTDesc{get {return _FTDesc;} set{_FTDesc=value;}}
		Cpoint Cp=new Cpoint();
		/// <summary>
		/// Marker byte that GetByte writes at offsets 16 and 32 of the record.
		/// </summary>
		public byte ConstByte=0xfe;

		string _VarStrPoint;
		public byte FVP_Mode=0x00;
		string _Area_KB_SPositon;
		string _Area_KB_EPositon;
		string _DisPosition;
		ushort _Tp_Code;
		bool _FEorFD;
		byte[] bbt=new byte[48];
		public PopMenu()
		{
			this.Pic_Menu=-1;
			// Assigning FEorFD here also sets Tp_Code to 0xfe01, and the string setters below fill
			// in the matching numeric points at 0,0.
			this.FEorFD=true;
			this.Area_KB_SPositon="0,0";
			this.Area_KB_EPositon="0,0";
			this.DisPositon="0,0";
			this.FTDesc="1. Create buttons in particular position on designated image ID to write value in designated VP address \r\n2. The return value will be written into designated VP address directly as per VAR Type.\r\n0x00: Write designated keycode (2 bytes) into VP address (INT)\r\n0x01: Write low byte  value of keycode into high byte in VP address\r\n0x02: Write low byte  value of keycode into low byte in VP address\r\n3. Effective keycode range : 0x0000 – 0x00FF, 0x00FF is <cancel> and the value will not be sent via serial port or written in VP address";
		}
		public override InputBase New()
		{
			return new PopMenu();
		}

		public  void PositionChange(float xZoom,float yZoom)
		{
			// Adding 0.5 before the cast rounds to the nearest pixel, e.g. 33 * 1.5 = 49.5, plus
			// 0.5 gives 50.
			Menu_Position_X=(ushort)(Menu_Position_X*xZoom+0.5);
			Menu_Position_Y=(ushort)(Menu_Position_Y*yZoom+0.5);

			r=new Rectangle((int)(Area_Menu_Start.X*xZoom+0.5),(int)(Area_Menu_Start.Y*yZoom+0.5),10,10);
		    Cp.X=(ushort)r.X;
			Cp.Y=(ushort)r.Y;
			Area_Menu_Start=Cp;
			r=new Rectangle((int)(Area_Menu_End.X*xZoom+0.5),(int)(Area_Menu_End.Y*yZoom+0.5),10,10);
			Cp.X=(ushort)r.X;
			Cp.Y=(ushort)r.Y;
			Area_Menu_End=Cp;
			// Rebuilds the "x,y" strings from the scaled points; their setters parse them back
			// into the same values.
			Area_KB_SPositon=Area_Menu_Start.X.ToString()+","+Area_Menu_Start.Y.ToString();
		    Area_KB_EPositon=Area_Menu_End.X.ToString()+","+Area_Menu_End.Y.ToString();

			this.DisPositon=Menu_Position_X.ToString()+","+Menu_Position_Y.ToString();		
		}
		public PopMenu(SerializationInfo info,StreamingContext context):base(info,context)
		{
			this.Var_Point=info.GetUInt16("Var_Point");
			this.VP_Mode=info.GetByte("VP_Mode");
			this.Pic_Menu=info.GetInt16("Pic_Menu");
			this.Area_Menu_Start=(Cpoint)info.GetValue("Area_Menu_Start",typeof(Cpoint));
			this.Area_Menu_End=(Cpoint)info.GetValue("Area_Menu_End",typeof(Cpoint));
			this.Menu_Position_X=info.GetUInt16("Menu_Position_X");
			this.Menu_Position_Y=info.GetUInt16("Menu_Position_Y");

			// Sets the hex text form of the address and rebuilds the three coordinate strings,
			// which keeps them in step with the values just read.
			this.VarStrPoint=Var_Point.ToString("X4");
			Area_KB_SPositon=Area_Menu_Start.X.ToString()+","+Area_Menu_Start.Y.ToString();
			Area_KB_EPositon=Area_Menu_End.X.ToString()+","+Area_Menu_End.Y.ToString();
			DisPositon=Menu_Position_X.ToString()+","+Menu_Position_Y.ToString();
			// GetValue throws when a key is absent, so data saved without these entries keeps the
			// constructor defaults instead of failing.
			try{
				FEorFD=(bool)info.GetValue("FEorFD",typeof(bool));
			    FTDesc=(string)info.GetValue("FTDesc",typeof(string));
			}
			catch{}
			this.FTDesc="1. Create buttons in particular position on designated image ID to write value in designated VP address \r\n2. The return value will be written into designated VP address directly as per VAR Type.\r\n0x00: Write designated keycode (2 bytes) into VP address (INT)\r\n0x01: Write low byte  value of keycode into high byte in VP address\r\n0x02: Write low byte  value of keycode into low byte in VP address\r\n3. Effective keycode range : 0x0000 – 0x00FF, 0x00FF is <cancel> and the value will not be sent via serial port or written in VP address";
		}


		//重载基类方法，-------返回字符串数组
		public override string[] GetPoint()
		{
            // Returns one display row: picture id, VP address as "0x" plus four hex digits, a
            // fixed type label and the name, with a null name turned into "".
            if (Var_Name == null) Var_Name = "";
            string[] ss = new string[4];
            ss[0] = this.Pic_Id.ToString();
            ss[1] = "0x" + this.Var_Point.ToString("X4");
            ss[2] = "Popup Window";
            ss[3] = Var_Name;
            return ss;
		}

		//重载基类的函数---序列化对象
		public override void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			base.GetObjectData(info,context);
		//添加其他需保存的数据
			info.AddValue("Var_Point",this.Var_Point);
			info.AddValue("VP_Mode",this.VP_Mode);
			info.AddValue("Pic_Menu",this.Pic_Menu);
			info.AddValue("Area_Menu_Start",this.Area_Menu_Start);
			info.AddValue("Area_Menu_End",this.Area_Menu_End);
			info.AddValue("Menu_Position_X",this.Menu_Position_X);
			info.AddValue("Menu_Position_Y",this.Menu_Position_Y);
			info.AddValue("FEorFD",this.FEorFD);
			info.AddValue("FTDesc",this.FTDesc);
		}

		public ushort Var_Point{get{return _Var_Point;}set{_Var_Point=value;}}
		ushort _Var_Point;

		public override string VarStrPoint
		{
			get
			{
				return this._VarStrPoint;
			}
			set
			{
				this._VarStrPoint=value;
				ushort a=0;
				// Parses bare hex such as "1A2B" into 0x1A2B; a "0x" prefix or any other invalid
				// text fails, leaving Var_Point unchanged while the text is still stored.
				if(UInt16.TryParse(this._VarStrPoint,System.Globalization.NumberStyles.HexNumber, null, out a))
				{
					this.Var_Point=a;
				}
			}
		}
		public byte VP_Mode
		{
			get
			{
				// Reading the mode also recomputes DataLen: mode 0 gives 2 bytes (whole word), any
				// nonzero mode gives 1 byte.
				DataLen=0;
				if(FVP_Mode==0x00)
				{
					DataLen=2;
				}
				else if (FVP_Mode>0x00) 
				{
					DataLen=1;
				};
				return FVP_Mode;
			}
			set
			{
				FVP_Mode=value;
				if(value==0x00)
				{
					DataLen=2;
				}
				else if (value>0x00)
				{
					DataLen=1;
				}
				else DataLen=0;
			}
		}
		public  short Pic_Menu{get{return _Pic_Menu;}set{_Pic_Menu=value;}}
		short _Pic_Menu;

		public Cpoint Area_Menu_Start{get {return _Area_Menu_Start;} set {_Area_Menu_Start=value;}}
		Cpoint _Area_Menu_Start;
		public string Area_KB_SPositon
		{
			get{return this._Area_KB_SPositon;}
			set
			{
				this._Area_KB_SPositon=value;
				string a=this._Area_KB_SPositon;
				// Expects decimal "x,y"; text without a comma or with non-numeric parts throws,
				// and values outside 0..65535 wrap in the ushort cast, e.g. -1 becomes 65535.
				string[] s=a.Split(',');
				int x=int.Parse(s[0]);
				int y=int.Parse(s[1]);
				Cpoint cp=new Cpoint();
				cp.X=(ushort)x;
				cp.Y=(ushort)y;
				this.Area_Menu_Start=cp;
			}
		}
		public string Area_KB_EPositon
		{
			get{return this._Area_KB_EPositon;}
			set
			{
				this._Area_KB_EPositon=value;
				string a=this._Area_KB_EPositon;
				string[] s=a.Split(',');
                int x = int.Parse(s[0]);
                int y = int.Parse(s[1]);
				Cpoint cp=new Cpoint();
				cp.X=(ushort)x;
				cp.Y=(ushort)y;
				this.Area_Menu_End=cp;
			}
		}
		public Cpoint Area_Menu_End{get {return _Area_Menu_End;} set {_Area_Menu_End=value;}}
		Cpoint _Area_Menu_End;

		public ushort Menu_Position_X{get{return _Menu_Position_X;}set{_Menu_Position_X=value;}}
		ushort _Menu_Position_X;

		public ushort Menu_Position_Y{get{return _Menu_Position_Y;}set{_Menu_Position_Y=value;}}
		ushort _Menu_Position_Y;

		public string DisPositon
		{
			get{return this._DisPosition;}
			set{this._DisPosition=value;
				string a=this._DisPosition;
				string[] s=a.Split(',');
                int x = int.Parse(s[0]);
                int y = int.Parse(s[1]);
				this.Menu_Position_X=(ushort)x;
				this.Menu_Position_Y=(ushort)y;
			}
		}
		public override ushort Tp_Code
		{
			get{return this._Tp_Code;}
			set
			{
				// The inequality check ends the mutual calls with FEorFD: setting 0x1234 stores
				// it, FEorFD becomes false and sets 0xfd01, that call sets FEorFD false again,
				// which assigns 0xfd01 once more, now equal, so it stops.
				if(this._Tp_Code!=value)
				{
					this._Tp_Code=value;
				    if(this._Tp_Code==0xfe01)
					{
						this.FEorFD=true;
					}
					else this.FEorFD=false;
				}
			}
		}
		public bool FEorFD
		{
			get{return this._FEorFD;}
			set
			{
				this._FEorFD=value;
				// true selects type code 0xfe01 and false selects 0xfd01.
				if(this._FEorFD) 
				{
					this.Tp_Code=0xfe01;
				}
				else  this.Tp_Code=0xfd01;
			}
		}
		public override byte[] TargetBytes
		{
			get
			{
				return this.bbt;			
			}
		}
	


		public override void CreatFromStream(byte[] breader)
		{
			base.CreatFromStream(breader);
			// Fields are big-endian 16-bit values at fixed offsets matching GetByte; byte 16 and
			// byte 32 hold the marker byte and are skipped, so Menu_Position_Y comes from 33-34.
			this.Tp_Code=(System.UInt16)((breader[14]<<8)+breader[15]);
			this.Var_Point=(System.UInt16)((breader[17]<<8)+breader[18]);
			this.VP_Mode=breader[19];
			this.Pic_Menu=(System.Int16)((breader[20]<<8)+breader[21]);
			System.UInt16 x=(System.UInt16)((breader[22]<<8)+breader[23]);
			System.UInt16 y=(System.UInt16)((breader[24]<<8)+breader[25]);
			Cpoint cp;
			cp=new Cpoint();
			cp.X=x;
			cp.Y=y;
			Area_Menu_Start=cp;
			x=(System.UInt16)((breader[26]<<8)+breader[27]);
			y=(System.UInt16)((breader[28]<<8)+breader[29]);
			cp=new Cpoint();
			cp.X=x;
			cp.Y=y;
			Area_Menu_End=cp;
			Menu_Position_X=(System.UInt16)((breader[30]<<8)+breader[31]);
			Menu_Position_Y=(System.UInt16)((breader[33]<<8)+breader[34]);
			// Rebuilds the string forms from the numbers just read so both forms agree.
			VarStrPoint=Var_Point.ToString("X4");
			this.Area_KB_SPositon=this.Area_Menu_Start.X.ToString()+","+this.Area_Menu_Start.Y.ToString();
			this.Area_KB_EPositon=this.Area_Menu_End.X.ToString()+","+this.Area_Menu_End.Y.ToString();
			this.DisPositon=this.Menu_Position_X.ToString()+","+this.Menu_Position_Y.ToString();
			if(this.Tp_Code==0xfe01)
				this.FEorFD=true;
			else this.FEorFD=false;
			Var_Name=Desc;
		}
		public override byte[] GetByte()
		{
			// The base fills the common header; this method writes offsets 16 to 47, so the array
			// it returns must be at least 48 bytes long.
			byte[] retstarry=base.GetByte();
			retstarry[16]=ConstByte;
		    retstarry[17]=(byte) (this.Var_Point>>8);
			retstarry[18]=(byte) (this.Var_Point);
		    retstarry[19]=this.VP_Mode;
		    retstarry[20]=(byte) (Pic_Menu>>8);
			retstarry[21]=(byte) (Pic_Menu);
		    retstarry[22]=(byte) (Area_Menu_Start.X>>8);//Cpoint
			retstarry[23]=(byte) (Area_Menu_Start.X);
		    retstarry[24]=(byte) (Area_Menu_Start.Y>>8);
			retstarry[25]=(byte) (Area_Menu_Start.Y);
			ushort x,y;	
			// Each end coordinate at or beyond the screen size is replaced by the last pixel, e.g.
			// Width 800 and X 900 gives 799; each axis is clamped on its own.
			x=(ushort)(Globel.Width-1);
			y=(ushort)(Globel.Height-1);
			if (Area_Menu_End.X<Globel.Width)
				x=Area_Menu_End.X;
			if(Area_Menu_End.Y<Globel.Height)
				y=Area_Menu_End.Y;
			
		    retstarry[26]=(byte) (x>>8);
			retstarry[27]=(byte) (x);
		    retstarry[28]=(byte) (y>>8);
			retstarry[29]=(byte) (y);


			//Position
			x=(ushort)(Globel.Width-1);
			y=(ushort)(Globel.Height-1);
			if (Menu_Position_X<Globel.Width)
				x=Menu_Position_X;
			if(Menu_Position_Y<Globel.Height)
				y=Menu_Position_Y;

		    retstarry[30]=(byte) (x>>8);
			retstarry[31]=(byte) (x);
			retstarry[32]=ConstByte;
			retstarry[33]=(byte)(y>>8);
			retstarry[34]=(byte)(y);
		    // Bytes 35 through 47 are zero padding to the end of the 48-byte record.
		    retstarry[35]=0;
			retstarry[36]=0;
			retstarry[37]=0;
			retstarry[38]=0;
			retstarry[39]=0;
			retstarry[40]=0;

		    retstarry[41]=0;
			retstarry[42]=0;
			retstarry[43]=0;
			retstarry[44]=0;
			retstarry[45]=0;
			retstarry[46]=0;
			retstarry[47]=0;

			return retstarry;
		}
		public override InputBase Clone()
		{
			PopMenu pm=new PopMenu();
			// The raw points are copied before the string forms, whose setters then reparse the
			// same values.
			pm.Area_Menu_End=this.Area_Menu_End;
			pm.Area_Menu_Start=this.Area_Menu_Start;
			pm.AreaEnd=this.AreaEnd;
			pm.AreaStart=this.AreaStart;
			pm.Menu_Position_X=this.Menu_Position_X;
			pm.Menu_Position_Y=this.Menu_Position_Y;
			pm.Pic_Id=this.Pic_Id;
			pm.Pic_Menu=this.Pic_Menu;
			pm.Pic_Next=this.Pic_Next;
			pm.Pic_On=this.Pic_On;
			pm.Var_Point=this.Var_Point;
			pm.VP_Mode=this.VP_Mode;
			pm.VarStrPoint=this.Var_Point.ToString("X4");
			pm.Area_KB_SPositon=this.Area_Menu_Start.X.ToString()+","+this.Area_Menu_Start.Y.ToString();
		    pm.Area_KB_EPositon=this.Area_Menu_End.X.ToString()+","+this.Area_Menu_End.Y.ToString();
			pm.DisPositon=this.Menu_Position_X.ToString()+","+this.Menu_Position_Y.ToString();	
			pm.Keying=this.Keying;
			pm.KeyCode=this.KeyCode;
			pm.IVRing=this.IVRing;
			pm.IVRCode=this.IVRCode;
			pm.IVRLen=this.IVRLen;
			// Assigned last because it also resets Tp_Code to match.
			pm.FEorFD = this.FEorFD;
			return pm;
		}
		public override InputBase Clone(string VarAdder)
		{
			PopMenu pm=new PopMenu();
			pm.Area_Menu_End=this.Area_Menu_End;
			pm.Area_Menu_Start=this.Area_Menu_Start;
			pm.AreaEnd=this.AreaEnd;
			pm.AreaStart=this.AreaStart;
			pm.Menu_Position_X=this.Menu_Position_X;
			pm.Menu_Position_Y=this.Menu_Position_Y;
			pm.Pic_Id=this.Pic_Id;
			pm.Pic_Menu=this.Pic_Menu;
			pm.Pic_Next=this.Pic_Next;
			pm.Pic_On=this.Pic_On;
			pm.Var_Point=this.Var_Point;
			pm.VP_Mode=this.VP_Mode;
			pm.VarStrPoint=this.Var_Point.ToString("X4");
			pm.Area_KB_SPositon=this.Area_Menu_Start.X.ToString()+","+this.Area_Menu_Start.Y.ToString();
		    pm.Area_KB_EPositon=this.Area_Menu_End.X.ToString()+","+this.Area_Menu_End.Y.ToString();
			pm.DisPositon=this.Menu_Position_X.ToString()+","+this.Menu_Position_Y.ToString();
			// Overrides the copied address with the given hex text; text that fails to parse keeps
			// the source's Var_Point but still shows as VarStrPoint.
			pm.VarStrPoint=VarAdder;
			pm.Keying=this.Keying;
			pm.KeyCode=this.KeyCode;
			pm.IVRing=this.IVRing;
			pm.IVRCode=this.IVRCode;
			pm.IVRLen=this.IVRLen;
			pm.FEorFD = this.FEorFD;
			return pm;
		}
	}
}
