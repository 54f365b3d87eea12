namespace SelbeZo.Controls
{
    partial class frm_ConfigSet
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
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.Touch_area = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.com_Datawindow = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 56);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid1.Size = new System.Drawing.Size(243, 694);
            this.propertyGrid1.TabIndex = 1;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Touch_area);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.com_Datawindow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(243, 56);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "区域：";
            // 
            // Touch_area
            // 
            this.Touch_area.Location = new System.Drawing.Point(66, 5);
            this.Touch_area.Name = "Touch_area";
            this.Touch_area.ReadOnly = true;
            this.Touch_area.Size = new System.Drawing.Size(170, 21);
            this.Touch_area.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "数据窗口：";
            // 
            // com_Datawindow
            // 
            this.com_Datawindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_Datawindow.Location = new System.Drawing.Point(66, 30);
            this.com_Datawindow.Name = "com_Datawindow";
            this.com_Datawindow.Size = new System.Drawing.Size(170, 20);
            this.com_Datawindow.TabIndex = 3;
            // 
            // frm_ConfigSet
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(243, 750);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.panel1);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frm_ConfigSet";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.TabText = "控件属性";
            this.Text = "控件属性";
            this.Load += new System.EventHandler(this.frm_ConfigSet_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox Touch_area;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox com_Datawindow;
    }
}
