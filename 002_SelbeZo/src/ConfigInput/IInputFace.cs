using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelbeZo.ConfigInput
{
	/// <summary>
	/// Description of IInputFace.
	/// </summary>
	// 所有控件都必须实现的接口
	public interface IInputFace
	{
		#region 接口方法

		// 重绘
		void Fresh();
		
        // 数据显示
        //将当前数据表
        DataGridViewRowCollection DataRows
        {
            // The control's data rows, which both the control and the grid read and replace.
            get;
            set;
        }

        #endregion
	}
}
