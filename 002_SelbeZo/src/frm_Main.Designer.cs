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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vpPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.leftAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xCenterAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yCenterAlignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sameWidthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sameHeightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toFrontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toBackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pageParamMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.welcomeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newButton = new System.Windows.Forms.ToolStripButton();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.saveAsButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.copyButton = new System.Windows.Forms.ToolStripButton();
            this.cutButton = new System.Windows.Forms.ToolStripButton();
            this.pasteButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.toFrontButton = new System.Windows.Forms.ToolStripButton();
            this.toBackButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton40 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton45 = new System.Windows.Forms.ToolStripButton();
            this.checkButton = new System.Windows.Forms.ToolStripButton();
            this.downloadButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton42 = new System.Windows.Forms.ToolStripButton();
            this.exitButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileMenu
            // 
            this.newMenuItem.Image = global::SelbeZo.Properties.Resources.new16;
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newMenuItem.Text = "新建工程";
            this.newMenuItem.Click += new System.EventHandler(this.NewClick);
            this.openMenuItem.Image = global::SelbeZo.Properties.Resources.open16;
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openMenuItem.Text = "打开工程";
            this.openMenuItem.Click += new System.EventHandler(this.OpenClick);
            this.saveMenuItem.Image = global::SelbeZo.Properties.Resources.save16;
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveMenuItem.Text = "保存工程";
            this.saveMenuItem.Click += new System.EventHandler(this.SaveClick);
            this.saveAsMenuItem.Image = global::SelbeZo.Properties.Resources.save_as;
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Text = "另存为...";
            this.saveAsMenuItem.Click += new System.EventHandler(this.docSpace.toolStripButton39_Click);
            this.closeMenuItem.Image = global::SelbeZo.Properties.Resources.closewindow16x16;
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Text = "关闭工程";
            this.closeMenuItem.Click += new System.EventHandler(this.CloseClick);
            this.printMenuItem.Image = global::SelbeZo.Properties.Resources.print16;
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.Text = "打印";
            this.printMenuItem.Click += new System.EventHandler(this.docSpace.PrintClick);
            this.exportMenuItem.Image = global::SelbeZo.Properties.Resources.folder;
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Text = "导出变量表";
            this.exportMenuItem.Click += new System.EventHandler(this.docSpace.ExportVarTableClick);
            this.exitMenuItem.Image = global::SelbeZo.Properties.Resources.exit;
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "退出";
            this.exitMenuItem.Click += new System.EventHandler(this.ExitClick);
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.closeMenuItem,
            this.toolStripSeparator1,
            this.printMenuItem,
            this.exportMenuItem,
            this.toolStripSeparator2,
            this.exitMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "文件(&F)";
            // 
            // editMenu
            // 
            this.copyMenuItem.Image = global::SelbeZo.Properties.Resources.copy16;
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "复制";
            this.copyMenuItem.Click += new System.EventHandler(this.docSpace.CopyClick);
            this.cutMenuItem.Image = global::SelbeZo.Properties.Resources.cut;
            this.cutMenuItem.Name = "cutMenuItem";
            this.cutMenuItem.Text = "剪切";
            this.cutMenuItem.Click += new System.EventHandler(this.docSpace.CutClick);
            this.pasteMenuItem.Image = global::SelbeZo.Properties.Resources.paste;
            this.pasteMenuItem.Name = "pasteMenuItem";
            this.pasteMenuItem.Text = "粘贴";
            this.pasteMenuItem.Click += new System.EventHandler(this.docSpace.PasteClick);
            this.vpPasteMenuItem.Name = "vpPasteMenuItem";
            this.vpPasteMenuItem.Text = "粘贴(新变量地址)";
            this.vpPasteMenuItem.Click += new System.EventHandler(this.docSpace.VPPasteClick);
            this.deleteMenuItem.Image = global::SelbeZo.Properties.Resources.delete;
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "删除";
            this.deleteMenuItem.Click += new System.EventHandler(this.docSpace.DeleteClick);
            this.selectAllMenuItem.Name = "selectAllMenuItem";
            this.selectAllMenuItem.Text = "全选";
            this.selectAllMenuItem.Click += new System.EventHandler(this.docSpace.SelectAllClick);
            this.leftAlignMenuItem.Name = "leftAlignMenuItem";
            this.leftAlignMenuItem.Text = "左对齐";
            this.leftAlignMenuItem.Click += new System.EventHandler(this.docSpace.LeftAlignClick);
            this.topAlignMenuItem.Name = "topAlignMenuItem";
            this.topAlignMenuItem.Text = "顶端对齐";
            this.topAlignMenuItem.Click += new System.EventHandler(this.docSpace.TopAlignClick);
            this.rightAlignMenuItem.Name = "rightAlignMenuItem";
            this.rightAlignMenuItem.Text = "右对齐";
            this.rightAlignMenuItem.Click += new System.EventHandler(this.docSpace.RightAlignClick);
            this.bottomAlignMenuItem.Name = "bottomAlignMenuItem";
            this.bottomAlignMenuItem.Text = "底端对齐";
            this.bottomAlignMenuItem.Click += new System.EventHandler(this.docSpace.BottomAlignClick);
            this.xCenterAlignMenuItem.Name = "xCenterAlignMenuItem";
            this.xCenterAlignMenuItem.Text = "水平居中";
            this.xCenterAlignMenuItem.Click += new System.EventHandler(this.docSpace.XCenterAlignClick);
            this.yCenterAlignMenuItem.Name = "yCenterAlignMenuItem";
            this.yCenterAlignMenuItem.Text = "垂直居中";
            this.yCenterAlignMenuItem.Click += new System.EventHandler(this.docSpace.YCenterAlignClick);
            this.sameWidthMenuItem.Name = "sameWidthMenuItem";
            this.sameWidthMenuItem.Text = "等宽";
            this.sameWidthMenuItem.Click += new System.EventHandler(this.docSpace.SameWidthClick);
            this.sameHeightMenuItem.Name = "sameHeightMenuItem";
            this.sameHeightMenuItem.Text = "等高";
            this.sameHeightMenuItem.Click += new System.EventHandler(this.docSpace.SameHeightClick);
            this.toFrontMenuItem.Image = global::SelbeZo.Properties.Resources.layer_to_front;
            this.toFrontMenuItem.Name = "toFrontMenuItem";
            this.toFrontMenuItem.Text = "置于顶层";
            this.toFrontMenuItem.Click += new System.EventHandler(this.docSpace.ToFrontClick);
            this.toBackMenuItem.Image = global::SelbeZo.Properties.Resources.layer_to_back;
            this.toBackMenuItem.Name = "toBackMenuItem";
            this.toBackMenuItem.Text = "置于底层";
            this.toBackMenuItem.Click += new System.EventHandler(this.docSpace.ToBackClick);
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.cutMenuItem,
            this.pasteMenuItem,
            this.vpPasteMenuItem,
            this.deleteMenuItem,
            this.selectAllMenuItem,
            this.toolStripSeparator3,
            this.leftAlignMenuItem,
            this.topAlignMenuItem,
            this.rightAlignMenuItem,
            this.bottomAlignMenuItem,
            this.xCenterAlignMenuItem,
            this.yCenterAlignMenuItem,
            this.sameWidthMenuItem,
            this.sameHeightMenuItem,
            this.toolStripSeparator4,
            this.toFrontMenuItem,
            this.toBackMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Text = "编辑(&E)";
            // 
            // toolsMenu
            // 
            this.pageParamMenuItem.Image = global::SelbeZo.Properties.Resources.prop16;
            this.pageParamMenuItem.Name = "pageParamMenuItem";
            this.pageParamMenuItem.Text = "画面参数";
            this.pageParamMenuItem.Click += new System.EventHandler(this.docSpace.toolStripButton40_Click);
            this.checkMenuItem.Image = global::SelbeZo.Properties.Resources.rangle;
            this.checkMenuItem.Name = "checkMenuItem";
            this.checkMenuItem.Text = "检查地址";
            this.checkMenuItem.Click += new System.EventHandler(this.CheckAddressClick);
            this.downloadMenuItem.Image = global::SelbeZo.Properties.Resources.Arrow_Down;
            this.downloadMenuItem.Name = "downloadMenuItem";
            this.downloadMenuItem.Text = "下载";
            this.downloadMenuItem.Click += new System.EventHandler(this.docSpace.DownloadFile);
            this.sysConfigMenuItem.Image = global::SelbeZo.Properties.Resources.edit;
            this.sysConfigMenuItem.Name = "sysConfigMenuItem";
            this.sysConfigMenuItem.Text = "系统配置";
            this.sysConfigMenuItem.Click += new System.EventHandler(this.docSpace.SysConfigClick);
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageParamMenuItem,
            this.checkMenuItem,
            this.downloadMenuItem,
            this.sysConfigMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Text = "工具(&T)";
            // 
            // windowMenu：文档区的窗口（欢迎、画面设计）切到前面
            // 
            this.welcomeMenuItem.Name = "welcomeMenuItem";
            this.welcomeMenuItem.Text = "欢迎";
            this.welcomeMenuItem.Click += new System.EventHandler(this.WelcomeClick);
            this.designMenuItem.Name = "designMenuItem";
            this.designMenuItem.Text = "画面设计";
            this.designMenuItem.Click += new System.EventHandler(this.DesignClick);
            this.windowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.welcomeMenuItem,
            this.designMenuItem});
            this.windowMenu.Name = "windowMenu";
            this.windowMenu.Text = "窗口(&W)";
            // 
            // helpMenu
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "帮助";
            this.helpMenuItem.Click += new System.EventHandler(this.docSpace.toolStripButton42_Click);
            this.aboutMenuItem.Image = global::SelbeZo.Properties.Resources.about;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "关于";
            this.aboutMenuItem.Click += new System.EventHandler(this.docSpace.AboutClick);
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpMenuItem,
            this.aboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "帮助(&H)";
            // 
            // toolStrip1
            // 
            this.newButton.Image = global::SelbeZo.Properties.Resources.new16;
            this.newButton.Name = "newButton";
            this.newButton.Text = "新建";
            this.newButton.Click += new System.EventHandler(this.NewClick);
            this.openButton.Image = global::SelbeZo.Properties.Resources.open16;
            this.openButton.Name = "openButton";
            this.openButton.Text = "打开";
            this.openButton.Click += new System.EventHandler(this.OpenClick);
            this.saveButton.Image = global::SelbeZo.Properties.Resources.save16;
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "保存";
            this.saveButton.Click += new System.EventHandler(this.SaveClick);
            this.saveAsButton.Image = global::SelbeZo.Properties.Resources.save_as;
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Text = "另存为";
            this.saveAsButton.Click += new System.EventHandler(this.docSpace.toolStripButton39_Click);
            this.closeButton.Image = global::SelbeZo.Properties.Resources.closewindow16x16;
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "关闭";
            this.closeButton.Click += new System.EventHandler(this.CloseClick);
            this.printButton.Image = global::SelbeZo.Properties.Resources.print16;
            this.printButton.Name = "printButton";
            this.printButton.Text = "打印";
            this.printButton.Click += new System.EventHandler(this.docSpace.PrintClick);
            this.copyButton.Image = global::SelbeZo.Properties.Resources.copy16;
            this.copyButton.Name = "copyButton";
            this.copyButton.Text = "复制";
            this.copyButton.Click += new System.EventHandler(this.docSpace.CopyClick);
            this.cutButton.Image = global::SelbeZo.Properties.Resources.cut;
            this.cutButton.Name = "cutButton";
            this.cutButton.Text = "剪切";
            this.cutButton.Click += new System.EventHandler(this.docSpace.CutClick);
            this.pasteButton.Image = global::SelbeZo.Properties.Resources.paste;
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Text = "粘贴";
            this.pasteButton.Click += new System.EventHandler(this.docSpace.PasteClick);
            this.deleteButton.Image = global::SelbeZo.Properties.Resources.delete;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Text = "删除";
            this.deleteButton.Click += new System.EventHandler(this.docSpace.DeleteClick);
            this.toFrontButton.Image = global::SelbeZo.Properties.Resources.layer_to_front;
            this.toFrontButton.Name = "toFrontButton";
            this.toFrontButton.Text = "置顶";
            this.toFrontButton.Click += new System.EventHandler(this.docSpace.ToFrontClick);
            this.toBackButton.Image = global::SelbeZo.Properties.Resources.layer_to_back;
            this.toBackButton.Name = "toBackButton";
            this.toBackButton.Text = "置底";
            this.toBackButton.Click += new System.EventHandler(this.docSpace.ToBackClick);
            this.toolStripButton40.Image = global::SelbeZo.Properties.Resources.prop16;
            this.toolStripButton40.Name = "toolStripButton40";
            this.toolStripButton40.Text = "画面参数";
            this.toolStripButton40.Click += new System.EventHandler(this.docSpace.toolStripButton40_Click);
            this.toolStripButton45.Image = global::SelbeZo.Properties.Resources.text_rich_colored;
            this.toolStripButton45.Name = "toolStripButton45";
            this.toolStripButton45.Text = "显示文字";
            this.toolStripButton45.Click += new System.EventHandler(this.docSpace.toolStripButton45_Click);
            this.checkButton.Image = global::SelbeZo.Properties.Resources.rangle;
            this.checkButton.Name = "checkButton";
            this.checkButton.Text = "检查地址";
            this.checkButton.Click += new System.EventHandler(this.CheckAddressClick);
            this.downloadButton.Image = global::SelbeZo.Properties.Resources.Arrow_Down;
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Text = "下载";
            this.downloadButton.Click += new System.EventHandler(this.docSpace.DownloadFile);
            this.toolStripButton42.Name = "toolStripButton42";
            this.toolStripButton42.Text = "帮助";
            this.toolStripButton42.Click += new System.EventHandler(this.docSpace.toolStripButton42_Click);
            this.exitButton.Image = global::SelbeZo.Properties.Resources.exit;
            this.exitButton.Name = "exitButton";
            this.exitButton.Text = "退出";
            this.exitButton.Click += new System.EventHandler(this.ExitClick);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newButton,
            this.openButton,
            this.saveButton,
            this.saveAsButton,
            this.closeButton,
            this.toolStripSeparator5,
            this.printButton,
            this.toolStripSeparator6,
            this.copyButton,
            this.cutButton,
            this.pasteButton,
            this.deleteButton,
            this.toFrontButton,
            this.toBackButton,
            this.toolStripSeparator7,
            this.toolStripButton40,
            this.toolStripButton45,
            this.checkButton,
            this.downloadButton,
            this.toolStripSeparator8,
            this.toolStripButton42,
            this.exitButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.toolsMenu,
            this.windowMenu,
            this.helpMenu});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "工程路径: ";
            // 
            // docSpace
            // 
            this.docSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docSpace.Name = "docSpace";
            // 
            // frm_Main
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.docSpace);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = global::SelbeZo.Properties.Resources.SelbeZo;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frm_Main";
            this.Text = "HMI Tools";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public SelbeZo.Controls.TDocumentSpace docSpace;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vpPasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem leftAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xCenterAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yCenterAlignMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sameWidthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sameHeightMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toFrontMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toBackMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem pageParamMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysConfigMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowMenu;
        private System.Windows.Forms.ToolStripMenuItem welcomeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem designMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripButton newButton;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.ToolStripButton saveAsButton;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton copyButton;
        private System.Windows.Forms.ToolStripButton cutButton;
        private System.Windows.Forms.ToolStripButton pasteButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripButton toFrontButton;
        private System.Windows.Forms.ToolStripButton toBackButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton40;
        private System.Windows.Forms.ToolStripButton toolStripButton45;
        private System.Windows.Forms.ToolStripButton checkButton;
        private System.Windows.Forms.ToolStripButton downloadButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton42;
        private System.Windows.Forms.ToolStripButton exitButton;
    }
}
