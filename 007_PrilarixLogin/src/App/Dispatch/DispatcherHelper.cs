/*
 * Runs an action on the WPF dispatcher that owns a given object, or on the current application's
 * dispatcher if no object is given. InvokeAsync queues the action and returns at once. InvokeSync
 * waits until the action has run. Both first check whether the caller is already on that
 * dispatcher's thread. If it is and runInline is true, the action runs immediately instead of
 * going through the queue. Each call wraps the action in a small holder object, and the dispatcher
 * is handed a delegate to that holder's method.
 */
using StringLookup;

namespace App.Dispatch
{
    internal class DispatcherHelper
    {
        /// <summary>
        /// When no target is given, the dispatcher comes from Application.Current. If there is no
        /// target and no application, the method throws. When the caller is on the dispatcher
        /// thread and runInline is true, the action runs at once and any exception reaches the
        /// caller. Otherwise BeginInvoke queues the action at the given priority and returns before
        /// it runs, so any exception is raised later on the dispatcher thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static void InvokeAsync(System.Action action, System.Windows.Threading.DispatcherObject target = null, bool runInline = true, System.Windows.Threading.DispatcherPriority priority = System.Windows.Threading.DispatcherPriority.Normal)
        {
            DispatcherHelper.AsyncActionHolder holder = new DispatcherHelper.AsyncActionHolder();
            holder.Callback = action;
            System.Windows.Threading.DispatcherObject owner = target;
            if (owner == null) {
                owner = System.Windows.Application.Current;
            }
            if (owner == null) {
                throw new System.Exception(StringLookup.StringTable.Get(9166));
            }
            // CheckAccess is true only on the dispatcher's own thread. Running inline there skips
            // a trip through the queue; passing runInline false forces queuing even on that
            // thread.
            if (runInline && owner.Dispatcher.CheckAccess()) {
                holder.Callback.Invoke();
            } else {
                owner.Dispatcher.BeginInvoke(new System.Action(holder.RunAsync), priority, new object[0]);
            }
        }

        /// <summary>
        /// Resolves the dispatcher and runs inline under the same rules as InvokeAsync. The
        /// difference is Dispatcher.Invoke, which blocks the calling thread until the action
        /// finishes and passes any exception back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeSync(System.Action action, System.Windows.Threading.DispatcherObject target = null, bool runInline = true, System.Windows.Threading.DispatcherPriority priority = System.Windows.Threading.DispatcherPriority.Normal)
        {
            DispatcherHelper.SyncActionHolder holder = new DispatcherHelper.SyncActionHolder();
            holder.Callback = action;
            System.Windows.Threading.DispatcherObject owner = target;
            if (owner == null) {
                owner = System.Windows.Application.Current;
            }
            if (owner == null) {
                throw new System.Exception(StringLookup.StringTable.Get(9206));
            }
            if (runInline && owner.Dispatcher.CheckAccess()) {
                holder.Callback.Invoke();
            } else {
                owner.Dispatcher.Invoke(new System.Action(holder.RunSync), priority, new object[0]);
            }
        }

        /// <summary>
        /// Wraps the action so BeginInvoke gets a delegate bound to this instance's RunAsync.
        /// </summary>
        private sealed class AsyncActionHolder
        {
            public System.Action Callback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            internal void RunAsync()
            {
                Callback.Invoke();
            }
        }

        /// <summary>
        /// Wraps the action so Dispatcher.Invoke gets a delegate bound to this instance's RunSync.
        /// </summary>
        private sealed class SyncActionHolder
        {
            public System.Action Callback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            internal void RunSync()
            {
                Callback.Invoke();
            }
        }
    }
}
