/*
 * Two Panel subclasses whose ScrollToControl returns the current AutoScrollPosition, so focusing a
 * child control does not scroll the panel to bring it into view. DW_Panel also owns a component
 * container that it disposes along with itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.ConfigShow;
using SelbeZo.Core;
using SelbeZo.Objects;
using SelbeZo.Tools;

namespace SelbeZo.Controls
{
    public class DW_Panel : Panel
    {
        private System.ComponentModel.IContainer components = null;
        public DW_Panel()
        {
            InitializeComponent();
        }

        public DW_Panel(System.ComponentModel.IContainer container)
        {
            // Adding the panel to the given container lets that container dispose it with its
            // other components.
            container.Add(this);
            InitializeComponent();
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    public class DW_DefPanel : Panel
    {
        public DW_DefPanel()
        {
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }
    }
}
