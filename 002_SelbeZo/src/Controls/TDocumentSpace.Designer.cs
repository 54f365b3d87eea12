namespace SelbeZo.Controls
{
    partial class TDocumentSpace
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton36 = new System.Windows.Forms.ToolStripButton();
            this.button1 = new System.Windows.Forms.ToolStripButton();
            this.tTools = new SelbeZo.Controls.ToolBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vpPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.alignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xCenterAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yCenterAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sameWidthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sameHeightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toFrontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toBackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Area_Panel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.Area_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel1
            // 
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.Name = "dockPanel1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton36,
            this.button1});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton36
            // 
            this.toolStripButton36.Image = global::SelbeZo.Properties.Resources.pointer;
            this.toolStripButton36.Name = "toolStripButton36";
            this.toolStripButton36.Text = "指针";
            this.toolStripButton36.ToolTipText = "取消绘图选择";
            this.toolStripButton36.Click += new System.EventHandler(this.toolStripButton36_Click_1);
            // 
            // button1
            // 
            this.button1.Image = global::SelbeZo.Properties.Resources.zoom_in;
            this.button1.Name = "button1";
            this.button1.Text = "预览";
            this.button1.ToolTipText = "预览选中的控件";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tTools
            // 
            this.tTools.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tTools.Name = "tTools";
            this.tTools.ToolChanged += new System.EventHandler(this.tTools_ToolChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.cutMenuItem,
            this.pasteMenuItem,
            this.vpPasteMenuItem,
            this.deleteMenuItem,
            this.selectAllMenuItem,
            this.toolStripSeparator1,
            this.alignMenuItem,
            this.toolStripSeparator2,
            this.toFrontMenuItem,
            this.toBackMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.copyMenuItem.Image = global::SelbeZo.Properties.Resources.copy16;
            this.copyMenuItem.Text = "复制";
            this.copyMenuItem.Click += new System.EventHandler(this.CopyClick);
            this.cutMenuItem.Image = global::SelbeZo.Properties.Resources.cut;
            this.cutMenuItem.Text = "剪切";
            this.cutMenuItem.Click += new System.EventHandler(this.CutClick);
            this.pasteMenuItem.Image = global::SelbeZo.Properties.Resources.paste;
            this.pasteMenuItem.Text = "粘贴";
            this.pasteMenuItem.Click += new System.EventHandler(this.PasteClick);
            this.vpPasteMenuItem.Text = "粘贴(新变量地址)";
            this.vpPasteMenuItem.Click += new System.EventHandler(this.VPPasteClick);
            this.deleteMenuItem.Image = global::SelbeZo.Properties.Resources.delete;
            this.deleteMenuItem.Text = "删除";
            this.deleteMenuItem.Click += new System.EventHandler(this.DeleteClick);
            this.selectAllMenuItem.Text = "全选";
            this.selectAllMenuItem.Click += new System.EventHandler(this.SelectAllClick);
            this.alignMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftAlignMenuItem,
            this.topAlignMenuItem,
            this.rightAlignMenuItem,
            this.bottomAlignMenuItem,
            this.xCenterAlignMenuItem,
            this.yCenterAlignMenuItem,
            this.sameWidthMenuItem,
            this.sameHeightMenuItem});
            this.alignMenuItem.Text = "对齐";
            this.leftAlignMenuItem.Text = "左对齐";
            this.leftAlignMenuItem.Click += new System.EventHandler(this.LeftAlignClick);
            this.topAlignMenuItem.Text = "顶端对齐";
            this.topAlignMenuItem.Click += new System.EventHandler(this.TopAlignClick);
            this.rightAlignMenuItem.Text = "右对齐";
            this.rightAlignMenuItem.Click += new System.EventHandler(this.RightAlignClick);
            this.bottomAlignMenuItem.Text = "底端对齐";
            this.bottomAlignMenuItem.Click += new System.EventHandler(this.BottomAlignClick);
            this.xCenterAlignMenuItem.Text = "水平居中";
            this.xCenterAlignMenuItem.Click += new System.EventHandler(this.XCenterAlignClick);
            this.yCenterAlignMenuItem.Text = "垂直居中";
            this.yCenterAlignMenuItem.Click += new System.EventHandler(this.YCenterAlignClick);
            this.sameWidthMenuItem.Text = "等宽";
            this.sameWidthMenuItem.Click += new System.EventHandler(this.SameWidthClick);
            this.sameHeightMenuItem.Text = "等高";
            this.sameHeightMenuItem.Click += new System.EventHandler(this.SameHeightClick);
            this.toFrontMenuItem.Image = global::SelbeZo.Properties.Resources.layer_to_front;
            this.toFrontMenuItem.Text = "置于顶层";
            this.toFrontMenuItem.Click += new System.EventHandler(this.ToFrontClick);
            this.toBackMenuItem.Image = global::SelbeZo.Properties.Resources.layer_to_back;
            this.toBackMenuItem.Text = "置于底层";
            this.toBackMenuItem.Click += new System.EventHandler(this.ToBackClick);
            // 
            // Area_Panel
            // 
            this.Area_Panel.Controls.Add(this.label3);
            this.Area_Panel.Controls.Add(this.numericUpDown5);
            this.Area_Panel.Controls.Add(this.label4);
            this.Area_Panel.Controls.Add(this.numericUpDown6);
            this.Area_Panel.Controls.Add(this.label5);
            this.Area_Panel.Controls.Add(this.numericUpDown7);
            this.Area_Panel.Controls.Add(this.label6);
            this.Area_Panel.Controls.Add(this.numericUpDown8);
            this.Area_Panel.Controls.Add(this.checkBox1);
            this.Area_Panel.Controls.Add(this.numericUpDown3);
            this.Area_Panel.Controls.Add(this.label2);
            this.Area_Panel.Controls.Add(this.checkBox2);
            this.Area_Panel.Controls.Add(this.numericUpDown4);
            this.Area_Panel.Controls.Add(this.numericUpDown9);
            this.Area_Panel.Controls.Add(this.textBox3);
            this.Area_Panel.Name = "Area_Panel";
            this.Area_Panel.Size = new System.Drawing.Size(230, 110);
            this.Area_Panel.Visible = false;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Text = "X";
            this.numericUpDown5.Enabled = false;
            this.numericUpDown5.Location = new System.Drawing.Point(22, 5);
            this.numericUpDown5.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numericUpDown5.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown5.ValueChanged += new System.EventHandler(this.AreaValueChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(110, 8);
            this.label4.Text = "Y";
            this.numericUpDown6.Enabled = false;
            this.numericUpDown6.Location = new System.Drawing.Point(129, 5);
            this.numericUpDown6.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numericUpDown6.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown6.ValueChanged += new System.EventHandler(this.AreaValueChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 34);
            this.label5.Text = "W";
            this.numericUpDown7.Enabled = false;
            this.numericUpDown7.Location = new System.Drawing.Point(22, 31);
            this.numericUpDown7.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numericUpDown7.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown7.ValueChanged += new System.EventHandler(this.AreaValueChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(110, 34);
            this.label6.Text = "H";
            this.numericUpDown8.Enabled = false;
            this.numericUpDown8.Location = new System.Drawing.Point(129, 31);
            this.numericUpDown8.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numericUpDown8.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown8.ValueChanged += new System.EventHandler(this.AreaValueChanged);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 60);
            this.checkBox1.Text = "按键码";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged_1);
            this.numericUpDown3.Hexadecimal = true;
            this.numericUpDown3.Location = new System.Drawing.Point(80, 58);
            this.numericUpDown3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown3.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown3.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(145, 61);
            this.label2.Text = "键值(HEX)";
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label2_MouseMove);
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(3, 86);
            this.checkBox2.Text = "语音";
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged_1);
            this.numericUpDown4.Location = new System.Drawing.Point(80, 84);
            this.numericUpDown4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown4.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown9.Location = new System.Drawing.Point(145, 84);
            this.numericUpDown9.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown9.Size = new System.Drawing.Size(60, 21);
            this.textBox3.Location = new System.Drawing.Point(145, 58);
            this.textBox3.Size = new System.Drawing.Size(60, 21);
            this.textBox3.Visible = false;
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // tabControl1：画面设计窗口里的画布页
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "画面";
            this.tabPage4.SizeChanged += new System.EventHandler(this.tabPage4_SizeChanged);
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.MouseEnter += new System.EventHandler(this.panel5_MouseEnter);
            this.m_Design.Controls.Add(this.tabControl1);
            this.tabControl1.BringToFront();
            // 
            // 最近打开的工程
            // 
            this.m_DGUS.Path_Prj1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Path_Prj_LinkClicked);
            this.m_DGUS.Path_Prj2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Path_Prj_LinkClicked);
            this.m_DGUS.Path_Prj3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Path_Prj_LinkClicked);
            this.m_DGUS.Path_Prj4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Path_Prj_LinkClicked);
            this.m_DGUS.Path_Prj5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Path_Prj_LinkClicked);
            // 
            // TDocumentSpace
            // 
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.tTools);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TDocumentSpace";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += new System.EventHandler(this.TDocumentSpace_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.Area_Panel.ResumeLayout(false);
            this.Area_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton36;
        private System.Windows.Forms.ToolStripButton button1;
        private SelbeZo.Controls.ToolBox tTools;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vpPasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem alignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xCenterAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yCenterAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sameWidthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sameHeightMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toFrontMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toBackMenuItem;
        private System.Windows.Forms.Panel Area_Panel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel5;
    }
}
