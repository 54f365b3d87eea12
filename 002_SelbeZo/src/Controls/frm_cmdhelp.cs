/*
 * Declares a form type that adds no members to Form.
 */
using System.Windows.Forms;

namespace SelbeZo.Controls
{
    public class frm_cmdhelp : Form
    {
    }
}
