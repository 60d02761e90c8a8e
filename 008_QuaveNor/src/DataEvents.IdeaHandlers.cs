/*
 * Adds and removes subscriber delegates on the delegate fields of DataEvents without taking a
 * lock. Each method reads a field and builds a new invocation list from it with Delegate.Combine
 * or Delegate.Remove. It then publishes that list with Interlocked.CompareExchange and retries
 * until no other thread has changed the field in between. Delegates are immutable, so code reading
 * a field sees either the old list or the new one, never a half-built one. Each method touches
 * only its own field, so calls on different fields never contend with each other.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Appends value to the invocation list in GroupKsReport_AddArrayEvent. For example, if the
        /// field holds A, one pass builds A+B and swaps it in; a later invocation of the field runs
        /// A, then B.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddGroupKsReportAddArrayHandler(GroupKsReport_AddArray_Event value)
        {
            // This plain read may be stale under concurrency. That does no harm, because a stale
            // snapshot makes the swap below fail, and the swap hands back the fresh value for the
            // next pass.
            GroupKsReport_AddArray_Event current = GroupKsReport_AddArrayEvent;
            GroupKsReport_AddArray_Event previous;


            // Without contention the body runs once. It repeats once for each write another thread
            // slips in between the read and the swap, so a thread may retry but never blocks.
            do
            {
                // previous is both the list the new one is built from and the exact reference the
                // swap must still find in the field.
                previous = current;
                // Combine returns Delegate, hence the cast back to the field's type. Combine(null,
                // value) returns value itself, so the first subscriber is stored directly, and a
                // null value returns previous unchanged.
                GroupKsReport_AddArray_Event updated =
                    (GroupKsReport_AddArray_Event)System.Delegate.Combine(previous, value);
                // The swap writes updated only if the field still holds previous by reference, and
                // it returns whatever was there. The loop test casts to object so it also compares
                // references. A delegate != would compare invocation lists by value and could end
                // the loop after a failed swap if another thread had stored an equal but distinct
                // list.
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupKsReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of GroupKsReport_AddArrayEvent. Delegate.Remove drops the last
        /// occurrence of value's invocation list, so A+B+A with A removed becomes A+B, not B+A.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveGroupKsReportAddArrayHandler(GroupKsReport_AddArray_Event value)
        {
            // Snapshot of the current list. If it is null, Remove below returns null and the field
            // stays empty.
            GroupKsReport_AddArray_Event current = GroupKsReport_AddArrayEvent;
            GroupKsReport_AddArray_Event previous;


            do
            {
                previous = current;
                // Remove returns null when the last handler goes, which puts the field back to
                // having no subscribers. It returns previous itself when value is not in the list.
                GroupKsReport_AddArray_Event updated =
                    (GroupKsReport_AddArray_Event)System.Delegate.Remove(previous, value);
                // When nothing was removed, the swap writes the same reference back; the field is
                // unchanged and the loop still ends.
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupKsReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to GroupTtReport_AddArrayEvent. Under contention: this thread reads A,
        /// another thread stores A+C, and the swap returns A+C, which is not A, so the second pass
        /// builds A+C+B and that one succeeds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddGroupTtReportAddArrayHandler(GroupTtReport_AddArray_Event value)
        {
            // The value read here is only a first guess, and later passes take it from the swap's
            // return value instead of re-reading the field.
            GroupTtReport_AddArray_Event current = GroupTtReport_AddArrayEvent;
            GroupTtReport_AddArray_Event previous;


            do
            {
                previous = current;
                // The new list is a fresh delegate instance, so any caller already invoking the
                // old list keeps running the old set of handlers.
                GroupTtReport_AddArray_Event updated =
                    (GroupTtReport_AddArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupTtReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of GroupTtReport_AddArrayEvent. If the same handler was added twice, one
        /// call removes only one copy, so the handler is still invoked once per invocation of the
        /// list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveGroupTtReportAddArrayHandler(GroupTtReport_AddArray_Event value)
        {
            GroupTtReport_AddArray_Event current = GroupTtReport_AddArrayEvent;
            GroupTtReport_AddArray_Event previous;


            do
            {
                previous = current;
                // A null value makes Remove return previous unchanged, so the field is left as it
                // was.
                GroupTtReport_AddArray_Event updated =
                    (GroupTtReport_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupTtReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to GroupHcReport_AddArrayEvent. Duplicates are not filtered: adding the
        /// same handler twice makes it run twice each time the list is invoked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddGroupHcReportAddArrayHandler(GroupHcReport_AddArray_Event value)
        {
            GroupHcReport_AddArray_Event current = GroupHcReport_AddArrayEvent;
            GroupHcReport_AddArray_Event previous;


            do
            {
                previous = current;
                // Combine places value after the existing handlers, which sets the order they are
                // invoked in.
                GroupHcReport_AddArray_Event updated =
                    (GroupHcReport_AddArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupHcReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of GroupHcReport_AddArrayEvent. If value is itself a multicast delegate
        /// such as B+C, it is removed only where B and C appear next to each other in that order.
        /// Otherwise the list is left untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveGroupHcReportAddArrayHandler(GroupHcReport_AddArray_Event value)
        {
            GroupHcReport_AddArray_Event current = GroupHcReport_AddArrayEvent;
            GroupHcReport_AddArray_Event previous;


            do
            {
                previous = current;
                GroupHcReport_AddArray_Event updated =
                    (GroupHcReport_AddArray_Event)System.Delegate.Remove(previous, value);
                // A failed swap leaves the field as the other thread wrote it, so its change is
                // never lost; this thread rebuilds on top of it.
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupHcReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to GroupBfReport_AddArrayEvent. The NoInlining attribute keeps the JIT
        /// from inlining this method into its callers; it does not change what the method does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddGroupBfReportAddArrayHandler(GroupBfReport_AddArray_Event value)
        {
            GroupBfReport_AddArray_Event current = GroupBfReport_AddArrayEvent;
            GroupBfReport_AddArray_Event previous;


            do
            {

                previous = current;
                // Building updated before the swap keeps the field from ever holding anything but
                // a complete list.
                GroupBfReport_AddArray_Event updated =
                    (GroupBfReport_AddArray_Event)System.Delegate.Combine(previous, value);

                // CompareExchange<T> needs a reference type, which the delegate field is, and it
                // compares by reference, not by delegate equality.
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupBfReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of GroupBfReport_AddArrayEvent. Removing from an empty field is
        /// harmless: Remove(null, value) returns null, and the swap stores null over null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveGroupBfReportAddArrayHandler(GroupBfReport_AddArray_Event value)
        {
            GroupBfReport_AddArray_Event current = GroupBfReport_AddArrayEvent;
            GroupBfReport_AddArray_Event previous;


            do
            {
                previous = current;
                // Remove matches handlers by target and method. A separately created delegate for
                // the same method on the same object therefore removes the one added earlier, so
                // callers need not keep the original instance.
                GroupBfReport_AddArray_Event updated =
                    (GroupBfReport_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref GroupBfReport_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaInfo_AddArrayEvent. Handlers run in the order they were added,
        /// because each Combine puts the new one at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaInfoAddArrayHandler(IdeaInfo_AddArray_Event value)
        {
            // Initial snapshot, corrected by the swap's return value if it is out of date.
            IdeaInfo_AddArray_Event current = IdeaInfo_AddArrayEvent;
            IdeaInfo_AddArray_Event previous;


            do
            {
                previous = current;
                // With previous null and value D, updated is D itself rather than a one-element
                // wrapper.
                IdeaInfo_AddArray_Event updated =
                    (IdeaInfo_AddArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaInfo_AddArrayEvent. If value is absent, the field keeps the same
        /// instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaInfoAddArrayHandler(IdeaInfo_AddArray_Event value)
        {
            IdeaInfo_AddArray_Event current = IdeaInfo_AddArrayEvent;
            IdeaInfo_AddArray_Event previous;


            do
            {
                previous = current;
                // Given A+B+C with B removed, Remove yields A+C, a new instance; A+B+C itself is
                // not altered.
                IdeaInfo_AddArray_Event updated =
                    (IdeaInfo_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaTenInfo_AddArrayEvent. It follows the same read, combine and swap
        /// loop as the other add methods, on this field alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaTenInfoAddArrayHandler(IdeaTenInfo_AddArray_Event value)
        {
            IdeaTenInfo_AddArray_Event current = IdeaTenInfo_AddArrayEvent;
            IdeaTenInfo_AddArray_Event previous;


            do
            {
                previous = current;
                IdeaTenInfo_AddArray_Event updated =
                    (IdeaTenInfo_AddArray_Event)System.Delegate.Combine(previous, value);
                // A successful swap returns previous, which makes the loop test false and ends the
                // method.
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaTenInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaTenInfo_AddArrayEvent. A concurrent add and remove on this field
        /// are both kept, because whichever swap loses rebuilds from the winner's list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaTenInfoAddArrayHandler(IdeaTenInfo_AddArray_Event value)
        {
            IdeaTenInfo_AddArray_Event current = IdeaTenInfo_AddArrayEvent;
            IdeaTenInfo_AddArray_Event previous;


            do
            {
                previous = current;
                // Removing the only handler D gives null, not an empty delegate, so the field
                // reads as null afterwards.
                IdeaTenInfo_AddArray_Event updated =
                    (IdeaTenInfo_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaTenInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaTtInfo_AddArrayEvent. Two threads adding at once both land: the
        /// loser's swap fails, and it combines again onto the winner's list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaTtInfoAddArrayHandler(IdeaTtInfo_AddArray_Event value)
        {
            IdeaTtInfo_AddArray_Event current = IdeaTtInfo_AddArrayEvent;
            IdeaTtInfo_AddArray_Event previous;


            do
            {
                previous = current;
                // Adding null here returns previous, so the swap stores the same reference and
                // nothing changes.
                IdeaTtInfo_AddArray_Event updated =
                    (IdeaTtInfo_AddArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaTtInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaTtInfo_AddArrayEvent. Only the last matching occurrence goes, so
        /// with A+B+A one call leaves A+B and a second call leaves B.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaTtInfoAddArrayHandler(IdeaTtInfo_AddArray_Event value)
        {
            IdeaTtInfo_AddArray_Event current = IdeaTtInfo_AddArrayEvent;
            IdeaTtInfo_AddArray_Event previous;


            do
            {
                previous = current;
                IdeaTtInfo_AddArray_Event updated =
                    (IdeaTtInfo_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaTtInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to Plan_IdeaTtInfo_AddArrayEvent. This field is separate from
        /// IdeaTtInfo_AddArrayEvent, so a handler added here is not part of that list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddPlanIdeaTtInfoAddArrayHandler(Plan_IdeaTtInfo_AddArray_Event value)
        {
            Plan_IdeaTtInfo_AddArray_Event current = Plan_IdeaTtInfo_AddArrayEvent;
            Plan_IdeaTtInfo_AddArray_Event previous;


            do
            {
                previous = current;
                // Combine throws if its two delegates differ in type; previous and value share the
                // field's type, so that cannot arise here.
                Plan_IdeaTtInfo_AddArray_Event updated =
                    (Plan_IdeaTtInfo_AddArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref Plan_IdeaTtInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of Plan_IdeaTtInfo_AddArrayEvent. Removing here does not touch the same
        /// handler in IdeaTtInfo_AddArrayEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemovePlanIdeaTtInfoAddArrayHandler(Plan_IdeaTtInfo_AddArray_Event value)
        {
            Plan_IdeaTtInfo_AddArray_Event current = Plan_IdeaTtInfo_AddArrayEvent;
            Plan_IdeaTtInfo_AddArray_Event previous;


            do
            {
                previous = current;
                Plan_IdeaTtInfo_AddArray_Event updated =
                    (Plan_IdeaTtInfo_AddArray_Event)System.Delegate.Remove(previous, value);
                // The swap returns the field's value at the moment of the attempt, which may be
                // newer than previous if another thread wrote in between.
                current =
                    System.Threading.Interlocked.CompareExchange(ref Plan_IdeaTtInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaHcInfo_AddArrayEvent, leaving every handler already in the list in
        /// place and ahead of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaHcInfoAddArrayHandler(IdeaHcInfo_AddArray_Event value)
        {
            IdeaHcInfo_AddArray_Event current = IdeaHcInfo_AddArrayEvent;
            IdeaHcInfo_AddArray_Event previous;


            do
            {
                previous = current;
                // For example, previous E and value F give E+F; if previous is E+F and value F
                // again, the result is E+F+F.
                IdeaHcInfo_AddArray_Event updated =
                    (IdeaHcInfo_AddArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaHcInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaHcInfo_AddArrayEvent. Adding and then removing the same handler
        /// restores a list equal to the one before, though it may be a different instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaHcInfoAddArrayHandler(IdeaHcInfo_AddArray_Event value)
        {
            IdeaHcInfo_AddArray_Event current = IdeaHcInfo_AddArrayEvent;
            IdeaHcInfo_AddArray_Event previous;


            do
            {
                previous = current;
                IdeaHcInfo_AddArray_Event updated =
                    (IdeaHcInfo_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaHcInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaBfInfo_AddArrayEvent. No thread waits on a lock here; a swap that
        /// loses only costs another Combine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaBfInfoAddArrayHandler(IdeaBfInfo_AddArray_Event value)
        {
            IdeaBfInfo_AddArray_Event current = IdeaBfInfo_AddArrayEvent;
            IdeaBfInfo_AddArray_Event previous;


            do
            {
                previous = current;
                IdeaBfInfo_AddArray_Event updated =
                    (IdeaBfInfo_AddArray_Event)System.Delegate.Combine(previous, value);
                // The field is passed by ref so the swap acts on the shared field itself, not on a
                // copy in this method.
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaBfInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaBfInfo_AddArrayEvent. If the list is A+B and another thread
        /// removes A first, this call's retry removes B from B, leaving null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaBfInfoAddArrayHandler(IdeaBfInfo_AddArray_Event value)
        {
            IdeaBfInfo_AddArray_Event current = IdeaBfInfo_AddArrayEvent;
            IdeaBfInfo_AddArray_Event previous;


            do
            {
                previous = current;
                IdeaBfInfo_AddArray_Event updated =
                    (IdeaBfInfo_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaBfInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaKsInfo_AddArrayEvent. A handler added twice runs twice, so a caller
        /// subscribing more than once should remove once per add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaKsInfoAddArrayHandler(IdeaKsInfo_AddArray_Event value)
        {
            IdeaKsInfo_AddArray_Event current = IdeaKsInfo_AddArrayEvent;
            IdeaKsInfo_AddArray_Event previous;


            do
            {
                previous = current;
                // The cast cannot fail here, since Combine of two delegates of this type returns
                // one of them or a new delegate of the same type.
                IdeaKsInfo_AddArray_Event updated =
                    (IdeaKsInfo_AddArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaKsInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaKsInfo_AddArrayEvent. Remove never throws when value is missing;
        /// it returns the list unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaKsInfoAddArrayHandler(IdeaKsInfo_AddArray_Event value)
        {
            IdeaKsInfo_AddArray_Event current = IdeaKsInfo_AddArrayEvent;
            IdeaKsInfo_AddArray_Event previous;


            do
            {
                previous = current;
                IdeaKsInfo_AddArray_Event updated =
                    (IdeaKsInfo_AddArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaKsInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to the AdvProgramIdeaInfo_AddArrayEvent field. That identifier names both
        /// the delegate type and the field: in the local declarations C# reads it as the type, and
        /// in the initializer and the ref argument it reads it as the field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddAdvProgramIdeaInfoAddArrayHandler(AdvProgramIdeaInfo_AddArrayEvent value)
        {
            AdvProgramIdeaInfo_AddArrayEvent current = AdvProgramIdeaInfo_AddArrayEvent;
            AdvProgramIdeaInfo_AddArrayEvent previous;


            do
            {
                previous = current;
                AdvProgramIdeaInfo_AddArrayEvent updated =
                    (AdvProgramIdeaInfo_AddArrayEvent)System.Delegate.Combine(previous, value);
                // Here too the first argument is the field, and the loop exits only when the swap
                // found previous by reference.
                current =
                    System.Threading.Interlocked.CompareExchange(ref AdvProgramIdeaInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of the AdvProgramIdeaInfo_AddArrayEvent field, with the same
        /// type-and-field naming as the add method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveAdvProgramIdeaInfoAddArrayHandler(AdvProgramIdeaInfo_AddArrayEvent value)
        {
            AdvProgramIdeaInfo_AddArrayEvent current = AdvProgramIdeaInfo_AddArrayEvent;
            AdvProgramIdeaInfo_AddArrayEvent previous;


            do
            {
                previous = current;
                // Removing the only subscriber leaves null in the field, as with the other fields.
                AdvProgramIdeaInfo_AddArrayEvent updated =
                    (AdvProgramIdeaInfo_AddArrayEvent)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref AdvProgramIdeaInfo_AddArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaInfo_UpdateArrayEvent. This field is distinct from
        /// IdeaInfo_AddArrayEvent, so handlers on one are not run through the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaInfoUpdateArrayHandler(IdeaInfo_UpdateArray_Event value)
        {
            IdeaInfo_UpdateArray_Event current = IdeaInfo_UpdateArrayEvent;
            IdeaInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaInfo_UpdateArray_Event updated =
                    (IdeaInfo_UpdateArray_Event)System.Delegate.Combine(previous, value);
                // Success is judged by the returned reference, not by re-reading the field, since
                // the field may change again right after the swap.
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaInfo_UpdateArrayEvent. Only handlers on this update field are
        /// affected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaInfoUpdateArrayHandler(IdeaInfo_UpdateArray_Event value)
        {
            IdeaInfo_UpdateArray_Event current = IdeaInfo_UpdateArrayEvent;
            IdeaInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaInfo_UpdateArray_Event updated =
                    (IdeaInfo_UpdateArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to the IdeaInfo_UpdateArray_Ten field, which holds the
        /// IdeaTenInfo_UpdateArray_Event list. Changes to this handler set must target that field,
        /// not IdeaInfo_UpdateArrayEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaTenInfoUpdateArrayHandler(IdeaTenInfo_UpdateArray_Event value)
        {
            // The read and the swap both use IdeaInfo_UpdateArray_Ten; if one were pointed at
            // another field, the loop would compare against the wrong list.
            IdeaTenInfo_UpdateArray_Event current = IdeaInfo_UpdateArray_Ten;
            IdeaTenInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaTenInfo_UpdateArray_Event updated =
                    (IdeaTenInfo_UpdateArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaInfo_UpdateArray_Ten, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of the IdeaInfo_UpdateArray_Ten field, the same field its add method
        /// writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaTenInfoUpdateArrayHandler(IdeaTenInfo_UpdateArray_Event value)
        {
            IdeaTenInfo_UpdateArray_Event current = IdeaInfo_UpdateArray_Ten;
            IdeaTenInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaTenInfo_UpdateArray_Event updated =
                    (IdeaTenInfo_UpdateArray_Event)System.Delegate.Remove(previous, value);
                // Again the swap targets IdeaInfo_UpdateArray_Ten, matching the read above.
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaInfo_UpdateArray_Ten, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to Plan_IdeaTtInfo_UpdateArrayEvent. Each call runs the loop on this one
        /// field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddPlanIdeaTtInfoUpdateArrayHandler(Plan_IdeaTtInfo_UpdateArray_Event value)
        {
            Plan_IdeaTtInfo_UpdateArray_Event current = Plan_IdeaTtInfo_UpdateArrayEvent;
            Plan_IdeaTtInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                Plan_IdeaTtInfo_UpdateArray_Event updated =
                    (Plan_IdeaTtInfo_UpdateArray_Event)System.Delegate.Combine(previous, value);
                // On success the field holds updated, and the old list stays valid for any caller
                // still invoking it.
                current =
                    System.Threading.Interlocked.CompareExchange(ref Plan_IdeaTtInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of Plan_IdeaTtInfo_UpdateArrayEvent, removing the last occurrence if
        /// value appears more than once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemovePlanIdeaTtInfoUpdateArrayHandler(Plan_IdeaTtInfo_UpdateArray_Event value)
        {
            Plan_IdeaTtInfo_UpdateArray_Event current = Plan_IdeaTtInfo_UpdateArrayEvent;
            Plan_IdeaTtInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                Plan_IdeaTtInfo_UpdateArray_Event updated =
                    (Plan_IdeaTtInfo_UpdateArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref Plan_IdeaTtInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaTtInfo_UpdateArrayEvent. Handlers already present keep their order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaTtInfoUpdateArrayHandler(IdeaTtInfo_UpdateArray_Event value)
        {
            IdeaTtInfo_UpdateArray_Event current = IdeaTtInfo_UpdateArrayEvent;
            IdeaTtInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaTtInfo_UpdateArray_Event updated =
                    (IdeaTtInfo_UpdateArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaTtInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaTtInfo_UpdateArrayEvent. The result is null if value was the only
        /// handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaTtInfoUpdateArrayHandler(IdeaTtInfo_UpdateArray_Event value)
        {
            IdeaTtInfo_UpdateArray_Event current = IdeaTtInfo_UpdateArrayEvent;
            IdeaTtInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaTtInfo_UpdateArray_Event updated =
                    (IdeaTtInfo_UpdateArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaTtInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaHcInfo_UpdateArrayEvent. A null value leaves the list as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaHcInfoUpdateArrayHandler(IdeaHcInfo_UpdateArray_Event value)
        {
            IdeaHcInfo_UpdateArray_Event current = IdeaHcInfo_UpdateArrayEvent;
            IdeaHcInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaHcInfo_UpdateArray_Event updated =
                    (IdeaHcInfo_UpdateArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaHcInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaHcInfo_UpdateArrayEvent. A value not in the list leaves the same
        /// instance in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaHcInfoUpdateArrayHandler(IdeaHcInfo_UpdateArray_Event value)
        {
            IdeaHcInfo_UpdateArray_Event current = IdeaHcInfo_UpdateArrayEvent;
            IdeaHcInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaHcInfo_UpdateArray_Event updated =
                    (IdeaHcInfo_UpdateArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaHcInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to IdeaBfInfo_UpdateArrayEvent. Under contention it retries on the latest
        /// list until its swap succeeds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddIdeaBfInfoUpdateArrayHandler(IdeaBfInfo_UpdateArray_Event value)
        {
            IdeaBfInfo_UpdateArray_Event current = IdeaBfInfo_UpdateArrayEvent;
            IdeaBfInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaBfInfo_UpdateArray_Event updated =
                    (IdeaBfInfo_UpdateArray_Event)System.Delegate.Combine(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaBfInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Takes value out of IdeaBfInfo_UpdateArrayEvent. A remove racing with an add on this
        /// field keeps both effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveIdeaBfInfoUpdateArrayHandler(IdeaBfInfo_UpdateArray_Event value)
        {
            IdeaBfInfo_UpdateArray_Event current = IdeaBfInfo_UpdateArrayEvent;
            IdeaBfInfo_UpdateArray_Event previous;


            do
            {
                previous = current;
                IdeaBfInfo_UpdateArray_Event updated =
                    (IdeaBfInfo_UpdateArray_Event)System.Delegate.Remove(previous, value);
                current =
                    System.Threading.Interlocked.CompareExchange(ref IdeaBfInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }

        /// <summary>
        /// Appends value to the AdvProgramIdeaInfo_UpdateArrayEvent field. As with its add-array
        /// counterpart, the same identifier names both the delegate type and the field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddAdvProgramIdeaInfoUpdateArrayHandler(AdvProgramIdeaInfo_UpdateArrayEvent value)
        {
            AdvProgramIdeaInfo_UpdateArrayEvent current = AdvProgramIdeaInfo_UpdateArrayEvent;
            AdvProgramIdeaInfo_UpdateArrayEvent previous;


            do
            {
                previous = current;
                AdvProgramIdeaInfo_UpdateArrayEvent updated =
                    (AdvProgramIdeaInfo_UpdateArrayEvent)System.Delegate.Combine(previous, value);
                // The swap and the reference test after it end the loop only once updated has been
                // stored over the exact list it was built from.
                current =
                    System.Threading.Interlocked.CompareExchange(ref AdvProgramIdeaInfo_UpdateArrayEvent, updated,
                        previous);
            } while (current != (object)previous);
        }
    }
}
