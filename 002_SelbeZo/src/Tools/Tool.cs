using System;
using System.Windows.Forms;
using SelbeZo.Controls;

namespace SelbeZo.Tools
{
    /// <summary>
    /// 绘图工具基类：画布把鼠标事件交给当前工具
    /// </summary>
    public abstract class Tool
    {
        public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
        }

        public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
        }

        public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
        }

        public virtual void OnDoubleClick(DrawArea drawArea, EventArgs e)
        {
        }
    }
}
