/*
 * Edits a color as a four-digit hexadecimal 16-bit value (5 bits red, 6 green, 5 blue), beside a
 * button that shows the color and opens a color dialog. Typed text reaches the Text setter through
 * TextChanged, is parsed by tbColor_Validating into Color, and then raises ValueChanged. The Color
 * setter packs the color into InShowColor. The dialog path writes that value back into the text
 * box as hex, so a picked color is cut to 16 bits and parsed again.
 */
namespace SelbeZo.Objects.Editors
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    [System.Runtime.InteropServices.ComVisible(true)]
    public class ColorEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the packed 16-bit form of the current color, set by the Color setter; inside
        /// tbColor_Validating it briefly holds a 24-bit RGB value.
        /// </summary>
        int InShowColor;
        string _text;
        Color _Color;
        private System.Windows.Forms.TextBox tbColor;
        private System.Windows.Forms.Button btChangeColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.ComponentModel.IContainer components = null;

        public ColorEditor()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Black packs to 0, but the text box stays empty because the Color setter never writes
            // text.
            Color  = Color.Black;
        }


        #region Properties
        [System.ComponentModel.AttributeProvider(typeof(System.String))]
        [System.ComponentModel.Bindable(true)]
        public string Text
        {
            get { return _text; }
            set 
            { 
                _text = value; 
                this.tbColor.Text = _text;
                // The parser does not use its sender or arguments, so nulls are passed; text that
                // does not parse leaves Color as it was.
                tbColor_Validating(null,null) ;
                // ValueChanged fires after the text is re-parsed, so handlers see the new Color.
                this.OnValueChanged(this, System.EventArgs.Empty);

            }
        }
        public Color Color
        {
            get { return _Color; }
            set 
            {
                // Keeps the top 5, 6 and 5 bits of each channel. The high byte becomes RRRRRGGG
                // and the low byte GGGBBBBB; e.g. red (255,0,0) packs to 0xF800 and white to
                // 0xFFFF.
                byte r = (byte)(value.R & 0xF8);
                byte g = (byte)(value.G & 0xFC);
                byte b = (byte)(value.B & 0xF8);
                InShowColor = (byte)(r + (g >> 5));
                InShowColor = (InShowColor << 8) + ((byte)((g << 3) + (b >> 3))) ;
                _Color = value;
                // Repaints so the button face shows the new color.
                this.Refresh();
            }
        }
        #endregion

        #region Events
        public event System.EventHandler ValueChanged;
        public virtual void OnValueChanged(object Sender, EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(Sender, e);
        }
        #endregion

        private void btChangeColor_Click(object sender, System.EventArgs e)
        {
            this.colorDialog1.Color = Color;
            if (colorDialog1.ShowDialog() == DialogResult.OK )
            {
                Color = colorDialog1.Color;
                // Writing the text runs the Text setter through TextChanged, which parses it
                // again, so Color becomes its 16-bit rounding and ValueChanged fires.
                tbColor.Text = InShowColor.ToString("X4");
            }

        }

        private void tbColor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Lets through hex digits, space, backspace (code 8) and '.', and swallows other keys;
            // space and '.' still fail the hex parse.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
                (e.KeyChar==' ') || ( e.KeyChar== 8) || 
                (e.KeyChar == '.')
                )
            {
                e.Handled = false ;
            }
            else
                e.Handled = true ;
        }

        private void btChangeColor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SolidBrush br = new SolidBrush(Color );
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(btChangeColor.ClientRectangle.X,
                btChangeColor.ClientRectangle.Y ,
                btChangeColor.ClientRectangle.Width ,
                btChangeColor.ClientRectangle.Height );
            e.Graphics.FillRectangle (br, r) ;
            Pen pen = new Pen (Color, 1) ;
            // White top and left edges with gray bottom and right edges give the filled face a
            // raised border.
            pen.Color = Color.White;
            e.Graphics.DrawLine(pen, r.X ,r.Y ,r.X +r.Width ,r.Y );
            e.Graphics.DrawLine(pen, r.X, r.Y, r.X, r.Y + r.Height);
            pen.Color = Color.Gray;
            e.Graphics.DrawLine(pen, r.X + r.Width, r.Y + r.Height, r.X + r.Width, r.Y);
            e.Graphics.DrawLine(pen, r.X + r.Width, r.Y + r.Height, r.X, r.Y + r.Height);
            br.Dispose();
            pen.Dispose();

        }

        private void ColorEditor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {


        }

        private void tbColor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int I = 0;
            // Empty or non-hex text fails to parse and changes nothing.
            if (Int32.TryParse(tbColor.Text, System.Globalization.NumberStyles.HexNumber, null, out I))
            {
                byte r = (byte)(I >> 8);
                // Each channel keeps its packed bits, and when its top bit is set the low bits are
                // filled with ones; 0xF800 gives red 0xFF, and 0xFFFF gives white.
                if ((r & 0x80) == 0)
                    r &= 0xF8;
                else r |= 0x07;
                byte g = (byte )( (I << 5) >> 8);
                if ((g & 0x80) == 0)
                    g &= 0xFC;
                else g |= 0x03;
                byte b = (byte)((I << 3));
                if ((b & 0x80) == 0)
                    b &= 0xF8;
                else b |= 0x07;

                InShowColor = ((r << 16) + (g << 8) + b) & 0x00FFFFFF;
                // FromArgb on the 24-bit value yields alpha 0, so alpha is forced to 255; the
                // Color setter then packs InShowColor back to 16 bits.
                Color = Color.FromArgb(0xFF, Color.FromArgb(InShowColor));
            }
        }

        private void tbColor_TextChanged(object sender, System.EventArgs e)
        {
            // Every keystroke goes through the Text setter, so each partial entry is parsed at
            // once. The setter's own assignment of the same text does not enter it again.
            if (Text != tbColor.Text) Text = tbColor.Text;
        }

        private void ColorEditor_Load(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// MaxLength 4 and upper casing match the four hex digits the dialog path writes; the
        /// TextChanged, KeyPress and Validating handlers tie the box to the parsing path.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbColor = new System.Windows.Forms.TextBox();
            this.btChangeColor = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // tbColor
            // 
            this.tbColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tbColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbColor.Location = new System.Drawing.Point(0, 0);
            this.tbColor.MaxLength = 4;
            this.tbColor.Name = "tbColor";
            this.tbColor.Size = new System.Drawing.Size(202, 21);
            this.tbColor.TabIndex = 0;
            this.tbColor.TextChanged += new System.EventHandler(this.tbColor_TextChanged);
            this.tbColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbColor_KeyPress);
            this.tbColor.Validating += new System.ComponentModel.CancelEventHandler(this.tbColor_Validating);
            // 
            // btChangeColor
            // 
            this.btChangeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.btChangeColor.Location = new System.Drawing.Point(199, 0);
            this.btChangeColor.Name = "btChangeColor";
            this.btChangeColor.Size = new System.Drawing.Size(20, 19);
            this.btChangeColor.TabIndex = 1;
            this.btChangeColor.Paint += new System.Windows.Forms.PaintEventHandler(this.btChangeColor_Paint);
            this.btChangeColor.Click += new System.EventHandler(this.btChangeColor_Click);
            // 
            // ColorEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btChangeColor);
            this.Controls.Add(this.tbColor);
            this.Name = "ColorEditor";
            this.Size = new System.Drawing.Size(219, 18);
            this.Load += new System.EventHandler(this.ColorEditor_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ColorEditor_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
