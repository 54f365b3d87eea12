/*
 * Builds a strip of tool buttons by scanning the assembly that defines Tool for types carrying
 * ToolAtribute, orders them by the attribute's Order value and hides a few by their description.
 * Clicking a button unchecks the others, toggles its own check state and sets SelectedTool to a
 * new instance of the button's type, or to a ToolPointer when the click unchecks it. The
 * ToolChanged event is then raised so the host can read SelectedTool.
 */
namespace SelbeZo.Controls
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Collections.Generic;
	using SelbeZo.Attributes;
	using SelbeZo.Tools;

	/// <summary>
	/// Summary description for ToolBox.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class ToolBox : System.Windows.Forms.ToolStrip
	{
		private System.ComponentModel.IContainer components = null;

		public ToolBox()
		{
			InitializeComponent();
			// Both constructors rebuild the button list immediately, so the strip is filled as
			// soon as it is created.
			AddButtons();
		}

		
		/// <summary>
		/// Stays null until the first button click, because neither constructor assigns it.
		/// </summary>
		private SelbeZo.Tools.Tool _SelectedTool;
		
		public SelbeZo.Tools.Tool SelectedTool
		{
			get
			{
				return _SelectedTool;
			}
			set
			{
				_SelectedTool = value;
			}
		}

		


		public ToolBox(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			AddButtons();
		}

		
		private void AddButtons()
		{
			// Clearing first means a repeated call replaces the buttons instead of appending to
			// them.
			this.Items.Clear();
			Assembly tAssembly = Assembly.GetAssembly(typeof(SelbeZo.Tools.Tool));
			Type[] Types = tAssembly.GetTypes();

			SortedList<int, ToolStripButton> tButtons = new SortedList<int, ToolStripButton>();
			foreach (Type tType in Types)
			{
				// Passing true also picks up the attribute when it is declared on a base type;
				// only the first match is used.
				object[] tAtts = tType.GetCustomAttributes(typeof(ToolAtribute), true);
				if (tAtts.Length > 0)
				{
					ToolAtribute tAtt = tAtts[0] as ToolAtribute;
					ToolStripButton tButton = new ToolStripButton("");
					tButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tButton.ToolTipText = tAtt.Description;
					if (tAtt.TooBoxImage != null)
						tButton.Image = tAtt.TooBoxImage;
					tButton.Name = tType.Name;
					tButton.Text = tAtt.Description;
					tButton.Tag = tType;
					tButton.Click += new EventHandler(b_Click);
					// The list is keyed by Order, so two tools sharing an Order value make Add
					// throw and stop the scan.
					tButtons.Add(tAtt.Order, tButton);
				}
			}

			foreach (ToolStripButton tButton in tButtons.Values)
			{
				// Buttons whose description equals one of these four texts are created but never
				// added to the strip.
				if (tButton.ToolTipText == "Bar code" || tButton.ToolTipText == "曲线"
                    || tButton.ToolTipText == "图片" || tButton.ToolTipText == "按钮")
				{
				}
				else
				{
					// The button with this description shows only its image and gets a different
					// tooltip.
					if (tButton.ToolTipText == "指针")
					{
						tButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
						tButton.ToolTipText = "取消绘图选择";
					}
					this.Items.Add(tButton);
				}
				
			}
		}

		private void b_Click(object sender, EventArgs e)
		{
			// Each item is cast to ToolStripButton, which holds while AddButtons is the only code
			// adding items.
			foreach (ToolStripButton tButton in this.Items)
			{
				if (tButton != sender)
				{
					tButton.Checked = false;
				}
			}
			ToolStripButton tCurrentBtn = (sender as ToolStripButton);
			tCurrentBtn.Checked = !tCurrentBtn.Checked;
			if (tCurrentBtn.Checked)
			{
				// The Tag holds the tool's Type, so this needs a public parameterless constructor;
				// the as-cast yields null if the type is not a Tool.
				_SelectedTool = Activator.CreateInstance(tCurrentBtn.Tag as Type) as Tool;
			}
			else
				_SelectedTool = new ToolPointer();
			if (ToolChanged != null)
				ToolChanged(this, e);
		}


		public event EventHandler ToolChanged;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
