using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    public class DGUS_Property : DockContent
    {
    }
}
