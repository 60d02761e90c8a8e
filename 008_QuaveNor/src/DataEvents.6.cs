using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Every event in this part follows one pattern: explicit add/remove accessors store the
        /// handler list in a private delegate field, so callers never touch the field directly and
        /// can only subscribe or unsubscribe.
        /// </summary>
        public event AdvProgramIdeaInfo_UpdateArrayEvent OnAdvProgramIdeaInfo_UpdateArray
        {
            // Synchronized locks on this DataEvents instance for the whole accessor, so two
            // threads subscribing at once cannot both read the old list and lose one handler. Any
            // other code that locks on this instance shares that same lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns a new invocation list and leaves the old one unchanged,
                // so a raiser that has already read the field keeps calling the list it read. A
                // null field counts as empty, so the first subscriber needs no special case.
                this.G0tqvBdtUX = (AdvProgramIdeaInfo_UpdateArrayEvent)Delegate.Combine(G0tqvBdtUX, value);
            }

            // Remove must take the same lock as add. Otherwise a removal running alongside an add
            // could write back a list that is missing the new handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops only the last matching occurrence, so a handler added
                // twice has to be removed twice. Removing a handler that was never added leaves
                // the list as it was, and removing the last one sets the field back to null.
                this.G0tqvBdtUX = (AdvProgramIdeaInfo_UpdateArrayEvent)Delegate.Remove(G0tqvBdtUX, value);
            }
        }

        public event IdeaKsInfo_UpdateArray_Event IdeaKsInfo_UpdateArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.tiPqtFgF6v = (IdeaKsInfo_UpdateArray_Event)Delegate.Combine(tiPqtFgF6v, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.tiPqtFgF6v = (IdeaKsInfo_UpdateArray_Event)Delegate.Remove(tiPqtFgF6v, value);
            }
        }

        /// <summary>
        /// The delete events use the same accessor pattern as the add and update events. The event
        /// name, not the accessor code, tells subscribers which kind of bulk change was made.
        /// </summary>
        public event IdeaInfo_DeleteArray_Event IdeaInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SJcqiXgm3r = (IdeaInfo_DeleteArray_Event)Delegate.Combine(SJcqiXgm3r, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SJcqiXgm3r = (IdeaInfo_DeleteArray_Event)Delegate.Remove(SJcqiXgm3r, value);
            }
        }

        public event AdvProgramIdeaInfo_DeleteArrayEvent OnAdvProgramIdeaInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.QXdqRVqHsP = (AdvProgramIdeaInfo_DeleteArrayEvent)Delegate.Combine(QXdqRVqHsP, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.QXdqRVqHsP = (AdvProgramIdeaInfo_DeleteArrayEvent)Delegate.Remove(QXdqRVqHsP, value);
            }
        }

        /// <summary>
        /// The report add events (Idea, IdeaTt, IdeaKs, IdeaHc, IdeaBf, AdvIdea) each keep their
        /// own field and delegate type, so a handler subscribed to one report kind never receives
        /// another kind.
        /// </summary>
        public event IdeaReport_AddArray_Event OnIdeaReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.XCdqQjfW9f = (IdeaReport_AddArray_Event)Delegate.Combine(XCdqQjfW9f, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.XCdqQjfW9f = (IdeaReport_AddArray_Event)Delegate.Remove(XCdqQjfW9f, value);
            }
        }

        public event IdeaTtReport_AddArray_Event IdeaTtReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.FyDqJOO9kt = (IdeaTtReport_AddArray_Event)Delegate.Combine(FyDqJOO9kt, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.FyDqJOO9kt = (IdeaTtReport_AddArray_Event)Delegate.Remove(FyDqJOO9kt, value);
            }
        }

        public event IdeaKsReport_AddArray_Event IdeaKsReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RgrqK3bnkC = (IdeaKsReport_AddArray_Event)Delegate.Combine(RgrqK3bnkC, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RgrqK3bnkC = (IdeaKsReport_AddArray_Event)Delegate.Remove(RgrqK3bnkC, value);
            }
        }

        public event IdeaHcReport_AddArray_Event IdeaHcReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.XC9qVTWoOa = (IdeaHcReport_AddArray_Event)Delegate.Combine(XC9qVTWoOa, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.XC9qVTWoOa = (IdeaHcReport_AddArray_Event)Delegate.Remove(XC9qVTWoOa, value);
            }
        }

        public event IdeaBfReport_AddArray_Event IdeaBfReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.lJYqktM6yS = (IdeaBfReport_AddArray_Event)Delegate.Combine(lJYqktM6yS, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.lJYqktM6yS = (IdeaBfReport_AddArray_Event)Delegate.Remove(lJYqktM6yS, value);
            }
        }

        public event AdvIdeaReport_AddArrayEvent OnAdvIdeaReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.fXwq49a8M3 = (AdvIdeaReport_AddArrayEvent)Delegate.Combine(fXwq49a8M3, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.fXwq49a8M3 = (AdvIdeaReport_AddArrayEvent)Delegate.Remove(fXwq49a8M3, value);
            }
        }

        /// <summary>
        /// The keyword add, update and delete events are three separate lists. A subscriber that
        /// keeps a local copy in sync needs to attach to all three to see every change.
        /// </summary>
        public event KeywordInfo_AddArray_Event OnKeywordInfo_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.s1eqXpVhWw = (KeywordInfo_AddArray_Event)Delegate.Combine(s1eqXpVhWw, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.s1eqXpVhWw = (KeywordInfo_AddArray_Event)Delegate.Remove(s1eqXpVhWw, value);
            }
        }

        public event KeywordInfo_UpdateArray_Event OnKeywordInfo_UpdateArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.WEGqsChn8K = (KeywordInfo_UpdateArray_Event)Delegate.Combine(WEGqsChn8K, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.WEGqsChn8K = (KeywordInfo_UpdateArray_Event)Delegate.Remove(WEGqsChn8K, value);
            }
        }

        public event KeywordInfo_DeleteArray_Event KeywordInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.gmGqUoWA57 = (KeywordInfo_DeleteArray_Event)Delegate.Combine(gmGqUoWA57, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.gmGqUoWA57 = (KeywordInfo_DeleteArray_Event)Delegate.Remove(gmGqUoWA57, value);
            }
        }

        public event KeywordReport_AddArray_Event OnKeywordReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.cq6qwEhPZc = (KeywordReport_AddArray_Event)Delegate.Combine(cq6qwEhPZc, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.cq6qwEhPZc = (KeywordReport_AddArray_Event)Delegate.Remove(cq6qwEhPZc, value);
            }
        }

        /// <summary>
        /// The hourly keyword report has its own event, separate from KeywordReport_AddArray. A
        /// handler on the daily report event does not receive hourly rows.
        /// </summary>
        public event KeywordHourReport_AddArrayEvent OnKeywordHourReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RKJqPtR5Wf = (KeywordHourReport_AddArrayEvent)Delegate.Combine(RKJqPtR5Wf, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RKJqPtR5Wf = (KeywordHourReport_AddArrayEvent)Delegate.Remove(RKJqPtR5Wf, value);
            }
        }

        /// <summary>
        /// The industry URL add, update and delete events follow the same split as the keyword
        /// events, one list for each kind of change.
        /// </summary>
        public event IndustryUrlInfo_AddArray_Event OnIndustryUrlInfo_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.Sr7qZx5irh = (IndustryUrlInfo_AddArray_Event)Delegate.Combine(Sr7qZx5irh, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.Sr7qZx5irh = (IndustryUrlInfo_AddArray_Event)Delegate.Remove(Sr7qZx5irh, value);
            }
        }

        public event IndustryUrlInfo_UpdateArray_Event OnIndustryUrlInfo_UpdateArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.QsVqTjCy5W = (IndustryUrlInfo_UpdateArray_Event)Delegate.Combine(QsVqTjCy5W, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.QsVqTjCy5W = (IndustryUrlInfo_UpdateArray_Event)Delegate.Remove(QsVqTjCy5W, value);
            }
        }

        public event IndustryUrlInfo_DeleteArray_Event IndustryUrlInfo_DeleteArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.kOIqpA5QdP = (IndustryUrlInfo_DeleteArray_Event)Delegate.Combine(kOIqpA5QdP, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.kOIqpA5QdP = (IndustryUrlInfo_DeleteArray_Event)Delegate.Remove(kOIqpA5QdP, value);
            }
        }

        /// <summary>
        /// Like every event here, this takes the Synchronized lock on the instance. Any code that
        /// locks this DataEvents object for a long time will stall subscriptions to all of these
        /// events.
        /// </summary>
        public event SearchwordReport_AddArray_Event OnSearchwordReport_AddArray
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.UnOqoiMH7g = (SearchwordReport_AddArray_Event)Delegate.Combine(UnOqoiMH7g, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.UnOqoiMH7g = (SearchwordReport_AddArray_Event)Delegate.Remove(UnOqoiMH7g, value);
            }
        }

    }
}
