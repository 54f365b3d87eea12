/*
 * Shows a modal picker where the user chooses one image from a thumbnail list, optionally followed
 * by marking a rectangle on it, and hands the result back through public fields. Confirming with
 * button1 or by double-clicking a thumbnail runs the same steps. When SetArea is true, SetfrmArea
 * opens a DrawWindow sized from FDocSpace's current document, and the choice is accepted only if
 * that window returns Yes. The caller reads SelectFileIndex, SelectFileName and, on the area path,
 * AreaRG once DialogResult is OK. Cancelling returns DialogResult.No.
 */
namespace SelbeZo.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SelbeZo;
    using SelbeZo.AreaPoint;
    using ImgListView;

    public class frm_imgview : Form
    {
        /// <summary>
        /// Rectangle taken from DrawWindow.Rect; it is written only when the area step ends with
        /// Yes.
        /// </summary>
        public Rectangle AreaRG;
        private Button button1;
        private Button button2;
        private IContainer components = null;
        internal ImageListView imageListView1;
        public int SelectFileIndex;
        public string SelectFileName;
        /// <summary>
        /// When true, accepting an image also requires marking an area; the default false skips
        /// that step.
        /// </summary>
        public bool SetArea = false;
        /// <summary>
        /// Gives SetfrmArea the current document's width and height, so it must be set before the
        /// dialog is shown with SetArea true.
        /// </summary>
        internal TDocumentSpace FDocSpace = null;

        public frm_imgview()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click does nothing and the dialog stays open.
            if (this.imageListView1.SelectedItems.Count > 0)
            {
                if (this.SetArea)
                {
                    // If the area window is not closed with Yes, no fields change and the picker
                    // stays open for another choice.
                    if (this.SetfrmArea())
                    {
                        this.SelectFileIndex = Convert.ToInt16(this.imageListView1.SelectedItems[0].Fileindex.ToString());
                        this.SelectFileName = this.imageListView1.SelectedItems[0].FileName;
                        // Setting DialogResult on a form shown with ShowDialog ends its modal
                        // loop, so the form closes without an explicit Close call.
                        base.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    this.SelectFileIndex = Convert.ToInt16(this.imageListView1.SelectedItems[0].Fileindex.ToString());
                    this.SelectFileName = this.imageListView1.SelectedItems[0].FileName;
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Callers that test for OK treat this result as no selection.
            base.DialogResult = DialogResult.No;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Repeats the button1_Click steps so that double-clicking a thumbnail acts like
        /// confirming.
        /// </summary>
        private void imageListView1_ItemDoubleClick(object sender, ImgListView.ItemClickEventArgs e)
        {
            if (this.imageListView1.SelectedItems.Count > 0)
            {
                if (this.SetArea)
                {
                    if (this.SetfrmArea())
                    {
                        this.SelectFileIndex = Convert.ToInt16(this.imageListView1.SelectedItems[0].Fileindex.ToString());
                        this.SelectFileName = this.imageListView1.SelectedItems[0].FileName;
                        base.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    this.SelectFileIndex = Convert.ToInt16(this.imageListView1.SelectedItems[0].Fileindex.ToString());
                    this.SelectFileName = this.imageListView1.SelectedItems[0].FileName;
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frm_imgview));
            this.button1 = new Button();
            this.button2 = new Button();
            this.imageListView1 = new ImageListView();
            base.SuspendLayout();
            this.button1.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.button1.Location = new Point(0x225, 0x196);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.button2.Location = new Point(630, 0x196);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x4b, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.imageListView1.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top;
            this.imageListView1.DefaultImage = (Image) manager.GetObject("imageListView1.DefaultImage");
            this.imageListView1.ErrorImage = (Image) manager.GetObject("imageListView1.ErrorImage");
            this.imageListView1.HeaderFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.imageListView1.Location = new Point(12, 12);
            this.imageListView1.Name = "imageListView1";
            this.imageListView1.Size = new Size(0x2b3, 0x17d);
            this.imageListView1.TabIndex = 0;
            this.imageListView1.ItemDoubleClick += new ItemDoubleClickEventHandler(this.imageListView1_ItemDoubleClick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2cb, 0x1ac);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.imageListView1);
            base.Name = "frm_imgview";
            this.Text = "图片预览";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Opens DrawWindow on the first selected file, passing the document size as intW and IntH.
        /// It returns true and stores Rect only when the window returns Yes, and it disposes the
        /// window on both paths.
        /// </summary>
        private bool SetfrmArea()
        {
            DrawWindow window = new DrawWindow();
            window.CurrImg = this.imageListView1.SelectedItems[0].FileName;
            window.intW = FDocSpace.currentDocument.Width;
            window.IntH = FDocSpace.currentDocument.Height;
            if (window.ShowDialog() == DialogResult.Yes)
            {
                this.AreaRG = window.Rect;
                window.Dispose();
                return true;
            }
            window.Dispose();
            return false;
        }
    }
}
