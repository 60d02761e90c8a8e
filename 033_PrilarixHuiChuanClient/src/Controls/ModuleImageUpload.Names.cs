namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleImageUpload
    {
        // ImageUploadLog: the popup's error log: the client's shared logger, as LogHelper's.
        private static log4net.ILog ImageUploadLog => LogHelper.Logger;
    }
}
