using System;
using System.Runtime.Serialization;

namespace SelbeZo.ConfigInput
{
    /// <summary>
    /// 变量数据录入（触控类型 0x00）
    /// </summary>
    [Serializable]
    public class VarInput : InputBase
    {
        public VarInput()
        {
        }

        public VarInput(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public byte Limits_En { get; set; }
        public byte Lib_Id { get; set; }
        public byte KB_Source { get; set; }
        public short Pic_KB { get; set; }
        public Cpoint Area_KB_Start { get; set; }
        public Cpoint Area_KB_End { get; set; }
        public Cpoint Area_KB_Positon { get; set; }
    }
}
