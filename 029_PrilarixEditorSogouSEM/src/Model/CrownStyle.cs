/*
 * Plain data holders for a style record. MCrownStyle carries its id, two check statuses, plan and
 * group ids, a pause flag and a device type. It also owns an array of SubChainInfo entries and one
 * PicInfo. Each SubChainInfo holds a name, URL and rank plus the id of its owning style, and
 * PicInfo holds image ids, two URL strings and raw bytes. Properties only read and write fields,
 * so keeping a child's crownStyleId equal to its parent's id is up to callers.
 */
namespace Prilarix.Editor.SogouSEM.Model
{
    public class MCrownStyle 
    {
        private long _crownStyleId;
        public long crownStyleId
        {
            get { return _crownStyleId; }
            set { _crownStyleId = value; }
        }

        /// <summary>
        /// Stored as a long, unlike picCheckStatus below, which is an int. Moving a value from this
        /// field into an int needs an explicit cast.
        /// </summary>
        private long _subChainCheckStatus;
        public long subChainCheckStatus
        {
            get { return _subChainCheckStatus; }
            set { _subChainCheckStatus = value; }
        }

        private int _picCheckStatus;
        public int picCheckStatus
        {
            get { return _picCheckStatus; }
            set { _picCheckStatus = value; }
        }

        private long? _cpcPlanId;
        public long? cpcPlanId
        {
            get { return _cpcPlanId; }
            set { _cpcPlanId = value; }
        }

        private long? _cpcGrpId;
        public long? cpcGrpId
        {
            get { return _cpcGrpId; }
            set { _cpcGrpId = value; }
        }

        /// <summary>
        /// Has three states: null, true and false. The list record's isPause is an int? instead, so
        /// mapping between the two needs a conversion.
        /// </summary>
        private bool? _pause;
        public bool? pause
        {
            get { return _pause; }
            set { _pause = value; }
        }

        private int _deviceType;
        public int deviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        private SubChainInfo[] _subChains;
        public SubChainInfo[] subChains
        {
            get { return _subChains; }
            set { _subChains = value; }
        }

        private PicInfo _picInfo;
        public PicInfo picInfo
        {
            get { return _picInfo; }
            set { _picInfo = value; }
        }

        private int? _updateNotEffect;
        public int? updateNotEffect
        {
            get { return _updateNotEffect; }
            set { _updateNotEffect = value; }
        }

        public MCrownStyle()
        {
            // Creates five slots, all null until filled, so each subChains[i] must be set or
            // null-checked before use. By contrast, picInfo starts as an empty PicInfo whose
            // members can be set at once.
            _subChains = new SubChainInfo[5];
            _picInfo = new PicInfo();
        }
    }

    public class SubChainInfo
    {
        private long _subChainId;
        public long subChainId
        {
            get { return _subChainId; }
            set { _subChainId = value; }
        }

        private long _crownStyleId;
        public long crownStyleId
        {
            get { return _crownStyleId; }
            set { _crownStyleId = value; }
        }

        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _url;
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// Defaults to 0. Nothing here sorts subChains by this value or keeps it unique.
        /// </summary>
        private int _rank;
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
    }

    public class PicInfo
    {
        private long? _picId;
        public long? picId
        {
            get { return _picId; }
            set { _picId = value; }
        }

        /// <summary>
        /// Nullable here, but a non-nullable long in MCrownStyle and SubChainInfo. Copying this
        /// value there needs a null check or .Value.
        /// </summary>
        private long? _crownStyleId;
        public long? crownStyleId
        {
            get { return _crownStyleId; }
            set { _crownStyleId = value; }
        }

        private string _picUploadUrl;
        public string picUploadUrl
        {
            get { return _picUploadUrl; }
            set { _picUploadUrl = value; }
        }

        private string _picVisitUrl;
        public string picVisitUrl
        {
            get { return _picVisitUrl; }
            set { _picVisitUrl = value; }
        }

        /// <summary>
        /// Holds the image content. The array reference is stored as given, so later changes to the
        /// caller's array show through.
        /// </summary>
        private byte[] _picBytes;
        public byte[] picBytes
        {
            get { return _picBytes; }
            set { _picBytes = value; }
        }
    }
}
