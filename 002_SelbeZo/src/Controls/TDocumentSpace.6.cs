using SelbeZo.Core;

namespace SelbeZo.Controls
{
    // 另存为：配置文件
    public partial class TDocumentSpace
    {
        private bool kt;

        private bool ValidCheck(Document doc, short pageNo)
        {
            return true;
        }

        private void BuildInputBinFile(string dir)
        {
        }

        private void BuildShowBinFile(string dir)
        {
        }

        private int Get_DigitName(string name)
        {
            return 0;
        }
    }
}
