namespace SelbeZo.Controls
{
    partial class DGUS_Welcome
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
            this.label1 = new System.Windows.Forms.Label();
            this.Path_Prj1 = new System.Windows.Forms.LinkLabel();
            this.Path_Prj2 = new System.Windows.Forms.LinkLabel();
            this.Path_Prj3 = new System.Windows.Forms.LinkLabel();
            this.Path_Prj4 = new System.Windows.Forms.LinkLabel();
            this.Path_Prj5 = new System.Windows.Forms.LinkLabel();
            this.CK_AutoData = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "最近打开的工程";
            // 
            // Path_Prj1..5
            // 
            this.Path_Prj1.AutoSize = true;
            this.Path_Prj1.Location = new System.Drawing.Point(40, 70);
            this.Path_Prj1.Name = "Path_Prj1";
            this.Path_Prj2.AutoSize = true;
            this.Path_Prj2.Location = new System.Drawing.Point(40, 95);
            this.Path_Prj2.Name = "Path_Prj2";
            this.Path_Prj3.AutoSize = true;
            this.Path_Prj3.Location = new System.Drawing.Point(40, 120);
            this.Path_Prj3.Name = "Path_Prj3";
            this.Path_Prj4.AutoSize = true;
            this.Path_Prj4.Location = new System.Drawing.Point(40, 145);
            this.Path_Prj4.Name = "Path_Prj4";
            this.Path_Prj5.AutoSize = true;
            this.Path_Prj5.Location = new System.Drawing.Point(40, 170);
            this.Path_Prj5.Name = "Path_Prj5";
            // 
            // CK_AutoData
            // 
            this.CK_AutoData.AutoSize = true;
            this.CK_AutoData.Checked = true;
            this.CK_AutoData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CK_AutoData.Location = new System.Drawing.Point(30, 210);
            this.CK_AutoData.Name = "CK_AutoData";
            this.CK_AutoData.Text = "数据自动上传";
            this.CK_AutoData.CheckedChanged += new System.EventHandler(this.CK_AutoData_CheckedChanged);
            // 
            // DGUS_Welcome
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Path_Prj1);
            this.Controls.Add(this.Path_Prj2);
            this.Controls.Add(this.Path_Prj3);
            this.Controls.Add(this.Path_Prj4);
            this.Controls.Add(this.Path_Prj5);
            this.Controls.Add(this.CK_AutoData);
            this.Name = "DGUS_Welcome";
            this.TabText = "欢迎";
            this.Text = "欢迎";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.LinkLabel Path_Prj1;
        public System.Windows.Forms.LinkLabel Path_Prj2;
        public System.Windows.Forms.LinkLabel Path_Prj3;
        public System.Windows.Forms.LinkLabel Path_Prj4;
        public System.Windows.Forms.LinkLabel Path_Prj5;
        public System.Windows.Forms.CheckBox CK_AutoData;
    }
}
