using log4net;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// The screens' log (LOG.Instance.Logger in the smart-add screens; Instance.Logger in
    /// ModuleTree), which no part holds: one log4net logger of the client's controls.
    /// </summary>
    public class LOG
    {
        public static LOG Instance { get; } = new LOG();

        public ILog Logger { get; } = LogManager.GetLogger(typeof(LOG));

        // The form SmartAdd's placement module logs through (LOG.WriteLog(text, ex)): the same logger.
        public static void WriteLog(string message, System.Exception ex)
        {
            Instance.Logger.Error(message, ex);
        }
    }
}
