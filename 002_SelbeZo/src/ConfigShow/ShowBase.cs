using System;
using System.Drawing;
using System.Runtime.Serialization;
using SelbeZo.ConfigInput;

namespace SelbeZo.ConfigShow
{
    /// <summary>
    /// 显示变量配置的基类：每个显示控件在 14 号文件里占 32 字节（Data），
    /// 0-1 为类型 Id，2-3 为描述指针 Desc_Point，子类从第 4 字节写起
    /// </summary>
    [Serializable]
    public class ShowBase : ISerializable, IPositionFace
    {
        public byte[] Data = new byte[32];

        public ShowBase()
        {
            Var_Name = "";
            Var_MS = "";
            DataConfig = "";
            VarDescAddress = "";
            ICOFileName = "";
        }

        public ShowBase(SerializationInfo info, StreamingContext context)
        {
            Pic_Id = info.GetInt16("Pic_Id");
            Var_Name = info.GetString("Var_Name");
            Var_MS = info.GetString("Var_MS");
            Desc_Point = info.GetUInt16("Desc_Point");
            VarDescAddress = info.GetString("VarDescAddress");
            DataConfig = info.GetString("DataConfig");
            DataLen = info.GetInt32("DataLen");
            ICOFileName = info.GetString("ICOFileName");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Pic_Id", Pic_Id);
            info.AddValue("Var_Name", Var_Name);
            info.AddValue("Var_MS", Var_MS);
            info.AddValue("Desc_Point", Desc_Point);
            info.AddValue("VarDescAddress", VarDescAddress);
            info.AddValue("DataConfig", DataConfig);
            info.AddValue("DataLen", DataLen);
            info.AddValue("ICOFileName", ICOFileName);
        }

        public short Pic_Id { get; set; }
        public string Var_Name { get; set; }
        public string Var_MS { get; set; }
        public ushort Desc_Point { get; set; }
        public string VarDescAddress { get; set; }
        public string DataConfig { get; set; }
        public int DataLen { get; set; }
        public string ICOFileName { get; set; }

        public virtual string Desc
        {
            get { return "显示变量"; }
        }

        public virtual string VarStrPoint { get; set; }

        public virtual ushort Id
        {
            get { return 0; }
        }

        /// <summary>
        /// 描述指针 us 是否落在本控件的描述区内
        /// </summary>
        public virtual bool CheckRange(ushort us)
        {
            return us == Desc_Point;
        }

        /// <summary>
        /// 写出 32 字节记录的头：类型 Id 和描述指针
        /// </summary>
        public virtual void GetData()
        {
            Data = new byte[32];
            Data[0] = (byte)(Id >> 8);
            Data[1] = (byte)(Id);
            Data[2] = (byte)(Desc_Point >> 8);
            Data[3] = (byte)(Desc_Point);
        }

        public virtual void CreatFromByte(byte[] bt)
        {
            Desc_Point = (ushort)((bt[2] << 8) + bt[3]);
        }

        public virtual ShowBase New()
        {
            return new ShowBase();
        }

        public virtual ShowBase Clone()
        {
            ShowBase o = New();
            o.Pic_Id = Pic_Id;
            o.Var_Name = Var_Name;
            o.Var_MS = Var_MS;
            o.Desc_Point = Desc_Point;
            o.VarDescAddress = VarDescAddress;
            o.DataConfig = DataConfig;
            o.DataLen = DataLen;
            o.ICOFileName = ICOFileName;
            return o;
        }

        public virtual ShowBase Clone(string VarAdder)
        {
            ShowBase o = Clone();
            o.VarStrPoint = VarAdder;
            return o;
        }

        public virtual string[] GetPoint()
        {
            return new string[] { Pic_Id.ToString(), "0x0000", "0x" + Desc_Point.ToString("X4"), Var_Name, Desc };
        }

        public virtual string[] GetInitData()
        {
            return new string[] { "0", DataLen.ToString(), DataConfig, VarStrPoint };
        }

        public virtual void SetPosition(Rectangle rect)
        {
        }
    }
}
