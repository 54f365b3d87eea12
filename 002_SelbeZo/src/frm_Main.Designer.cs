namespace SelbeZo
{
    partial class frm_Main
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
            this.docSpace = new SelbeZo.Controls.TDocumentSpace();
            this.SuspendLayout();
            this.docSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docSpace.Name = "docSpace";
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.docSpace);
            this.Name = "frm_Main";
            this.Text = "HMI Tools";
            this.ResumeLayout(false);
        }

        public SelbeZo.Controls.TDocumentSpace docSpace;
    }
}
