namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    public partial class AutoAndroidappSelectior
    {
    }
}
