/*
 * Turns mouse events on a DrawArea into one of two behaviors, chosen by the OnClick flag. With
 * OnClick false it is an editing pointer: a press picks a mode (resize a selected object's handle,
 * move the clicked objects, or drag a selection rectangle), each move applies that mode step by
 * step from lastPoint, and the release commits it and frees mouse capture. With OnClick true it
 * acts like a button on cards: a press marks the first item hit, moves track whether the pointer
 * is still on it, and a release on it selects it and sets its PopImage flag by f13Type. The three
 * handlers share selectMode, the two points, resizedObject and pressedObject, so each drag must
 * begin with OnMouseDown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelbeZo.Attributes;
using SelbeZo.Controls;
using SelbeZo.Objects;

namespace SelbeZo.Tools
{
    [ToolAtribute("指针", "Resources.cursor.png",Order=0)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ToolPointer : Tool
    {
        /// <summary>
        /// Editing-mode gesture chosen on press. OnMouseDown starts from None, so each search in it
        /// runs only when the earlier search found nothing.
        /// </summary>
        private enum SelectionMode
        {
            None,
            NetSelection,
            Move,
            Size
        }

        private SelectionMode selectMode = SelectionMode.None;
        /// <summary>
        /// Previous mouse position during an edit drag. Each move computes its offset from it and
        /// then overwrites it, so the step offsets add up to the full drag.
        /// </summary>
        private Point lastPoint = new Point(0, 0);
        /// <summary>
        /// Fixed corner of the selection rectangle, set only on press.
        /// </summary>
        private Point startPoint = new Point(0, 0);
        private DrawObject resizedObject;
        /// <summary>
        /// Handle number that HitTest returned on press. It is passed back to MoveHandleTo on every
        /// move of a resize.
        /// </summary>
        private int resizedObjectHandle;
        /// <summary>
        /// Switches all three mouse handlers between the card behavior (true) and the editing
        /// behavior (false). It is read on each event, so changing it mid-drag sends the rest of
        /// the gesture down the other branch.
        /// </summary>
        public bool OnClick
        {
            get
            {
                return _OnClick;
            }
            set
            {
                _OnClick = value;
            }

        }
        private bool _OnClick=false;
        /// <summary>
        /// Card found under the press in OnClick mode. Card-mode moves and releases test only this
        /// object, not whatever is under the pointer.
        /// </summary>
        private DrawObject pressedObject = null;

        public ToolPointer() { }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Reset on every press, which also clears a Size mode left over from the last resize.
            selectMode = SelectionMode.None;
            Point newPoint = new Point(e.X, e.Y);

            if (OnClick==true)
            {
                int count = drawArea.Document.Items.Count;
                // A card kept from an earlier release off it is dropped, so only this press counts.
                pressedObject = null;
                
                // Items are searched in list order and the first one whose HitTest returns 0 wins.
                // A positive handle result does not count as a hit here.
                for (int i = 0; i < count; i++)
                {
                    if (drawArea.Document.Items[i].HitTest(newPoint) == 0)
                    {
                        pressedObject = drawArea.Document.Items[i];
                        break;
                    }
                }
                if (pressedObject != null)
                {
                    ((DrawRectangle)pressedObject).Cutimage = true;

                    // For f13Type 105 or 109 each press steps IcoRotate through four values; for
                    // example 3 becomes 4 and then 0 after the modulo.
                    if (((DrawRectangle)pressedObject).f13Type == 105 ||((DrawRectangle)pressedObject).f13Type == 109)
                    {
                        ((DrawRectangle)pressedObject).IcoRotate++;
                        ((DrawRectangle)pressedObject).IcoRotate = ((DrawRectangle)pressedObject).IcoRotate % 4;
                    }
                    drawArea.Refresh();
                    // The card is deselected while held, and OnMouseUp selects it again only if
                    // the release is on it.
                    pressedObject.SetSelectedState(false);
                }
            }
            else
            {
                // 点击点涉及的选中对象的控制点
                int selectedCount = drawArea.Document.Items.SelectionCount;

                // 查找所选对象的点击点(按控制点方式选中指定控制点)
                for (int i = 0; i < selectedCount; i++)
                {
                    DrawObject selectedObject = drawArea.Document.Items.GetSelectedObject(i);
                    // Only selected objects are asked for handles, so an object must be selected
                    // before a handle can be grabbed. A hit on the body (0) just calls
                    // SetReClickState, and the search goes on.
                    int handle = selectedObject.HitTest(newPoint);
                    if (handle > 0)
                    {
                        selectMode = SelectionMode.Size;
                        resizedObject = selectedObject;
                        resizedObjectHandle = handle;
                        // The resized object becomes the only selection, so a later move or
                        // selection change starts from it alone.
                        drawArea.Document.Items.UnselectAll();
                        selectedObject.SetSelectedState(true);
                        break;
                    }
                    else if (0 == handle)
                    {
                        selectedObject.SetReClickState();
                    }
                }

                // 查找要点击的对象(按对象的方式选中指定对象)
                if (selectMode == SelectionMode.None)
                {
                    // Reached only when no handle was grabbed, and again the first body hit in
                    // Items order is chosen.
                    int count = drawArea.Document.Items.Count;
                    DrawObject o = null;
                    for (int i = 0; i < count; i++)
                    {
                        if (drawArea.Document.Items[i].HitTest(newPoint) == 0)
                        {
                            o = drawArea.Document.Items[i];
                            break;
                        }
                    }

                    if (o != null)
                    {
                        selectMode = SelectionMode.Move;

                        // 如果不是Control/Shilft键的方式选中则首先删除所有已经选中的对象
                        if ((Control.ModifierKeys & Keys.Control) == 0 && !o.Selected) drawArea.Document.Items.UnselectAll();

                        // Clicking an object that is already selected keeps the other selected
                        // objects even without Ctrl, so the whole group can be dragged. With Ctrl
                        // held, the clicked object is added to the selection.
                        o.SetSelectedState(true);
                        drawArea.Cursor = Cursors.SizeAll;
                    }
                }

                // 如果都没有选中则进行框选
                if (selectMode == SelectionMode.None)
                {
                    // 如果不是Control/Shilft键的方式选中则首先删除所有已经选中的对象
                    if ((Control.ModifierKeys & Keys.Control) == 0) drawArea.Document.Items.UnselectAll();
                    // A press on empty space starts a rubber-band selection. Ctrl keeps the
                    // current selection; otherwise it is cleared first.
                    selectMode = SelectionMode.NetSelection;
                    drawArea.DrawNetRectangle = true;
                }

                lastPoint.X = e.X;
                lastPoint.Y = e.Y;

                // Both points equal the press point, so the first NetRectangle below is an empty
                // rectangle at the cursor.
                startPoint.X = e.X;
                startPoint.Y = e.Y;

                // 捕获鼠标，以便继续事件侦听
                drawArea.Capture = true;

                drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);

                drawArea.Refresh();
            }
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            Point newPoint = new Point(e.X, e.Y);

            if (OnClick == true)
            {
                // Cutimage follows the pointer: it is false while the pointer is off the pressed
                // card and true while it is back on it, with a repaint on each move.
                if (pressedObject != null)
                {
                    if (pressedObject.HitTest(newPoint) != 0)
                    {
                        ((DrawRectangle)pressedObject).Cutimage = false;
                        drawArea.Refresh();
                    }
                    else
                    {
                        ((DrawRectangle)pressedObject).Cutimage = true;
                        drawArea.Refresh();
                    }
                }
            }
            else
            {
                // With no button down only the cursor is updated. All items are asked, not only
                // selected ones; the first one reporting a handle supplies its handle cursor, else
                // the default cursor is used.
                if (e.Button == MouseButtons.None)
                {
                    // 根据鼠标移动点显示光标
                    Cursor cursor = null;
                    for (int i = 0; i < drawArea.Document.Items.Count; i++)
                    {
                        int handle = drawArea.Document.Items[i].HitTest(newPoint);
                        if (handle > 0)
                        {
                            cursor = drawArea.Document.Items[i].GetHandleCursor(handle);
                            break;
                        }
                    }
                    if (cursor == null) cursor = Cursors.Default;
                    drawArea.Cursor = cursor;

                }
                else if (e.Button == MouseButtons.Left) // 鼠标按下了左键
                {
                    // 计算额外的图像偏移量
                    int offsetX = e.X - lastPoint.X;
                    // For example, lastPoint (10,10) and the pointer at (13,8) give an offset of
                    // (3,-2), and lastPoint then becomes (13,8).
                    int offsetY = e.Y - lastPoint.Y;

                    lastPoint.X = e.X;
                    lastPoint.Y = e.Y;

                    if (selectMode == SelectionMode.Size)
                    {
                        if (resizedObject != null)
                        {
                            // MoveHandleTo gets the absolute pointer position, not the offset.
                            resizedObject.MoveHandleTo(newPoint, resizedObjectHandle);
                            drawArea.Document.SetDirtyFlag(true);
                            drawArea.Refresh();
                        }
                    }

                    if (selectMode == SelectionMode.Move)
                    {
                        // 移动选中对形状对象

                        int count = drawArea.Document.Items.SelectionCount;
                        for (int i = 0; i < count; i++)
                        {
                            DrawRectangle DR = (DrawRectangle)drawArea.Document.Items.GetSelectedObject(i);
                            // Items with f13Type below 100 move only when Showtype is 0 or 1, and
                            // those at 100 or more only when Showtype is 0 or 2. With any other
                            // Showtype nothing moves, but the document is still marked dirty.
                            if (DR.f13Type < 100 && (drawArea.Document.Showtype == 0 || drawArea.Document.Showtype == 1))
                                drawArea.Document.Items.GetSelectedObject(i).Move(offsetX, offsetY);
                            if (DR.f13Type >= 100 && (drawArea.Document.Showtype == 0 || drawArea.Document.Showtype == 2))
                                drawArea.Document.Items.GetSelectedObject(i).Move(offsetX, offsetY);
                        }

                        // 设置为移动状态光标
                        drawArea.Cursor = Cursors.SizeAll;
                        drawArea.Document.SetDirtyFlag(true);
                        drawArea.Refresh();
                    }

                    if (selectMode == SelectionMode.NetSelection)
                    {
                        // Uses lastPoint, already set to this move's position, and normalizes the
                        // rectangle so that dragging up or left still gives a positive width and
                        // height.
                        drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
                        drawArea.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a DrawRectangle inside the document by moving it, never by resizing it. In a
        /// document 800 wide, an object at X 750 with width 100 ends at 850 and is moved to X 700,
        /// and an object at X -20 is moved to X 0. Y is handled the same way using the height.
        /// </summary>
        public void checkStatus(DrawArea drawArea, DrawObject objStatus)
        {
            int w = drawArea.Document.Width;
            int h = drawArea.Document.Height;

            int x = ((DrawRectangle)objStatus).Rectangle.X;
            int y = ((DrawRectangle)objStatus).Rectangle.Y;
            int W = ((DrawRectangle)objStatus).Rectangle.Width;
            int H = ((DrawRectangle)objStatus).Rectangle.Height;
            if (((DrawRectangle)objStatus).Rectangle.X + W > w)
            {
                x = w - W;
            }
            if (((DrawRectangle)objStatus).Rectangle.X < 0)
            {
                x = 0;
            }
            if (((DrawRectangle)objStatus).Rectangle.Y + H > h)
            {
                y = h - H;
            }
            if (((DrawRectangle)objStatus).Rectangle.Y < 0)
            {
                y = 0;
            }
            ((DrawRectangle)objStatus).SetRectangle(x, y, W, H);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            Point newPoint = new Point(e.X, e.Y);

            //解除禁止，跳过 查看互动
            if (OnClick)
            {
                // Every release in card mode clears the selection first, so afterwards at most the
                // pressed card is selected.
                drawArea.Document.Items.UnselectAll();
                if (pressedObject != null)
                {                 
                    // On a release off the card, only its Cutimage is cleared, and only for
                    // f13Type 105 or 109; it also stays the pressedObject.
                    if (pressedObject.HitTest(newPoint) != 0)
                    {                        
                        if (((DrawRectangle)pressedObject).f13Type == 105 || ((DrawRectangle)pressedObject).f13Type == 109)
                            ((DrawRectangle)pressedObject).Cutimage = false;

                        drawArea.Refresh();
                    }
                    else
                    {
                        // On a release on the card, PopImage becomes true for f13Type 1, 2, 5, 8,
                        // 9 or 100 and false for all others, and then the card is selected.
                        if (((DrawRectangle)pressedObject).f13Type == 105 || ((DrawRectangle)pressedObject).f13Type == 109)
                            ((DrawRectangle)pressedObject).Cutimage = false;

                        // 播放音机、表达词
                        if (((DrawRectangle)pressedObject).f13Type == 1 || ((DrawRectangle)pressedObject).f13Type == 2 || ((DrawRectangle)pressedObject).f13Type == 5
                            || ((DrawRectangle)pressedObject).f13Type == 8 || ((DrawRectangle)pressedObject).f13Type == 9 || ((DrawRectangle)pressedObject).f13Type == 100)
                            ((DrawRectangle)pressedObject).PopImage = true;
                        else
                            ((DrawRectangle)pressedObject).PopImage = false;
                        
                        pressedObject.SetSelectedState(true);
                        ((DrawRectangle)pressedObject).Cutimage = false;
                        // pressedObject is cleared here only when released on the card; a release elsewhere
                        // keeps it as the tracked card until the next press.
                        pressedObject = null;
                        drawArea.Refresh();
                    }
                }
            }
            else
            { 
                //框选操作
                if (selectMode == SelectionMode.NetSelection)
                {
                    // The selection rectangle is applied once on release, using the last
                    // NetRectangle computed during the drag.
                    drawArea.Document.Items.SelectInRectangle(drawArea.NetRectangle);
                    selectMode = SelectionMode.None;
                    drawArea.DrawNetRectangle = false;
                }

                if (selectMode == SelectionMode.Move)
                {
                    // Commits the move: the first item under the release point, which may differ
                    // from the one pressed, receives SetClickState(true).
                    int count = drawArea.Document.Items.Count;
                    DrawObject clicked = null;

                    for (int i = 0; i < count; i++)
                    {
                        if (drawArea.Document.Items[i].HitTest(newPoint) == 0)
                        {
                            clicked = drawArea.Document.Items[i];
                            break;
                        }
                    }
                    if (clicked != null)
                    {
                        clicked.SetClickState(true);
                    }

                    selectMode = SelectionMode.None;
                }

                // Set only by a resize press, so Normalize runs once at the end of a resize.
                // selectMode stays Size until the next press resets it.
                if (resizedObject != null)
                {
                    resizedObject.Normalize();
                    resizedObject = null;
                }
                
                // Releases the capture taken on press. Card mode never takes or releases capture.
                drawArea.Capture = false;

                drawArea.Refresh();
            }
        }

        public override void OnDoubleClick(DrawArea drawArea, EventArgs e)
        {
            DrawObject o = drawArea.Document.Items.GetSelectedObject(0);
            if (o != null)
            {
            }
        }
    }
}
