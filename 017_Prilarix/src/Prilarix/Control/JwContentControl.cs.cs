/*
 * Content control that relays Closing calls to ClosingEvent subscribers, passing the sender
 * unchanged.
 */
using System;
using System.Windows.Controls;

namespace Prilarix.Control;

public class JwContentControl : ContentControl
{
	public event Action<object> ClosingEvent;

	public void Closing(object sender)
	{
		ClosingEvent?.Invoke(sender);
	}
}
