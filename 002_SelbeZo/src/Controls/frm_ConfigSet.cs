using System.Windows.Forms;
using SelbeZo.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 控件属性窗口：编辑选中控件的配置（o.ConfigObject）
    /// </summary>
    public class frm_ConfigSet : DockContent
    {
        public DrawRectangle o;
        public TDocumentSpace FDocSpace;
        public TextBox Touch_area = new TextBox();
        public ComboBox com_Datawindow = new ComboBox();
    }

    public class frm_PopMenu : frm_ConfigSet { }
    public class frm_IncAdjust : frm_ConfigSet { }
    public class frm_DragManager : frm_ConfigSet
    {
        public ComboBox comboBox1 = new ComboBox();
        public ComboBox comboBox2 = new ComboBox();
    }
    public class frm_RTCInput : frm_ConfigSet { }
    public class frm_TouchReturn : frm_ConfigSet { }
    public class frm_TextInput : frm_ConfigSet { }
    public class frm_GBKInput : frm_ConfigSet { }
    public class frm_ParamConfig : frm_ConfigSet { }
    public class ICOvariable : frm_ConfigSet { }
    public class Anim_DisICO : frm_ConfigSet { }
    public class frm_SliderSet : frm_ConfigSet
    {
        public ComboBox comboBox2 = new ComboBox();
        public NumericUpDown S_ScalePosition = new NumericUpDown();
        public NumericUpDown E_ScalePosition = new NumericUpDown();
        public NumericUpDown numericUpDown4 = new NumericUpDown();
    }
    public class frm_ArtTextSet : frm_ConfigSet { }
    public class frm_ImgAnimate : frm_ConfigSet { }
    public class Frm_ICONRotate : frm_ConfigSet { }
    public class frm_DataVar : frm_ConfigSet { }
    public class frm_Textdis : frm_ConfigSet { }
    public class frm_RTCDIS : frm_ConfigSet { }
    public class frm_Clock_dis : frm_ConfigSet { }
    public class frm_ChartDis : frm_ConfigSet { }
    public class frm_Listshow : frm_ConfigSet { }
    public class frm_BaseGraphs : frm_ConfigSet { }
    public class frm_BaseApply : frm_ConfigSet { }
    public class frm_bitIcon : frm_ConfigSet { }
    public class frm_timeDisplay : frm_ConfigSet { }
    public class frm_QRCode : frm_ConfigSet { }
    public class frm_ScrTextShow : frm_ConfigSet { }
}
