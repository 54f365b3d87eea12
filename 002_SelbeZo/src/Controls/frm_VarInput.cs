/*
 * A docked side panel that edits the settings of one variable-input object on the design surface.
 * The caller sets FDocSpace and o before the form loads. On Load, UIBindingData binds most
 * controls two-way to o.ConfigObject, which is cast to VarInput, so edits reach the object as each
 * property changes; a few handlers write to it directly. Picture-picking buttons open frm_imgview
 * or DrawWindow modally over the images in the document space's picture grid, each path being
 * filepath + \DD_SET\ + cell 1 of a grid row. They copy the chosen page index or rectangle corner
 * back into the controls, and page-number changes reload preview thumbnails through
 * FDocSpace.GetPicture.
 */
namespace SelbeZo.Controls
{
    using SelbeZo;
    using SelbeZo.ConfigInput;
    using SelbeZo.Objects;
    using SelbeZo.Objects.Editors;
    using SelbeZo.XYInput;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Docks only on the right, with its close button hidden, as set at the end of
    /// InitializeComponent.
    /// </summary>
    public class frm_VarInput : DockContent
    {
        /// <summary>
        /// Supplies the file path, the picture grid, the current document size and GetPicture; Load
        /// and every button handler dereference it, so it must be assigned before the form is
        /// shown.
        /// </summary>
        internal TDocumentSpace FDocSpace = null;
        /// <summary>
        /// The object being edited; every handler casts its ConfigObject to VarInput, and Load
        /// binds to it, so it must be set before Load runs.
        /// </summary>
        internal DrawRectangle o = null;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkNext;
        private ColorEditor colorEditor1;
        /// <summary>
        /// Set in Load from cell 0 of the picture grid's current row, converted through
        /// Convert.ToInt16.
        /// </summary>
        private int CurrImgIndex = 0;
        /// <summary>
        /// True only when the most recent key down in textBox3 was Ctrl+V, letting the following
        /// KeyPress through the hex filter.
        /// </summary>
        private bool CV = false;
        private IContainer components = null;
        private ComboBox Cur_Color;
        private ComboBox Cb_vartype;
        private TextBox Ed_Varms;
        private PageSet FPageSet;
        /// <summary>
        /// Holds a viewer only while one is open; each picker handler creates a new one and
        /// disposes it after ShowDialog returns.
        /// </summary>
        private frm_imgview Fimgview = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Button button1;
        private Button button22;
        private Button button3;
        private Button button5;
        private Button button6;
        private byte r;
        private byte g;
        private byte b;
        private Label label11;
        private Label label13;
        private Label label14;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label23;
        private NumericUpDown NUM_Dot;
        private NumericUpDown Num_int;
        private PictureBox pictureBox1;
        private PictureBox pictureBox4;
        private PictureBox pictureNext;
        private Panel panel1;
        private Panel panel2;
        private TextBox textBox3;
        /// <summary>
        /// Hidden and disabled, yet bound to Touch_Area; textBox3_Leave writes "0000" into it when
        /// it is empty.
        /// </summary>
        internal TextBox Touch_area;
        private CheckBox Dis_Pass;
        private Label label22;
        private NumericUpDown KeyPageID;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown10;
        private NumericUpDown numericUpDown6;
        private NumericUpDown numericNext;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown1;
        private ComboBox comboBox1;
        /// <summary>
        /// These four controls hold "x,y" coordinate pairs; Load caps field 0 at Globel.Width and
        /// field 1 at Globel.Height.
        /// </summary>
        private IPAddressControl tb_DisPosition;
        private IPAddressControl Key_disPosition;
        private IPAddressControl KeyArea_2;
        private IPAddressControl KeyArea_1;
        private TextBox VarName;
        private ComboBox comboPostion;
        private Label label15;
        private Label label2;
        private Label label1;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label12;
        private Label label10;
        private Label label9;
        private Label label8;

        public frm_VarInput()
        {
            // Only builds the controls; no values appear until Load binds them to the object.
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Lets the user draw on the currently selected page image and keeps the rectangle's
            // top-left corner as the keyboard display position.
            SelbeZo.AreaPoint.DrawWindow window = new SelbeZo.AreaPoint.DrawWindow();
            // Needs a current row in the picture grid; the file name comes from cell 1 of that
            // row.
            string path = this.FDocSpace.filepath + @"\DD_SET\" + this.FDocSpace.m_taskList.dgvPictureList.Rows[this.FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            window.CurrImg = path;
            window.intW = this.FDocSpace.currentDocument.Width;
            window.IntH = this.FDocSpace.currentDocument.Height;
            // Only DialogResult.Yes counts as confirmation; any other result leaves
            // Key_disPosition unchanged.
            if (window.ShowDialog() == DialogResult.Yes)
            {
                Rectangle rect = window.Rect;
                // A rectangle at X=10, Y=20 becomes the text "10,20", which the binding pushes
                // into Key_DisPosition.
                this.Key_disPosition.Text = rect.Left.ToString() + "," + rect.Top.ToString();
            }
            window.Dispose();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            // SetArea is turned on here, unlike in the button5 and button6 pickers, because this
            // pick also returns an area.
            this.Fimgview = new frm_imgview();
            this.Fimgview.SetArea = true;
            this.Fimgview.FDocSpace = this.FDocSpace;
            // Adds every grid row to the viewer: the image path built from cell 1, and cell 0 as
            // the second argument.
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                this.Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + @"\DD_SET\" + this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (this.Fimgview.ShowDialog() == DialogResult.OK)
            {
                int selectFileIndex = this.Fimgview.SelectFileIndex;
                string path = this.Fimgview.SelectFileName;
                try
                {
                    // An empty path clears the preview, a missing file leaves it as it was, and
                    // any load exception is swallowed.
                    if (path == "")
                    {
                        this.pictureBox1.Image = null;
                    }
                    else if (File.Exists(path))
                    {
                        // On Windows the separator is already a backslash, so the replacement
                        // changes nothing there.
                        this.pictureBox1.Image = new Bitmap(path.Replace('\\', Path.DirectorySeparatorChar));
                    }
                }
                catch
                {
                }
                // If the index differs, ValueChanged fires and KeyPageID_ValueChanged reloads
                // pictureBox1 through GetPicture; the binding also stores it in Pic_KB.
                this.KeyPageID.Value = selectFileIndex;
                // Area corners are split across two controls: a rectangle at X=10, Y=20, 100 wide
                // and 50 high gives "10,20" here and "110,70" on the next line.
                this.KeyArea_1.Text = (this.Fimgview.AreaRG.Left.ToString() + "," + this.Fimgview.AreaRG.Top.ToString());
                this.KeyArea_2.Text = (this.Fimgview.AreaRG.Right.ToString() + "," + this.Fimgview.AreaRG.Bottom.ToString());
            }
            this.Fimgview.Dispose();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Opens the page settings dialog in address-select mode over the temporary editor's
            // document.
            this.FPageSet = new PageSet();
            this.FPageSet.FDocument = this.FDocSpace.tempeditor.Document;
            this.FPageSet.FDocSpace = this.FDocSpace;
            this.FPageSet.AddressSelect = true;
            // The dialog result is ignored; only a non-null SelParam decides whether Ed_Varms
            // changes, and that box is bound to Var_MS.
            this.FPageSet.ShowDialog();
            if (this.FPageSet.SelParam != null)
            {
                this.Ed_Varms.Text = this.FPageSet.SelParam.ParamMS.ToString();
            }
            this.FPageSet.Dispose();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string path = this.FDocSpace.filepath + @"\DD_SET\" + this.FDocSpace.m_taskList.dgvPictureList.Rows[this.FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            // Same drawing flow as button1_Click, but it passes the edited object, sets
            // diskeyboard, and keeps the bottom-right corner instead.
            SelbeZo.AreaPoint.DrawWindow window = new SelbeZo.AreaPoint.DrawWindow();
            window.o = this.o;
            window.diskeyboard = true;
            window.CurrImg = path;
            window.intW = this.FDocSpace.currentDocument.Width;
            window.IntH = this.FDocSpace.currentDocument.Height;
            if (window.ShowDialog() == DialogResult.Yes)
            {
                Rectangle rect = window.Rect;
                // A rectangle at X=10, Y=20, 100 wide and 50 high gives "110,70", which is bound
                // to DisPositon.
                this.tb_DisPosition.Text = (rect.Right.ToString() + "," + rect.Bottom.ToString());
            }
            window.Dispose();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Serializes the object's settings through GetByte.
            byte[] buffer = ((VarInput)this.o.ConfigObject).GetByte();
            string path = this.FDocSpace.filepath + @"\13触控配置文件.bin";
            // FileMode.Create truncates any existing file of that name.
            FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            // Writes exactly the first 0x30 (48) bytes; a buffer shorter than that makes Write
            // throw ArgumentException.
            stream.Write(buffer, 0, 0x30);
            // Two 0xff bytes follow, so the file is always 50 bytes long.
            stream.Write(new byte[] { 0xff, 0xff }, 0, 2);
            stream.Close();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Chooses the picture used as the button effect; the result ends up in Pic_On through
            // numericUpDown10.
            this.Fimgview = new frm_imgview();
            this.Fimgview.FDocSpace = this.FDocSpace;
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                this.Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + @"\DD_SET\" + this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (this.Fimgview.ShowDialog() == DialogResult.OK)
            {
                // Reads Fileindex from the first selected item, narrowed through Convert.ToInt16.
                int no = Convert.ToInt16(this.Fimgview.imageListView1.SelectedItems[0].Fileindex);
                // A negative index means no picture. Checking checkBox2 first sets the page box to
                // -1 through its handler, and the assignment below then sets the chosen value.
                if (no > -1)
                {
                    this.checkBox2.Checked = false;
                }
                else
                {
                    this.checkBox2.Checked = true;
                }
                // Fires numericUpDown10_ValueChanged when the value changes, which writes Pic_On
                // and may check or clear checkBox2 again.
                this.numericUpDown10.Value = no;
            }
            this.Fimgview.Dispose();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Same flow as button5_Click, applied to the next-page picture: checkNext, numericNext
            // and Pic_Next.
            this.Fimgview = new frm_imgview();
            this.Fimgview.FDocSpace = this.FDocSpace;
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                this.Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + @"\DD_SET\" + this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (this.Fimgview.ShowDialog() == DialogResult.OK)
            {
                int no = Convert.ToInt16(this.Fimgview.imageListView1.SelectedItems[0].Fileindex);
                if (no > -1)
                {
                    this.checkNext.Checked = false;
                }
                else
                {
                    this.checkNext.Checked = true;
                }
                this.numericNext.Value = no;
            }
            this.Fimgview.Dispose();
        }

        /// <summary>
        /// Wired to Dis_Pass.CheckedChanged in InitializeComponent; it has no body.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires when Load sets the box from Limits_En as well as on user clicks.
        /// </summary>
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            // The flag is stored as 0xff for enabled and 0 for disabled, matching the test in
            // frm_VarInput_Load.
            if (this.checkBox1.Checked)
            {
                ((VarInput)this.o.ConfigObject).Limits_En = 0xff;
            }
            else
            {
                ((VarInput)this.o.ConfigObject).Limits_En = 0;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checking sets the picture index to its minimum of -1; unchecking keeps whatever page
        /// number is there. numericUpDown10_ValueChanged clears and may re-check this box, but a
        /// repeated assignment of -1 does not raise ValueChanged again.
        /// </summary>
        private void checkBox2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                this.numericUpDown10.Value = -1M;
            }
        }

        /// <summary>
        /// Works like checkBox2_CheckedChanged_1, for numericNext.
        /// </summary>
        private void checkNext_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkNext.Checked)
            {
                this.numericNext.Value = -1M;
            }
        }

        /// <summary>
        /// The four colorEditor1 handlers have empty bodies; color changes reach the object through
        /// the Text binding and tbColorChanged.
        /// </summary>
        private void colorEditor1_Load(object sender, EventArgs e)
        {
        }

        private void colorEditor1_SystemColorsChanged(object sender, EventArgs e)
        {
        }

        private void colorEditor1_Validated(object sender, EventArgs e)
        {
        }

        private void colorEditor1_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container before the base DockContent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frm_VarInput_Load(object sender, EventArgs e)
        {
            // Binding must come first: the statements below set control values that the handlers
            // and bindings then write back to the object.
            UIBindingData(true);
            this.VarName.Text = ((VarInput)this.o.ConfigObject).Var_Name;
            // Needs a current row in the picture grid, like the picker buttons.
            this.CurrImgIndex = Convert.ToInt16(this.FDocSpace.m_taskList.dgvPictureList.Rows[this.FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[0].Value);
            this.KeyArea_1.setFieldControlMax(Globel.Width, 0);
            this.KeyArea_1.setFieldControlMax(Globel.Height, 1);
            this.KeyArea_2.setFieldControlMax(Globel.Width, 0);
            this.KeyArea_2.setFieldControlMax(Globel.Height, 1);
            this.Key_disPosition.setFieldControlMax(Globel.Width, 0);
            this.Key_disPosition.setFieldControlMax(Globel.Height, 1);
            this.tb_DisPosition.setFieldControlMax(Globel.Width, 0);
            this.tb_DisPosition.setFieldControlMax(Globel.Height, 1);
            // Attached after binding, so the initial bound color does not pass through
            // tbColorChanged.
            this.colorEditor1.ValueChanged += new EventHandler(this.tbColorChanged);
            if (((VarInput)this.o.ConfigObject).Limits_En == 0xff)
            {
                this.checkBox1.Checked = true;
            }
            else
            {
                this.checkBox1.Checked = false;
            }
            // Text in DataConfig that is not numeric, or is null, leaves 0. A parsed value above
            // 65535 or below 0 makes the Value setter throw ArgumentOutOfRangeException.
            int result = 0;
            int.TryParse(((InputBase)this.o.configObject).DataConfig, out result);
            // When the value changes, numericUpDown6_ValueChanged writes it back in normalized
            // form; for example, "0012" is stored again as "12".
            this.numericUpDown6.Value = result;
        }

        /// <summary>
        /// Designer layout. KeyPageID, numericUpDown10 and numericNext allow -1 as their minimum.
        /// The library box spans 0 to 127 and the font box 4 to 255. The order of each combo box's
        /// items matches the index stored by its SelectedIndex binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.Touch_area = new TextBox();
            this.textBox3 = new TextBox();
            this.Cb_vartype = new ComboBox();
            this.NUM_Dot = new NumericUpDown();
            this.Num_int = new NumericUpDown();
            this.Dis_Pass = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.KeyArea_2 = new IPAddressControl();
            this.KeyArea_1 = new IPAddressControl();
            this.Key_disPosition = new IPAddressControl();
            this.Ed_Varms = new TextBox();
            this.label18 = new Label();
            this.button1 = new Button();
            this.pictureBox1 = new PictureBox();
            this.button22 = new Button();
            this.KeyPageID = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown3 = new NumericUpDown();
            this.label12 = new Label();
            this.label14 = new Label();
            this.Cur_Color = new ComboBox();
            this.VarName = new TextBox();
            this.label16 = new Label();
            this.button3 = new Button();
            this.checkBox2 = new CheckBox();
            this.pictureBox4 = new PictureBox();
            this.button5 = new Button();
            this.numericUpDown10 = new NumericUpDown();
            this.label19 = new Label();
            this.groupBox2 = new GroupBox();
            this.comboBox1 = new ComboBox();
            this.tb_DisPosition = new IPAddressControl();
            this.groupBox3 = new GroupBox();
            this.checkBox1 = new CheckBox();
            this.numericUpDown4 = new NumericUpDown();
            this.numericUpDown1 = new NumericUpDown();
            this.label20 = new Label();
            this.label17 = new Label();
            this.checkBox3 = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.checkNext = new CheckBox();
            this.label21 = new Label();
            this.pictureNext = new PictureBox();
            this.numericNext = new NumericUpDown();
            this.button6 = new Button();
            this.comboPostion = new ComboBox();
            this.panel1 = new Panel();
            this.label13 = new Label();
            this.label22 = new Label();
            this.label2 = new Label();
            this.label15 = new Label();
            this.label1 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label11 = new Label();
            this.label23 = new Label();
            this.numericUpDown6 = new NumericUpDown();
            this.panel2 = new Panel();
            this.colorEditor1 = new ColorEditor();
            this.NUM_Dot.BeginInit();
            this.Num_int.BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.KeyPageID.BeginInit();
            this.numericUpDown2.BeginInit();
            this.numericUpDown3.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).BeginInit();
            this.numericUpDown10.BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.numericUpDown4.BeginInit();
            this.numericUpDown1.BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureNext).BeginInit();
            this.numericNext.BeginInit();
            this.panel1.SuspendLayout();
            this.numericUpDown6.BeginInit();
            base.SuspendLayout();
            this.Touch_area.Enabled = false;
            this.Touch_area.Location = new Point(0x29, -15);
            this.Touch_area.Name = "Touch_area";
            this.Touch_area.Size = new Size(0x9a, 0x15);
            this.Touch_area.TabIndex = 0x1f;
            this.Touch_area.Visible = false;
            this.textBox3.Location = new Point(0x52, 230);
            this.textBox3.MaxLength = 4;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0x84, 0x15);
            this.textBox3.TabIndex = 0x21;
            this.textBox3.KeyDown += new KeyEventHandler(this.textBox3_KeyDown);
            this.textBox3.Leave += new EventHandler(this.textBox3_Leave);
            this.textBox3.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.Cb_vartype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cb_vartype.FormattingEnabled = true;
            this.Cb_vartype.Items.AddRange(new object[] { "0X00=整数（字）", "0X01=长整数（双字）", "0X02=变量指针高字节", "0X03=变量指针低字节", "0X04=超长整数（8字节）" });
            this.Cb_vartype.Location = new Point(0x52, 0xff);
            this.Cb_vartype.Name = "Cb_vartype";
            this.Cb_vartype.Size = new Size(0x85, 0x14);
            this.Cb_vartype.TabIndex = 0x23;
            this.NUM_Dot.Location = new Point(0x51, 0x130);
            this.NUM_Dot.Maximum = 8M;
            this.NUM_Dot.Name = "NUM_Dot";
            this.NUM_Dot.Size = new Size(0x86, 0x15);
            this.NUM_Dot.TabIndex = 0x25;
            this.Num_int.Location = new Point(0x52, 0x117);
            this.Num_int.Maximum = 15M;
            this.Num_int.Name = "Num_int";
            this.Num_int.Size = new Size(0x85, 0x15);
            this.Num_int.TabIndex = 0x24;
            this.Dis_Pass.AutoSize = true;
            this.Dis_Pass.Location = new Point(0x57, 0x23f);
            this.Dis_Pass.Name = "Dis_Pass";
            this.Dis_Pass.Size = new Size(0x6c, 0x10);
            this.Dis_Pass.TabIndex = 0x2e;
            this.Dis_Pass.Text = "输入时显示为 *";
            this.Dis_Pass.UseVisualStyleBackColor = true;
            this.Dis_Pass.Visible = false;
            this.Dis_Pass.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.KeyArea_2);
            this.groupBox1.Controls.Add(this.KeyArea_1);
            this.groupBox1.Controls.Add(this.Key_disPosition);
            this.groupBox1.Controls.Add(this.Ed_Varms);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.button22);
            this.groupBox1.Controls.Add(this.KeyPageID);
            this.groupBox1.Location = new Point(10, 0x1f7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0xcc, 0xa4);
            this.groupBox1.TabIndex = 0x2f;
            this.groupBox1.TabStop = false;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(6, 0x8f);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x35, 12);
            this.label10.TabIndex = 0xa5;
            this.label10.Text = "显示位置";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 0x5e);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x35, 12);
            this.label9.TabIndex = 0xa4;
            this.label9.Text = "键盘区域";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 0x36);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x35, 12);
            this.label8.TabIndex = 0xa3;
            this.label8.Text = "所在页面";
            this.KeyArea_2.BackColor = SystemColors.Window;
            this.KeyArea_2.Location = new Point(0x5d, 0x70);
            this.KeyArea_2.MinimumSize = new Size(0x3a, 0x15);
            this.KeyArea_2.Name = "KeyArea_2";
            this.KeyArea_2.ReadOnly = false;
            this.KeyArea_2.Size = new Size(0x3a, 0x15);
            this.KeyArea_2.TabIndex = 0xa2;
            this.KeyArea_1.BackColor = SystemColors.Window;
            this.KeyArea_1.Location = new Point(14, 0x70);
            this.KeyArea_1.MinimumSize = new Size(0x3a, 0x15);
            this.KeyArea_1.Name = "KeyArea_1";
            this.KeyArea_1.ReadOnly = false;
            this.KeyArea_1.Size = new Size(0x3a, 0x15);
            this.KeyArea_1.TabIndex = 0xa1;
            this.Key_disPosition.BackColor = SystemColors.Window;
            this.Key_disPosition.Location = new Point(0x5d, 0x89);
            this.Key_disPosition.MinimumSize = new Size(0x3a, 0x15);
            this.Key_disPosition.Name = "Key_disPosition";
            this.Key_disPosition.ReadOnly = false;
            this.Key_disPosition.Size = new Size(0x3a, 0x15);
            this.Key_disPosition.TabIndex = 160;
            this.Ed_Varms.Location = new Point(0x63, 0x5e);
            this.Ed_Varms.Name = "Ed_Varms";
            this.Ed_Varms.Size = new Size(100, 0x15);
            this.Ed_Varms.TabIndex = 0x9d;
            this.Ed_Varms.Visible = false;
            this.Ed_Varms.WordWrap = false;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(0x4e, 0x83);
            this.label18.Name = "label18";
            this.label18.Size = new Size(11, 12);
            this.label18.TabIndex = 0x3d;
            this.label18.Text = "-";
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Location = new Point(0x99, 0x89);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x30, 0x16);
            this.button1.TabIndex = 0x3b;
            this.button1.Text = "设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.pictureBox1.Location = new Point(0x75, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x4a, 0x44);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0x3a;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new EventHandler(this.pictureBox1_DoubleClick);
            this.button22.FlatStyle = FlatStyle.Popup;
            this.button22.Location = new Point(2, 12);
            this.button22.Name = "button22";
            this.button22.Size = new Size(0x69, 0x17);
            this.button22.TabIndex = 50;
            this.button22.Text = "键盘设置";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new EventHandler(this.button22_Click);
            this.KeyPageID.Location = new Point(0x1f, 0x45);
            this.KeyPageID.Maximum = 65535M;
            this.KeyPageID.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.KeyPageID.Name = "KeyPageID";
            this.KeyPageID.Size = new Size(0x3b, 0x15);
            this.KeyPageID.TabIndex = 0x31;
            this.KeyPageID.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.KeyPageID.ValueChanged += new EventHandler(this.KeyPageID_ValueChanged);
            this.numericUpDown2.Location = new Point(0x51, 0x194);
            this.numericUpDown2.Maximum = 255M;
            this.numericUpDown2.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(80, 0x15);
            this.numericUpDown2.TabIndex = 0x39;
            this.numericUpDown2.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown3.Location = new Point(0x51, 0x17b);
            this.numericUpDown3.Maximum = 127M;
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new Size(80, 0x15);
            this.numericUpDown3.TabIndex = 0x3a;
            this.numericUpDown3.Validating += new CancelEventHandler(this.numericUpDown3_Validating);
            this.numericUpDown3.KeyUp += new KeyEventHandler(this.numericUpDown3_KeyUp);
            this.numericUpDown3.KeyDown += new KeyEventHandler(this.numericUpDown3_KeyDown);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0xa1, 0x17f);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x35, 12);
            this.label12.TabIndex = 0x3b;
            this.label12.Text = "0,23-127";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0xae, 0x198);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x23, 12);
            this.label14.TabIndex = 0x3e;
            this.label14.Text = "4-255";
            this.Cur_Color.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cur_Color.FormattingEnabled = true;
            this.Cur_Color.Items.AddRange(new object[] { "黑色", "白色" });
            this.Cur_Color.Location = new Point(0x51, 0x1ad);
            this.Cur_Color.Name = "Cur_Color";
            this.Cur_Color.Size = new Size(0x86, 20);
            this.Cur_Color.TabIndex = 0x40;
            this.VarName.Location = new Point(0x51, 4);
            this.VarName.Name = "VarName";
            this.VarName.Size = new Size(0x85, 0x15);
            this.VarName.TabIndex = 0x42;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(9, 9);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x35, 12);
            this.label16.TabIndex = 0x41;
            this.label16.Text = "名称定义";
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Location = new Point(140, 0x148);
            this.button3.Name = "button3";
            this.button3.Size = new Size(0x49, 0x17);
            this.button3.TabIndex = 0x44;
            this.button3.Text = "设置";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(5, 0x3f);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x54, 0x10);
            this.checkBox2.TabIndex = 0x49;
            this.checkBox2.Text = "无按钮效果";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged_1);
            this.pictureBox4.Location = new Point(0x7c, 0x10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(0x44, 0x3f);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 0x48;
            this.pictureBox4.TabStop = false;
            this.button5.BackColor = Color.Transparent;
            this.button5.FlatStyle = FlatStyle.Popup;
            this.button5.Location = new Point(0x42, 0x20);
            this.button5.Name = "button5";
            this.button5.Size = new Size(0x37, 0x15);
            this.button5.TabIndex = 0x47;
            this.button5.Text = "指定";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.numericUpDown10.Location = new Point(0x13, 0x20);
            this.numericUpDown10.Maximum = 65535M;
            this.numericUpDown10.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown10.Name = "numericUpDown10";
            this.numericUpDown10.Size = new Size(0x2f, 0x15);
            this.numericUpDown10.TabIndex = 70;
            this.numericUpDown10.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown10.ValueChanged += new EventHandler(this.numericUpDown10_ValueChanged);
            this.label19.AutoSize = true;
            this.label19.Location = new Point(6, 0x10);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x41, 12);
            this.label19.TabIndex = 0x45;
            this.label19.Text = "按钮效果：";
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Controls.Add(this.numericUpDown10);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Location = new Point(5, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(200, 0x52);
            this.groupBox2.TabIndex = 0x4a;
            this.groupBox2.TabStop = false;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "显示 '*'", "直接显示" });
            this.comboBox1.Location = new Point(0x52, 0x1c5);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x83, 20);
            this.comboBox1.TabIndex = 0x4c;
            this.tb_DisPosition.BackColor = SystemColors.Window;
            this.tb_DisPosition.Location = new Point(0x51, 0x149);
            this.tb_DisPosition.MinimumSize = new Size(0x3a, 0x15);
            this.tb_DisPosition.Name = "tb_DisPosition";
            this.tb_DisPosition.ReadOnly = false;
            this.tb_DisPosition.Size = new Size(0x3a, 0x15);
            this.tb_DisPosition.TabIndex = 0x9f;
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Controls.Add(this.numericUpDown4);
            this.groupBox3.Controls.Add(this.numericUpDown1);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Location = new Point(10, 670);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0xca, 0x43);
            this.groupBox3.TabIndex = 160;
            this.groupBox3.TabStop = false;
            this.checkBox1.BackColor = Color.Red;
            this.checkBox1.Location = new Point(3, 0x12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x51, 0x2b);
            this.checkBox1.TabIndex = 0x3d;
            this.checkBox1.Text = "启用范围限制";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged_1);
            this.numericUpDown4.Location = new Point(0x7e, 0x2a);
            this.numericUpDown4.Maximum = 2147483647M;
            this.numericUpDown4.Minimum = -2147483648M;
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new Size(0x47, 0x15);
            this.numericUpDown4.TabIndex = 60;
            this.numericUpDown1.Location = new Point(0x7e, 0x10);
            this.numericUpDown1.Maximum = 2147483647M;
            this.numericUpDown1.Minimum = -2147483648M;
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(0x47, 0x15);
            this.numericUpDown1.TabIndex = 0x3b;
            this.label20.AutoSize = true;
            this.label20.Location = new Point(0x5b, 0x2c);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x1d, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "上限";
            this.label17.AutoSize = true;
            this.label17.Location = new Point(0x5b, 0x15);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x1d, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "下限";
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = SystemColors.ButtonFace;
            this.checkBox3.Location = new Point(10, 0x20);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x60, 0x10);
            this.checkBox3.TabIndex = 0xa1;
            this.checkBox3.Text = "数据自动上传";
            this.checkBox3.UseVisualStyleBackColor = false;
            this.groupBox4.Controls.Add(this.checkNext);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.pictureNext);
            this.groupBox4.Controls.Add(this.numericNext);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Location = new Point(3, 0x87);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(200, 0x59);
            this.groupBox4.TabIndex = 0xb4;
            this.groupBox4.TabStop = false;
            this.checkNext.AutoSize = true;
            this.checkNext.Location = new Point(10, 0x3f);
            this.checkNext.Name = "checkNext";
            this.checkNext.Size = new Size(0x6c, 0x10);
            this.checkNext.TabIndex = 0x49;
            this.checkNext.Text = "不进行页面切换";
            this.checkNext.UseVisualStyleBackColor = true;
            this.checkNext.CheckedChanged += new EventHandler(this.checkNext_CheckedChanged);
            this.label21.AutoSize = true;
            this.label21.Location = new Point(6, 0x10);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x41, 12);
            this.label21.TabIndex = 0x45;
            this.label21.Text = "页面切换：";
            this.pictureNext.Location = new Point(0x7d, 13);
            this.pictureNext.Name = "pictureNext";
            this.pictureNext.Size = new Size(70, 0x43);
            this.pictureNext.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureNext.TabIndex = 0x48;
            this.pictureNext.TabStop = false;
            this.numericNext.Location = new Point(0x15, 0x1f);
            this.numericNext.Maximum = 65535M;
            this.numericNext.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericNext.Name = "numericNext";
            this.numericNext.Size = new Size(0x2f, 0x15);
            this.numericNext.TabIndex = 70;
            this.numericNext.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericNext.ValueChanged += new EventHandler(this.numericNext_ValueChanged);
            this.button6.BackColor = Color.Transparent;
            this.button6.FlatStyle = FlatStyle.Popup;
            this.button6.Location = new Point(0x44, 0x1f);
            this.button6.Name = "button6";
            this.button6.Size = new Size(0x37, 0x15);
            this.button6.TabIndex = 0x47;
            this.button6.Text = "指定";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click);
            this.comboPostion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPostion.FormattingEnabled = true;
            this.comboPostion.Items.AddRange(new object[] { "当前页面", "其他页面" });
            this.comboPostion.Location = new Point(0x52, 0x1dd);
            this.comboPostion.Name = "comboPostion";
            this.comboPostion.Size = new Size(0x86, 20);
            this.comboPostion.TabIndex = 0xb6;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.numericUpDown6);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.VarName);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.comboPostion);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.tb_DisPosition);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.Cur_Color);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.Cb_vartype);
            this.panel1.Controls.Add(this.Num_int);
            this.panel1.Controls.Add(this.NUM_Dot);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.colorEditor1);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.numericUpDown3);
            this.panel1.Controls.Add(this.numericUpDown2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xf3, 750);
            this.panel1.TabIndex = 0xb7;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(1, 0x132);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x35, 12);
            this.label13.TabIndex = 0xdd;
            this.label13.Text = "小数位数";
            this.label22.AutoSize = true;
            this.label22.Location = new Point(6, 0x1e1);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x35, 12);
            this.label22.TabIndex = 220;
            this.label22.Text = "键盘位置";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 0x1c9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 12);
            this.label2.TabIndex = 0xdb;
            this.label2.Text = "输入显示方式";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(3, 0x1b1);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x35, 12);
            this.label15.TabIndex = 0xda;
            this.label15.Text = "光标颜色";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(1, 0x11b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0xd9;
            this.label1.Text = "整数位数";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(4, 0x198);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x35, 12);
            this.label7.TabIndex = 0xd8;
            this.label7.Text = "字体大小";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(4, 0x17f);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 0xd7;
            this.label6.Text = "字库位置";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(2, 0x166);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 0xd6;
            this.label5.Text = "显示颜色";
            this.label5.Click += new EventHandler(this.label5_Click);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 0x14d);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 0xd5;
            this.label4.Text = "显示位置";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(1, 0x103);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0xd4;
            this.label3.Text = "变量类型";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(1, 0xea);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x4d, 12);
            this.label11.TabIndex = 0xd3;
            this.label11.Text = "变量地址(0x)";
            this.label23.AutoSize = true;
            this.label23.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label23.ForeColor = Color.Red;
            this.label23.Location = new Point(11, 0x2eb);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x2c, 12);
            this.label23.TabIndex = 210;
            this.label23.Text = "初始值";
            this.label23.Visible = false;
            this.numericUpDown6.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.numericUpDown6.ForeColor = Color.Red;
            this.numericUpDown6.Location = new Point(0x91, 0x2e9);
            this.numericUpDown6.Maximum = 65535M;
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new Size(0x3d, 0x15);
            this.numericUpDown6.TabIndex = 0xd1;
            this.numericUpDown6.Visible = false;
            this.numericUpDown6.ValueChanged += new EventHandler(this.numericUpDown6_ValueChanged);
            this.panel2.Location = new Point(0xa1, 0x304);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x2c, 8);
            this.panel2.TabIndex = 0xb7;
            this.colorEditor1.Color = Color.FromArgb(0, 0, 0);
            this.colorEditor1.Location = new Point(0x51, 0x161);
            this.colorEditor1.Name = "colorEditor1";
            this.colorEditor1.Size = new Size(0x85, 0x15);
            this.colorEditor1.TabIndex = 0x29;
            this.colorEditor1.Load += new EventHandler(this.colorEditor1_Load);
            this.colorEditor1.Validating += new CancelEventHandler(this.colorEditor1_Validating);
            this.colorEditor1.Validated += new EventHandler(this.colorEditor1_Validated);
            this.colorEditor1.SystemColorsChanged += new EventHandler(this.colorEditor1_SystemColorsChanged);
            base.AllowEndUserDocking = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.ClientSize = new Size(0xf3, 750);
            base.CloseButton = false;
            base.CloseButtonVisible = false;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.Touch_area);
            base.Controls.Add(this.Dis_Pass);
            base.DockAreas = DockAreas.DockRight;
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frm_VarInput";
            base.ShowHint = DockState.DockRight;
            base.TabText = "变量数据录入";
            this.Text = "变量数据录入";
            base.Load += new EventHandler(this.frm_VarInput_Load);
            this.NUM_Dot.EndInit();
            this.Num_int.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.KeyPageID.EndInit();
            this.numericUpDown2.EndInit();
            this.numericUpDown3.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).EndInit();
            this.numericUpDown10.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.numericUpDown4.EndInit();
            this.numericUpDown1.EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureNext).EndInit();
            this.numericNext.EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.numericUpDown6.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Maps the keyboard page number to a file name through GetPicture and shows that image as
        /// a preview.
        /// </summary>
        private void KeyPageID_ValueChanged(object sender, EventArgs e)
        {
            string fileName = this.FDocSpace.GetPicture((int)this.KeyPageID.Value);
            try
            {
                // An empty name or a missing file clears the preview; exceptions leave it
                // unchanged.
                if (fileName != "")
                {
                    if (File.Exists(this.FDocSpace.filepath + @"\DD_SET\" + fileName))
                    {
                        Image old = this.pictureBox1.Image;
                        this.pictureBox1.Image = new Bitmap((this.FDocSpace.filepath + @"\DD_SET\" + fileName).Replace('\\', Path.DirectorySeparatorChar));
                        // The previous bitmap is disposed only after the new one is in place, so
                        // the box never shows a disposed image.
                        if (old != null) old.Dispose();
                    }
                    else
                    {
                        this.pictureBox1.Image = null;
                    }
                }
                else
                {
                    this.pictureBox1.Image = null;
                }
            }
            catch
            {
            }
        }

        private void label17_TextChanged(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes Pic_On directly as well as through the binding, then refreshes the button-effect
        /// preview.
        /// </summary>
        private void numericUpDown10_ValueChanged(object sender, EventArgs e)
        {
            ((VarInput)this.o.ConfigObject).Pic_On = (short)this.numericUpDown10.Value;
            string fileName = this.FDocSpace.GetPicture((int)this.numericUpDown10.Value);
            // Cleared first, then checked again when GetPicture returns no name or loading throws.
            // A name whose file is missing leaves the box clear and the old preview in place.
            this.checkBox2.Checked = false;
            try
            {
                if (fileName != "")
                {
                    if (File.Exists(this.FDocSpace.filepath + @"\DD_SET\" + fileName))
                    {
                        Image old = this.pictureBox4.Image;
                        this.pictureBox4.Image = new Bitmap((this.FDocSpace.filepath + @"\DD_SET\" + fileName).Replace('\\', Path.DirectorySeparatorChar));
                        if (old != null) old.Dispose();
                    }
                }
                else
                {
                    this.pictureBox4.Image = null;
                    this.checkBox2.Checked = true;
                }
            }
            catch
            {
                this.checkBox2.Checked = true;
            }
        }

        private void numericUpDown3_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void numericUpDown3_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Resets the control to the object's current Lib_Id whenever the field validates, so the
        /// value shown matches what the object holds.
        /// </summary>
        private void numericUpDown3_Validating(object sender, CancelEventArgs e)
        {
            this.numericUpDown3.Value = ((VarInput)this.o.ConfigObject).Lib_Id;
        }

        private void numericUpDown5_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stored as the decimal's text form, which frm_VarInput_Load parses back with int.TryParse.
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            ((InputBase)this.o.configObject).DataConfig = this.numericUpDown6.Value.ToString();
        }

        /// <summary>
        /// Mirrors numericUpDown10_ValueChanged for the next-page picture: Pic_Next, pictureNext
        /// and checkNext.
        /// </summary>
        private void numericNext_ValueChanged(object sender, EventArgs e)
        {
            ((VarInput)this.o.ConfigObject).Pic_Next = (short)this.numericNext.Value;
            string fileName = this.FDocSpace.GetPicture((int)this.numericNext.Value);
            this.checkNext.Checked = false;
            try
            {
                if (fileName != "")
                {
                    if (File.Exists(this.FDocSpace.filepath + @"\DD_SET\" + fileName))
                    {
                        Image old = this.pictureNext.Image;
                        this.pictureNext.Image = new Bitmap((this.FDocSpace.filepath + @"\DD_SET\" + fileName).Replace('\\', Path.DirectorySeparatorChar));
                        if (old != null) old.Dispose();
                    }
                }
                else
                {
                    this.pictureNext.Image = null;
                    this.checkNext.Checked = true;
                }
            }
            catch
            {
                this.checkNext.Checked = true;
            }
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every binding enables formatting and updates the object on each property change. Adding
        /// a second binding for the same control property throws, so this runs once per form
        /// instance.
        /// </summary>
        private void UIBindingData(bool isBinding)
        {
            if (isBinding)
            {
                this.VarName.DataBindings.Add("Text", this.o.ConfigObject, "Var_Name", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Ed_Varms.DataBindings.Add("Text", this.o.ConfigObject, "Var_MS", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Num_int.DataBindings.Add("Value", this.o.ConfigObject, "N_Int", true, DataSourceUpdateMode.OnPropertyChanged);
                this.NUM_Dot.DataBindings.Add("Value", this.o.ConfigObject, "N_Dot", true, DataSourceUpdateMode.OnPropertyChanged);
                // SelectedIndex binds by position: item 0 of Cb_vartype corresponds to Var_Type 0,
                // item 1 to 1, and so on.
                this.Cb_vartype.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "Var_Type", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown3.DataBindings.Add("Value", this.o.ConfigObject, "Lib_Id", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown2.DataBindings.Add("Value", this.o.ConfigObject, "Font_Hor", true, DataSourceUpdateMode.OnPropertyChanged);
                this.tb_DisPosition.DataBindings.Add("Text", this.o.ConfigObject, "DisPositon", true, DataSourceUpdateMode.OnPropertyChanged);
                // TextColor is also written by tbColorChanged on the editor's ValueChanged, so
                // both paths store the same text.
                this.colorEditor1.DataBindings.Add("Text", this.o.ConfigObject, "TextColor", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Cur_Color.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "Cusor_Color", true, DataSourceUpdateMode.OnPropertyChanged);
                this.comboBox1.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "Hide_En", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Touch_area.DataBindings.Add("Text", this.o.ConfigObject, "Touch_Area", true, DataSourceUpdateMode.OnPropertyChanged);
                this.KeyPageID.DataBindings.Add("Value", this.o.ConfigObject, "Pic_KB", true, DataSourceUpdateMode.OnPropertyChanged);
                this.KeyArea_1.DataBindings.Add("Text", this.o.ConfigObject, "Area_KB_SPositon", true, DataSourceUpdateMode.OnPropertyChanged);
                this.KeyArea_2.DataBindings.Add("Text", this.o.ConfigObject, "Area_KB_EPositon", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Key_disPosition.DataBindings.Add("Text", this.o.ConfigObject, "Key_DisPosition", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox3.DataBindings.Add("Text", this.o.ConfigObject, "VarStrPoint", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown10.DataBindings.Add("Value", this.o.ConfigObject, "Pic_On", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown1.DataBindings.Add("Value", this.o.ConfigObject, "V_min", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown4.DataBindings.Add("Value", this.o.ConfigObject, "V_max", true, DataSourceUpdateMode.OnPropertyChanged);
                this.checkBox3.DataBindings.Add("Checked", this.o.ConfigObject, "FEorFD", true, DataSourceUpdateMode.OnPropertyChanged);
                // Binds a control on the design form, not on this panel, so the binding lives in
                // that control's collection.
                this.FDocSpace.m_Design.ED_Desc.DataBindings.Add("Text", this.o.ConfigObject, "FTDesc", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericNext.DataBindings.Add("Value", this.o.ConfigObject, "Pic_Next", true, DataSourceUpdateMode.OnPropertyChanged);
                this.comboPostion.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "KB_Source", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// Copies the editor's text into TextColor whenever its value changes.
        /// </summary>
        private void tbColorChanged(object sender, EventArgs e)
        {
            ((VarInput)this.o.ConfigObject).TextColor = this.colorEditor1.Text;
        }

        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            // Reset on every key down, so only the keystroke that is Ctrl+V itself gets past the
            // filter.
            this.CV = false;
            if (e.KeyData == (Keys.Control | Keys.V))
            {
                this.CV = true;
            }
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts 0-9, A-F, a-f, space, backspace and '.', plus any character while CV is set;
            // anything else is swallowed. Text arriving by paste is not checked here, and
            // MaxLength caps the box at 4 characters. For example, 'c' passes and 'G' is rejected.
            if ((((e.KeyChar < '0') || (e.KeyChar > '9')) && (((e.KeyChar < 'A') || (e.KeyChar > 'F')) && ((e.KeyChar < 'a') || (e.KeyChar > 'f')))) && ((((e.KeyChar != ' ') && (e.KeyChar != '\b')) && (e.KeyChar != '.')) && !this.CV))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void textBox3_Leave(object sender, EventArgs e)
        {
            // Checks Touch_area rather than textBox3; an empty value becomes "0000", which the
            // binding pushes into Touch_Area.
            if (this.Touch_area.Text == "")
            {
                this.Touch_area.Text = "0000";
            }
        }
    }
}
