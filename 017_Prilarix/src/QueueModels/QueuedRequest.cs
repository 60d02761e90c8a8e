/*
 * Holds one pending window request: the time it was issued and whether it asks to show the window
 * (true) or hide it (false). Producers fill it through the setters, and the consumer reads both
 * values to decide whether the request is stale and which action to run.
 */
using System;
using System.Collections.Concurrent;

namespace QueueModels
{
    class QueuedRequest
    {
        /// <summary>
        /// Compared against the last handled timestamp, so an older request can be dropped.
        /// </summary>
        private DateTime timestamp;
        /// <summary>
        /// True selects the show path and false the hide path.
        /// </summary>
        private bool showRequested;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DateTime GetTimestamp()
        {
            return timestamp;
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetTimestamp(DateTime a)
        {
            timestamp = a;
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool GetShowRequested()
        {
            return showRequested;
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetShowRequested(bool a)
        {
            showRequested = a;
        }
    }
}
