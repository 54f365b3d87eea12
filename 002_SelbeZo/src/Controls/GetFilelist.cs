using System.Collections.Generic;
using System.IO;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 列出目录中某一扩展名的文件名（不含路径）
    /// </summary>
    public class GetFilelist
    {
        public List<string> FileList(string dir, string ext)
        {
            List<string> list = new List<string>();
            if (!Directory.Exists(dir)) return list;
            foreach (string file in Directory.GetFiles(dir))
            {
                if (string.Compare(Path.GetExtension(file), "." + ext, true) == 0)
                {
                    list.Add(Path.GetFileName(file));
                }
            }
            list.Sort();
            return list;
        }
    }
}
