using System;
using System.Drawing;
using System.IO;
using System.Resources;

namespace SelbeZo.Attributes
{
    /// <summary>
    /// 工具箱按钮：说明文字、图片（程序集内嵌资源名，如 "Resources.cursor.png"）和排序
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ToolAtribute : Attribute
    {
        private string description;
        private string imageResource;

        public ToolAtribute(string description, string imageResource)
        {
            this.description = description;
            this.imageResource = imageResource;
        }

        public int Order { get; set; }

        public string Description
        {
            get { return description; }
        }

        public Image TooBoxImage
        {
            get
            {
                Stream stream = typeof(ToolAtribute).Assembly.GetManifestResourceStream("SelbeZo." + imageResource);
                if (stream != null) return Image.FromStream(stream);
                // 没有内嵌的图片文件时取 Properties.Resources 里的同名图片（"Resources.cursor.png" → cursor），都没有时为 null
                string name = Path.GetFileNameWithoutExtension(imageResource.Substring(imageResource.IndexOf('.') + 1));
                try
                {
                    return SelbeZo.Properties.Resources.ResourceManager.GetObject(name) as Image;
                }
                catch (MissingManifestResourceException)
                {
                    return null;
                }
            }
        }
    }
}
