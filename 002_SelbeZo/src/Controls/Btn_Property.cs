using System;
using System.Globalization;
using SelbeZo.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 默认显示参数：颜色、字库、字体大小、图标显示模式
    /// </summary>
    public partial class Btn_Property : DockContent
    {
        public TDocumentSpace FDocSpace;
        public DrawRectangle o;

        public Btn_Property()
        {
            InitializeComponent();
        }

        private void Ed_Color_TextChanged(object sender, EventArgs e)
        {
            ushort color;
            if (ushort.TryParse(Ed_Color.Text, NumberStyles.HexNumber, null, out color)) Globel.ColorValue = color;
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            Globel.FontSize = (ushort)numericUpDown2.Value;
        }

        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            Globel.FontID = (ushort)numericUpDown3.Value;
        }

        private void ICOcomboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ICOcomboBox1.SelectedIndex >= 0) Globel.IconDisMode = (ushort)ICOcomboBox1.SelectedIndex;
        }
    }
}
