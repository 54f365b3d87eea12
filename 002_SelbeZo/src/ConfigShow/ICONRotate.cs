/*
 * Holds the settings of a rotating-icon display element and converts them between .NET binary
 * serialization, a packed big-endian byte record (GetData and CreatFromByte), editable text
 * properties and copies made by Clone. The text properties VarStrPoint and VarDis_Positon are
 * parsed into Var_Point and Xc/Yc when set, so each path that loads numbers re-assigns those
 * strings from the numbers afterwards to keep both forms in step. Setting or reading VP_Mode also
 * updates the inherited DataLen, which GetInitData then reports.
 */
using System;

namespace SelbeZo.ConfigShow
{
	[Serializable]
	public class ICONRotate : ShowBase
	{
		private string _VarStrPoint;
		private string _VarDis_Positon;
		/// <summary>
		/// Raw mode value behind VP_Mode; writing this field directly leaves DataLen unchanged
		/// until VP_Mode is next read or set.
		/// </summary>
		public byte FVP_Mode;

		private ushort _Var_Point;
		private SelbeZo.ConfigInput.Cpoint _Var_Position;
		private ushort _ICon_ID;
		private ushort _ICon_Xc;
		private ushort _ICon_Yc;
		private ushort _Xc;
		private ushort _Yc;
		private int _V_Begain;
		private int _V_End;
		private ushort _AL_Begain;
		private ushort _AL_End;
		private byte _Icon_lib;
		private byte _Mode;


        public override string Desc
        {
            get
            {
                // An empty name falls back to a fixed Chinese label, so the element always has a
                // non-empty description.
                if (Var_Name == "")
                    return "图标旋转";
                else
                    return Var_Name;
            }
        }

		/// <summary>
		/// Icon library 23 is the default; assigning "0,0" through the VarDis_Positon setter also
		/// sets Xc and Yc to 0.
		/// </summary>
		public ICONRotate()
		{
			Icon_lib = 23;
			VarDis_Positon = "0,0";
		}

        public override ShowBase New()
        {
            return new ICONRotate();
        }   

        public override string[] GetPoint()
        {
            // Normalising null to "" keeps the Var_Name.ToString() call below from throwing.
            if (Var_Name == null)
                Var_Name = "";
            // Five display columns: picture id, variable address, description address, name and a
            // fixed type label; for example, Var_Point 0x12 shows as "0x0012".
            string[] s = new string[5];

            s[0] = Pic_Id.ToString();
            s[1] = "0x" + Var_Point.ToString("X4");
            s[2] = "0x" + Desc_Point.ToString("X4");
            s[4] = "Icon Rotation";
            s[3] = Var_Name.ToString();

            return s;
        }

		public ICONRotate(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			Var_Point = info.GetUInt16("Var_Point");
			Var_Position = (SelbeZo.ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(SelbeZo.ConfigInput.Cpoint));
			ICon_ID = info.GetUInt16("ICon_ID");
			Icon_lib = info.GetByte("Icon_lib");
			// Assigning through the VP_Mode setter, not the field, also restores DataLen from the
			// stored mode.
			VP_Mode = info.GetByte("VP_Mode");
			Xc = info.GetUInt16("Xc");
			Yc = info.GetUInt16("Yc");
			ICon_Xc = info.GetUInt16("ICon_Xc");
			ICon_Yc = info.GetUInt16("ICon_Yc");
			V_Begain = info.GetInt32("V_Begain");
			V_End = info.GetInt32("V_End");
			AL_Begain = info.GetUInt16("AL_Begain");
			AL_End = info.GetUInt16("AL_End");
			Mode = info.GetByte("Mode");
			// Rebuilds the text forms from the loaded numbers; the setters parse them straight
			// back, so Xc, Yc and Var_Point keep their loaded values.
			VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
			VarStrPoint = Var_Point.ToString("X4");
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Var_Point", Var_Point);
			info.AddValue("Var_Position", Var_Position);
			info.AddValue("ICon_ID", ICon_ID);
			info.AddValue("Icon_lib", Icon_lib);
			info.AddValue("Xc", Xc);
			info.AddValue("Yc", Yc);
			info.AddValue("ICon_Xc", ICon_Xc);
			info.AddValue("ICon_Yc", ICon_Yc);
			info.AddValue("V_Begain", V_Begain);
			info.AddValue("V_End", V_End);
			info.AddValue("AL_Begain", AL_Begain);
			info.AddValue("AL_End", AL_End);
			info.AddValue("VP_Mode", VP_Mode);
			info.AddValue("Mode", Mode);
		}

		public override void SetPosition(System.Drawing.Rectangle rect)
		{
			SelbeZo.ConfigInput.Cpoint s = default(SelbeZo.ConfigInput.Cpoint);
			// Left and Top are cast to ushort, so a negative coordinate wraps around, for example
			// -1 becomes 65535.
			s.X = (ushort)rect.Left;
			s.Y = (ushort)rect.Top;
			Var_Position = s;
			Xc = Var_Position.X;
			Yc = Var_Position.Y;
			base.SetPosition(rect);
		}

		public ushort Var_Point
		{
			get
			{
				return _Var_Point;
			}
			set
			{
				_Var_Point = value;
			}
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
				ushort Tush = 0;
				// The text is read as hex, so "1A2B" gives 0x1A2B; if parsing fails, the text is
				// still stored but Var_Point keeps its previous value.
				if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out Tush))
				{
					Var_Point = Tush;
				}
			}
		}

		public SelbeZo.ConfigInput.Cpoint Var_Position
		{
			get
			{
				return _Var_Position;
			}
			set
			{
				_Var_Position = value;
			}
		}

		public string VarDis_Positon
		{
			get
			{
				return _VarDis_Positon;
			}
			set
			{
				_VarDis_Positon = value;
				// Expects "x,y" with two decimal integers; the casts below keep only the low 16
				// bits, so 70000 becomes 4464.
				string[] Tstr = _VarDis_Positon.Split(',');
				int x = int.Parse(Tstr[0]);
				int y = int.Parse(Tstr[1]);
				Xc = (ushort)x;
				Yc = (ushort)y;
			}
		}

		public ushort ICon_ID
		{
			get
			{
				return _ICon_ID;
			}
			set
			{
				_ICon_ID = value;
			}
		}

		public ushort ICon_Xc
		{
			get
			{
				return _ICon_Xc;
			}
			set
			{
				_ICon_Xc = value;
			}
		}

		public ushort ICon_Yc
		{
			get
			{
				return _ICon_Yc;
			}
			set
			{
				_ICon_Yc = value;
			}
		}

		public ushort Xc
		{
			get
			{
				return _Xc;
			}
			set
			{
				_Xc = value;
			}
		}

		public ushort Yc
		{
			get
			{
				return _Yc;
			}
			set
			{
				_Yc = value;
			}
		}

		public int V_Begain
		{
			get
			{
				return _V_Begain;
			}
			set
			{
				_V_Begain = value;
			}
		}

		public int V_End
		{
			get
			{
				return _V_End;
			}
			set
			{
				_V_End = value;
			}
		}

		public ushort AL_Begain
		{
			get
			{
				return _AL_Begain;
			}
			set
			{
				_AL_Begain = value;
			}
		}

		public ushort AL_End
		{
			get
			{
				return _AL_End;
			}
			set
			{
				_AL_End = value;
			}
		}

		public byte VP_Mode
		{
			get
			{
				// Reading the mode also recomputes DataLen: 0 gives 3, 1 gives 2, 2 gives 1 and
				// any other value gives 0.
				DataLen = 0;
				if (FVP_Mode == 0)
				{
					DataLen = 3;
				}
				if (FVP_Mode == 1)
				{
					DataLen = 2;
				}
				else if (FVP_Mode == 2)
				{
					DataLen = 1;
				}
				return FVP_Mode;
			}
			set
			{
				FVP_Mode = value;
				if (value == 0)
				{
					DataLen = 3;
				}
				else if (value == 1)
				{
					DataLen = 2;
				}
				else if (value == 2)
				{
					DataLen = 1;
				}
				else
					DataLen = 0;
			}
		}

		public override string[] GetInitData()
		{
			// Four init values: the current DataLen, a constant "2", DataConfig and the hex
			// address text.
			string[] s1 = new string[4];
			s1[0]=DataLen.ToString();
			s1[1]="2";
			s1[2]=DataConfig;
			s1[3]=VarStrPoint;
			return s1;
		}


		public byte Icon_lib
		{
			get
			{
				return _Icon_lib;
			}
			set
			{
				_Icon_lib = value;
			}
		}

		public byte Mode
		{
			get
			{
				return _Mode;
			}
			set
			{
				_Mode = value;
			}
		}

		public override ushort Id
		{
			get
			{
				return 0x5A05;
			}
		}

		public override bool CheckRange(ushort us)
		{
			// Accepts an address from Desc_Point through Desc_Point + 0x14 inclusive, for example
			// 0x1000 to 0x1014.
			ushort end = (ushort)(Desc_Point + 0x0014);
			if ((us >= Desc_Point) && (us <= end))
				return true;
			return false;
		}

		public override void GetData()
		{
			base.GetData();
			// The record body starts at offset 4, after what base.GetData() writes: the bytes
			// 0x00, 0x0C, then each 16-bit field high byte first.
			Data[0+4] = 0;
			Data[1+4] = 0x0C;
			Data[2+4] = (byte)(Var_Point >> 8);
			Data[3+4] = (byte)Var_Point;
			Data[4+4] = (byte)(ICon_ID >> 8);
			Data[5+4] = (byte)ICon_ID;
			Data[6+4] = (byte)(ICon_Xc >> 8);
			Data[7+4] = (byte)ICon_Xc;
			Data[8+4] = (byte)(ICon_Yc >> 8);
			Data[9+4] = (byte)ICon_Yc;
			Data[10+4] = (byte)(Xc >> 8);
			Data[11+4] = (byte)Xc;
			Data[12+4] = (byte)(Yc >> 8);
			Data[13+4] = (byte)Yc;
			// Only the low 16 bits of V_Begain and V_End are written, so CreatFromByte reads them
			// back in the range 0 to 65535.
			Data[14+4] = (byte)(V_Begain >> 8);
			Data[15+4] = (byte)V_Begain;
			Data[16+4] = (byte)(V_End >> 8);
			Data[17+4] = (byte)V_End;
			Data[18+4] = (byte)(AL_Begain >> 8);
			Data[19+4] = (byte)AL_Begain;
			Data[20+4] = (byte)(AL_End >> 8);
			Data[21+4] = (byte)AL_End;
			// Reading VP_Mode here also recomputes DataLen as a side effect.
			Data[22+4] = VP_Mode;
			Data[23+4] = Icon_lib;
			Data[24+4] = Mode;
		}

		public override void CreatFromByte(byte[] bt)
		{
			base.CreatFromByte(bt);
			// Fields are read from offset 6, which is where GetData puts Var_Point, and they
			// follow the same big-endian order it uses.
			Var_Point = (ushort)((bt[0+6] << 8) + bt[1+6]);
			ICon_ID = (ushort)((bt[2+6] << 8) + bt[3+6]);
			ICon_Xc = (ushort)((bt[4+6] << 8) + bt[5+6]);
			ICon_Yc = (ushort)((bt[6+6] << 8) + bt[7+6]);
			Xc = (ushort)((bt[8+6] << 8) + bt[9+6]);
			Yc = (ushort)((bt[10+6] << 8) + bt[11+6]);
			V_Begain = (bt[12+6] << 8) + bt[13+6];
			V_End = (bt[14+6] << 8) + bt[15+6];
			AL_Begain = (ushort)((bt[16+6] << 8) + bt[17+6]);
			AL_End = (ushort)((bt[18+6] << 8) + bt[19+6]);
			VP_Mode = bt[20+6];
			Icon_lib = bt[21+6];

            // Takes the first .ico file in DD_SET whose name starts with Icon_lib in decimal and
            // no further digit. If none matches, ICOFileName keeps its previous value.
            string[] files = System.IO.Directory.GetFiles(Globel.PrjFilePath + "\\DD_SET\\", Icon_lib.ToString() + "*.ico");
            files = Array.FindAll(files, f => !char.IsDigit(System.IO.Path.GetFileName(f)[Icon_lib.ToString().Length]));
            if (files.Length > 0)
            {
                ICOFileName = System.IO.Path.GetFileName(files[0]);
            }

			// Mode is read after the icon file lookup; its byte follows Icon_lib in the record.
			Mode = bt[22+6];
			// Re-syncs the text forms from the freshly decoded numbers.
			VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
			VarStrPoint = Var_Point.ToString("X4");
		}


        public override ShowBase Clone()
        {
            ICONRotate copy = new ICONRotate();
            copy.Var_Point = Var_Point;
            copy.Var_Position = Var_Position;
            copy.ICon_ID = ICon_ID;
            copy.Icon_lib = Icon_lib;
            copy.Xc = Xc;
            copy.Yc = Yc;
            copy.ICon_Xc = ICon_Xc;
            copy.ICon_Yc = ICon_Yc;
            copy.V_Begain = V_Begain;
            copy.V_End = V_End;
            copy.AL_Begain = AL_Begain;
            copy.AL_End = AL_End;
            // Reading the source's VP_Mode and setting the copy's both update DataLen, but the
            // explicit DataLen copy below takes precedence.
            copy.VP_Mode = VP_Mode;
            copy.Mode = Mode;

            copy.Var_MS = Var_MS;
            copy.ICOFileName = ICOFileName;

            // The constructor's "0,0" is replaced with the copied coordinates so the text matches
            // Xc and Yc.
            copy.VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
            copy.VarStrPoint = Var_Point.ToString("X4");
            copy.Desc_Point = Desc_Point;
            copy.VarDescAddress = VarDescAddress;
            copy.DataConfig = DataConfig;
            copy.DataLen = DataLen;
            return copy; 
        }

        public override ShowBase Clone(string VarAdder)
        {
            ICONRotate copy = new ICONRotate();
            copy.Var_Point = Var_Point;
            copy.Var_Position = Var_Position;
            copy.ICon_ID = ICon_ID;
            copy.Icon_lib = Icon_lib;
            copy.Xc = Xc;
            copy.Yc = Yc;
            copy.ICon_Xc = ICon_Xc;
            copy.ICon_Yc = ICon_Yc;
            copy.V_Begain = V_Begain;
            copy.V_End = V_End;
            copy.AL_Begain = AL_Begain;
            copy.AL_End = AL_End;
            copy.VP_Mode = VP_Mode;
            copy.Mode = Mode;

            copy.Var_MS = Var_MS;
            copy.ICOFileName = ICOFileName;

            copy.VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
            copy.VarStrPoint = Var_Point.ToString("X4");
            copy.Desc_Point = Desc_Point;
            copy.VarDescAddress = VarDescAddress;
            // Overrides the address text set just above; if VarAdder is valid hex it also replaces
            // Var_Point, otherwise the copy keeps the source's Var_Point.
            copy.VarStrPoint = VarAdder;
            copy.DataConfig = DataConfig;
            copy.DataLen = DataLen;
            return copy; 
        }
	}
}
