using System;
using System.Windows.Forms;
using SelbeZo.Core;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 新建工程：工程目录和屏幕尺寸
    /// </summary>
    public partial class FrmDocumentPropertiesEditor : Form
    {
        private Document document;

        public FrmDocumentPropertiesEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示它的屏幕宽高，点“确定”时写回
        /// </summary>
        public Document Document
        {
            get { return document; }
            set
            {
                document = value;
                numericUpDown1.Value = value.Width;
                numericUpDown2.Value = value.Height;
            }
        }

        // 浏览工程目录
        private void button3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = textBox1.Text;
            if (dialog.ShowDialog() == DialogResult.OK) textBox1.Text = dialog.SelectedPath;
        }

        // 确定
        private void button1_Click(object sender, EventArgs e)
        {
            document.Width = (int)numericUpDown1.Value;
            document.Height = (int)numericUpDown2.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
