using System.ComponentModel;
using System.Windows.Forms; 

namespace SelbeZo.Objects.Editors
{
	/// <summary>
	/// Summary description for PenWidthEditor
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class PenWidthEditor : System.Windows.Forms.NumericUpDown
	{
		private System.ComponentModel.IContainer components = null;

		public PenWidthEditor()
		{
			InitializeComponent();
			Defaults();
			
		}

		public PenWidthEditor(System.ComponentModel.IContainer container)
		{
			// Adding to the container means the control is disposed along with it.
			container.Add(this);
			InitializeComponent();
			Defaults();
		}

		private void Defaults()  
		{
			// Pen width runs from 1 to 20 in steps of 1. Value is set after the range, because
			// NumericUpDown throws for a value outside Minimum-Maximum.
			this.Increment = 1;
			this.Minimum = 1;
			this.Maximum = 20;
			this.Value = 1;
		}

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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
