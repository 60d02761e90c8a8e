namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleIdeaTagInterest
    {
        // Glo._Logger.Error(...) (its load handlers): the client's error log.
        private static class Glo
        {
            internal static log4net.ILog _Logger => Log.Logger;
        }
    }
}
