/*
 * Routes the edit commands for the page on the canvas, so they act on the document inside
 * tempeditor. Every command except Copy goes through EditDone. EditDone does nothing when there is
 * no canvas editor; otherwise it runs the edit on the document and then redraws the canvas. Both
 * paste commands read the shared Globel.tmpclipBoard list and return early when it is null or
 * empty.
 */
using System;
using Microsoft.VisualBasic;
using SelbeZo.Core;
using SelbeZo.Objects;

namespace SelbeZo.Controls
{
    // 编辑命令：复制、剪切、粘贴、删除、对齐、层次
    public partial class TDocumentSpace
    {
        public void CopyClick(object sender, EventArgs e) { Copy_Selection(false); }
        // 剪切的控件变灰，粘贴时删除
        public void CutClick(object sender, EventArgs e) { Copy_Selection(true); EditDone(d => { }); }

        // 同 Ctrl+V
        public void PasteClick(object sender, EventArgs e)
        {
            // A null or empty shared clipboard leaves the page unchanged and skips the redraw.
            if (Globel.tmpclipBoard == null || Globel.tmpclipBoard.Count == 0) return;
            // The shared list is loaded into the document first, so Paste runs against the list as
            // it is at click time.
            EditDone(d => { d.ToClopBoard(Globel.tmpclipBoard); d.Paste(); });
        }

        // 粘贴并改用新的变量地址，副本右下偏移 10
        public void VPPasteClick(object sender, EventArgs e)
        {
            // The canvas is checked before the input box so that no prompt appears when there is
            // nothing to paste into.
            if (tempeditor == null || Globel.tmpclipBoard == null || Globel.tmpclipBoard.Count == 0) return;
            string adder = Interaction.InputBox("新的变量地址(HEX):", "粘贴(新地址)", "");
            // Cancelling the box returns "", as does leaving it blank; either way nothing is
            // pasted.
            if (adder == "") return;
            EditDone(d =>
            {
                // The selection is cleared first. Each clipboard object is then passed to VP_Paste
                // once, with the same address text.
                d.Items.UnselectAll();
                foreach (DrawObject o in Globel.tmpclipBoard) d.VP_Paste(o, adder);
            });
        }

        // 同 Delete 键
        public void DeleteClick(object sender, EventArgs e)
        {
            EditDone(d =>
            {
                // When a current document exists, its parameter list is handed to the page before
                // deleting. Otherwise the page keeps its own list.
                if (Globel.CurrDoc != null) d.PageParamList = Globel.CurrDoc.PageParamList;
                d.DeleteSelection();
            });
        }

        public void SelectAllClick(object sender, EventArgs e) { EditDone(d => d.Items.SelectAll()); }
        /// <summary>
        /// Each alignment, sizing and z-order command calls one Document method and relies on
        /// EditDone for the null check and the redraw.
        /// </summary>
        public void LeftAlignClick(object sender, EventArgs e) { EditDone(d => d.LeftA()); }
        public void TopAlignClick(object sender, EventArgs e) { EditDone(d => d.TopA()); }
        public void RightAlignClick(object sender, EventArgs e) { EditDone(d => d.RightA()); }
        public void BottomAlignClick(object sender, EventArgs e) { EditDone(d => d.BottomA()); }
        public void XCenterAlignClick(object sender, EventArgs e) { EditDone(d => d.XCenterA()); }
        public void YCenterAlignClick(object sender, EventArgs e) { EditDone(d => d.YCenterA()); }
        public void SameWidthClick(object sender, EventArgs e) { EditDone(d => d.WidthA()); }
        public void SameHeightClick(object sender, EventArgs e) { EditDone(d => d.HeightA()); }
        public void ToFrontClick(object sender, EventArgs e) { EditDone(d => d.MoveSelectionToFront()); }
        public void ToBackClick(object sender, EventArgs e) { EditDone(d => d.MoveSelectionToBack()); }

        // 在当前画面上执行编辑并重画画布；没有打开的工程时什么也不做
        private void EditDone(Action<Document> edit)
        {
            if (tempeditor == null) return;
            edit(tempeditor.Document);
            // Refresh repaints at once, so the result of the edit shows before the handler
            // returns.
            tempeditor.drawArea1.Refresh();
        }
    }
}
