using System.Windows.Forms;

namespace SelbeZo.Controls
{
    public class AboutBox : Form
    {
    }
}
