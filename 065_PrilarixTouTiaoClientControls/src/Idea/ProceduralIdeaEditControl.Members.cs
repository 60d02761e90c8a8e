namespace Prilarix.TouTiao.Client.Controls.Idea
{
    // The log ProceduralIdeaEditControl's catch blocks write to (ServiceManager.Log.Error), which no
    // part holds: the client's TouTiao log.
    public partial class ProceduralIdeaEditControl
    {
        private static class ServiceManager
        {
            internal static log4net.ILog Log => Prilarix.TouTiao.Log.Logger;
        }
    }
}
