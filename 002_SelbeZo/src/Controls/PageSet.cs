using System;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.ConfigShow;
using SelbeZo.Core;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 画面变量参数表：显示和修改 FDocument.PageParamList；
    /// AddressSelect 时只用来选一行，选中的行放在 SelParam
    /// </summary>
    public partial class PageSet : Form
    {
        public Document FDocument;
        public Document CurrDocument;
        public TDocumentSpace FDocSpace;
        public bool AddressSelect;
        public bool SPparam;
        public PageParam SelParam;

        public PageSet()
        {
            InitializeComponent();
        }

        private void PageSet_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = FDocument.PageParamList;
            if (AddressSelect)
            {
                this.Text = "选择变量";
                dataGridView1.ReadOnly = true;
            }
        }

        /// <summary>
        /// 确定：选择方式下返回当前行；否则把改过的名称、描述、初始值写回各控件的配置
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            if (AddressSelect)
            {
                if (dataGridView1.CurrentRow == null) return;
                SelParam = FDocument.PageParamList[dataGridView1.CurrentRow.Index];
            }
            else
            {
                foreach (PageParam p in FDocument.PageParamList)
                {
                    if (p.ParamO == null) continue;
                    if (p.ParamO.ConfigObject is InputBase)
                    {
                        InputBase ib = (InputBase)p.ParamO.ConfigObject;
                        ib.Var_Name = p.ParamName;
                        ib.Var_MS = p.ParamMS;
                        ib.DataConfig = p.ParamSP;
                    }
                    else if (p.ParamO.ConfigObject is ShowBase)
                    {
                        ShowBase sb = (ShowBase)p.ParamO.ConfigObject;
                        sb.Var_Name = p.ParamName;
                        sb.Var_MS = p.ParamMS;
                        sb.DataConfig = p.ParamSP;
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (AddressSelect && e.RowIndex >= 0) button1_Click(sender, e);
        }
    }
}
