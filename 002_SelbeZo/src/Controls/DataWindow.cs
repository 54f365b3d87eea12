namespace SelbeZo.Controls
{
    public class DataWindow
    {
    }
}
