/*
 * Exposes a set of internal report events on DataEvents, covering both array-add notifications and
 * statistics notifications, each with explicit add and remove accessors instead of
 * compiler-generated ones. Every accessor passes the class's backing delegate field by reference
 * to one of two shared generic helpers. The helpers change that field with a compare-and-swap
 * retry loop, so subscribing and unsubscribing from several threads at once does not lose a
 * concurrent change. Raising the events happens elsewhere; these accessors only manage the
 * subscriber lists.
 */
using System;
using System.Threading;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Builds a new combined delegate from the observed value and installs it only if the field
        /// still holds that value. Example: thread A reads d1 while thread B installs d1+h2. A's
        /// swap then fails and returns d1+h2, so A retries and combines onto d1+h2, and neither
        /// handler is lost. On a null field, Delegate.Combine returns the new handler alone.
        /// </summary>
        private static void AddHandler<T>(ref T field, T value) where T : Delegate
        {
            // A plain read is enough here, because a stale value makes the first CompareExchange
            // fail and hand back the current one.
            T current = field;
            T snapshot;
            do
            {
                snapshot = current;
                T combined = (T)Delegate.Combine(snapshot, value);
                // CompareExchange writes only when the field still references snapshot, and it
                // always returns what it found. A reference match therefore means the write
                // happened.
                current = Interlocked.CompareExchange(ref field, combined, snapshot);
            } while (!ReferenceEquals(current, snapshot));
        }

        /// <summary>
        /// Mirrors AddHandler with Delegate.Remove, which drops the last occurrence of value's
        /// invocation list. If value was never subscribed, reduced is the same reference as
        /// snapshot, so the swap succeeds trivially and the field is unchanged. Removing the only
        /// handler leaves the field null.
        /// </summary>
        private static void RemoveHandler<T>(ref T field, T value) where T : Delegate
        {
            T current = field;
            T snapshot;
            do
            {
                snapshot = current;
                // Delegate.Remove returns a new instance whenever it changes the list, so the
                // reference comparison below can still detect a concurrent change.
                T reduced = (T)Delegate.Remove(snapshot, value);
                current = Interlocked.CompareExchange(ref field, reduced, snapshot);
            } while (!ReferenceEquals(current, snapshot));
        }

        #region AccountRegionReport_AddArray_Event

        /// <summary>
        /// Each event in the file follows this shape. The field is passed by ref so the helper
        /// swaps the class's own field, and T is inferred from the field's type, which must match
        /// the event's delegate type.
        /// </summary>
        internal event QuaveNor.AccountRegionReport_AddArray_Event AccountRegionReport_AddArray_Event
        {
            add { AddHandler(ref AccountRegionReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref AccountRegionReport_AddArrayEvent, value); }
        }

        #endregion

        #region PlanRegionReport_AddArray_Event

        internal event QuaveNor.PlanRegionReport_AddArray_Event PlanRegionReport_AddArray_Event
        {
            add { AddHandler(ref PlanRegionReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref PlanRegionReport_AddArrayEvent, value); }
        }

        #endregion

        #region GroupRegionReport_AddArray_Event

        internal event QuaveNor.GroupRegionReport_AddArray_Event GroupRegionReport_AddArray_Event
        {
            add { AddHandler(ref GroupRegionReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref GroupRegionReport_AddArrayEvent, value); }
        }

        #endregion

        #region AccountHourReport_AddArray_Event

        internal event QuaveNor.AccountHourReport_AddArray_Event AccountHourReport_AddArray_Event
        {
            add { AddHandler(ref AccountHourReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref AccountHourReport_AddArrayEvent, value); }
        }

        #endregion

        #region PlanHourReport_AddArray_Event

        internal event QuaveNor.PlanHourReport_AddArray_Event PlanHourReport_AddArray_Event
        {
            add { AddHandler(ref PlanHourReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref PlanHourReport_AddArrayEvent, value); }
        }

        #endregion

        #region KeywordHourReport_AddArray_Event

        /// <summary>
        /// The event name lacks the Default suffix, but both the delegate type and the backing
        /// field carry it. A rename must keep the field type matching the event type.
        /// </summary>
        internal event QuaveNor.KeywordHourReport_AddArray_EventDefault KeywordHourReport_AddArray_Event
        {
            add { AddHandler(ref KeywordHourReport_AddArrayEventDefault, value); }
            remove { RemoveHandler(ref KeywordHourReport_AddArrayEventDefault, value); }
        }

        #endregion

        #region ConvReport_AddArray_Event

        internal event QuaveNor.ConvReport_AddArray_Event ConvReport_AddArray_Event
        {
            add { AddHandler(ref ConvReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref ConvReport_AddArrayEvent, value); }
        }

        #endregion

        #region ConvCustomReport_AddArray_Event

        internal event QuaveNor.ConvCustomReport_AddArray_Event ConvCustomReport_AddArray_Event
        {
            add { AddHandler(ref ConvCustomReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref ConvCustomReport_AddArrayEvent, value); }
        }

        #endregion

        #region BribevikReport_AddArray_Event

        internal event QuaveNor.BribevikReport_AddArray_Event BribevikReport_AddArray_Event
        {
            add { AddHandler(ref BribevikReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref BribevikReport_AddArrayEvent, value); }
        }

        #endregion

        #region OcpcReport_AddArray_Event

        internal event QuaveNor.OcpcReport_AddArray_Event OcpcReport_AddArray_Event
        {
            add { AddHandler(ref OcpcReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref OcpcReport_AddArrayEvent, value); }
        }

        #endregion

        #region ReportIndex_Add_Event

        /// <summary>
        /// The ReportIndex events take a single-item Add and a Get rather than an AddArray, but
        /// they share the same lock-free accessor pattern.
        /// </summary>
        internal event QuaveNor.ReportIndex_Add_Event ReportIndex_Add_Event
        {
            add { AddHandler(ref ReportIndex_AddEvent, value); }
            remove { RemoveHandler(ref ReportIndex_AddEvent, value); }
        }

        #endregion

        #region ReportIndex_Get_Event

        internal event QuaveNor.ReportIndex_Get_Event ReportIndex_Get_Event
        {
            add { AddHandler(ref ReportIndex_GetEvent, value); }
            remove { RemoveHandler(ref ReportIndex_GetEvent, value); }
        }

        #endregion

        #region AccountReport_StatisEvent

        /// <summary>
        /// Statistics events use unqualified delegate types that resolve through the namespaces
        /// imported above rather than the QuaveNor-qualified names used earlier.
        /// </summary>
        internal event AccountReport_StatisEvent OnAccountReport_Statis
        {
            // The event is named with an On prefix because its backing field shares the delegate
            // type's name. An event called AccountReport_StatisEvent would collide with that
            // field, and ref here can only bind to the field.
            add { AddHandler(ref AccountReport_StatisEvent, value); }
            remove { RemoveHandler(ref AccountReport_StatisEvent, value); }
        }

        #endregion

        #region PlanReport_StatisEvent

        internal event PlanReport_StatisEvent OnPlanReport_Statis
        {
            add { AddHandler(ref PlanReport_StatisEvent, value); }
            remove { RemoveHandler(ref PlanReport_StatisEvent, value); }
        }

        #endregion

        #region GroupReport_StatisEvent

        internal event GroupReport_StatisEvent OnGroupReport_Statis
        {
            add { AddHandler(ref GroupReport_StatisEvent, value); }
            remove { RemoveHandler(ref GroupReport_StatisEvent, value); }
        }

        #endregion

        #region IdeaReport_StatisEvent

        internal event IdeaReport_StatisEvent OnIdeaReport_Statis
        {
            add { AddHandler(ref IdeaReport_StatisEvent, value); }
            remove { RemoveHandler(ref IdeaReport_StatisEvent, value); }
        }

        #endregion

        #region KeywordReport_StatisEvent

        internal event KeywordReport_StatisEvent OnKeywordReport_Statis
        {
            add { AddHandler(ref KeywordReport_StatisEvent, value); }
            remove { RemoveHandler(ref KeywordReport_StatisEvent, value); }
        }

        #endregion

        #region SearchwordReport_StatisEvent

        internal event SearchwordReport_StatisEvent OnSearchwordReport_Statis
        {
            add { AddHandler(ref SearchwordReport_StatisEvent, value); }
            remove { RemoveHandler(ref SearchwordReport_StatisEvent, value); }
        }

        #endregion

        #region ConvReport_StatisEvent

        internal event ConvReport_StatisEvent OnConvReport_Statis
        {
            add { AddHandler(ref ConvReport_StatisEvent, value); }
            remove { RemoveHandler(ref ConvReport_StatisEvent, value); }
        }

        #endregion

        #region BribevikReport_StatisEvent

        /// <summary>
        /// Adding another statistics event takes a backing field of the matching delegate type plus
        /// an add/remove pair like this one. Without the explicit accessors, the event would not go
        /// through the retry loop above.
        /// </summary>
        internal event BribevikReport_StatisEvent OnBribevikReport_Statis
        {
            add { AddHandler(ref BribevikReport_StatisEvent, value); }
            remove { RemoveHandler(ref BribevikReport_StatisEvent, value); }
        }

        #endregion

    }
}
