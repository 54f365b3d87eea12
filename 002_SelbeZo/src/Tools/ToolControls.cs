using SelbeZo.Attributes;
using SelbeZo.ConfigInput;
using SelbeZo.ConfigShow;

namespace SelbeZo.Tools
{
    // 每种控件一个工具：控件类型 f13Type 和新的配置对象，拖动放置见 ToolRectangle。
    // Order 是工具箱里的顺序（指针为 0），触控按类型号 1..10，显示按类型号 100..117

    #region 触控控件
    [ToolAtribute("数据录入", "Resources.A_数据录入副本.png", Order = 1)]
    public class ToolVarInput : ToolRectangle
    {
        protected override int f13Type { get { return 1; } }
        protected override object NewConfig() { return new VarInput(); }
    }

    [ToolAtribute("弹出菜单", "Resources.A_弹出菜单副本.png", Order = 2)]
    public class ToolPopMenu : ToolRectangle
    {
        protected override int f13Type { get { return 2; } }
        protected override object NewConfig() { return new PopMenu(); }
    }

    [ToolAtribute("增量调节", "Resources.A_增量调节副本.png", Order = 3)]
    public class ToolIncManager : ToolRectangle
    {
        protected override int f13Type { get { return 3; } }
        protected override object NewConfig() { return new IncManager(); }
    }

    [ToolAtribute("拖动调节", "Resources.A_拖动调节副本.png", Order = 4)]
    public class ToolDragManager : ToolRectangle
    {
        protected override int f13Type { get { return 4; } }
        protected override object NewConfig() { return new DragManager(); }
    }

    [ToolAtribute("RTC设置", "Resources.A_RTC副本.png", Order = 5)]
    public class ToolRtcInput : ToolRectangle
    {
        protected override int f13Type { get { return 5; } }
        protected override object NewConfig() { return new RtcInput(); }
    }

    [ToolAtribute("基本触控", "Resources.A_基本触控副本.png", Order = 6)]
    public class ToolBaseTouch : ToolRectangle
    {
        protected override int f13Type { get { return 6; } }
        protected override object NewConfig()
        {
            KeyCodeReturn k = new KeyCodeReturn();
            k.BaseTouch = true;
            // 默认名称随 BaseTouch 变（"基本触控"/"按键返回"），像 InputBase 构造时那样重取
            k.Var_Name = "";
            k.Var_Name = k.Desc;
            return k;
        }
    }

    [ToolAtribute("按键值返回", "Resources.A_按键值返回.png", Order = 7)]
    public class ToolKeyCodeReturn : ToolRectangle
    {
        protected override int f13Type { get { return 7; } }
        protected override object NewConfig()
        {
            KeyCodeReturn k = new KeyCodeReturn();
            k.BaseTouch = false;
            // 默认名称随 BaseTouch 变（"基本触控"/"按键返回"），像 InputBase 构造时那样重取
            k.Var_Name = "";
            k.Var_Name = k.Desc;
            return k;
        }
    }

    [ToolAtribute("ASCII 录入", "Resources.A_ASCII副本.png", Order = 8)]
    public class ToolTextInput : ToolRectangle
    {
        protected override int f13Type { get { return 8; } }
        protected override object NewConfig() { return new TextInput(); }
    }

    [ToolAtribute("GBK录入", "Resources.A_GBK副本.png", Order = 9)]
    public class ToolGBKInput : ToolRectangle
    {
        protected override int f13Type { get { return 9; } }
        protected override object NewConfig() { return new GBKInput(); }
    }

    [ToolAtribute("参数配置", "Resources.A_参数配置.png", Order = 10)]
    public class ToolParamCofig : ToolRectangle
    {
        protected override int f13Type { get { return 10; } }
        protected override object NewConfig() { return new ParamCofig(); }
    }

    #endregion

    #region 显示控件
    [ToolAtribute("变量图标", "Resources.A_变量图标副本.png", Order = 100)]
    public class ToolIconShow : ToolRectangle
    {
        protected override int f13Type { get { return 100; } }
        protected override object NewConfig() { return new IconShow(); }
    }

    [ToolAtribute("动画图标", "Resources.A_动画图标副本.png", Order = 101)]
    public class ToolAnimateShow : ToolRectangle
    {
        protected override int f13Type { get { return 101; } }
        protected override object NewConfig() { return new AnimateShow(); }
    }

    [ToolAtribute("滑动刻度", "Resources.A_滑动刻度.png", Order = 102)]
    public class ToolSliderShow : ToolRectangle
    {
        protected override int f13Type { get { return 102; } }
        protected override object NewConfig() { return new SliderShow(); }
    }

    [ToolAtribute("艺术字变量", "Resources.A_艺术字副本.png", Order = 103)]
    public class ToolArtTextShow : ToolRectangle
    {
        protected override int f13Type { get { return 103; } }
        protected override object NewConfig() { return new ArtTextShow(); }
    }

    [ToolAtribute("图标旋转", "Resources.A_图标旋转副本.png", Order = 105)]
    public class ToolICONRotate : ToolRectangle
    {
        protected override int f13Type { get { return 105; } }
        protected override object NewConfig() { return new ICONRotate(); }
    }

    [ToolAtribute("数据变量", "Resources.A_数据变量副本.png", Order = 106)]
    public class ToolDataTextShow : ToolRectangle
    {
        protected override int f13Type { get { return 106; } }
        protected override object NewConfig() { return new DataTextShow(); }
    }

    [ToolAtribute("文本显示", "Resources.A_文本显示副本.png", Order = 107)]
    public class ToolTextShow : ToolRectangle
    {
        protected override int f13Type { get { return 107; } }
        protected override object NewConfig() { return new TextShow(); }
    }

    [ToolAtribute("时钟显示", "Resources.A_时钟显示副本.png", Order = 109)]
    public class ToolClock_Dis : ToolRectangle
    {
        protected override int f13Type { get { return 109; } }
        protected override object NewConfig() { return new Clock_Dis(); }
    }

    [ToolAtribute("列表显示", "Resources.A_列表显示副本.png", Order = 111)]
    public class ToolListingShow : ToolRectangle
    {
        protected override int f13Type { get { return 111; } }
        protected override object NewConfig() { return new ListingShow(); }
    }

    [ToolAtribute("基本图形", "Resources.A_基本图形副本.png", Order = 112)]
    public class ToolBaseGraphs : ToolRectangle
    {
        protected override int f13Type { get { return 112; } }
        protected override object NewConfig() { return new BaseGraphs(); }
    }

    [ToolAtribute("行业应用", "Resources.A_行业应用副本.png", Order = 113)]
    public class ToolBaseApply : ToolRectangle
    {
        protected override int f13Type { get { return 113; } }
        protected override object NewConfig() { return new BaseApply(); }
    }

    [ToolAtribute("二维码", "Resources.A_二维码副本.png", Order = 116)]
    public class ToolQRCodeShow : ToolRectangle
    {
        protected override int f13Type { get { return 116; } }
        protected override object NewConfig() { return new QRCodeShow(); }
    }

    [ToolAtribute("滚动文本", "Resources.A_滚动文本副本.png", Order = 117)]
    public class ToolScrTextShow : ToolRectangle
    {
        protected override int f13Type { get { return 117; } }
        protected override object NewConfig() { return new ScrTextShow(); }
    }
    #endregion
}
