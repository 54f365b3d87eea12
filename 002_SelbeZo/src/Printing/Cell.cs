namespace SelbeZo.Printing
{
    /// <summary>
    /// 纸上的一个单元格
    /// </summary>
    public class Cell
    {
        public int Column;
        public int Row;
        public bool Selected { get; set; }
    }
}
