namespace SelbeZo.XYInput
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// An "x,y" coordinate input: two digit-only fields with a "," between them. Text reads and
    /// writes both fields as "x,y", and TextChanged is raised whenever a field changes, so a
    /// binding on "Text" sees every edit.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[2];
        private readonly int[] maxima = new int[] { int.MaxValue, int.MaxValue };
        private readonly Label separator = new Label();
        private bool settingText = false;

        public IPAddressControl()
        {
            base.BorderStyle = BorderStyle.Fixed3D;
            for (int i = 0; i < this.fields.Length; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.TextAlign = HorizontalAlignment.Center;
                field.KeyPress += new KeyPressEventHandler(this.field_KeyPress);
                field.TextChanged += new EventHandler(this.field_TextChanged);
                this.fields[i] = field;
            }
            this.separator.AutoSize = true;
            this.separator.Text = ",";
            base.Controls.Add(this.fields[0]);
            base.Controls.Add(this.separator);
            base.Controls.Add(this.fields[1]);
        }

        /// <summary>
        /// Makes both fields read-only.
        /// </summary>
        public bool ReadOnly
        {
            get { return this.fields[0].ReadOnly; }
            set
            {
                this.fields[0].ReadOnly = value;
                this.fields[1].ReadOnly = value;
            }
        }

        /// <summary>
        /// "x,y". Setting it drops any non-digit characters in each part, caps each part at its
        /// field's maximum, and raises TextChanged once.
        /// </summary>
        public override string Text
        {
            get { return this.fields[0].Text + "," + this.fields[1].Text; }
            set
            {
                string old = this.Text;
                string[] parts = (value ?? "").Split(',');
                this.settingText = true;
                try
                {
                    this.fields[0].Text = parts[0];
                    this.fields[1].Text = parts.Length > 1 ? parts[1] : "";
                }
                finally
                {
                    this.settingText = false;
                }
                if (this.Text != old)
                {
                    this.OnTextChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Field 0 is x and field 1 is y. A value above max is replaced by max.
        /// </summary>
        public void setFieldControlMax(int max, int fieldIndex)
        {
            this.maxima[fieldIndex] = max;
            this.Normalise(this.fields[fieldIndex]);
        }

        private void field_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ',' && sender == this.fields[0])
            {
                this.fields[1].Focus();
                this.fields[1].SelectAll();
            }
            // Digits and control keys (Backspace, Ctrl+C/V...) only.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void field_TextChanged(object sender, EventArgs e)
        {
            if (this.Normalise((TextBox)sender))
            {
                // Normalise changed the text again, which raised this handler once more.
                return;
            }
            if (!this.settingText)
            {
                this.OnTextChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps only ASCII digits (pasted text may hold others) and caps the value at the field's
        /// maximum. Returns true when the text had to change.
        /// </summary>
        private bool Normalise(TextBox field)
        {
            string digits = "";
            foreach (char c in field.Text)
            {
                if (c >= '0' && c <= '9')
                {
                    digits += c;
                }
            }
            long value;
            int max = this.maxima[Array.IndexOf(this.fields, field)];
            if (digits.Length > 0 && (!long.TryParse(digits, out value) || value > max))
            {
                digits = max.ToString();
            }
            if (digits == field.Text)
            {
                return false;
            }
            field.Text = digits;
            field.SelectionStart = digits.Length;
            return true;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Size client = base.ClientSize;
            int sepWidth = this.separator.PreferredWidth;
            int fieldWidth = Math.Max(0, (client.Width - sepWidth) / 2);
            int top = Math.Max(0, (client.Height - this.fields[0].PreferredHeight) / 2);
            this.fields[0].SetBounds(0, top, fieldWidth, this.fields[0].PreferredHeight);
            this.separator.SetBounds(fieldWidth, top, sepWidth, this.fields[0].PreferredHeight);
            this.fields[1].SetBounds(fieldWidth + sepWidth, top, client.Width - fieldWidth - sepWidth, this.fields[1].PreferredHeight);
        }
    }
}
