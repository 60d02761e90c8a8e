/*
 * Exposes one static log4net logger that callers share.
 */
namespace Logging
{
     internal class AppLogger
    {
        /// <summary>
        /// Created once when the type first initializes, with no second name.
        /// </summary>
        internal static log4net.ILog Log = Prilarix.Common.MyLogBase.GetILog(StringTable.dMO2i2Fvtu(252), string.Empty);//未分组自动生成typename 
    }
}
