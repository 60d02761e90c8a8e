/*
 * Carries the arguments of a message as an object array, together with a flag for outgoing
 * messages and a handled flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Data;
using log4net;

namespace Prilarix.ExControl.Messages
{
    internal class MessageArgs
    {
        internal MessageArgs()
        {
        }
        internal MessageArgs(object[] args)
        {
            this.args = args;
        }
        internal MessageArgs(object[] args, bool isOutMsg)
        {
            this.args = args;
            this.isOutMsg = isOutMsg;
        }
        /// <summary>
        /// No constructor sets it, so it starts false.
        /// </summary>
        internal bool isHandled;
        internal object[] args = null;
        internal bool isOutMsg = false;
    }
}
