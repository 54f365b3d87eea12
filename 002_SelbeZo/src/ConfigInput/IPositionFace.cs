using System.Drawing;

namespace SelbeZo.ConfigInput
{
    /// <summary>
    /// 用于设置控件显示位置专用接口
    /// </summary>
    public interface IPositionFace
    {
        /// <summary>
        /// 设置区域
        /// </summary>
        /// <param name="rect"></param>
        void SetPosition(Rectangle rect);

        /// <summary>
        /// 获取点
        /// </summary>
        /// <returns></returns>
        string[] GetPoint();
    }
}
