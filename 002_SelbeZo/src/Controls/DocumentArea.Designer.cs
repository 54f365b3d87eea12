namespace SelbeZo.Controls
{
    partial class DocumentArea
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
            this.ruler1 = new SelbeZo.Controls.Ruler();
            this.ruler2 = new SelbeZo.Controls.Ruler();
            this.drawArea1 = new SelbeZo.Controls.DrawArea();
            this.SuspendLayout();
            // 
            // ruler1：水平标尺，刻度从画布左边开始
            // 
            this.ruler1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ruler1.Name = "ruler1";
            this.ruler1.RulerMargin = 20;
            this.ruler1.Size = new System.Drawing.Size(620, 20);
            // 
            // ruler2：垂直标尺，在水平标尺下面
            // 
            this.ruler2.Direction = SelbeZo.Controls.Ruler.RulerDirection.Vertical;
            this.ruler2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ruler2.Name = "ruler2";
            this.ruler2.RulerMargin = 0;
            this.ruler2.Size = new System.Drawing.Size(20, 480);
            // 
            // drawArea1
            // 
            this.drawArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawArea1.Name = "drawArea1";
            // 
            // DocumentArea
            // 
            this.Controls.Add(this.drawArea1);
            this.Controls.Add(this.ruler2);
            this.Controls.Add(this.ruler1);
            this.Name = "DocumentArea";
            this.Size = new System.Drawing.Size(620, 500);
            this.ResumeLayout(false);
        }

        private SelbeZo.Controls.Ruler ruler1;
        private SelbeZo.Controls.Ruler ruler2;
        public SelbeZo.Controls.DrawArea drawArea1;
    }
}
