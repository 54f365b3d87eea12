/*
 * Font-size picker that pairs a text box for free entry with a list of preset sizes and keeps them
 * in step: choosing a list item copies its text into the box, and typing digits that match a
 * preset selects that item. SelectedSize reads and writes the size as an integer through the box
 * text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SelbeZo.Objects.Editors
{
	/// <summary>
	/// Summary description for SizeEditor	  
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class SizeEditor : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox lbSizes;
		private System.Windows.Forms.TextBox tbSize;
		private System.ComponentModel.IContainer components = null;
		
		public SizeEditor()
		{
			InitializeComponent();
			// Selects "6", which already matches the box text, so the change handler leaves the
			// text alone.
			lbSizes.SelectedIndex = 0;
		}

		public int SelectedSize
		{
			get	
			{
				// Throws when the box is empty, which the trimming in tbSize_TextChanged can
				// produce.
				return Convert.ToInt32(tbSize.Text);
			}
			set
			{
				tbSize.Text = value.ToString();
				int found = lbSizes.FindStringExact(value.ToString());
				// A size that is not a preset keeps the previous list selection.
				if (found != -1)
					lbSizes.SelectedIndex = found;
			}
		}

		private void tbSize_TextChanged(object sender, System.EventArgs e)
		{
			// Matches digits only, so text with any other character is trimmed. Each trim raises
			// TextChanged again until only digits remain or the box is empty.
			Regex myRegx = new Regex("^[0-9]+$");
			if(!myRegx.IsMatch(tbSize.Text))
			{
				if (tbSize.Text.Length > 0)
					tbSize.Text = tbSize.Text.Remove(tbSize.Text.Length-1);
			}
			else
			{
				int found = lbSizes.FindStringExact(tbSize.Text);
				// Checking against the current index stops this handler and the list handler from
				// re-triggering each other.
				if (found != -1 && found != lbSizes.SelectedIndex)
					lbSizes.SelectedIndex = found;
			}
		}

		private void lbSizes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tbSize.Text != lbSizes.Text)
				tbSize.Text = lbSizes.Text;
		}

		private void SizeEditor_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label3 = new System.Windows.Forms.Label();
            this.lbSizes = new System.Windows.Forms.ListBox();
            this.tbSize = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "Size";
            // 
            // lbSizes
            // 
            this.lbSizes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSizes.FormattingEnabled = true;
            this.lbSizes.ItemHeight = 12;
            this.lbSizes.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.lbSizes.Location = new System.Drawing.Point(3, 41);
            this.lbSizes.Name = "lbSizes";
            this.lbSizes.Size = new System.Drawing.Size(110, 88);
            this.lbSizes.TabIndex = 11;
            this.lbSizes.SelectedIndexChanged += new System.EventHandler(this.lbSizes_SelectedIndexChanged);
            // 
            // tbSize
            // 
            this.tbSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSize.Location = new System.Drawing.Point(3, 18);
            this.tbSize.Name = "tbSize";
            this.tbSize.Size = new System.Drawing.Size(123, 21);
            this.tbSize.TabIndex = 10;
            this.tbSize.Text = "6";
            this.tbSize.TextChanged += new System.EventHandler(this.tbSize_TextChanged);
            // 
            // SizeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbSizes);
            this.Controls.Add(this.tbSize);
            this.Name = "SizeEditor";
            this.Size = new System.Drawing.Size(129, 132);
            this.Load += new System.EventHandler(this.SizeEditor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
