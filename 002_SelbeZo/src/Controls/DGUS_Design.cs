using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 画面设计窗口：画布和控件描述
    /// </summary>
    public class DGUS_Design : DockContent
    {
        public TDocumentSpace FDocSpace;
        public TextBox ED_Desc = new TextBox();
    }
}
