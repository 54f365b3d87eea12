namespace PRIDETRO
{
    partial class frm_buildXRDICO
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.LPath = new System.Windows.Forms.Label();
            this.dgvPictureList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnBuild = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.dgvICOList = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPictureList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvICOList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Location = new System.Drawing.Point(12, 12);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(110, 28);
            this.btnSelectPath.TabIndex = 0;
            this.btnSelectPath.Text = "选择图片目录";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // LPath
            // 
            this.LPath.AutoSize = true;
            this.LPath.Location = new System.Drawing.Point(130, 20);
            this.LPath.Name = "LPath";
            this.LPath.Size = new System.Drawing.Size(0, 12);
            this.LPath.TabIndex = 1;
            // 
            // dgvPictureList
            // 
            this.dgvPictureList.AllowUserToAddRows = false;
            this.dgvPictureList.AllowUserToDeleteRows = false;
            this.dgvPictureList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPictureList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dgvPictureList.Location = new System.Drawing.Point(12, 46);
            this.dgvPictureList.Name = "dgvPictureList";
            this.dgvPictureList.RowTemplate.Height = 23;
            this.dgvPictureList.Size = new System.Drawing.Size(420, 380);
            this.dgvPictureList.TabIndex = 2;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "索引";
            this.Column1.Name = "Column1";
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "文件名";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "尺寸(W*H)";
            this.Column3.Name = "Column3";
            this.Column3.Width = 100;
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(12, 438);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(110, 28);
            this.btnBuild.TabIndex = 3;
            this.btnBuild.Text = "生成ICO文件";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(138, 438);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 28);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添加到ICO文件";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(450, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(110, 28);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "浏览ICO文件";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // dgvICOList
            // 
            this.dgvICOList.AllowUserToAddRows = false;
            this.dgvICOList.AllowUserToDeleteRows = false;
            this.dgvICOList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvICOList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column5,
            this.Column6});
            this.dgvICOList.Location = new System.Drawing.Point(450, 46);
            this.dgvICOList.MultiSelect = false;
            this.dgvICOList.Name = "dgvICOList";
            this.dgvICOList.ReadOnly = true;
            this.dgvICOList.RowTemplate.Height = 23;
            this.dgvICOList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvICOList.Size = new System.Drawing.Size(230, 380);
            this.dgvICOList.TabIndex = 6;
            this.dgvICOList.SelectionChanged += new System.EventHandler(this.dgvICOList_SelectionChanged);
            // 
            // Column4
            // 
            this.Column4.HeaderText = "索引";
            this.Column4.Name = "Column4";
            this.Column4.Width = 60;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "宽";
            this.Column5.Name = "Column5";
            this.Column5.Width = 50;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "高";
            this.Column6.Name = "Column6";
            this.Column6.Width = 50;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(696, 46);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(258, 258);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图标文件|*.ICO";
            // 
            // frm_buildXRDICO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 480);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dgvICOList);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnBuild);
            this.Controls.Add(this.dgvPictureList);
            this.Controls.Add(this.LPath);
            this.Controls.Add(this.btnSelectPath);
            this.Name = "frm_buildXRDICO";
            this.Text = "ICO图标生成";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPictureList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvICOList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnSelectPath;
        public System.Windows.Forms.Label LPath;
        public System.Windows.Forms.DataGridView dgvPictureList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.DataGridView dgvICOList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
