/*
 * Gives this editor one shared log4net logger named Editor.SogouSEM.
 */
using Prilarix.Common;
using log4net;

namespace Prilarix.Editor.SogouSEM
{
    internal class SogouLog
    {
        internal static ILog Log = MyLogBase.GetILog("Editor.SogouSEM", "");
    }
}
