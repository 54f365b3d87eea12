using System.Windows.Forms;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 新建工程：工程目录和屏幕尺寸
    /// </summary>
    public class FrmDocumentPropertiesEditor : Form
    {
        public TextBox textBox1 = new TextBox();
        public SelbeZo.Core.Document Document { get; set; }
    }
}
