/*
 * Serializable name holder; IsValid returns false for both a null and an empty Name.
 */
using System;

namespace SelbeZo.Data
{
    /// <summary>
    /// 画面绑定的数据源，只在有名称时有效
    /// </summary>
    [Serializable]
    public class DataSource
    {
        public string Name = "";

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(Name);
        }
    }
}
