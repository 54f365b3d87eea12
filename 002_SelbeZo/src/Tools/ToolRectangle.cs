/*
 * Draws a new control on the canvas by mouse drag, keeping state across three calls. The down
 * handler records the start point and puts an empty rectangle at index 0 of the document items.
 * Moves resize it while the left button is held. The up handler fixes its final area and discards
 * it if it has no width or height; otherwise it writes the area into its config, marks the
 * document changed and leaves it as the only selected item.
 */
using System.Drawing;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.Controls;
using SelbeZo.Objects;

namespace SelbeZo.Tools
{
    /// <summary>
    /// 画控件的工具基类：按下开始一个新区域，拖动改变大小，松开后把位置写进配置并选中它，
    /// 选中事件打开属性窗口。子类只给出控件类型 f13Type 和新的配置对象。
    /// 工具在放下控件后保持不变，回到指针用工具箱、指针按钮或右键（Globel.RightCancel）
    /// </summary>
    public abstract class ToolRectangle : Tool
    {
        /// <summary>
        /// Set only between mouse down and mouse up; move and up do nothing while it is null.
        /// </summary>
        private DrawRectangle newObject;
        private Point startPoint;

        /// <summary>
        /// 控件类型：小于 100 为触控，100 以上为显示
        /// </summary>
        protected abstract int f13Type { get; }

        /// <summary>
        /// 新控件的配置（InputBase 或 ShowBase）
        /// </summary>
        protected abstract object NewConfig();

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // 新控件放在最上层（列表最前）。松开之前原来的选择不变：取消选择会关掉属性窗口，
            // 画布随之重排，拖动中的坐标就对不上了
            startPoint = new Point(e.X, e.Y);
            newObject = new DrawRectangle(e.X, e.Y, 0, 0);
            newObject.f13Type = f13Type;
            newObject.ConfigObject = NewConfig();
            drawArea.Document.Items.Insert(0, newObject);
            drawArea.Capture = true;
            drawArea.Refresh();
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursors.Cross;
            if (e.Button == MouseButtons.Left && newObject != null)
            {
                // Normalised so a drag up or left still gives a positive size: a start of (50,40)
                // and a pointer at (20,10) give x 20, y 10, 30 by 30.
                newObject.Rectangle = DrawRectangle.GetNormalizedRectangle(startPoint, new Point(e.X, e.Y));
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (newObject == null) return;
            DrawRectangle o = newObject;
            // Cleared first so a repeated mouse up does nothing.
            newObject = null;
            drawArea.Capture = false;
            // 区域以松开的位置为准（拖动中的移动事件可能没有全部送到）
            o.Rectangle = DrawRectangle.GetNormalizedRectangle(startPoint, new Point(e.X, e.Y));
            // 没有拖出面积（单击）时不放控件
            if (o.Rectangle.Width == 0 || o.Rectangle.Height == 0)
            {
                drawArea.Document.Items.Remove(o);
                drawArea.Refresh();
                return;
            }
            ((IPositionFace)o.ConfigObject).SetPosition(o.Rectangle);
            if (o.ConfigObject is InputBase)
            {
                ((InputBase)o.ConfigObject).Touch_Area = o.Rectangle.Left + "," + o.Rectangle.Top + "," + o.Rectangle.Right + "," + o.Rectangle.Bottom;
            }
            drawArea.Document.SetDirtyFlag(true);
            drawArea.Document.Items.UnselectAll();
            o.SetSelectedState(true);
            drawArea.Refresh();
        }
    }
}
