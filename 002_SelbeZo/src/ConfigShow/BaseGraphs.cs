/*
 * Represents a basic graphic shape on a display page: a variable address, a start corner, an end
 * corner, a line style and four format bytes. Values come from the editor through SetPosition and
 * the properties, from a .NET serialization stream, or from a byte record through CreatFromByte.
 * GetData writes the same fields back into Data bytes 4 to 20, in the byte order that
 * CreatFromByte reads. VarStrPoint and Var_Point hold the same address, as hex text and as a
 * number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Globalization;

namespace SelbeZo.ConfigShow
{
	[Serializable]
	public class BaseGraphs : ShowBase
	{	
		ushort var_point;
		private string _VarStrPoint;
		
		SelbeZo.ConfigInput.Cpoint var_Position;
		SelbeZo.ConfigInput.Cpoint start_xy;
		SelbeZo.ConfigInput.Cpoint end_xy;
		byte format1;
		byte format2;
		byte format3;
		byte format4;
		byte rashed;
		public override string Desc
		{
            get
            {
                if (Var_Name == "")
                    return "基本图形";
                else return Var_Name;
            }
		}

		public BaseGraphs()
		{
		}
		
		public override SelbeZo.ConfigShow.ShowBase New()
		{
            return new  BaseGraphs();
		}
		public override string[] GetPoint()
		{
            if(Var_Name==null)Var_Name="";
			// Builds one row: picture id, variable address and description address as four-digit
			// hex with a 0x prefix, the name, and a fixed type label.
			string[]temp={Pic_Id.ToString(),"0x"+Var_Point.ToString("X4"),"0x"+Desc_Point.ToString("X4"),Var_Name.ToString(),"Basic Graphic"};

			return temp;
		}	
		// The special constructor is used to deserialize values.
        public BaseGraphs(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (SelbeZo.ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(SelbeZo.ConfigInput.Cpoint));
            Start_xy = (SelbeZo.ConfigInput.Cpoint)info.GetValue("Start_xy", typeof(SelbeZo.ConfigInput.Cpoint));
            End_xy = (SelbeZo.ConfigInput.Cpoint)info.GetValue("End_xy", typeof(SelbeZo.ConfigInput.Cpoint));
            // If any of these entries is absent, GetByte throws and the catch stops the reads.
            // Bytes read before that point keep their values and the rest stay zero.
            try
            {
                Format1 = info.GetByte("Format1");
                Format2 = info.GetByte("Format2");
                Format3 = info.GetByte("Format3");
                Format4 = info.GetByte("Format4");
                Rashed = info.GetByte("Rashed");
            }
            catch
            { }
            // Rebuilds the hex text from the number, because the text is not written to the
            // stream.
            VarStrPoint = Var_Point.ToString("X4");
		}
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Start_xy", Start_xy);
            info.AddValue("End_xy", End_xy);
            info.AddValue("Format1", Format1);
            info.AddValue("Format2", Format2);
            info.AddValue("Format3", Format3);
            info.AddValue("Format4", Format4);
            info.AddValue("Rashed", Rashed);
		}
		public override void SetPosition(System.Drawing.Rectangle rect)
		{
			SelbeZo.ConfigInput.Cpoint p=new SelbeZo.ConfigInput.Cpoint();
			p.X=(ushort)rect.Left;
			p.Y=(ushort)rect.Top;
			Var_Position = p;
			// The rectangle's top-left becomes both the position and the start corner, and its
			// bottom-right becomes the end corner.
			Start_xy=Var_Position;
			SelbeZo.ConfigInput.Cpoint p1=new SelbeZo.ConfigInput.Cpoint();
			p1.X=(ushort)rect.Right;
			p1.Y=(ushort)rect.Bottom;
			End_xy=p1;
			base.SetPosition(rect);
		}
		public ushort Var_Point
		{
			get{return var_point;}
			set{var_point=value;
			}
		}

		public override string VarStrPoint
		{
			get	{return _VarStrPoint;}
			set
			{
				_VarStrPoint = value;
				ushort i=0;
                // HexNumber takes bare hex digits, so "1A2B" sets Var_Point to 0x1A2B. Text that
                // does not parse is still stored, but Var_Point keeps its old value.
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null,out i))
				{
					Var_Point=i;
				}
			}
		}

		
		public SelbeZo.ConfigInput.Cpoint Var_Position
		{
			get{return var_Position;}
			set{var_Position=value;}
		}
		public SelbeZo.ConfigInput.Cpoint Start_xy
		{
			get{return start_xy;}
			set{start_xy=value;}
		}
		public SelbeZo.ConfigInput.Cpoint End_xy
		{
			get{return end_xy;}
			set{end_xy=value;}
		}
		public byte Format1
		{
			get{return format1;}
			set{format1=value;}
		}
		public byte Format2
		{
			get{return format2;}
			set{format2=value;}
		}
		public byte Format3
		{
			get{return format3;}
			set{format3=value;}
		}
		public byte Format4
		{
			get{return format4;}
			set{format4=value;}
		}
        //线型
		public byte Rashed
		{
			get{return rashed;}
			set{rashed=value;}
		}
		public override ushort  Id
		{
			get
			{
				return 0x5A21;
			}
		}
		public override bool CheckRange(ushort us)
		{
			// The accepted range is 21 addresses starting at Desc_Point, for example 0x1000
			// through 0x1014.
			ushort uss = (ushort)(this.Desc_Point+20);
			if(us>=Desc_Point&&us<=uss) return true;
			else return false;
		}

		public override void GetData()
		{
			base.GetData();
			this.Data[4]=0;
			this.Data[5]=5;
			// Each 16-bit value is written high byte first, so 0x1234 becomes 0x12 then 0x34.
			this.Data[6]=(byte)(Var_Point>>8);
			this.Data[7]=(byte)(Var_Point);
			this.Data[8]=(byte)(Start_xy.X>>8);
			this.Data[9]=(byte)(Start_xy.X);
			this.Data[10]=(byte)(Start_xy.Y>>8);
			this.Data[11]=(byte)(Start_xy.Y);
			// The end corner falls back to the last pixel of the screen. With a width of 800, an
			// End_xy.X of 800 or more is sent as 799, and 500 is sent as 500.
			ushort w=(ushort)(Globel.Width-1);ushort h=(ushort)(Globel.Height-1);
			if(End_xy.X<Globel.Width)w=End_xy.X;
			if(End_xy.Y<Globel.Height)h=End_xy.Y;
			this.Data[12]=(byte)(w>>8);
			this.Data[13]=(byte)(w);
			this.Data[14]=(byte)(h>>8);
			this.Data[15]=(byte)(h);
			this.Data[16]=Rashed;
			this.Data[17]=Format1;
			this.Data[18]=Format2;
			this.Data[19]=Format3;
			this.Data[20]=Format4;
		}
		public override void CreatFromByte(byte[] bt)
		{
			base.CreatFromByte(bt);
			// Reads the same big-endian layout that GetData writes. The array must hold at least
			// 21 bytes.
			Var_Point=(ushort)((bt[6]<<8)+(bt[7]));
			ushort x=(ushort)((bt[8]<<8)+(bt[9]));
			ushort y=(ushort)((bt[10]<<8)+(bt[11]));
			SelbeZo.ConfigInput.Cpoint p=new SelbeZo.ConfigInput.Cpoint();
			p.X=x;
			p.Y=y;
			Start_xy=p;
			x=(ushort)((bt[12]<<8)+(bt[13]));
			y=(ushort)((bt[14]<<8)+(bt[15]));
			SelbeZo.ConfigInput.Cpoint p1=new SelbeZo.ConfigInput.Cpoint();
			p1.X=x;
			p1.Y=y;
			End_xy=p1;
			// Keeps the hex text in step with the decoded address.
			VarStrPoint=Var_Point.ToString("X4");
			Rashed=bt[16];
			Format1=bt[17];
			Format2=bt[18];
			Format3=bt[19];
			Format4=bt[20];

		}


		public override SelbeZo.ConfigShow.ShowBase Clone()
		{
			// Copies the addresses and style but not Var_Position, Start_xy or End_xy, so the copy
			// gets its corners later through SetPosition.
			BaseGraphs sp= new BaseGraphs();
			sp.Var_Point=Var_Point;
			sp.Desc_Point=this.Desc_Point;
            sp.VarDescAddress = this.VarDescAddress;
			sp.Rashed=Rashed;
			sp.Format1=Format1;
			sp.Format2=Format2;
			sp.Format3=Format3;
			sp.Format4=Format4;
			return sp;
		}
		public override SelbeZo.ConfigShow.ShowBase Clone(string VarAdder)
		{
			BaseGraphs sp= new BaseGraphs();
			sp.Var_Point=Var_Point;
			sp.Desc_Point=this.Desc_Point;
            sp.VarDescAddress = this.VarDescAddress;
			// Replaces the copied address when VarAdder parses as hex. Otherwise the copy keeps
			// the source's Var_Point.
			sp.VarStrPoint=VarAdder;
			sp.Rashed=Rashed;
			sp.Format1=Format1;
			sp.Format2=Format2;
			sp.Format3=Format3;
			sp.Format4=Format4;
			return sp;
		}
	}
}
