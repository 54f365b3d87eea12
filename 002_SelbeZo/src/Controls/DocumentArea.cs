using System.Windows.Forms;
using SelbeZo.Core;
using SelbeZo.Tools;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 画布容器：标尺和画布 drawArea1
    /// </summary>
    public partial class DocumentArea : UserControl
    {
        public DocumentArea()
        {
            InitializeComponent();
        }

        public Document Document
        {
            get { return drawArea1.Document; }
            set { drawArea1.Document = value; }
        }

        public Tool ActiveTool
        {
            get { return drawArea1.ActiveTool; }
            set { drawArea1.ActiveTool = value; }
        }
    }
}
