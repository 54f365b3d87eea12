namespace SelbeZo.Controls
{
    partial class DGUS_Property
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DGUS_Property
            // 
            this.ClientSize = new System.Drawing.Size(200, 400);
            this.Name = "DGUS_Property";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.TabText = "工程属性";
            this.Text = "工程属性";
            this.ResumeLayout(false);
        }
    }
}
