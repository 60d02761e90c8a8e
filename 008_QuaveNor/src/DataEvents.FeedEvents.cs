/*
 * Gives code in the same assembly nineteen internal events about image and video MD5 lists and
 * about feed and MP info records being added or updated. Each event has explicit add and remove
 * accessors that only pass the handler on to a delegate member of the same name on this partial
 * class. Subscribers attach through the On-prefixed event, while raising goes through that
 * delegate member.
 */
namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Because the accessors are written out, the compiler creates no backing field for this
        /// event and the event itself cannot be invoked, so code raising it must call the
        /// ImageTtMd5_ListArrayEvent member instead.
        /// </summary>
        internal event ImageTtMd5_ListArrayEvent OnImageTtMd5_ListArray
        {
            // Combining with a null delegate yields just the new handler, and adding the same
            // handler twice makes it run twice per raise.
            add { ImageTtMd5_ListArrayEvent += value; }
            // Removing drops the last matching occurrence and leaves the member null once no
            // handler remains, so a raise must check for null; removing a handler that was never
            // added changes nothing.
            remove { ImageTtMd5_ListArrayEvent -= value; }
        }

        /// <summary>
        /// The VideoTtMd5 events cover add, delete, list and detail list, while ImageTtMd5 has only
        /// list and detail list.
        /// </summary>
        internal event VideoTtMd5_AddArrayEvent OnVideoTtMd5_AddArray
        {
            add { VideoTtMd5_AddArrayEvent += value; }
            remove { VideoTtMd5_AddArrayEvent -= value; }
        }

        internal event VideoTtMd5_DeleteArrayEvent OnVideoTtMd5_DeleteArray
        {
            add { VideoTtMd5_DeleteArrayEvent += value; }
            remove { VideoTtMd5_DeleteArrayEvent -= value; }
        }

        internal event VideoTtMd5_ListArrayEvent OnVideoTtMd5_ListArray
        {
            add { VideoTtMd5_ListArrayEvent += value; }
            remove { VideoTtMd5_ListArrayEvent -= value; }
        }

        internal event ImageTtMd5_DetailListArrayEvent OnImageTtMd5_DetailListArray
        {
            add { ImageTtMd5_DetailListArrayEvent += value; }
            remove { ImageTtMd5_DetailListArrayEvent -= value; }
        }

        internal event VideoTtMd5_DetailListArrayEvent OnVideoTtMd5_DetailListArray
        {
            add { VideoTtMd5_DetailListArrayEvent += value; }
            remove { VideoTtMd5_DetailListArrayEvent -= value; }
        }

        /// <summary>
        /// From here down the events come in add and update pairs for each kind of record, except
        /// AuFeedInfo, which has only an add event.
        /// </summary>
        internal event CrowdFeedInfo_AddArrayEvent OnCrowdFeedInfo_AddArray
        {
            add { CrowdFeedInfo_AddArrayEvent += value; }
            remove { CrowdFeedInfo_AddArrayEvent -= value; }
        }

        internal event AuFeedInfo_AddArrayEvent OnAuFeedInfo_AddArray
        {
            add { AuFeedInfo_AddArrayEvent += value; }
            remove { AuFeedInfo_AddArrayEvent -= value; }
        }

        internal event CrowdFeedInfo_UpdateArrayEvent OnCrowdFeedInfo_UpdateArray
        {
            add { CrowdFeedInfo_UpdateArrayEvent += value; }
            remove { CrowdFeedInfo_UpdateArrayEvent -= value; }
        }

        internal event AtpFeedInfo_AddArrayEvent OnAtpFeedInfo_AddArray
        {
            add { AtpFeedInfo_AddArrayEvent += value; }
            remove { AtpFeedInfo_AddArrayEvent -= value; }
        }

        internal event AtpFeedInfo_UpdateArrayEvent OnAtpFeedInfo_UpdateArray
        {
            add { AtpFeedInfo_UpdateArrayEvent += value; }
            remove { AtpFeedInfo_UpdateArrayEvent -= value; }
        }

        internal event WtpFeedInfo_AddArrayEvent OnWtpFeedInfo_AddArray
        {
            add { WtpFeedInfo_AddArrayEvent += value; }
            remove { WtpFeedInfo_AddArrayEvent -= value; }
        }

        internal event WtpFeedInfo_UpdateArrayEvent OnWtpFeedInfo_UpdateArray
        {
            add { WtpFeedInfo_UpdateArrayEvent += value; }
            remove { WtpFeedInfo_UpdateArrayEvent -= value; }
        }

        internal event CustomMPInfo_AddArrayEvent OnCustomMPInfo_AddArray
        {
            add { CustomMPInfo_AddArrayEvent += value; }
            remove { CustomMPInfo_AddArrayEvent -= value; }
        }

        internal event CustomMPInfo_UpdateArrayEvent OnCustomMPInfo_UpdateArray
        {
            add { CustomMPInfo_UpdateArrayEvent += value; }
            remove { CustomMPInfo_UpdateArrayEvent -= value; }
        }

        internal event OcpcTransFeedInfo_AddArrayEvent OnOcpcTransFeedInfo_AddArray
        {
            add { OcpcTransFeedInfo_AddArrayEvent += value; }
            remove { OcpcTransFeedInfo_AddArrayEvent -= value; }
        }

        internal event OcpcTransFeedInfo_UpdateArrayEvent OnOcpcTransFeedInfo_UpdateArray
        {
            add { OcpcTransFeedInfo_UpdateArrayEvent += value; }
            remove { OcpcTransFeedInfo_UpdateArrayEvent -= value; }
        }

        internal event VideoBfInfo_AddArrayEvent OnVideoBfInfo_AddArray
        {
            add { VideoBfInfo_AddArrayEvent += value; }
            remove { VideoBfInfo_AddArrayEvent -= value; }
        }

        /// <summary>
        /// Like every event here it is internal, so only code in this assembly can subscribe to it.
        /// </summary>
        internal event VideoBfInfo_UpdateArrayEvent OnVideoBfInfo_UpdateArray
        {
            add { VideoBfInfo_UpdateArrayEvent += value; }
            remove { VideoBfInfo_UpdateArrayEvent -= value; }
        }
    }
}
