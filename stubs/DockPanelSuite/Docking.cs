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
        Document, DockLeft, DockRight
    }

    [System.Flags]
    public enum DockAreas
    {
        DockRight = 4
    }

    public class DockPanel : Panel
    {
    }

    public class DockContent : Form
    {
        public DockAreas DockAreas { get; set; }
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
                    case DockState.DockLeft: Dock = DockStyle.Left; break;
                    case DockState.DockRight: Dock = DockStyle.Right; break;
                    default: Dock = DockStyle.Fill; break;
                }
                dockPanel.Controls.Add(this);
                // A side window goes outside the document area, which fills what is left.
                if (Dock != DockStyle.Fill) SendToBack();
                shownIn = dockPanel;
            }
            Show();
            // A document window comes to the front each time it is shown.
            if (Dock == DockStyle.Fill) BringToFront();
        }
    }
}
