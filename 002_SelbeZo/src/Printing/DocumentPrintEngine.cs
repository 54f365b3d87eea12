using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace SelbeZo.Printing
{
    /// <summary>
    /// 打印格式：纸张、行列间距（毫米）和可打印区域
    /// </summary>
    public class PrintFormat
    {
        public PageSettings PageSettings = new PageSettings();
        public int RowsSepHeight;
        public int ColumnsSepWidth;
        public Rectangle PrintableArea;
    }

    /// <summary>
    /// 把工程的画面按行列排在纸上的单元格里
    /// </summary>
    public class DocumentPrintEngine
    {
        public PrintFormat Format = new PrintFormat();
        public List<Cell> Cells = new List<Cell>();
        public int Columns = 1;
        public int Rows = 1;

        public int Count
        {
            get { return Cells.Count; }
        }

        public int DocumentsPerPage
        {
            get { return Columns * Rows; }
        }

        public int PagesCount
        {
            get { return (Count + DocumentsPerPage - 1) / DocumentsPerPage; }
        }

        public event EventHandler ParametersChanged;
    }
}
