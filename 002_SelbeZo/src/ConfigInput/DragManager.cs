using System;
using System.Runtime.Serialization;

namespace SelbeZo.ConfigInput
{
    /// <summary>
    /// 拖动调节（触控类型 0x03）
    /// </summary>
    [Serializable]
    public class DragManager : InputBase
    {
        public DragManager()
        {
        }

        public DragManager(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public byte Adj_Mode { get; set; }
    }
}
