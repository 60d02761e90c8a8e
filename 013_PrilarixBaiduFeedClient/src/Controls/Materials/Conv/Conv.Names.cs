namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Conv
{
    // Members of 013 ConvControl and CreateConv that their code names and no file declares, written from its calls.
    public partial class ConvControl
    {
        /// <summary>The page name its tracking clicks carry: the screen's own title (a choice; no file shows it).</summary>
        string PageCode => "转化链接";

        /// <summary>The client's log (this.Log().Error(...)).</summary>
        log4net.ILog Log() => Client.Log.Create();
    }

    public partial class CreateConv
    {
        /// <summary>The client's log (this.log.Error(...)).</summary>
        private readonly log4net.ILog log = Client.Log.Create();
    }
}
