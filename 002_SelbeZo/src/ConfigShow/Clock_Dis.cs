/*
 * Describes an analog clock display control: its position, three hand icons with their pivot
 * points, and an icon library number. GetData packs these into Data at fixed big-endian offsets,
 * and CreatFromByte decodes the same offsets and then looks for a matching .ico file. Coordinates
 * exist both as numbers and as "X,Y" text whose setters parse into the numbers. The
 * deserialization constructor, CreatFromByte and the clones rebuild that text after setting the
 * numbers.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Drawing;
using System.IO;
using SelbeZo.ConfigInput; 

namespace SelbeZo.ConfigShow
{
    [Serializable]
    public class Clock_Dis : SelbeZo.ConfigShow.ShowBase
    {
        /// <summary>
        /// Returns the fixed label only for an empty Var_Name. A null name comes back as null, so
        /// GetPoint replaces null with "" first.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return ("时钟显示");
                else
                    return Var_Name;
            }
        }
        //添加到已有objectdata以便进行序列化       

        #region 区域显示信息
        private string _VarStrPoint;
        private string _VarDis_Positon;
        private string _I_H_C;
        private string _I_M_C;
        private string _I_S_C;
        //------------------公共属性---------------------------------
        //Var_Point 取值范围0000-0600,只由16进制表示
        //显示区域起始位置 
        private UInt16 _Var_Point;
        private Cpoint _Var_Position; //显示位置坐标  
        private UInt16 _Icon_Hour;//时指针图标
        private Cpoint _Icon_Hour_Central;
        private UInt16 _Icon_Minute; //分指针图标
        private Cpoint _Icon_Minute_Central;
        private UInt16 _Icon_Second;//秒指针图标
        private Cpoint _Icon_Second_Central;
        /// <summary>
        /// Xc and Yc are the position written into the data record. Var_Position is kept alongside
        /// them and is set only by SetPosition, deserialization and cloning.
        /// </summary>
        private UInt16 _Xc;
        private UInt16 _Yc;
        private Byte _Icon_lib;//要加载的indexicon目录图标库
        #region ---------------------公共属性---------------------
        public UInt16 Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; } 
        }
        public override string VarStrPoint
        {
            get{ return _VarStrPoint;  }
            // The text is stored as given, but Var_Point changes only for hex that fits in 16
            // bits. "0600" gives 0x0600, while "x600" leaves Var_Point unchanged.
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
        public Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }
        public String VarDis_Positon
        {
            get { return _VarDis_Positon; }
            set
            {
                // Expects decimal "X,Y". A missing comma throws IndexOutOfRangeException and
                // non-numeric parts throw FormatException. The casts to UInt16 are unchecked, so
                // "-1,70000" gives Xc 65535 and Yc 4464. Var_Position is not touched.
                _VarDis_Positon = value;
                string[] sArray = _VarDis_Positon.Split(new char[]{','}); 
                int X = int.Parse(sArray[0]);
                int Y = int.Parse(sArray[1]);
                Xc = (UInt16)X;
                Yc = (UInt16)Y;
            }
        }
        public UInt16 Icon_Hour
        {
            get { return _Icon_Hour; }
            set { _Icon_Hour = value; }
        }
        public Cpoint Icon_Hour_Central
        {
            get { return _Icon_Hour_Central; }
            set { _Icon_Hour_Central = value; }
        }
        public String I_H_C
        {
            get { return _I_H_C; }
            set 
            {
                // Parses like VarDis_Positon. The point is filled in a local Cpoint, a value type,
                // and assigned whole.
                _I_H_C = value;
                string[] sArray = _I_H_C.Split(new char[] { ',' });
                int X = int.Parse(sArray[0]);
                int Y = int.Parse(sArray[1]);
                Cpoint cpIHC;
                cpIHC.X = (UInt16)X;
                cpIHC.Y = (UInt16)Y;
                Icon_Hour_Central = cpIHC;
            }
        }
        public UInt16 Icon_Minute
        {
            get { return _Icon_Minute; }
            set { _Icon_Minute = value; }
        }
        public Cpoint Icon_Minute_Central
        {
            get { return _Icon_Minute_Central; }
            set { _Icon_Minute_Central = value; }
        }
        public String I_M_C
        {
            get { return _I_M_C; }
            set { 
                _I_M_C = value;
                string[] sArray = _I_M_C.Split(new char[] { ',' });
                int X = int.Parse(sArray[0]);
                int Y = int.Parse(sArray[1]);
                Cpoint cpIHC;
                cpIHC.X = (UInt16)X;
                cpIHC.Y = (UInt16)Y;
                Icon_Minute_Central = cpIHC;
            }
        }
        public UInt16 Icon_Second
        {
            get { return _Icon_Second; }
            set { _Icon_Second = value; }
        }
        public Cpoint Icon_Second_Central
        {
            get { return _Icon_Second_Central; }
            set { _Icon_Second_Central = value; }
        }
        public String I_S_C
        {
            get { return _I_S_C; }
            set { 
                _I_S_C = value;
                string[] sArray = _I_S_C.Split(new char[] { ',' });
                int X = int.Parse(sArray[0]);
                int Y = int.Parse(sArray[1]);
                Cpoint cpIHC;
                cpIHC.X = (UInt16)X;
                cpIHC.Y = (UInt16)Y;
                Icon_Second_Central = cpIHC;
            }
        }
        public UInt16 Xc
        {
            get { return _Xc; }
            set { _Xc = value; }
        }
        public UInt16 Yc
        {
            get { return _Yc; }
            set { _Yc = value; }
        }
        public Byte Icon_lib
        {
            get { return _Icon_lib; }
            set { _Icon_lib = value; }
        }
        public override ushort Id
        {
            // The same fixed value is returned for every instance.
            get
            {
                return 0x5A12;
            }
        }
        #endregion ----------------公共属性---------------------
        #endregion 区域显示信息

        public Clock_Dis()
        {
            Icon_Hour = 0xFFFF;
            Icon_Second = 0xFFFF;
            Icon_Minute = 0xFFFF;

            // Going through the text setters fills both the text and the Cpoint centres, so a new
            // control starts with the two forms agreeing.
            I_H_C = "0,0";
            I_M_C = "0,0";
            I_S_C = "0,0";
            Icon_lib = 23;
        }
        public override ShowBase New()
        {
            return new Clock_Dis();
        }
        #region 基本方法定义
        /// <summary>
        /// Column 2 shows Desc_Point as four-digit hex with a 0x prefix (4096 becomes 0x1000).
        /// Column 1 is left empty and column 4 holds a fixed English label.
        /// </summary>
        public override string[] GetPoint()
        {
            if (this.Var_Name == null)
                this.Var_Name = "";
            string[] sPoints = new string[5];
            sPoints[0] = base.Pic_Id.ToString(); 
            sPoints[1] = "";
            sPoints[2] = "0x" + base.Desc_Point.ToString("X4");
            sPoints[4] = "Clock Display";
            sPoints[3] = this.Var_Name.ToString();
            return sPoints;
        }
        #region 序列化相关
        //序列化构造函数
        public Clock_Dis(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Keys must match GetObjectData. After the numbers are read, the text properties are
            // rebuilt; Xc 120 and Yc 45 become "120,45", which parses back to the same numbers.
            Var_Point = info.GetUInt16("Var_Point");
            Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
            Xc = info.GetUInt16("Xc");
            Yc = info.GetUInt16("Yc");
            Icon_Hour = info.GetUInt16("Icon_Hour");
            Icon_Hour_Central = (Cpoint)info.GetValue("Icon_Hour_Central", typeof(Cpoint));
            Icon_Minute = info.GetUInt16("Icon_Minute");
            Icon_Minute_Central = (Cpoint)info.GetValue("Icon_Minute_Central", typeof(Cpoint));
            Icon_Second = info.GetUInt16("Icon_Second");
            Icon_Second_Central = (Cpoint)info.GetValue("Icon_Second_Central", typeof(Cpoint));
            Icon_lib = info.GetByte("Icon_lib");  
            //
            VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
            VarStrPoint = Var_Point.ToString("X4");
            I_H_C = Icon_Hour_Central.X + "," + Icon_Hour_Central.Y;
            I_M_C = Icon_Minute_Central.X + "," + Icon_Minute_Central.Y;
            I_S_C = Icon_Second_Central.X + "," + Icon_Second_Central.Y;
        }
        //序列化方法
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only numbers are stored; the text forms are derived again when the object is read
            // back.
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Icon_Hour", this.Icon_Hour);
            info.AddValue("Icon_Hour_Central", Icon_Hour_Central);
            info.AddValue("Icon_Minute", this.Icon_Minute);
            info.AddValue("Icon_Minute_Central", Icon_Minute_Central);
            info.AddValue("Icon_Second", this.Icon_Second);
            info.AddValue("Icon_Second_Central", Icon_Second_Central);
            info.AddValue("Icon_lib", this.Icon_lib);
            info.AddValue("Xc", this.Xc);
            info.AddValue("Yc", this.Yc);
        }
        #endregion
        #endregion 基本方法定义
        //通过传输过来矩形区 设置显示区位置参数
        public override void SetPosition(Rectangle rect)
        {
            // Uses the rectangle's top-left corner. The casts are unchecked, so a Left of -5
            // becomes 65531.
            Cpoint vrPostion=new Cpoint();
            vrPostion.X=(UInt16)rect.Left;
            vrPostion.Y=(UInt16)rect.Top;
            Var_Position = vrPostion;
            Xc = Var_Position.X;
            Yc = Var_Position.Y;
            base.SetPosition(rect);
        }
        //检查该数据段是否属于此控件
        public override bool CheckRange(UInt16 us)
        {
            // Accepts Desc_Point through Desc_Point + 20 inclusive; 0x1000 allows 0x1000 to
            // 0x1014. Above 0xFFEB the UInt16 sum wraps (0xFFF0 gives 0x0004), and then no address
            // passes.
            UInt16 EdPoint = (UInt16)(this.Desc_Point + 20);
            if (us >= this.Desc_Point && us <= EdPoint)
                return true;
            return false;
        }
        //数据段函数 生成下位机识别的字节流
        public override void GetData()
        {
            // The base call runs first; the writes below then overwrite bytes 4 to 31, so Data
            // must hold at least 32 bytes.
            base.GetData();
            this.Data[4] = 0;  //指定版本
            this.Data[5] = 13;  //指定dgus1.54为13
            this.Data[6] = 0;  //地址位
            this.Data[7] = 1;  //主命令
            // Values are written high byte first: Xc 300 (0x012C) puts 0x01 at index 8 and 0x2C at
            // 9. CreatFromByte reads the same offsets, so a round trip returns the same values.
            this.Data[8] = (Byte)(Xc >> 8);//X坐标
            this.Data[9] = (Byte)(Xc );
            this.Data[10] = (Byte)(Yc >> 8);//Y坐标
            this.Data[11] = (Byte)(Yc );
            this.Data[12] = (Byte)(Icon_Hour >> 8);//时指针图标
            this.Data[13] = (Byte)Icon_Hour;
            this.Data[14] = (Byte)(Icon_Hour_Central.X >> 8);//时指针中心点
            this.Data[15] = (Byte)Icon_Hour_Central.X;
            this.Data[16] = (Byte)(Icon_Hour_Central.Y >> 8);
            this.Data[17] = (Byte)Icon_Hour_Central.Y;
            this.Data[18] = (Byte)(Icon_Minute >> 8);//分指针图标
            this.Data[19] = (Byte)Icon_Minute;
            this.Data[20] = (Byte)(Icon_Minute_Central.X >> 8);//分指针中心点
            this.Data[21] = (Byte)Icon_Minute_Central.X;
            this.Data[22] = (Byte)(Icon_Minute_Central.Y >> 8);
            this.Data[23] = (Byte)Icon_Minute_Central.Y;
            this.Data[24] = (Byte)(Icon_Second >> 8);//秒指针图标
            this.Data[25] = (Byte)Icon_Second;
            this.Data[26] = (Byte)(Icon_Second_Central.X >> 8);//秒指针中心点
            this.Data[27] = (Byte)Icon_Second_Central.X;
            this.Data[28] = (Byte)(Icon_Second_Central.Y >> 8);
            this.Data[29] = (Byte)Icon_Second_Central.Y;
            this.Data[30] = Icon_lib;
            this.Data[31] = 0;

        }
        //基本函数 从下位机获得数据
        public override void CreatFromByte(byte[] bt)
        {
            // Base decoding runs first. bt must have at least 31 bytes, since index 30 holds the
            // library number.
            base.CreatFromByte(bt);
            Xc = (UInt16)((bt[8] << 8) + bt[9]);//X坐标,低地址放最高位
            Yc = (UInt16)((bt[10] << 8) + bt[11]);//Y坐标
            Icon_Hour = (UInt16)((bt[12] << 8) + bt[13]);//时指针图标
            // The centres are gathered in locals and assigned as a whole Cpoint, because the
            // fields of a value type returned by a property cannot be set through it.
            UInt16 X = (UInt16)((bt[14] << 8) + bt[15]);//Icon_Hour_Central（中心点X坐标）,低地址放最高位
            UInt16 Y = (UInt16)((bt[16] << 8) + bt[17]);
            Cpoint cpHour=new Cpoint();
            cpHour.X = X;
            cpHour.Y = Y;
            Icon_Hour_Central = cpHour;
            Icon_Minute = (UInt16)((bt[18] << 8) + bt[19]);//分指针图标
            X = (UInt16)((bt[20] << 8) + bt[21]);//Icon_Minute_Central（中心点X坐标）,低地址放最高位
            Y = (UInt16)((bt[22] << 8) + bt[23]);
            Cpoint cpMinute = new Cpoint();
            cpMinute.X = X;
            cpMinute.Y = Y;
            Icon_Minute_Central = cpMinute;
            Icon_Second = (UInt16)((bt[24] << 8) + bt[25]);//秒指针图标
            X = (UInt16)((bt[26] << 8) + bt[27]);//Icon_Second_Central（中心点X坐标）,低地址放最高位
            Y = (UInt16)((bt[28] << 8) + bt[29]);
            Cpoint cpSecond = new Cpoint();
            cpSecond.X = X;
            cpSecond.Y = Y;
            Icon_Second_Central = cpSecond;
            Icon_lib = bt[30];
            //搜索图标库目录 Icon_lib+“*.ico”文件并引用  
            string[] FiCons = System.IO.Directory.GetFiles(Globel.PrjFilePath + "\\DD_SET\\", Icon_lib.ToString() + "*.ico");
            // 库号后面还有数字的是别的库（2 不取 23）
            FiCons = Array.FindAll(FiCons, f => !char.IsDigit(Path.GetFileName(f)[Icon_lib.ToString().Length]));
            // The pattern matches names that start with the library number, and the filter drops
            // names whose next character is a digit. With Icon_lib 2, "2.ico" and "2a.ico" stay
            // while "23b.ico" goes. That next character always exists, because ".ico" follows it.
            // The first remaining entry is taken in the order GetFiles returns. With no match,
            // ICOFileName keeps its earlier value.
            if (FiCons.Length > 0)
            {
                this.ICOFileName = Path.GetFileName(FiCons[0]);
            }
            //
            VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
            // Var_Point is not decoded from bt, so its text is rebuilt from the value already
            // held.
            VarStrPoint = Var_Point.ToString("X4");
            I_H_C = Icon_Hour_Central.X + "," + Icon_Hour_Central.Y;
            I_M_C = Icon_Minute_Central.X + "," + Icon_Minute_Central.Y;
            I_S_C = Icon_Second_Central.X + "," + Icon_Second_Central.Y; 
        }
        #region 克隆
        /// <summary>
        /// Values are copied through setters. Cpoint is a value type, so Var_Position and the
        /// centres are copied, not shared; the text fields are then rebuilt from the copied
        /// numbers.
        /// </summary>
        public override ShowBase Clone()
        {
            Clock_Dis ret = new Clock_Dis();
            ret.Var_Point = this.Var_Point;
            ret.Var_Position = this.Var_Position;
            ret.Icon_Hour = this.Icon_Hour;
            ret.Icon_Hour_Central = this.Icon_Hour_Central;
            ret.Icon_Minute = this.Icon_Minute;
            ret.Icon_Minute_Central = this.Icon_Minute_Central;
            ret.Icon_Second = this.Icon_Second;
            ret.Icon_Second_Central = this.Icon_Second_Central;
            ret.Icon_lib = this.Icon_lib;
            ret.Xc = this.Xc;
            ret.Yc = this.Yc;
            ret.VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
            ret.VarStrPoint = Var_Point.ToString("X4");
            ret.I_H_C = Icon_Hour_Central.X + "," + Icon_Hour_Central.Y;
            ret.I_M_C = Icon_Minute_Central.X + "," + Icon_Minute_Central.Y;
            ret.I_S_C = Icon_Second_Central.X + "," + Icon_Second_Central.Y;

            //-----------------------------
            ret.ICOFileName = ICOFileName;
            ret.Var_MS = this.Var_MS;
            ret.Desc_Point = this.Desc_Point;
            ret.VarDescAddress = this.VarDescAddress;
            ret.DataConfig = this.DataConfig;
            ret.DataLen = this.DataLen;
            return ret;
        }
        public override ShowBase Clone(string VarAdder)
        {
            Clock_Dis ret = new Clock_Dis();
            ret.Var_Point = this.Var_Point;
            ret.Var_Position = this.Var_Position;
            ret.Icon_Hour = this.Icon_Hour;
            ret.Icon_Hour_Central = this.Icon_Hour_Central;
            ret.Icon_Minute = this.Icon_Minute;
            ret.Icon_Minute_Central = this.Icon_Minute_Central;
            ret.Icon_Second = this.Icon_Second;
            ret.Icon_Second_Central = this.Icon_Second_Central;
            ret.Icon_lib = this.Icon_lib;
            ret.Xc = this.Xc;
            ret.Yc = this.Yc;
            ret.VarDis_Positon = Xc.ToString() + "," + Yc.ToString();
            ret.VarStrPoint = Var_Point.ToString("X4");
            ret.I_H_C = Icon_Hour_Central.X + "," + Icon_Hour_Central.Y;
            ret.I_M_C = Icon_Minute_Central.X + "," + Icon_Minute_Central.Y;
            ret.I_S_C = Icon_Second_Central.X + "," + Icon_Second_Central.Y;

            //-----------------------------
            ret.ICOFileName = ICOFileName;
            ret.Var_MS = this.Var_MS;
            ret.Desc_Point = this.Desc_Point;
            ret.VarDescAddress = this.VarDescAddress;
            ret.DataConfig = this.DataConfig;
            ret.DataLen = this.DataLen;
            // Var_Point takes VarAdder's value only if it parses as 16-bit hex. Otherwise it keeps
            // the copied number while VarStrPoint shows VarAdder.
            ret.VarStrPoint = VarAdder;
            return ret;
        }
        #endregion

    }

}
