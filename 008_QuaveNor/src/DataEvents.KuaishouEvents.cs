/*
 * Declares public field-like events on DataEvents, grouped into media, target, app and action bar
 * text regions, mostly as add, update and delete sets for each kind of record. Each event's
 * payload is fixed by its delegate type; every event is null until a handler subscribes, so code
 * raising one must check for null first.
 */
namespace QuaveNor
{
    public partial class DataEvents
    {
        #region Media

        /// <summary>
        /// These two BfMd5 detail list events sit outside the add, update and delete sets.
        /// </summary>
        public event ImageBfMd5_DetailListArrayEvent ImageBfMd5_DetailListArray;

        public event VideoBfMd5_DetailListArrayEvent VideoBfMd5_DetailListArray;

        public event ImageInfo_AddArrayEvent ImageInfo_AddArray;

        public event ImageInfo_UpdateArrayEvent ImageInfo_UpdateArray;

        /// <summary>
        /// The delete events carry the KsInfo name while their add and update partners carry Info.
        /// </summary>
        public event ImageKsInfo_DeleteArrayEvent ImageKsInfo_DeleteArray;

        public event VideoInfo_AddArrayEvent VideoInfo_AddArray;

        public event VideoInfo_UpdateArrayEvent VideoInfo_UpdateArray;

        public event VideoKsInfo_DeleteArrayEvent VideoKsInfo_DeleteArray;

        #endregion

        #region Target

        public event DmpInfo_AddArrayEvent DmpInfo_AddArray;

        public event DmpInfo_UpdateArrayEvent DmpInfo_UpdateArray;
        
        public event DmpKsInfo_DeleteArrayEvent DmpKsInfo_DeleteArray;

        public event TargetInfo_AddArrayEvent TargetInfo_AddArray;

        public event TargetInfo_UpdateArrayEvent TargetInfo_UpdateArray;

        public event TargetKsInfo_DeleteArrayEvent TargetKsInfo_DeleteArray;

        /// <summary>
        /// TargetingKsInfo has only this delete event, with no add or update partner.
        /// </summary>
        public event TargetingKsInfo_DeleteArrayEvent TargetingKsInfo_DeleteArray;

        #endregion

        #region App

        public event AppInfo_AddArrayEvent AppInfo_AddArray;

        public event AppInfo_UpdateArrayEvent AppInfo_UpdateArray;

        public event AppKsInfo_DeleteArrayEvent AppKsInfo_DeleteArray;

        #endregion

        #region ActionBarText

        /// <summary>
        /// This region declares an add event only.
        /// </summary>
        public event ActionBarTextInfo_AddArrayEvent ActionBarTextInfo_AddArray;

        #endregion
    }
}
