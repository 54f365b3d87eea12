using System.Windows.Forms;
using SelbeZo.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 默认显示参数：颜色、字库、字体大小、图标显示模式
    /// </summary>
    public class Btn_Property : DockContent
    {
        public TDocumentSpace FDocSpace;
        public DrawRectangle o;
        public GroupBox groupBox1 = new GroupBox();
        public TextBox Ed_Color = new TextBox();
        public NumericUpDown numericUpDown2 = new NumericUpDown();
        public NumericUpDown numericUpDown3 = new NumericUpDown();
        public ComboBox ICOcomboBox1 = new ComboBox();
    }
}
