using System;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExGridDataV3 logs its errors as this.Error(ex): the ExControl logger.
    /// </summary>
    internal static class ExGridDataV3Log
    {
        internal static void Error(this ExGridDataV3 aGrid, Exception ex)
        {
            ExLogger.Log.Error(ex);
        }
    }
}
