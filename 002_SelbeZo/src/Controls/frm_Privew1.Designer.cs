namespace SelbeZo.Controls
{
    partial class frm_Privew1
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
            this.drawArea1 = new SelbeZo.Controls.DrawArea();
            this.SuspendLayout();
            // 
            // drawArea1
            // 
            this.drawArea1.Location = new System.Drawing.Point(0, 0);
            this.drawArea1.Name = "drawArea1";
            this.drawArea1.Size = new System.Drawing.Size(600, 480);
            this.drawArea1.TabIndex = 0;
            // 
            // frm_Privew1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(600, 480);
            this.Controls.Add(this.drawArea1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Privew1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预览";
            this.Load += new System.EventHandler(this.frm_Privew1_Load);
            this.ResumeLayout(false);
        }

        private SelbeZo.Controls.DrawArea drawArea1;
    }
}
