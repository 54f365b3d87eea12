using SelbeZo.Core;

namespace SelbeZo.Printing
{
    /// <summary>
    /// 纸上的一个单元格：放一个画面，选中的才打印
    /// </summary>
    public class Cell
    {
        /// <summary>
        /// Position on its sheet, assigned by DocumentPrintEngine.SetLayout.
        /// </summary>
        public int Column;
        public int Row;
        public bool Selected { get; set; }
        public Document Document;     // 画面
        public string PicturePath;    // 画面的图片
    }
}
