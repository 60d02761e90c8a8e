/*
 * Declares TrackingHandler, a delegate that takes only the sender and returns nothing.
 */
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.Control {
	public delegate void TrackingHandler(object sender);
}
