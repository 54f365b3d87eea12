using System.Windows.Forms;
using SelbeZo.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    // 控件属性窗口
    public partial class TDocumentSpace
    {
        internal DockContent Frm_Property;
        private Form FFrm, FICOFrom, FAnim_DisICO, Ffrm_SliderSet, Ffrm_ArtTextSet, Ffrm_ImgAnimate;
        private Form ims;
        internal DrawRectangle currRectangle;
        private int InShowColor;
        private static System.Drawing.Color ku;

        internal void iniComboboxDW(ComboBox comboBox)
        {
        }

        // Area_Panel 的 X/Y/W/H（numericUpDown5..8）移动和缩放选中的控件
        private void AreaValueChanged(object sender, System.EventArgs e)
        {
        }
    }
}
