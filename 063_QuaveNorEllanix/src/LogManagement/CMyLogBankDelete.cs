/*
 * Lazily creates one log4net logger through MyLogBase.GetILog, named after this class, and caches
 * it in a static field for later reads.
 */
using System.Reflection;
using Prilarix.Common;
using log4net;

namespace QuaveNor.Ellanix.LogManagement
{
    class CMyLogBankDelete
    {
        private static ILog _ilog = null;
        public static ILog ilog
        {
            get
            {
                if (_ilog == null)
                {
                    // GetCurrentMethod returns this getter, so DeclaringType is this class.
                    _ilog = MyLogBase.GetILog(MethodBase.GetCurrentMethod().DeclaringType.FullName, "");
                }
                return _ilog;
            }
        }
    }
}
