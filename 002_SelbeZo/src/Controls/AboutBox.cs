using System;
using System.Reflection;
using System.Windows.Forms;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 关于：程序集的产品名称和版本
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            this.Text = "关于 " + product;
            this.labelProductName.Text = product;
            this.labelVersion.Text = "版本 " + asm.GetName().Version.ToString();
        }
    }
}
