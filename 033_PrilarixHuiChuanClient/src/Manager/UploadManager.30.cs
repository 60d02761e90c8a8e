namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
    }
}
