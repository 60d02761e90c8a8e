/*
 * Holds one flat record of values: each private field has a matching public property whose getter
 * returns the field and whose setter stores the given value with no check, conversion or side
 * effect. No accessor reads or changes any other field, so properties can be set in any order and
 * no combination of values is rejected. A new instance is made through the parameterless
 * constructor, and every field starts at its language default until a setter runs. The arrays, the
 * list and the three nested model objects are held by reference, so changes made to them outside
 * the class show up in the record.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// The accessors only read and write fields, so the type keeps no invariants of its own; any
    /// rule about which values belong together has to be kept by the code that fills or reads it.
    /// </summary>
    public class MInfoKuaishou
    {
        /// <summary>
        /// This and the three nullable long fields below start as null, so code can tell a value
        /// that was never assigned from an assigned zero; reading .Value while one is null throws
        /// InvalidOperationException, so check HasValue first.
        /// </summary>
        private System.Nullable<int> _platId;
        
        private System.Nullable<long> _accountId;
        
        private System.Nullable<long> _groupId;
        
        private System.Nullable<long> _planId;
        
        /// <summary>
        /// Starts as null, not as an empty string, so callers that compare, trim or measure it must
        /// handle null themselves.
        /// </summary>
        private string _groupName;
        
        /// <summary>
        /// A plain int, so an unassigned record reports 0 here, and that 0 can't be told apart from
        /// an explicit 0.
        /// </summary>
        private int _status;
        
        /// <summary>
        /// Defaults to false and is stored apart from _status; nothing in the class keeps the two
        /// in step.
        /// </summary>
        private bool _pause;
        
        /// <summary>
        /// Like the other non-nullable ints, reads as 0 until set, with no range check on what is
        /// stored.
        /// </summary>
        private int _createChannel;
        
        /// <summary>
        /// Null until assigned; the setter accepts any string, including null and empty.
        /// </summary>
        private string _reviewDetail;
        
        private int _bidType;
        
        /// <summary>
        /// This is a double, while _deepConversionBid and _budget are long, so the amount fields
        /// don't share one numeric type; copying a value from here into a long needs an explicit
        /// cast that truncates toward zero, so 12.9 becomes 12 and -12.9 becomes -12.
        /// </summary>
        private double _maxPrice;
        
        /// <summary>
        /// Nullable double, so "no value" (null) is separate from 0.0; in arithmetic a null here
        /// makes the whole lifted expression null rather than throwing.
        /// </summary>
        private System.Nullable<double> _cpaBid;
        
        private int _ocpxActionType;
        
        private int _deepConversionType;
        
        /// <summary>
        /// A long with no nullable form, so 0 is both the default and a value a caller may set on
        /// purpose.
        /// </summary>
        private long _deepConversionBid;
        
        /// <summary>
        /// Also starts at 0; no link to _dayBudgetSchedule is kept, so the two can disagree.
        /// </summary>
        private long _budget;
        
        /// <summary>
        /// Starts null, and no length is checked; the getter returns this same array, so writing an
        /// element through the returned reference changes the record.
        /// </summary>
        private long[] _dayBudgetSchedule;
        
        private int _speed;
        
        /// <summary>
        /// Times are kept as strings; nothing here parses them or checks that _beginTime comes
        /// before _endTime, so format and order depend on whoever sets them.
        /// </summary>
        private string _beginTime;
        
        private string _endTime;
        
        /// <summary>
        /// Starts null, so code must assign a list before calling Add on what the getter returns;
        /// the getter hands out the list itself, not a copy.
        /// </summary>
        private System.Collections.Generic.List<PlanSchedule> _schedule;
        
        /// <summary>
        /// Null until set; like the other arrays it is shared with whoever supplied or read it.
        /// </summary>
        private int[] _sceneId;
        
        private int _showMode;
        
        private int _unitType;
        
        private int _convertId;
        
        private int _useAppMarket;
        
        /// <summary>
        /// Both the array and any of its elements may be null, since the setter checks neither.
        /// </summary>
        private string[] _appStore;
        
        private int _urlType;
        
        /// <summary>
        /// The only nullable int among the URL fields; _urlType next to it reads 0 when unset,
        /// while this one reads null.
        /// </summary>
        private System.Nullable<int> _webUriType;
        
        /// <summary>
        /// Stored as a plain string; nothing validates it as a well-formed URI.
        /// </summary>
        private string _url;
        
        /// <summary>
        /// Unlike the nullable id fields at the top, this long has no null state, so an unset
        /// record reports 0.
        /// </summary>
        private long _appId;
        
        private string _appIconUrl;
        
        /// <summary>
        /// This field and the two below start null; any caller reading a member through them needs
        /// a null check first, and the object is shared rather than copied.
        /// </summary>
        private QuaveNor.Kuaishou.Model.DiverseData _diverseData;
        
        private QuaveNor.Kuaishou.Model.Target _target;
        
        private QuaveNor.Kuaishou.Model.GiftData _giftData;
        
        /// <summary>
        /// This and the nullable fields up to _videoLandingPage start as null, so a record filled
        /// only partly leaves them empty rather than at zero.
        /// </summary>
        private System.Nullable<int> _smartBid;
        
        private System.Nullable<double> _roiRatio;
        
        private System.Nullable<int> _siteType;
        
        private System.Nullable<int> _videoLandingPage;
        
        /// <summary>
        /// Held as strings like _beginTime and _endTime, with no parsing and no ordering check
        /// between the two.
        /// </summary>
        private string _createTime;
        
        private string _updateTime;
        
        /// <summary>
        /// Public names are lower camel case with no underscore, while the fields carry a leading
        /// underscore; reflection or any other code working from member names sees these property
        /// names.
        /// </summary>
        public System.Nullable<int> platId
        {
            // MethodImplOptions.NoInlining stops the JIT from inlining this accessor, so each read
            // and write is a real method call; it does not change the value returned or stored,
            // and the same attribute sits on every accessor and on the constructor.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _platId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The setter stores null as readily as a number, so assigning null clears a value
                // that was set before.
                _platId = value;
            }
        }
        
        public System.Nullable<long> accountId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _accountId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _accountId = value;
            }
        }
        
        /// <summary>
        /// Unlike the nullable ids, the setter does not compare or relate groupId to planId or
        /// accountId.
        /// </summary>
        public System.Nullable<long> groupId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _groupId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _groupId = value;
            }
        }
        
        public System.Nullable<long> planId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _planId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _planId = value;
            }
        }
        
        public string groupName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _groupName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Stores the reference as given; a null assignment is kept as null.
                _groupName = value;
            }
        }
        
        public int status
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _status;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _status = value;
            }
        }
        
        /// <summary>
        /// The bool is returned as stored, independent of the status value.
        /// </summary>
        public bool pause
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pause;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pause = value;
            }
        }
        
        public int createChannel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _createChannel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _createChannel = value;
            }
        }
        
        public string reviewDetail
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _reviewDetail;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _reviewDetail = value;
            }
        }
        
        public int bidType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _bidType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _bidType = value;
            }
        }
        
        /// <summary>
        /// Returns the stored double unchanged, including NaN or infinity if one was set, since the
        /// setter has no range check.
        /// </summary>
        public double maxPrice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _maxPrice;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _maxPrice = value;
            }
        }
        
        public System.Nullable<double> cpaBid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Nullable<double> as stored; HasValue is false if the setter was
                // never called or was given null.
                return _cpaBid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _cpaBid = value;
            }
        }
        
        public int ocpxActionType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ocpxActionType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _ocpxActionType = value;
            }
        }
        
        public int deepConversionType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _deepConversionType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _deepConversionType = value;
            }
        }
        
        public long deepConversionBid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _deepConversionBid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _deepConversionBid = value;
            }
        }
        
        /// <summary>
        /// The getter and setter pass the long straight through; no overflow check applies because
        /// no arithmetic happens here.
        /// </summary>
        public long budget
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _budget;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _budget = value;
            }
        }
        
        public long[] dayBudgetSchedule
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the field's array reference, not a copy, so two reads return the same
                // array object.
                return _dayBudgetSchedule;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Keeps the caller's array reference, so later changes the caller makes to that
                // array show up through this property as well.
                _dayBudgetSchedule = value;
            }
        }
        
        public int speed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _speed;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _speed = value;
            }
        }
        
        /// <summary>
        /// No parsing happens on set, so a malformed time string is accepted and only fails in code
        /// that later parses it.
        /// </summary>
        public string beginTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _beginTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _beginTime = value;
            }
        }
        
        public string endTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _endTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _endTime = value;
            }
        }
        
        public System.Collections.Generic.List<PlanSchedule> schedule
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored list reference, so callers that add or remove items are
                // changing this record's list.
                return _schedule;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Keeps the caller's list; assigning null removes the list, and later reads return
                // null.
                _schedule = value;
            }
        }
        
        public int[] sceneId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the same array each time, so element writes through it change the
                // record.
                return _sceneId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _sceneId = value;
            }
        }
        
        public int showMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _showMode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _showMode = value;
            }
        }
        
        public int unitType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _unitType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _unitType = value;
            }
        }
        
        public int convertId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _convertId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _convertId = value;
            }
        }
        
        public int useAppMarket
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _useAppMarket;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _useAppMarket = value;
            }
        }
        
        public string[] appStore
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _appStore;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The array is kept by reference; replacing an element in the caller's copy
                // changes what this property returns.
                _appStore = value;
            }
        }
        
        public int urlType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _urlType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _urlType = value;
            }
        }
        
        public System.Nullable<int> webUriType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns null when unset, in contrast to urlType, which returns 0.
                return _webUriType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _webUriType = value;
            }
        }
        
        public string url
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _url;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _url = value;
            }
        }
        
        public long appId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _appId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Assigning 0 can't be told apart from leaving the value unset.
                _appId = value;
            }
        }
        
        public string appIconUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _appIconUrl;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _appIconUrl = value;
            }
        }
        
        public QuaveNor.Kuaishou.Model.DiverseData diverseData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the shared object or null; nothing is created on first read.
                return _diverseData;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _diverseData = value;
            }
        }
        
        public QuaveNor.Kuaishou.Model.Target target
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Like diverseData, no lazy creation: a record that never had this set returns
                // null.
                return _target;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _target = value;
            }
        }
        
        public QuaveNor.Kuaishou.Model.GiftData giftData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored reference; changes to the returned object's state are visible
                // to every holder of it.
                return _giftData;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _giftData = value;
            }
        }
        
        public System.Nullable<int> smartBid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns null when unset, unlike bidType, which returns 0.
                return _smartBid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _smartBid = value;
            }
        }
        
        public System.Nullable<double> roiRatio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A null ratio and a ratio of 0.0 are separate states here.
                return _roiRatio;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _roiRatio = value;
            }
        }
        
        public System.Nullable<int> siteType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Nullable<int> as stored, with no default substituted.
                return _siteType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _siteType = value;
            }
        }
        
        public System.Nullable<int> videoLandingPage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same pattern as siteType: null until a caller assigns a value.
                return _videoLandingPage;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _videoLandingPage = value;
            }
        }
        
        public string createTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _createTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Accepts any string, including null or an empty string, without checking its
                // format.
                _createTime = value;
            }
        }
        
        public string updateTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns whatever string was last set, or null if none.
                return _updateTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _updateTime = value;
            }
        }
        
        /// <summary>
        /// The body is empty, so values arrive only through the setters after construction, and no
        /// property has to be set before the record is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MInfoKuaishou()
        {
        }
    }
}
