using log4net;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// The import's logger under the name CsvImportHelper uses: the editor's log (LogHelper.Log).
    /// </summary>
    internal static class NlogHelper
    {
        internal static ILog Logger => LogHelper.Log;
    }
}
