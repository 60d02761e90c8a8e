/*
 * Runs a delegate on the WPF dispatcher that owns a given DispatcherObject, or on the current
 * Application's dispatcher when no target is passed. Both methods pick the target the same way and
 * throw if neither is available. When runInline is set and the caller already has dispatcher
 * access, they run the action directly. Otherwise InvokeOnDispatcherAsync queues the action with
 * BeginInvoke and returns at once, while InvokeOnDispatcher blocks in Invoke until the dispatcher
 * has run it.
 */
#pragma warning disable IDE0073
#pragma warning disable BC40000, BC50000, BC30002, BC30643, BC30311, BC30179, BC36667, BC50008, BC50010, BC50012, BC50013, BC50011, BC50014, BC50016, BC50017, BC50018, BC50024, BC50023, BC50025, BC50026, BC50027, BC50028, BC50029, BC50030, BC50031, BC50032, BC50033, BC50034, BC50035, BC50036, BC50037, BC50038, BC50039, BC36568, BC50040, BC36603
using System.Windows;

using System.Windows.Threading;
using System;
using Strings;
namespace DispatchHelpers {
    /// <summary>线程调度器</summary>
    internal class UiThreadInvoker {
        /// <summary>
        /// 使用Dispatcher.BeginInvoke 执行目标动作（检查没有就Current）
        /// </summary>
        /// <param name="action">目标动作</param>
        /// <param name="target"></param>
        /// <param name="runInline"></param>
        /// <param name="priority"></param>
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
        internal static void InvokeOnDispatcherAsync(Action action, DispatcherObject target = null, bool runInline = true, DispatcherPriority priority = DispatcherPriority.Normal) {
            DispatcherObject @object = target;
            if ((@object == null)) {
                // Application.Current is null when no WPF Application object exists in the
                // process, for example in a console host or after shutdown.
                @object = Application.Current;
            }
            if ((@object == null)) {
                // The exception message comes from the string lookup table.
                throw new System.Exception(Strings.StringLookup.GuXYJhDvbs(18848));
            }
            // With runInline false, the action is queued even when called from the dispatcher
            // thread, so it runs only after work already queued at the same or higher priority.
            if ((runInline && @object.Dispatcher.CheckAccess())) {
                action();
                return;
            }
            // The action is wrapped in a plain Action so that it matches the BeginInvoke(Delegate,
            // DispatcherPriority) overload; an exception it throws is raised on the dispatcher
            // thread, not in the caller.
            System.Action todo = new System.Action(() => {
                action();
            });
            @object.Dispatcher.BeginInvoke(todo, priority);
        }

        /// <summary>
        /// 使用Dispatcher.Invoke 执行目标动作（检查没有就Current）
        /// </summary>
        /// <param name="action">目标动作</param>
        /// <param name="target"></param>
        /// <param name="runInline"></param>
        /// <param name="priority"></param>
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
        internal static void InvokeOnDispatcher(System.Action action, DispatcherObject target = null, bool runInline = true, DispatcherPriority priority = DispatcherPriority.Normal) {
            DispatcherObject @object = target;
            if ((@object == null)) {
                @object = Application.Current;
            }
            if ((@object == null)) {
                throw new System.Exception(Strings.StringLookup.GuXYJhDvbs(18888));
            }
            if ((runInline && @object.Dispatcher.CheckAccess())) {
                action();
                return;
            }
            System.Action todo = new System.Action(() => {
                action();
            });
            // Invoke waits until the action has finished, and an exception thrown by the action
            // propagates back to this caller.
            @object.Dispatcher.Invoke(todo, priority);
        }

    }
}
