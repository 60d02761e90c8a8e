/*
 * Runs an action on a WPF dispatcher's thread. The two full methods pick the dispatcher from the
 * given control, or from the running Application when none is given, and throw if neither exists.
 * If the caller is already on that thread and the check is on, the action runs inline. Otherwise
 * BeginInvoke queues it and returns at once, while Invoke waits for it. The other overloads only
 * forward, with the control first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.KuaiShou
{
	public class InvokeHelper
	{
		// 036 BatchAddPreviewItemGridData posts its status update with this priority (a choice: the normal one).
		public const DispatcherPriority OPT_UPDATE = DispatcherPriority.Normal;

		// The same call with the control first and the priority last (BatchAddPreviewItemGridData).
		public static void BeginInvoke(DispatcherObject aControl, Action aAction, DispatcherPriority aPriority)
		{
			BeginInvoke(aAction, aControl, true, aPriority);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void BeginInvoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
		{
			// The control falls back to Application.Current; the exception below is reached only
			// when there is no control and no Application.
			DispatcherObject obj = aControl;
			if (obj == null)
			{
				obj = Application.Current;
			}
			DispatcherObject dispatcherObject = obj;
			if (dispatcherObject == null)
			{
				throw new Exception("No dispatcher is available.");
			}
			// Called from the dispatcher's own thread, this "begin" form runs the action at once
			// and ignores aPriority; passing checkAccess false makes it always queue.
			if (checkAccess && dispatcherObject.Dispatcher.CheckAccess())
			{
				aAction.Invoke();
				return;
			}
			// The action is queued at aPriority and the call returns without waiting.
			dispatcherObject.Dispatcher.BeginInvoke(new Action(delegate()
			{
				aAction();
			}), aPriority, new object[]
			{

			});
		}

		// The client's screens and App call the control-first form (control, action, method name, flag):
		// it is Prilarix.Control.InvokeHelper's, which these forward to.
		public static void Invoke(DispatcherObject aControl, Action aAction, string aMethodName = "", int ignoreDispatcherObjectNullNotOk = 0)
		{
			Prilarix.Control.InvokeHelper.Invoke(aControl, aAction, aMethodName, ignoreDispatcherObjectNullNotOk);
		}

		public static void BeginInvoke(DispatcherObject aControl, Action aAction, string aMethodName = "", int ignoreDispatcherObjectNullNotOk = 0)
		{
			Prilarix.Control.InvokeHelper.BeginInvoke(aControl, aAction, aMethodName, ignoreDispatcherObjectNullNotOk);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Invoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
		{
			DispatcherObject obj = aControl;
			if (obj == null)
			{
				obj = Application.Current;
			}
			DispatcherObject dispatcherObject = obj;
			if (dispatcherObject == null)
			{
				throw new Exception("No dispatcher is available.");
			}
			// Same inline shortcut as BeginInvoke; the priority only matters when the call is
			// marshalled.
			if (checkAccess && dispatcherObject.Dispatcher.CheckAccess())
			{
				aAction.Invoke();
				return;
			}
			// Blocks the caller until the action has run on the dispatcher thread; an exception
			// from the action is raised to the caller.
			dispatcherObject.Dispatcher.Invoke(delegate()
			{
				aAction();
			}, aPriority);
		}
	}
}
