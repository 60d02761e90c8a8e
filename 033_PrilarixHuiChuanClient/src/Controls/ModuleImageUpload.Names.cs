namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleImageUpload
    {
        // Vxj7KMKo8n: the popup's error log (hidden name): the client's shared logger, as LogHelper's.
        private static log4net.ILog Vxj7KMKo8n => LogHelper.Logger;
    }
}
