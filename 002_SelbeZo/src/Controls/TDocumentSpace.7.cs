using System;

namespace SelbeZo.Controls
{
    // 编辑命令：复制、剪切、粘贴、删除、对齐、层次
    public partial class TDocumentSpace
    {
        public void CopyClick(object sender, EventArgs e) { }
        public void CutClick(object sender, EventArgs e) { }
        public void PasteClick(object sender, EventArgs e) { }
        public void VPPasteClick(object sender, EventArgs e) { }
        public void DeleteClick(object sender, EventArgs e) { }
        public void SelectAllClick(object sender, EventArgs e) { }
        public void LeftAlignClick(object sender, EventArgs e) { }
        public void TopAlignClick(object sender, EventArgs e) { }
        public void RightAlignClick(object sender, EventArgs e) { }
        public void BottomAlignClick(object sender, EventArgs e) { }
        public void XCenterAlignClick(object sender, EventArgs e) { }
        public void YCenterAlignClick(object sender, EventArgs e) { }
        public void SameWidthClick(object sender, EventArgs e) { }
        public void SameHeightClick(object sender, EventArgs e) { }
        public void ToFrontClick(object sender, EventArgs e) { }
        public void ToBackClick(object sender, EventArgs e) { }
    }
}
