/*
 * Keeps nineteen public events on DataEvents, each with hand-written add and remove accessors that
 * store subscribers in a multicast delegate field named after the event's delegate type. Every
 * accessor is marked Synchronized, so it locks the DataEvents instance, and all subscribe and
 * unsubscribe calls across these events on one instance run one at a time. Adding builds a new
 * delegate with Delegate.Combine, removing builds one with Delegate.Remove, and each result is
 * cast back to the event's own type and written over the field. Nothing here invokes the
 * delegates; the code only maintains the subscriber lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// When the field is invoked, handlers run in the order they were added; each accessor
        /// replaces the whole field rather than altering the existing delegate, because delegates
        /// are immutable.
        /// </summary>
        public event AdvProgramIdeaInfo_UpdateArrayEvent OnAdvProgramIdeaInfo_UpdateArray
        {
            // Synchronized on an instance accessor locks this object, so two threads adding at
            // once cannot both read the old field and lose one handler; any other code that locks
            // this same DataEvents instance also contends with these accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field yields just the new handler, and with a null value
                // returns the field unchanged; adding the same handler twice lists it twice, so it
                // runs twice per raise. The cast is needed because Combine returns the base
                // Delegate type.
                this.AdvProgramIdeaInfo_UpdateArrayEvent = (AdvProgramIdeaInfo_UpdateArrayEvent)Delegate.Combine(AdvProgramIdeaInfo_UpdateArrayEvent, value);
            }

            // Removal takes the same lock as adding, so an add and a remove on this event cannot
            // interleave between reading and writing the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops only the last matching occurrence: with handlers A, B, A, removing
                // A leaves A, B. Removing a handler that is not present returns the list
                // unchanged, and removing the only handler leaves the field null.
                this.AdvProgramIdeaInfo_UpdateArrayEvent = (AdvProgramIdeaInfo_UpdateArrayEvent)Delegate.Remove(AdvProgramIdeaInfo_UpdateArrayEvent, value);
            }
        }

        /// <summary>
        /// The lock is the instance, not a per-event object, so subscribing here waits on any
        /// concurrent subscription to another event of the same instance.
        /// </summary>
        public event IdeaKsInfo_UpdateArray_Event IdeaKsInfo_UpdateArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Code that read the field before this assignment keeps the old delegate, so a
                // handler added during a raise is not called by that raise.
                this.IdeaKsInfo_UpdateArrayEvent = (IdeaKsInfo_UpdateArray_Event)Delegate.Combine(IdeaKsInfo_UpdateArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // A handler removed while another thread is raising may still be called once if
                // that thread already holds the previous delegate.
                this.IdeaKsInfo_UpdateArrayEvent = (IdeaKsInfo_UpdateArray_Event)Delegate.Remove(IdeaKsInfo_UpdateArrayEvent, value);
            }
        }

        /// <summary>
        /// After the last handler is removed the field is null, so whatever invokes it must treat
        /// null as no subscribers.
        /// </summary>
        public event IdeaInfo_DeleteArray_Event IdeaInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Subscribing null passes a null value to Combine, which leaves the list as it
                // was.
                this.IdeaInfo_DeleteArrayEvent = (IdeaInfo_DeleteArray_Event)Delegate.Combine(IdeaInfo_DeleteArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IdeaInfo_DeleteArrayEvent = (IdeaInfo_DeleteArray_Event)Delegate.Remove(IdeaInfo_DeleteArrayEvent, value);
            }
        }

        public event AdvProgramIdeaInfo_DeleteArrayEvent OnAdvProgramIdeaInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.AdvProgramIdeaInfo_DeleteArrayEvent = (AdvProgramIdeaInfo_DeleteArrayEvent)Delegate.Combine(AdvProgramIdeaInfo_DeleteArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.AdvProgramIdeaInfo_DeleteArrayEvent = (AdvProgramIdeaInfo_DeleteArrayEvent)Delegate.Remove(AdvProgramIdeaInfo_DeleteArrayEvent, value);
            }
        }

        /// <summary>
        /// The report events that follow share this exact shape; only the delegate type and field
        /// differ, so a change to locking or removal rules must be repeated in every accessor.
        /// </summary>
        public event IdeaReport_AddArray_Event OnIdeaReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IdeaReport_AddArrayEvent = (IdeaReport_AddArray_Event)Delegate.Combine(IdeaReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IdeaReport_AddArrayEvent = (IdeaReport_AddArray_Event)Delegate.Remove(IdeaReport_AddArrayEvent, value);
            }
        }

        public event IdeaTtReport_AddArray_Event IdeaTtReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IdeaTtReport_AddArrayEvent = (IdeaTtReport_AddArray_Event)Delegate.Combine(IdeaTtReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IdeaTtReport_AddArrayEvent = (IdeaTtReport_AddArray_Event)Delegate.Remove(IdeaTtReport_AddArrayEvent, value);
            }
        }

        public event IdeaKsReport_AddArray_Event IdeaKsReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IdeaKsReport_AddArrayEvent = (IdeaKsReport_AddArray_Event)Delegate.Combine(IdeaKsReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IdeaKsReport_AddArrayEvent = (IdeaKsReport_AddArray_Event)Delegate.Remove(IdeaKsReport_AddArrayEvent, value);
            }
        }

        public event IdeaHcReport_AddArray_Event IdeaHcReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IdeaHcReport_AddArrayEvent = (IdeaHcReport_AddArray_Event)Delegate.Combine(IdeaHcReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IdeaHcReport_AddArrayEvent = (IdeaHcReport_AddArray_Event)Delegate.Remove(IdeaHcReport_AddArrayEvent, value);
            }
        }

        public event IdeaBfReport_AddArray_Event IdeaBfReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IdeaBfReport_AddArrayEvent = (IdeaBfReport_AddArray_Event)Delegate.Combine(IdeaBfReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IdeaBfReport_AddArrayEvent = (IdeaBfReport_AddArray_Event)Delegate.Remove(IdeaBfReport_AddArrayEvent, value);
            }
        }

        /// <summary>
        /// The lock covers only the accessor body; nothing here runs subscriber code, so handlers
        /// never execute while the lock is held by these accessors.
        /// </summary>
        public event AdvIdeaReport_AddArrayEvent OnAdvIdeaReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.AdvIdeaReport_AddArrayEvent = (AdvIdeaReport_AddArrayEvent)Delegate.Combine(AdvIdeaReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.AdvIdeaReport_AddArrayEvent = (AdvIdeaReport_AddArrayEvent)Delegate.Remove(AdvIdeaReport_AddArrayEvent, value);
            }
        }

        /// <summary>
        /// Subscribing one handler to the keyword add, update and delete events takes three
        /// separate += calls, each taking the instance lock in turn.
        /// </summary>
        public event KeywordInfo_AddArray_Event OnKeywordInfo_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeywordInfo_AddArrayEvent = (KeywordInfo_AddArray_Event)Delegate.Combine(KeywordInfo_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeywordInfo_AddArrayEvent = (KeywordInfo_AddArray_Event)Delegate.Remove(KeywordInfo_AddArrayEvent, value);
            }
        }

        public event KeywordInfo_UpdateArray_Event OnKeywordInfo_UpdateArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeywordInfo_UpdateArrayEvent = (KeywordInfo_UpdateArray_Event)Delegate.Combine(KeywordInfo_UpdateArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeywordInfo_UpdateArrayEvent = (KeywordInfo_UpdateArray_Event)Delegate.Remove(KeywordInfo_UpdateArrayEvent, value);
            }
        }

        public event KeywordInfo_DeleteArray_Event KeywordInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeywordInfo_DeleteArrayEvent = (KeywordInfo_DeleteArray_Event)Delegate.Combine(KeywordInfo_DeleteArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeywordInfo_DeleteArrayEvent = (KeywordInfo_DeleteArray_Event)Delegate.Remove(KeywordInfo_DeleteArrayEvent, value);
            }
        }

        /// <summary>
        /// Removing with a newly written lambda that looks like the added one does not match,
        /// because Delegate.Remove compares target and method; keep the subscribed delegate to
        /// unsubscribe it.
        /// </summary>
        public event KeywordReport_AddArray_Event OnKeywordReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeywordReport_AddArrayEvent = (KeywordReport_AddArray_Event)Delegate.Combine(KeywordReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeywordReport_AddArrayEvent = (KeywordReport_AddArray_Event)Delegate.Remove(KeywordReport_AddArrayEvent, value);
            }
        }

        public event KeywordHourReport_AddArrayEvent OnKeywordHourReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeywordHourReport_AddArrayEvent = (KeywordHourReport_AddArrayEvent)Delegate.Combine(KeywordHourReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeywordHourReport_AddArrayEvent = (KeywordHourReport_AddArrayEvent)Delegate.Remove(KeywordHourReport_AddArrayEvent, value);
            }
        }

        /// <summary>
        /// The industry URL add, update and delete events use the same lock and the same Combine
        /// and Remove rules as the first event.
        /// </summary>
        public event IndustryUrlInfo_AddArray_Event OnIndustryUrlInfo_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IndustryUrlInfo_AddArrayEvent = (IndustryUrlInfo_AddArray_Event)Delegate.Combine(IndustryUrlInfo_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IndustryUrlInfo_AddArrayEvent = (IndustryUrlInfo_AddArray_Event)Delegate.Remove(IndustryUrlInfo_AddArrayEvent, value);
            }
        }

        public event IndustryUrlInfo_UpdateArray_Event OnIndustryUrlInfo_UpdateArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IndustryUrlInfo_UpdateArrayEvent = (IndustryUrlInfo_UpdateArray_Event)Delegate.Combine(IndustryUrlInfo_UpdateArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IndustryUrlInfo_UpdateArrayEvent = (IndustryUrlInfo_UpdateArray_Event)Delegate.Remove(IndustryUrlInfo_UpdateArrayEvent, value);
            }
        }

        public event IndustryUrlInfo_DeleteArray_Event IndustryUrlInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IndustryUrlInfo_DeleteArrayEvent = (IndustryUrlInfo_DeleteArray_Event)Delegate.Combine(IndustryUrlInfo_DeleteArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IndustryUrlInfo_DeleteArrayEvent = (IndustryUrlInfo_DeleteArray_Event)Delegate.Remove(IndustryUrlInfo_DeleteArrayEvent, value);
            }
        }

        /// <summary>
        /// As with the other accessors, nothing is returned and no failure is reported, so a remove
        /// that matches no handler passes silently.
        /// </summary>
        public event SearchwordReport_AddArray_Event OnSearchwordReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SearchwordReport_AddArrayEvent = (SearchwordReport_AddArray_Event)Delegate.Combine(SearchwordReport_AddArrayEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SearchwordReport_AddArrayEvent = (SearchwordReport_AddArray_Event)Delegate.Remove(SearchwordReport_AddArrayEvent, value);
            }
        }

    }
}
