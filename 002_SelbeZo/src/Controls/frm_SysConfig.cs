/*
 * Edits two settings through SysCfgDoc: Load opens it, selects the R1 text in the baud-rate list
 * and ticks the six flag boxes from GetR2; Save writes the list text and six 0/1 bytes back,
 * saves, and sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 系统配置：DD_SET\CONFIG.txt 的波特率（R1）和配置位（R2 的位 7..2）
    /// </summary>
    public partial class frm_SysConfig : Form
    {
        private SysCfgDoc cfg = new SysCfgDoc();
        private CheckBox[] flags;

        public frm_SysConfig()
        {
            InitializeComponent();
            // flags[i] pairs with byte i in both directions, so checkBox1, labelled bit 7, is byte
            // 0.
            flags = new CheckBox[] { checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6 };
        }

        private void frm_SysConfig_Load(object sender, EventArgs e)
        {
            cfg.Open();
            comboBox1.SelectedItem = cfg.GetR1();
            byte[] bits = cfg.GetR2();
            for (int i = 0; i < flags.Length; i++) flags[i].Checked = bits[i] == 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            cfg.CreatR1(comboBox1.Text);
            byte[] b = new byte[6];
            for (int i = 0; i < flags.Length; i++) b[i] = (byte)(flags[i].Checked ? 1 : 0);
            cfg.CreatR2(b[0], b[1], b[2], b[3], b[4], b[5]);
            cfg.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
