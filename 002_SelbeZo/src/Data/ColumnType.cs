using System;
using System.Runtime.InteropServices;

namespace SelbeZo.Data
{
    /// <summary>
    /// 字段类型
    /// </summary>
    [ComVisible(true)]
    public enum ColumnType
    {
        //
        // 摘要:
        //     文字类型。
        Text,
        //
        // 摘要:
        //     整数类型。
        Integer,
        //
        // 摘要:
        //     货币类型。
        Money,
        //
        // 摘要:
        //     实数类型。
        Real,
        //
        // 摘要:
        //     日期时间类型。
        DateTime
    }
}
