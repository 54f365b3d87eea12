/*
 * Attaches a toolbox caption, the name of an embedded image resource and a sort order to a class.
 * The image is loaded anew from this assembly each time TooBoxImage is read.
 */
using System;
using System.Drawing;
using System.IO;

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
                // The name gets the prefix "SelbeZo.", so "Resources.cursor.png" is looked up as
                // "SelbeZo.Resources.cursor.png". A missing resource gives null rather than
                // throwing.
                Stream stream = typeof(ToolAtribute).Assembly.GetManifestResourceStream("SelbeZo." + imageResource);
                return stream == null ? null : Image.FromStream(stream);
            }
        }
    }
}
