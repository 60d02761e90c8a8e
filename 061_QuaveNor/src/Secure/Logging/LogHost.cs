/*
 * Creates the log4net logger through MyLogBase.GetILog on first use of Logger, then keeps
 * returning it.
 */
using log4net;

namespace Secure.Logging
{
    internal class LogHost
    {
        private static ILog _logger = null;
        internal static ILog Logger
        {
            get
            {
                return _logger ?? (_logger = Prilarix.Common.MyLogBase.GetILog(Resources.StringLookup.gfFs99K7AT(566), Resources.StringLookup.gfFs99K7AT(578)));
            }
        }
    }
}
