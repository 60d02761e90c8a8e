/*
 * Holds one shared log4net logger that the client query code writes its errors through.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client
{
    class ClientLog
    {
        internal static log4net.ILog Logger = Prilarix.Common.MyLogBase.GetILog(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9054), "");
    }
}
