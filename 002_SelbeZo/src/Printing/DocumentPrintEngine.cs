using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using SelbeZo.Core;
using SelbeZo.Objects;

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
    /// 把工程的画面按行列排在纸上的单元格里，一个画面一格，每张纸 Columns x Rows 格
    /// </summary>
    public class DocumentPrintEngine
    {
        public PrintFormat Format = new PrintFormat();
        public List<Cell> Cells = new List<Cell>();
        public int Columns = 1;
        public int Rows = 1;
        private int printSheet;   // 正在打印的纸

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
            // Ceiling division: 7 cells on a 2x2 layout need 2 sheets. Columns or Rows of zero
            // divides by zero.
            get { return (Count + DocumentsPerPage - 1) / DocumentsPerPage; }
        }

        public event EventHandler ParametersChanged;

        /// <summary>
        /// 每个画面放一格，都选中
        /// </summary>
        public void SetDocuments(List<Document> docs, List<string> pictures)
        {
            Cells.Clear();
            for (int i = 0; i < docs.Count; i++)
            {
                Cell c = new Cell();
                c.Document = docs[i];
                // pictures must have at least as many entries as docs, in the same order.
                c.PicturePath = pictures[i];
                c.Selected = true;
                Cells.Add(c);
            }
            SetLayout(Columns, Rows);
        }

        /// <summary>
        /// 每张纸的列数和行数；第 i 个画面在第 i / (列数*行数) 张纸上
        /// </summary>
        public void SetLayout(int columns, int rows)
        {
            Columns = columns;
            Rows = rows;
            for (int i = 0; i < Cells.Count; i++)
            {
                // Example with 2 columns and 2 rows: i=5 is on sheet 1 with k=1, giving column 1
                // and row 0.
                int k = i % DocumentsPerPage;
                Cells[i].Column = k % Columns;
                Cells[i].Row = k / Columns;
            }
            if (ParametersChanged != null) ParametersChanged(this, EventArgs.Empty);
        }

        public PrintDocument GetPrintDocument()
        {
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = Format.PageSettings;
            // Reset on each print start, so printing again begins at the first sheet that has a
            // selected cell.
            pd.BeginPrint += delegate { printSheet = NextSheet(0); };
            pd.PrintPage += new PrintPageEventHandler(PrintPage);
            return pd;
        }

        /// <summary>
        /// 从 sheet 起第一张有选中单元格的纸，没有时为 PagesCount
        /// </summary>
        private int NextSheet(int sheet)
        {
            for (; sheet < PagesCount; sheet++)
            {
                for (int i = sheet * DocumentsPerPage; i < Count && i < (sheet + 1) * DocumentsPerPage; i++)
                {
                    if (Cells[i].Selected) return sheet;
                }
            }
            return sheet;
        }

        /// <summary>
        /// 打印一张纸上选中的单元格：画面图片加上各控件的边框
        /// </summary>
        public void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle m = e.MarginBounds;
            // 间距和可打印区域是毫米，打印单位是 1/100 英寸
            int colsSep = (int)(Format.ColumnsSepWidth * 100 / 25.4);
            int rowsSep = (int)(Format.RowsSepHeight * 100 / 25.4);
            int x0 = m.X + (int)(Format.PrintableArea.X * 100 / 25.4);
            int y0 = m.Y + (int)(Format.PrintableArea.Y * 100 / 25.4);
            // The space right of the offset, minus the gaps between columns, is split evenly; any
            // remainder is dropped.
            int w = (m.Right - x0 - colsSep * (Columns - 1)) / Columns;
            int h = (m.Bottom - y0 - rowsSep * (Rows - 1)) / Rows;
            for (int i = printSheet * DocumentsPerPage; i < Count && i < (printSheet + 1) * DocumentsPerPage; i++)
            {
                Cell c = Cells[i];
                if (!c.Selected) continue;
                DrawDocument(e.Graphics, c, new Rectangle(x0 + c.Column * (w + colsSep), y0 + c.Row * (h + rowsSep), w, h));
            }
            // Sheets without a selected cell are skipped; HasMorePages becomes false once none
            // remain.
            printSheet = NextSheet(printSheet + 1);
            e.HasMorePages = printSheet < PagesCount;
        }

        /// <summary>
        /// 画面按比例缩放进单元格
        /// </summary>
        private void DrawDocument(Graphics g, Cell c, Rectangle r)
        {
            Document doc = c.Document;
            // The smaller factor keeps the aspect ratio: a 400x300 cell and an 800x480 screen give
            // min(0.5, 0.625) = 0.5.
            float z = Math.Min((float)r.Width / doc.Width, (float)r.Height / doc.Height);
            // Saved and restored so that the translate and scale do not carry over to the next
            // cell.
            System.Drawing.Drawing2D.GraphicsState st = g.Save();
            g.TranslateTransform(r.X, r.Y);
            g.ScaleTransform(z, z);
            // Without a picture file, only the border and the control outlines are printed.
            if (File.Exists(c.PicturePath))
            {
                using (Bitmap pic = new Bitmap(c.PicturePath))
                    g.DrawImage(pic, new Rectangle(0, 0, doc.Width, doc.Height));
            }
            g.DrawRectangle(Pens.Black, 0, 0, doc.Width, doc.Height);
            foreach (DrawObject o in doc.Items)
            {
                o.Draw(g);
            }
            g.Restore(st);
        }
    }
}
