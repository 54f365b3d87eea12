/*
 * Builds the docked property windows for the drawing's controls. On Load, the base form refreshes
 * the config's position from o.Rectangle, binds its PropertyGrid to o.ConfigObject and hides the
 * area and data-window rows that have nothing to show. After every grid edit it marks the document
 * dirty and repaints. Most subclasses only pass a title; frm_DragManager edits the two halves of
 * Adj_Mode, and frm_SliderSet picks the slider direction and shows scale values read from the
 * config. Touch_area's text and com_Datawindow's items must be filled before Load for their rows
 * to appear.
 */
using System;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.ConfigShow;
using SelbeZo.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 控件属性窗口：停靠在右侧，用属性表编辑选中控件的配置（o.ConfigObject），改动直接写进配置。
    /// 各类型的窗口（frm_PopMenu … frm_ScrTextShow）是它的子类，只带自己的标题和少数附加控件。
    /// o 和 FDocSpace 要在 Show 之前设好
    /// </summary>
    public partial class frm_ConfigSet : DockContent
    {
        /// <summary>
        /// The selected control: its ConfigObject is what the grid edits, and its Rectangle is the
        /// area on screen.
        /// </summary>
        public DrawRectangle o;
        /// <summary>
        /// Supplies the editor that is marked dirty and repainted, and the design view whose
        /// description box is bound.
        /// </summary>
        public TDocumentSpace FDocSpace;

        public frm_ConfigSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For subclasses; this() runs InitializeComponent first, so the title given here replaces
        /// the designer's text.
        /// </summary>
        protected frm_ConfigSet(string title)
            : this()
        {
            this.Text = title;
            this.TabText = title;
        }

        private void frm_ConfigSet_Load(object sender, EventArgs e)
        {
            // 配置里的位置先按画面上的区域更新，表里显示的就是当前位置
            ((IPositionFace)o.ConfigObject).SetPosition(o.Rectangle);
            propertyGrid1.SelectedObject = o.ConfigObject;
            // 没有区域文字或数据窗口的类型不显示那一行
            bool area = Touch_area.Text != "";
            bool dataWindow = com_Datawindow.Items.Count > 0;
            label1.Visible = Touch_area.Visible = area;
            label2.Visible = com_Datawindow.Visible = dataWindow;
            panel1.Visible = area || dataWindow;
            // The panel's designed 56 pixels hold both rows; with only the area row shown it
            // shrinks to 30 so no empty row remains.
            if (!dataWindow) panel1.Height = 30;
            // 有说明的控件把说明显示在设计窗口的说明框里（CloseVarFrm 解除）
            if (o.ConfigObject.GetType().GetProperty("FTDesc") != null)
            {
                // OnPropertyChanged writes each change of the description box straight into
                // FTDesc, without waiting for focus to leave.
                FDocSpace.m_Design.ED_Desc.DataBindings.Add("Text", o.ConfigObject, "FTDesc", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The grid has already written the value into the config object, so only the dirty
            // flag and a repaint are needed.
            FDocSpace.tempeditor.Document.SetDirtyFlag(true);
            FDocSpace.tempeditor.drawArea1.Refresh();
        }

        /// <summary>
        /// 在区域行和属性表之间加一行附加控件
        /// </summary>
        protected void AddExtraPanel(Panel panel)
        {
            panel.Dock = DockStyle.Top;
            this.Controls.Add(panel);
            // Docking runs from the highest child index down: panel1 is pushed to index 2 and
            // docks at the top first, this panel docks under it, and propertyGrid1 at index 0
            // fills the rest.
            this.Controls.SetChildIndex(panel, 1);
        }

        protected static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y);
            label.Text = text;
            return label;
        }
    }

    public class frm_PopMenu : frm_ConfigSet { public frm_PopMenu() : base("弹出菜单") { } }
    public class frm_IncAdjust : frm_ConfigSet { public frm_IncAdjust() : base("增量调节") { } }

    /// <summary>
    /// 拖动调节：Adj_Mode 的高 4 位由 comboBox1、低 4 位由 comboBox2 选择（各 0..2）
    /// </summary>
    public class frm_DragManager : frm_ConfigSet
    {
        public ComboBox comboBox1 = new ComboBox();
        public ComboBox comboBox2 = new ComboBox();

        public frm_DragManager()
            : base("拖动调节")
        {
            Panel panel = new Panel();
            panel.Height = 56;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(new object[] { "0x0", "0x1", "0x2" });
            comboBox1.SetBounds(120, 4, 116, 20);
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Items.AddRange(new object[] { "0x0", "0x1", "0x2" });
            comboBox2.SetBounds(120, 30, 116, 20);
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            comboBox2.SelectedIndexChanged += new EventHandler(comboBox2_SelectedIndexChanged);
            panel.Controls.Add(NewLabel("调节方式（高4位）：", 3, 8));
            panel.Controls.Add(comboBox1);
            panel.Controls.Add(NewLabel("调节方式（低4位）：", 3, 34));
            panel.Controls.Add(comboBox2);
            AddExtraPanel(panel);
        }

        // 每个选择只写自己的半个字节，另一半保持原值
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while no control is attached or no item is selected (index -1).
            if (o == null || comboBox1.SelectedIndex < 0) return;
            DragManager d = (DragManager)o.ConfigObject;
            // With Adj_Mode 0x21 and index 1 this gives (1 << 4) | 0x01 = 0x11; choosing index 2
            // in comboBox2 then gives 0x10 | 2 = 0x12.
            d.Adj_Mode = (byte)((comboBox1.SelectedIndex << 4) | (d.Adj_Mode & 0x0F));
            propertyGrid1.Refresh();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (o == null || comboBox2.SelectedIndex < 0) return;
            DragManager d = (DragManager)o.ConfigObject;
            d.Adj_Mode = (byte)((d.Adj_Mode & 0xF0) | comboBox2.SelectedIndex);
            propertyGrid1.Refresh();
        }
    }

    public class frm_RTCInput : frm_ConfigSet { public frm_RTCInput() : base("RTC设置") { } }
    public class frm_TouchReturn : frm_ConfigSet { public frm_TouchReturn() : base("按键值返回") { } }
    public class frm_TextInput : frm_ConfigSet { public frm_TextInput() : base("ASCII 录入") { } }
    public class frm_GBKInput : frm_ConfigSet { public frm_GBKInput() : base("GBK录入") { } }
    public class frm_ParamConfig : frm_ConfigSet { public frm_ParamConfig() : base("参数配置") { } }
    public class ICOvariable : frm_ConfigSet { public ICOvariable() : base("变量图标") { } }
    public class Anim_DisICO : frm_ConfigSet { public Anim_DisICO() : base("动画图标") { } }

    /// <summary>
    /// 滑动刻度：comboBox2 为方向（Mode，0 横向取左右边和 Y，其他纵向取上下边和 X），
    /// S_ScalePosition、E_ScalePosition、numericUpDown4 显示由区域得出的刻度起点、终点和另一坐标
    /// </summary>
    public class frm_SliderSet : frm_ConfigSet
    {
        public ComboBox comboBox2 = new ComboBox();
        public NumericUpDown S_ScalePosition = new NumericUpDown();
        public NumericUpDown E_ScalePosition = new NumericUpDown();
        public NumericUpDown numericUpDown4 = new NumericUpDown();

        public frm_SliderSet()
            : base("滑动刻度")
        {
            Panel panel = new Panel();
            panel.Height = 82;
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Items.AddRange(new object[] { "横向", "纵向" });
            comboBox2.SetBounds(66, 4, 170, 20);
            // Set here before any handler is attached, so it writes nothing to a config.
            comboBox2.SelectedIndex = 0;
            NumericUpDown[] numbers = new NumericUpDown[] { S_ScalePosition, E_ScalePosition, numericUpDown4 };
            for (int i = 0; i < numbers.Length; i++)
            {
                numbers[i].Minimum = -32768;
                numbers[i].Maximum = 65535;
                numbers[i].Enabled = false;
                numbers[i].SetBounds(3 + i * 80, 54, 72, 21);
            }
            panel.Controls.Add(NewLabel("方向：", 3, 8));
            panel.Controls.Add(comboBox2);
            panel.Controls.Add(NewLabel("刻度起点    刻度终点    位置", 3, 36));
            panel.Controls.AddRange(numbers);
            AddExtraPanel(panel);
        }

        /// <summary>
        /// 方向按配置显示；之后选方向才写回 Mode
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so frm_ConfigSet_Load binds the grid and updates the
            // position before the slider values are read.
            base.OnLoad(e);
            // Mode 0 selects 横向 and any other value selects 纵向; the handler is attached only
            // afterwards, so showing the stored Mode does not write it back.
            comboBox2.SelectedIndex = ((SliderShow)o.ConfigObject).Mode == 0 ? 0 : 1;
            ShowScale();
            comboBox2.SelectedIndexChanged += new EventHandler(comboBox2_SelectedIndexChanged);
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((SliderShow)o.ConfigObject).Mode = (byte)comboBox2.SelectedIndex;
            ShowScale();
            propertyGrid1.Refresh();
        }

        private void ShowScale()
        {
            SliderShow s = (SliderShow)o.ConfigObject;
            // SetPosition first writes the current rectangle into the config, so the three boxes
            // show values for the area as it is now.
            s.SetPosition(o.Rectangle);
            S_ScalePosition.Value = s.X_Begin;
            E_ScalePosition.Value = s.X_End;
            numericUpDown4.Value = s.Y;
        }
    }

    public class frm_ArtTextSet : frm_ConfigSet { public frm_ArtTextSet() : base("艺术字变量") { } }
    public class frm_ImgAnimate : frm_ConfigSet { public frm_ImgAnimate() : base("图片动画") { } }
    public class Frm_ICONRotate : frm_ConfigSet { public Frm_ICONRotate() : base("图标旋转") { } }
    public class frm_DataVar : frm_ConfigSet { public frm_DataVar() : base("数据变量") { } }
    public class frm_Textdis : frm_ConfigSet { public frm_Textdis() : base("文本显示") { } }
    public class frm_RTCDIS : frm_ConfigSet { public frm_RTCDIS() : base("RTC显示") { } }
    public class frm_Clock_dis : frm_ConfigSet { public frm_Clock_dis() : base("时钟显示") { } }
    public class frm_ChartDis : frm_ConfigSet { public frm_ChartDis() : base("曲线显示") { } }
    public class frm_Listshow : frm_ConfigSet { public frm_Listshow() : base("列表显示") { } }
    public class frm_BaseGraphs : frm_ConfigSet { public frm_BaseGraphs() : base("基本图形") { } }
    public class frm_BaseApply : frm_ConfigSet { public frm_BaseApply() : base("行业应用") { } }
    public class frm_bitIcon : frm_ConfigSet { public frm_bitIcon() : base("位变量图标") { } }
    public class frm_timeDisplay : frm_ConfigSet { public frm_timeDisplay() : base("时间显示") { } }
    public class frm_QRCode : frm_ConfigSet { public frm_QRCode() : base("二维码") { } }
    public class frm_ScrTextShow : frm_ConfigSet { public frm_ScrTextShow() : base("滚动文本") { } }
}
