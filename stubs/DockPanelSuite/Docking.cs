// Stand-in for the DockPanelSuite docking library (WeifenLuo.WinFormsUI.Docking).
// The served package cannot show a DockContent under Mono (it needs a theme that no served
// package holds), so this plain stand-in gives the members the designer calls: a DockPanel
// is a panel, and DockContent.Show(panel) places the window inside it, docked to the side
// its ShowHint names. There is no floating, tabbing or dragging.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public enum DockState
    {
        Unknown, Float, DockTopAutoHide, DockLeftAutoHide, DockBottomAutoHide, DockRightAutoHide,
        Document, DockTop, DockLeft, DockBottom, DockRight, Hidden
    }

    [System.Flags]
    public enum DockAreas
    {
        Float = 1, DockLeft = 2, DockRight = 4, DockTop = 8, DockBottom = 16, Document = 32
    }

    public class DockPanel : Panel
    {
    }

    public class DockContent : Form
    {
        public DockAreas DockAreas { get; set; } = DockAreas.Document | DockAreas.DockLeft | DockAreas.DockRight;
        public DockState ShowHint { get; set; } = DockState.Document;
        public string TabText { get; set; }
        public bool AllowEndUserDocking { get; set; } = true;
        public bool CloseButton { get; set; } = true;
        public bool CloseButtonVisible { get; set; } = true;
        private DockPanel shownIn;

        public void Show(DockPanel dockPanel)
        {
            if (shownIn != dockPanel)
            {
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                switch (ShowHint)
                {
                    case DockState.DockLeft: case DockState.DockLeftAutoHide: Dock = DockStyle.Left; break;
                    case DockState.DockRight: case DockState.DockRightAutoHide: Dock = DockStyle.Right; break;
                    case DockState.DockTop: case DockState.DockTopAutoHide: Dock = DockStyle.Top; break;
                    case DockState.DockBottom: case DockState.DockBottomAutoHide: Dock = DockStyle.Bottom; break;
                    default: Dock = DockStyle.Fill; break;
                }
                dockPanel.Controls.Add(this);
                // A side window goes outside the document area, which fills what is left.
                if (Dock == DockStyle.Fill) BringToFront(); else SendToBack();
                shownIn = dockPanel;
            }
            Show();
        }
    }
}
