using System.Windows.Forms;
using SelbeZo.Objects;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 控件预览
    /// </summary>
    public class frm_Privew1 : Form
    {
        public TDocumentSpace FDocSpace;
        public DrawRectangle Fobj;
    }
}
