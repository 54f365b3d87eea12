/*
 * Keeps program-wide state in static fields shared by the designer forms: screen size, project
 * paths, the page-to-picture map, clipboard, current page and default display settings.
 * initFontsize puts the four display defaults back to their starting values.
 */
using System.Collections.Generic;
using System.Diagnostics;
using SelbeZo.Core;
using SelbeZo.Objects;

namespace SelbeZo
{
    /// <summary>
    /// 全局变量：当前工程、屏幕尺寸、剪贴板和默认显示参数
    /// </summary>
    public static class Globel
    {
        /// <summary>
        /// The preview scales every page picture to Width by Height before cutting, so control
        /// areas use this size.
        /// </summary>
        public static int Width = 800;              // 屏幕宽度
        public static int Height = 480;             // 屏幕高度
        public static string ProjectPath = "";      // 工程路径
        public static string PrjFilePath = "";      // 工程路径（预览用）
        /// <summary>
        /// Joined to PrjFilePath and DD_SET by the preview; a page with no entry here shows no
        /// picture.
        /// </summary>
        public static Dictionary<ushort, string> Refimglist = new Dictionary<ushort, string>(); // 画面号 -> 图片文件
        public static List<DrawObject> tmpclipBoard = new List<DrawObject>();  // 剪贴板
        public static Document CurrDoc = null;      // 当前画面
        public static string PressName = Process.GetCurrentProcess().ProcessName; // 设计器进程名
        public static int RightCancel = 1;          // 右键取消绘图
        public static bool AutoData = true;         // 数据自动上传
        public static ushort ColorValue = 0;        // 默认颜色
        public static ushort FontID = 0;            // 默认字库
        public static ushort FontSize = 4;          // 默认字体大小
        public static ushort IconDisMode = 0;       // 默认图标显示模式
        public static bool ShowText = false;        // 控件上显示名称
        public static int VarCount = 64;            // 每页显示变量数
        public static bool ReadCom = false;         // 串口读取中

        /// <summary>
        /// 默认显示参数，Terminal.ini 没有 [DGUSOption] 时使用
        /// </summary>
        public static void initFontsize()
        {
            ColorValue = 0;
            FontID = 0;
            FontSize = 4;
            IconDisMode = 0;
        }
    }
}
