using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 画面列表：画面号、图片文件、画面 Document
    /// </summary>
    public class DummyTaskList : DockContent
    {
        public TDocumentSpace FDocSpace;
        public DataGridView dgvPictureList = new DataGridView();
    }
}
