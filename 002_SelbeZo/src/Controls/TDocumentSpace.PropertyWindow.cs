/*
 * Keeps the selected control's on-screen rectangle, its configuration and the four X/Y/W/H boxes
 * of the property window in step, with currRectangle as the shared selection that both handlers
 * skip when null. After a mouse or arrow-key move, drawArea1_AreaFollow copies the rectangle into
 * the boxes. When one box is edited, AreaValueChanged goes the other way: it writes the new
 * rectangle into the drawing, the config object's position and touch-area text, and the docked
 * frm_ConfigSet, then marks the document dirty and repaints.
 */
using System.Drawing;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    // 控件属性窗口
    public partial class TDocumentSpace
    {
        internal DockContent Frm_Property;
        private Form FFrm, FICOFrom, FAnim_DisICO, Ffrm_SliderSet, Ffrm_ArtTextSet, Ffrm_ImgAnimate;
        private Form ims;
        /// <summary>
        /// The control selected in the drawing area; null means nothing is selected, and both area
        /// handlers then return at once.
        /// </summary>
        internal DrawRectangle currRectangle;
        private int InShowColor;
        private static System.Drawing.Color tbColorValue;

        /// <summary>
        /// 属性窗口的数据窗口列表，取自 dataWindow1；它目前不含任何窗口，列表为空
        /// </summary>
        internal void iniComboboxDW(ComboBox comboBox)
        {
            comboBox.Items.Clear();
        }

        /// <summary>
        /// 清除字段的绑定。Mono 的 DataBindings.Clear() 不解除绑定，字段之后的值还会写进原来的配置，
        /// 所以先把它们改为不写回
        /// </summary>
        private static void ClearBindings(Control c)
        {
            foreach (Binding b in c.DataBindings) b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            c.DataBindings.Clear();
        }

        /// <summary>
        /// 鼠标或方向键移动、缩放选中的控件之后，X/Y/W/H 显示它现在的区域（值不在范围内时保持原样，
        /// 同选中时一样）
        /// </summary>
        private void drawArea1_AreaFollow(object sender, System.EventArgs e)
        {
            if (this.currRectangle == null) return;
            try
            {
                // The boxes are set in X, Y, W, H order, so when one value is out of its box's
                // range the boxes before it already hold the new values and the ones after it keep
                // their old ones.
                this.numericUpDown5.Value = this.currRectangle.Rectangle.X;
                this.numericUpDown6.Value = this.currRectangle.Rectangle.Y;
                this.numericUpDown7.Value = this.currRectangle.Rectangle.Width;
                this.numericUpDown8.Value = this.currRectangle.Rectangle.Height;
            }
            catch (System.ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Area_Panel 的 X/Y/W/H（numericUpDown5..8）移动和缩放选中的控件。只改发出事件的那一项，
        /// 其他几项可能是鼠标或方向键移动之前的值；配置里的位置随之更新
        /// </summary>
        private void AreaValueChanged(object sender, System.EventArgs e)
        {
            if (this.currRectangle == null) return;
            Rectangle r = this.currRectangle.Rectangle;
            if (sender == this.numericUpDown5) r.X = (int)this.numericUpDown5.Value;
            if (sender == this.numericUpDown6) r.Y = (int)this.numericUpDown6.Value;
            if (sender == this.numericUpDown7) r.Width = (int)this.numericUpDown7.Value;
            if (sender == this.numericUpDown8) r.Height = (int)this.numericUpDown8.Value;
            // When a box is set to the value the rectangle already has, as drawArea1_AreaFollow
            // does, this returns before the document is marked dirty.
            if (r == this.currRectangle.Rectangle) return;
            this.currRectangle.Rectangle = r;
            ((IPositionFace)this.currRectangle.ConfigObject).SetPosition(r);
            if (this.currRectangle.ConfigObject is InputBase)
            {
                ((InputBase)this.currRectangle.ConfigObject).Touch_Area = r.Left + "," + r.Top + "," + r.Right + "," + r.Bottom;
            }
            frm_ConfigSet f = this.Frm_Property as frm_ConfigSet;
            if (f != null)
            {
                // Types below 100 show all four edges and the rest show only the top-left corner;
                // a rectangle at (10,20) sized 30x40 gives "10,20,40,60" or "10,20".
                f.Touch_area.Text = this.currRectangle.f13Type < 100 ? r.Left + "," + r.Top + "," + r.Right + "," + r.Bottom : r.X + "," + r.Y;
                f.propertyGrid1.Refresh();
            }
            this.tempeditor.Document.SetDirtyFlag(true);
            this.tempeditor.drawArea1.Refresh();
        }
    }
}
