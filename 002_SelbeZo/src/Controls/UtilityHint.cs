/*
 * Gives a control hover hint text through one ToolTip shared by all calls; calling again replaces
 * that control's text.
 */
using System.Windows.Forms;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 给输入控件加上提示文字
    /// </summary>
    public static class UtilityHint
    {
        private static ToolTip hint = new ToolTip();

        public static void SetCueText(Control control, string text)
        {
            hint.SetToolTip(control, text);
        }
    }
}
