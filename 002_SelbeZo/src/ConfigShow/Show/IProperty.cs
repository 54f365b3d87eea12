namespace SelbeZo.ConfigShow.Show
{
    /// <summary>
    /// 属性特殊标志接口
    /// </summary>
    public interface IProperty
    {
        /// <summary>
        /// Called with no arguments, so an implementer must refresh its property display from its
        /// own state.
        /// </summary>
        void Fresh();
    }
}
