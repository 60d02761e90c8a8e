/*
 * Exposes report and group add, update and delete notifications as internal events whose add and
 * remove accessors do not use the compiler's default ones. Each accessor passes its backing
 * delegate field by reference to AttachHandler or DetachHandler. These helpers build a new
 * combined or reduced delegate and publish it with an atomic compare-and-swap, retrying whenever
 * another thread changed the field in the meantime. Subscribing and unsubscribing can thus happen
 * from several threads without a lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prilarix.Common;
using QuaveNor.Baidu;
using QuaveNor.Baidu.Feed;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Lanmenia;
using QuaveNor.Kuaishou;
using QuaveNor.Kuaishou.Model;
using QuaveNor.QH360;
using QuaveNor.Velsalix;
using QuaveNor.Sogou;
using QuaveNor.Tencent;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Each event is paired with its own backing field, so a handler added here lands only in
        /// that field's invocation list.
        /// </summary>
        internal event PlanTenReport_AddArray_Event PlanTenReport_AddArray
        {
            add { AttachHandler(ref PlanTenReport_AddArrayEvent, value); }
            remove { DetachHandler(ref PlanTenReport_AddArrayEvent, value); }
        }

        internal event PlanTtReport_AddArray_Event PlanTtReport_AddArray
        {
            add { AttachHandler(ref PlanTtReport_AddArrayEvent, value); }
            remove { DetachHandler(ref PlanTtReport_AddArrayEvent, value); }
        }

        internal event PlanHcReport_AddArray_Event PlanHcReport_AddArray
        {
            add { AttachHandler(ref PlanHcReport_AddArrayEvent, value); }
            remove { DetachHandler(ref PlanHcReport_AddArrayEvent, value); }
        }

        internal event PlanBfReport_AddArray_Event PlanBfReport_AddArray
        {
            add { AttachHandler(ref PlanBfReport_AddArrayEvent, value); }
            remove { DetachHandler(ref PlanBfReport_AddArrayEvent, value); }
        }

        internal event GroupInfo_AddArray_Event OnGroupInfo_AddArray
        {
            add { AttachHandler(ref GroupInfo_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupInfo_AddArrayEvent, value); }
        }

        internal event GroupTenInfo_AddArray_Event GroupTenInfo_AddArray
        {
            add { AttachHandler(ref GroupTenInfo_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupTenInfo_AddArrayEvent, value); }
        }

        internal event GroupTtInfo_AddArray_Event GroupTtInfo_AddArray
        {
            add { AttachHandler(ref GroupTtInfo_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupTtInfo_AddArrayEvent, value); }
        }

        internal event GroupHcInfo_AddArray_Event GroupHcInfo_AddArray
        {
            add { AttachHandler(ref GroupHcInfo_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupHcInfo_AddArrayEvent, value); }
        }

        internal event GroupBfInfo_AddArray_Event GroupBfInfo_AddArray
        {
            add { AttachHandler(ref GroupBfInfo_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupBfInfo_AddArrayEvent, value); }
        }

        internal event GroupKsInfo_AddArray_Event GroupKsInfo_AddArray
        {
            add { AttachHandler(ref GroupKsInfo_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupKsInfo_AddArrayEvent, value); }
        }

        internal event GroupInfo_UpdateArray_Event OnGroupInfo_UpdateArray
        {
            add { AttachHandler(ref GroupInfo_UpdateArrayEvent, value); }
            remove { DetachHandler(ref GroupInfo_UpdateArrayEvent, value); }
        }

        /// <summary>
        /// The backing field here is GroupInfo_UpdateArray_Ten, which follows a different naming
        /// pattern from the other fields. Any code raising this event must read that same field.
        /// </summary>
        internal event GroupTenInfo_UpdateArray_Event GroupTenInfo_UpdateArray
        {
            add { AttachHandler(ref GroupInfo_UpdateArray_Ten, value); }
            remove { DetachHandler(ref GroupInfo_UpdateArray_Ten, value); }
        }

        internal event GroupTtInfo_UpdateArray_Event GroupTtInfo_UpdateArray
        {
            add { AttachHandler(ref GroupTtInfo_UpdateArrayEvent, value); }
            remove { DetachHandler(ref GroupTtInfo_UpdateArrayEvent, value); }
        }

        internal event GroupHcInfo_UpdateArray_Event GroupHcInfo_UpdateArray
        {
            add { AttachHandler(ref GroupHcInfo_UpdateArrayEvent, value); }
            remove { DetachHandler(ref GroupHcInfo_UpdateArrayEvent, value); }
        }

        internal event GroupBfInfo_UpdateArray_Event GroupBfInfo_UpdateArray
        {
            add { AttachHandler(ref GroupBfInfo_UpdateArrayEvent, value); }
            remove { DetachHandler(ref GroupBfInfo_UpdateArrayEvent, value); }
        }

        internal event GroupKsInfo_UpdateArray_Event GroupKsInfo_UpdateArray
        {
            add { AttachHandler(ref GroupKsInfo_UpdateArrayEvent, value); }
            remove { DetachHandler(ref GroupKsInfo_UpdateArrayEvent, value); }
        }

        /// <summary>
        /// Deletion has a single event with no per-platform variants like the add and update
        /// groups.
        /// </summary>
        internal event GroupInfo_DeleteArray_Event GroupInfo_DeleteArray
        {
            add { AttachHandler(ref GroupInfo_DeleteArrayEvent, value); }
            remove { DetachHandler(ref GroupInfo_DeleteArrayEvent, value); }
        }

        internal event GroupReport_AddArray_Event OnGroupReport_AddArray
        {
            add { AttachHandler(ref GroupReport_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupReport_AddArrayEvent, value); }
        }

        internal event GroupTenReport_AddArray_Event GroupTenReport_AddArray
        {
            add { AttachHandler(ref GroupTenReport_AddArrayEvent, value); }
            remove { DetachHandler(ref GroupTenReport_AddArrayEvent, value); }
        }

        /// <summary>
        /// This is a lock-free append to a multicast delegate field. Delegate.Combine never mutates
        /// a delegate, so each attempt builds a fresh list from the value last seen.
        /// </summary>
        private static void AttachHandler<T>(ref T target, T handler) where T : Delegate
        {
            // The field is read once up front. Later reads come from CompareExchange's return
            // value, which avoids a second unsynchronised read.
            T seen = target;
            T expected;
            do
            {
                expected = seen;
                // If the field is null, Combine returns the handler itself. If it holds A, the
                // result is A followed by the handler.
                T combined = (T)Delegate.Combine(expected, handler);
                // The swap succeeds only if the field still holds expected. In either case the
                // call returns the value it found. For example, the field held A when read, but
                // another thread has set it to A+C. The call then returns A+C, the loop retries
                // with expected = A+C, and it stores A+C+B.
                seen = Interlocked.CompareExchange(ref target, combined, expected);
            }
            while (!ReferenceEquals(seen, expected));
        }

        /// <summary>
        /// This mirrors AttachHandler, but each attempt shrinks the list with Delegate.Remove
        /// instead of growing it.
        /// </summary>
        private static void DetachHandler<T>(ref T target, T handler) where T : Delegate
        {
            T seen = target;
            T expected;
            do
            {
                expected = seen;
                // Remove drops the last occurrence of handler from the list. If the handler is
                // absent, it returns expected unchanged, so the swap writes back the same
                // reference. If the handler was the only entry, the result is null, which leaves
                // the event with no subscribers.
                T reduced = (T)Delegate.Remove(expected, handler);
                // The same compare-and-retry rule applies here. A concurrent add or remove between
                // the read and the swap forces another pass, so neither change is lost.
                seen = Interlocked.CompareExchange(ref target, reduced, expected);
            }
            while (!ReferenceEquals(seen, expected));
        }
    }
}
