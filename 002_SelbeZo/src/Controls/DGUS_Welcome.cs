using System;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 欢迎窗口：最近打开的工程
    /// </summary>
    public partial class DGUS_Welcome : DockContent
    {
        public DGUS_Welcome()
        {
            InitializeComponent();
        }

        private void CK_AutoData_CheckedChanged(object sender, EventArgs e)
        {
            Globel.AutoData = CK_AutoData.Checked;
        }
    }
}
