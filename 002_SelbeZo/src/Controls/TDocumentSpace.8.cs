using System;

namespace SelbeZo.Controls
{
    // 打印、导出变量表、系统配置、关于
    public partial class TDocumentSpace
    {
        public void PrintClick(object sender, EventArgs e) { }
        public void ExportVarTableClick(object sender, EventArgs e) { }
        public void SysConfigClick(object sender, EventArgs e) { }
        public void AboutClick(object sender, EventArgs e) { }
    }
}
