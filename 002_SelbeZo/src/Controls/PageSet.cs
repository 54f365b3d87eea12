using System.Windows.Forms;
using SelbeZo.Core;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 画面变量参数表
    /// </summary>
    public class PageSet : Form
    {
        public Document FDocument;
        public Document CurrDocument;
        public TDocumentSpace FDocSpace;
        public bool AddressSelect;
        public bool SPparam;
        public PageParam SelParam;
    }
}
