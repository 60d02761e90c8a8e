/*
 * Plain data holders for a list record and its rows. MCrownList carries nullable ids for the
 * record, its plan and its group, along with pause, status, refusal and update fields, plus an
 * array of CrownListRowInfo rows. Each row holds up to six name and URL string pairs. Every
 * property only reads or writes its backing field with no checks, so any validation is left to the
 * code that sets the values.
 */
namespace Prilarix.Editor.SogouSEM.Model
{
    public partial class MCrownList 
    {
        /// <summary>
        /// Nullable, so an unset id stays null and a real id of 0 remains distinguishable from it.
        /// </summary>
        private long? _crownListId;
        public long? crownListId
        {
            get { return _crownListId; }
            set { _crownListId = value; }
        }

        private long? _cpcGrpId;
        public long? cpcGrpId
        {
            get { return _cpcGrpId; }
            set { _cpcGrpId = value; }
        }

        private long? _cpcPlanId;
        public long? cpcPlanId
        {
            get { return _cpcPlanId; }
            set { _cpcPlanId = value; }
        }

        /// <summary>
        /// Stored as an int?, not a bool, so it can hold any integer value or null; nothing here
        /// limits it to 0 or 1.
        /// </summary>
        private int? _isPause;
        public int? isPause
        {
            get { return _isPause; }
            set { _isPause = value; }
        }

        /// <summary>
        /// Unlike the nullable fields around it, this int can never be null and is 0 until
        /// something sets it.
        /// </summary>
        private int _deviceType;
        public int deviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        private int? _status;
        public int? status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Any string, including null or empty, is stored as given.
        /// </summary>
        private string _refuseReason;
        public string refuseReason
        {
            get { return _refuseReason; }
            set { _refuseReason = value; }
        }

        /// <summary>
        /// Assigning this property replaces the whole array, so its length then depends on what the
        /// caller passes rather than on the constructor.
        /// </summary>
        private CrownListRowInfo[] _crownListRowList;
        public CrownListRowInfo[] crownListRowList
        {
            get { return _crownListRowList; }
            set { _crownListRowList = value; }
        }

        private int? _updateNotEffect;
        public int? updateNotEffect
        {
            get { return _updateNotEffect; }
            set { _updateNotEffect = value; }
        }

        public MCrownList()
        {
            // Creates six slots, but each slot starts as a null reference, not a CrownListRowInfo
            // instance. Code reading crownListRowList[i].col1Name must first fill or null-check
            // that slot, or it will throw NullReferenceException.
            _crownListRowList = new CrownListRowInfo[6];
        }
    }

    /// <summary>
    /// One row of six columns. Each column pairs a colNName with a matching colNUrl, and every
    /// property defaults to null.
    /// </summary>
    public class CrownListRowInfo
    {
        private string _col1Name;
        public string col1Name
        {
            get { return _col1Name; }
            set { _col1Name = value; }
        }

        private string _col1Url;
        public string col1Url
        {
            get { return _col1Url; }
            set { _col1Url = value; }
        }

        private string _col2Name;
        public string col2Name
        {
            get { return _col2Name; }
            set { _col2Name = value; }
        }

        private string _col2Url;
        public string col2Url
        {
            get { return _col2Url; }
            set { _col2Url = value; }
        }

        private string _col3Name;
        public string col3Name
        {
            get { return _col3Name; }
            set { _col3Name = value; }
        }

        private string _col3Url;
        public string col3Url
        {
            get { return _col3Url; }
            set { _col3Url = value; }
        }

        private string _col4Name;
        public string col4Name
        {
            get { return _col4Name; }
            set { _col4Name = value; }
        }

        private string _col4Url;
        public string col4Url
        {
            get { return _col4Url; }
            set { _col4Url = value; }
        }

        private string _col5Name;
        public string col5Name
        {
            get { return _col5Name; }
            set { _col5Name = value; }
        }

        private string _col5Url;
        public string col5Url
        {
            get { return _col5Url; }
            set { _col5Url = value; }
        }

        private string _col6Name;
        public string col6Name
        {
            get { return _col6Name; }
            set { _col6Name = value; }
        }

        private string _col6Url;
        public string col6Url
        {
            get { return _col6Url; }
            set { _col6Url = value; }
        }
    }
}
