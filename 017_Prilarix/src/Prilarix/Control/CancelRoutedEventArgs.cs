/*
 * Routed event arguments with one extra plain read-write Cancel flag that handlers share through
 * the same args instance as the event travels its route.
 */
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Control
{
    public class CancelRoutedEventArgs : RoutedEventArgs
    {
        public CancelRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {

        }
        private bool _Cancel;
        /// <summary>
        /// 取消事件的路由
        /// </summary>
        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }
    }
}
