namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Each event here uses custom add/remove accessors over a delegate field declared
        /// elsewhere in this partial class, so raising it means invoking that field. Until a
        /// handler is added the field is null and must be null-checked before the call.
        /// </summary>
        internal event ImageTtMd5_ListArrayEvent ImageTtMd5_ListArrayEvent
        {
            // Delegate combination is immutable, so += builds a new invocation list and replaces
            // the field. Adding the same handler twice means it runs twice when the event is
            // raised.
            add { h0yuXJl63Z += value; }
            // Removes only the last matching handler from the list, and removing one that was
            // never added leaves the field unchanged. When the last handler goes, the field
            // becomes null again.
            remove { h0yuXJl63Z -= value; }
        }

        /// <summary>
        /// Each event has its own backing field, so handlers added to one event never run for
        /// another, even for the paired add and update events.
        /// </summary>
        internal event VideoTtMd5_AddArrayEvent VideoTtMd5_AddArrayEvent
        {
            add { P3yusJmii4 += value; }
            remove { P3yusJmii4 -= value; }
        }

        internal event VideoTtMd5_DeleteArrayEvent VideoTtMd5_DeleteArrayEvent
        {
            add { wiCuUKhbNH += value; }
            remove { wiCuUKhbNH -= value; }
        }

        internal event VideoTtMd5_ListArrayEvent VideoTtMd5_ListArrayEvent
        {
            add { OamuwQmRfG += value; }
            remove { OamuwQmRfG -= value; }
        }

        internal event ImageTtMd5_DetailListArrayEvent ImageTtMd5_DetailListArrayEvent
        {
            add { gRguPooLvy += value; }
            remove { gRguPooLvy -= value; }
        }

        internal event VideoTtMd5_DetailListArrayEvent VideoTtMd5_DetailListArrayEvent
        {
            add { tdUuZGey5i += value; }
            remove { tdUuZGey5i -= value; }
        }

        internal event CrowdFeedInfo_AddArrayEvent CrowdFeedInfo_AddArrayEvent
        {
            add { pIsuTZOkOP += value; }
            remove { pIsuTZOkOP -= value; }
        }

        internal event AuFeedInfo_AddArrayEvent AuFeedInfo_AddArrayEvent
        {
            add { fOdupiVa1e += value; }
            remove { fOdupiVa1e -= value; }
        }

        internal event CrowdFeedInfo_UpdateArrayEvent CrowdFeedInfo_UpdateArrayEvent
        {
            add { QSluoLWWb3 += value; }
            remove { QSluoLWWb3 -= value; }
        }

        internal event AtpFeedInfo_AddArrayEvent AtpFeedInfo_AddArrayEvent
        {
            add { MNZuWMsBO0 += value; }
            remove { MNZuWMsBO0 -= value; }
        }

        internal event AtpFeedInfo_UpdateArrayEvent AtpFeedInfo_UpdateArrayEvent
        {
            add { nFDueUeM7i += value; }
            remove { nFDueUeM7i -= value; }
        }

        internal event WtpFeedInfo_AddArrayEvent WtpFeedInfo_AddArrayEvent
        {
            add { HdVua8UwPy += value; }
            remove { HdVua8UwPy -= value; }
        }

        internal event WtpFeedInfo_UpdateArrayEvent WtpFeedInfo_UpdateArrayEvent
        {
            add { OxNuhYjLPh += value; }
            remove { OxNuhYjLPh -= value; }
        }

        internal event CustomMPInfo_AddArrayEvent CustomMPInfo_AddArrayEvent
        {
            add { bxUuEbf91k += value; }
            remove { bxUuEbf91k -= value; }
        }

        internal event CustomMPInfo_UpdateArrayEvent CustomMPInfo_UpdateArrayEvent
        {
            add { i1quzFXqQi += value; }
            remove { i1quzFXqQi -= value; }
        }

        internal event OcpcTransFeedInfo_AddArrayEvent OcpcTransFeedInfo_AddArrayEvent
        {
            add { Txu70v0bun += value; }
            remove { Txu70v0bun -= value; }
        }

        internal event OcpcTransFeedInfo_UpdateArrayEvent OcpcTransFeedInfo_UpdateArrayEvent
        {
            add { uta71sSV7f += value; }
            remove { uta71sSV7f -= value; }
        }

        internal event VideoBfInfo_AddArrayEvent VideoBfInfo_AddArrayEvent
        {
            add { Fvt7HMhJi1 += value; }
            remove { Fvt7HMhJi1 -= value; }
        }

        internal event VideoBfInfo_UpdateArrayEvent VideoBfInfo_UpdateArrayEvent
        {
            add { eJ07fgm6mA += value; }
            remove { eJ07fgm6mA -= value; }
        }
    }
}
