using log4net;

namespace Prilarix.TouTiao.Client.Controls
{
    public abstract partial class UserControlPopup
    {
        // The log the popups write their caught errors to (SmartAddMain, ModuleAdConvert: logger.Error):
        // the client's TouTiao log.
        protected static ILog logger
        {
            get { return Prilarix.TouTiao.Log.Logger; }
        }
    }
}
