/*
 * Shows one page of a print engine's cell grid scaled to the panel, and toggles a cell's selection
 * when it is left-clicked. The paint handler derives zoom factors, cell sizes and separator widths
 * from the page settings. It stores them in fields that RectFromCell reuses for both drawing and
 * hit testing, so hit tests match the most recent paint. currentPage selects which slice of the
 * engine's cells is shown. The Previous and Next buttons move it, and a ParametersChanged event
 * from the engine returns it to the first page.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

#endregion

namespace SelbeZo.Printing
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class CellsSelector : UserControl
    {
        private DocumentPrintEngine _printEngine;
        /// <summary>
        /// Panel pixels per paper pixel. These and the cell and separator sizes below are
        /// recomputed on every paint; before the first paint the sizes are zero.
        /// </summary>
        private double zoomFactorX=1;
        private double zoomFactorY=1;
        int cellHeight;
        int cellWidth;
        int rowsSep;
        int colsSep;
        /// <summary>
        /// Zero-based; the page label shows it one-based.
        /// </summary>
        int currentPage = 0;

        public CellsSelector()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            pCells.Paint += new PaintEventHandler(pCells_Paint);
            pCells.MouseClick += new MouseEventHandler(pCells_MouseClick);
        }

        void pCells_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button toggles, and a click outside every cell on the current page
            // changes nothing.
            if (e.Button!=MouseButtons.Left) return;
            Cell cell = GetCellFromPoint(e.X,e.Y);
            if (cell == null) return;
            cell.Selected = !cell.Selected;
            Redraw();
        }

        private Cell GetCellFromPoint(int x, int y)
        {
            if (PrintEngine == null || PrintEngine.Count == 0) return null;
            // Scans only the current page's slice of cells, stopping early at Count. For example,
            // 6 documents per page on page 2 covers indexes 12..17.
            for (int i = currentPage * PrintEngine.DocumentsPerPage; i < (currentPage + 1) * PrintEngine.DocumentsPerPage; i++)
            {
                if (i >= PrintEngine.Count) return null;
                Cell cell = PrintEngine.Cells[i];
                if (RectFromCell(cell).Contains(new Point(x, y))) return cell;
            }
            return null;
        }

        void pCells_Paint(object sender, PaintEventArgs e)
        {
            if (PrintEngine == null || (PrintEngine.Format==null || PrintEngine.Columns==0) || PrintEngine.Rows==0) return;
            double pxPerMm = 96 / 25.4;
            double sInc = 0.96;
            double panelWidth = pCells.Width;
            // PaperSize is in hundredths of an inch, and this all-integer expression converts it
            // to 96-dpi pixels with truncation. An A4 width of 827 gives 793, so a 238-pixel panel
            // yields a zoom of about 0.30.
            double paperWidthPx = 96 * PrintEngine.Format.PageSettings.PaperSize.Width / 100;
            zoomFactorX = panelWidth / paperWidthPx;
            double panelHeight = pCells.Height;
            double paperHeightPx = 96 * PrintEngine.Format.PageSettings.PaperSize.Height / 100;
            zoomFactorY = panelHeight / paperHeightPx;
            // sInc (0.96) turns hundredths of an inch into 96-dpi pixels. The height left after
            // the margins is split evenly among Rows and rounded.
            cellHeight = Convert.ToInt32((PrintEngine.Format.PageSettings.PaperSize.Height - PrintEngine.Format.PageSettings.Margins.Top - PrintEngine.Format.PageSettings.Margins.Bottom) * zoomFactorY * sInc / PrintEngine.Rows);
            cellWidth = Convert.ToInt32((PrintEngine.Format.PageSettings.PaperSize.Width - PrintEngine.Format.PageSettings.Margins.Left - PrintEngine.Format.PageSettings.Margins.Right) * zoomFactorX * sInc / PrintEngine.Columns);
            // Separator sizes and the printable-area origin are in millimetres, hence the pxPerMm
            // factor.
            rowsSep = Convert.ToInt32(PrintEngine.Format.RowsSepHeight * zoomFactorY * pxPerMm);
            colsSep = Convert.ToInt32(PrintEngine.Format.ColumnsSepWidth * zoomFactorX * pxPerMm);
            Rectangle r = PrintEngine.Format.PrintableArea;
            r.X = Convert.ToInt32(r.X * pxPerMm * zoomFactorX);
            r.Y = Convert.ToInt32(r.Y * zoomFactorY * pxPerMm);
            // The gray outline spans the cells alone, without the separators between them.
            r.Height = cellHeight * PrintEngine.Rows;
            r.Width = cellWidth * PrintEngine.Columns;
            e.Graphics.DrawRectangle(Pens.Gray, r);
            if (PrintEngine.Count == 0) return;
            for (int i = currentPage * PrintEngine.DocumentsPerPage; i < (currentPage + 1) * PrintEngine.DocumentsPerPage; i++)
            {
                if (i >= PrintEngine.Count) return;
                DrawCell(e, PrintEngine.Cells[i]);
            }
        }

        internal void Redraw()
        {
            // The handler runs on a temporary Graphics so the layout fields are current at once;
            // Refresh then repaints the panel itself.
            using (Graphics g = pCells.CreateGraphics()) pCells_Paint(pCells, new PaintEventArgs(g, pCells.ClientRectangle));
            pCells.Refresh();
        }

        private void DrawCell(PaintEventArgs e, Cell cell)
        {
            Rectangle d = RectFromCell(cell);
            e.Graphics.DrawRectangle(Pens.Gray, d);
            if (cell.Selected)
            {
                // The fill is inset by one pixel so the gray border stays visible on the top and
                // left edges.
                e.Graphics.FillRectangle(Brushes.Blue, new Rectangle(d.X + 1, d.Y + 1, d.Width - 1, d.Height - 1));
            }
        }

        private Rectangle RectFromCell(Cell cell)
        {
            Rectangle r=new Rectangle();
            // Separators are already in panel pixels, scaled in pCells_Paint.
            r.X = cell.Column * (cellWidth + colsSep) + Convert.ToInt32(PrintEngine.Format.PrintableArea.X * 96 / 25.4 * zoomFactorX);
            r.Y = cell.Row * (cellHeight + rowsSep) + Convert.ToInt32(PrintEngine.Format.PrintableArea.Y * 96 / 25.4 * zoomFactorY);
            r.Width = cellWidth;
            r.Height = cellHeight;
            return r;
        }

        public DocumentPrintEngine PrintEngine
        {
            get
            {
                return _printEngine;
            }
            set
            {
                // A previous engine's handler is removed, so only the new engine resets the pages.
                if (_printEngine!=value)
                {
                    if (_printEngine!=null)
                        _printEngine.ParametersChanged -= new EventHandler(_printEngine_ParametersChanged);
                    _printEngine = value;
                    if (_printEngine!=null)
                        _printEngine.ParametersChanged += new EventHandler(_printEngine_ParametersChanged);
                }
            }
        }
        private void _printEngine_ParametersChanged(object sender, EventArgs e)
        {
            currentPage = 0;
            SetPagesStatus();
            Redraw();
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            // There is no bounds check here; SetPagesStatus disables Next on the last page, which
            // keeps currentPage within range.
            currentPage++;
            SetPagesStatus();
        }

        private void SetPagesStatus()
        {
            // PrintEngine must be set before this runs. With no pages the label reads 0/0. With 3
            // pages and currentPage 2 it reads Page 3/3, and Next is disabled.
            int currPage = currentPage + 1;
            if (PrintEngine.PagesCount == 0) currPage = 0;
            lCurrentPage.Text = String.Format("Page {0}/{1}  ", currPage.ToString(), PrintEngine.PagesCount.ToString());
            if (currPage >= PrintEngine.PagesCount) btNext.Enabled = false; else btNext.Enabled = true;
            if (currentPage > 0) btPrevious.Enabled = true; else btPrevious.Enabled = false;
            Redraw();
        }

        private void btPrevious_Click(object sender, EventArgs e)
        {
            currentPage--;
            SetPagesStatus();
        }

        private void CellsSelector_Load(object sender, EventArgs e)
        {

        }
    }
}
