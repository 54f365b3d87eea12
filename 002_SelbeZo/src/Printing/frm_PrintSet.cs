using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelbeZo.Printing
{
    /// <summary>
    /// 打印：每张纸的行列数，点单元格选择要打印的画面，然后打印预览或打印到默认打印机
    /// </summary>
    public partial class frm_PrintSet : Form
    {
        public DocumentPrintEngine PrintEngine;

        public frm_PrintSet()
        {
            InitializeComponent();
        }

        private void frm_PrintSet_Load(object sender, EventArgs e)
        {
            numericUpDown1.Value = PrintEngine.Columns;
            numericUpDown2.Value = PrintEngine.Rows;
            cellsSelector1.PrintEngine = PrintEngine;
            numericUpDown1.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numericUpDown2.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            PrintEngine.SetLayout(PrintEngine.Columns, PrintEngine.Rows);
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            PrintEngine.SetLayout((int)numericUpDown1.Value, (int)numericUpDown2.Value);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = PrintEngine.GetPrintDocument();
                dlg.ShowDialog(this);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            using (PrintDocument pd = PrintEngine.GetPrintDocument())
            {
                pd.Print();
            }
        }
    }
}
