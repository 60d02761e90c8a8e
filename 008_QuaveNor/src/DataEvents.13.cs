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
            add { ImageTtMd5_ListArrayEvent += value; }
            // Removes only the last matching handler from the list, and removing one that was
            // never added leaves the field unchanged. When the last handler goes, the field
            // becomes null again.
            remove { ImageTtMd5_ListArrayEvent -= value; }
        }

        /// <summary>
        /// Each event has its own backing field, so handlers added to one event never run for
        /// another, even for the paired add and update events.
        /// </summary>
        internal event VideoTtMd5_AddArrayEvent VideoTtMd5_AddArrayEvent
        {
            add { VideoTtMd5_AddArrayEvent += value; }
            remove { VideoTtMd5_AddArrayEvent -= value; }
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
            add { VideoTtMd5_DetailListArrayEvent += value; }
            remove { VideoTtMd5_DetailListArrayEvent -= value; }
        }

        internal event CrowdFeedInfo_AddArrayEvent CrowdFeedInfo_AddArrayEvent
        {
            add { pIsuTZOkOP += value; }
            remove { pIsuTZOkOP -= value; }
        }

        internal event AuFeedInfo_AddArrayEvent AuFeedInfo_AddArrayEvent
        {
            add { AuFeedInfo_AddArrayEvent += value; }
            remove { AuFeedInfo_AddArrayEvent -= value; }
        }

        internal event CrowdFeedInfo_UpdateArrayEvent CrowdFeedInfo_UpdateArrayEvent
        {
            add { CrowdFeedInfo_UpdateArrayEvent += value; }
            remove { CrowdFeedInfo_UpdateArrayEvent -= value; }
        }

        internal event AtpFeedInfo_AddArrayEvent AtpFeedInfo_AddArrayEvent
        {
            add { AtpFeedInfo_AddArrayEvent += value; }
            remove { AtpFeedInfo_AddArrayEvent -= value; }
        }

        internal event AtpFeedInfo_UpdateArrayEvent AtpFeedInfo_UpdateArrayEvent
        {
            add { AtpFeedInfo_UpdateArrayEvent += value; }
            remove { AtpFeedInfo_UpdateArrayEvent -= value; }
        }

        internal event WtpFeedInfo_AddArrayEvent WtpFeedInfo_AddArrayEvent
        {
            add { WtpFeedInfo_AddArrayEvent += value; }
            remove { WtpFeedInfo_AddArrayEvent -= value; }
        }

        internal event WtpFeedInfo_UpdateArrayEvent WtpFeedInfo_UpdateArrayEvent
        {
            add { OxNuhYjLPh += value; }
            remove { OxNuhYjLPh -= value; }
        }

        internal event CustomMPInfo_AddArrayEvent CustomMPInfo_AddArrayEvent
        {
            add { CustomMPInfo_AddArrayEvent += value; }
            remove { CustomMPInfo_AddArrayEvent -= value; }
        }

        internal event CustomMPInfo_UpdateArrayEvent CustomMPInfo_UpdateArrayEvent
        {
            add { CustomMPInfo_UpdateArrayEvent += value; }
            remove { CustomMPInfo_UpdateArrayEvent -= value; }
        }

        internal event OcpcTransFeedInfo_AddArrayEvent OcpcTransFeedInfo_AddArrayEvent
        {
            add { OcpcTransFeedInfo_AddArrayEvent += value; }
            remove { OcpcTransFeedInfo_AddArrayEvent -= value; }
        }

        internal event OcpcTransFeedInfo_UpdateArrayEvent OcpcTransFeedInfo_UpdateArrayEvent
        {
            add { OcpcTransFeedInfo_UpdateArrayEvent += value; }
            remove { OcpcTransFeedInfo_UpdateArrayEvent -= value; }
        }

        internal event VideoBfInfo_AddArrayEvent VideoBfInfo_AddArrayEvent
        {
            add { VideoBfInfo_AddArrayEvent += value; }
            remove { VideoBfInfo_AddArrayEvent -= value; }
        }

        internal event VideoBfInfo_UpdateArrayEvent VideoBfInfo_UpdateArrayEvent
        {
            add { VideoBfInfo_UpdateArrayEvent += value; }
            remove { VideoBfInfo_UpdateArrayEvent -= value; }
        }
    }
}
