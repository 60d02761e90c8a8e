namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Written from its caller (LoadModules logs its setup failure to `log`): the client's log.
    public partial class ModulePaperWork
    {
        private static readonly log4net.ILog log = Log.Create();
    }
}
