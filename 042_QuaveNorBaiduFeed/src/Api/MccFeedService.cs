/*
 * Fetches a user list for the account described by an AuthHeader and declares the plain data types
 * that requests and replies are built from. getUserListByMccid turns the header into a PostData,
 * resolves the service URL through the base class, posts the body, and hands back the parsed
 * Result without further checks. The other classes are property bags over private backing fields.
 * They hold no logic and share no state. Nothing here requires calls in a set order, and the only
 * input to the request is the header.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    /// GetUrl is not declared in this class, so it comes from the base class serviceBaisc, which
    /// also decides the service address that the name is appended to.
    /// </summary>
    public class MccFeedService : serviceBaisc
    {
        /// <summary>
        /// No validation happens here, so a null header or a failed post reaches the caller however
        /// PostData and Http.HttpPost deal with it, and the caller must inspect the returned
        /// Result.
        /// </summary>
        public Result<UserListItemType> getUserListByMccid(AuthHeader header)
        {
            // The request body is built entirely from the header, so every value the service sees,
            // including the account to list, has to be on the header before this call.
            PostData pdata = new PostData(header);
            // The endpoint is the service address plus the service name. Changing the service-name
            // suffix changes the request path.
            string posturl = GetUrl("MccFeedService");

            // The 3 is the retry count of Http.HttpPost.
            // The response is read as a Result wrapping UserListItemType. The property names of
            // that type must keep matching the keys in the returned JSON, or those values stay at
            // their defaults.
            Result<UserListItemType> list = Http.HttpPost<UserListItemType>(posturl, pdata.Data(), 3);
            // The Result is returned as received, with no unwrapping, filtering or retry beyond
            // what the post itself does.
            return list;
        }

        /// <summary>
        /// [Serializable] lets .NET runtime serializers copy the private backing fields, so
        /// renaming a field changes that serialized form even when the public property name stays
        /// the same.
        /// </summary>
        [Serializable]
        public class UserListItemType
        {
            /// <summary>
            /// userid and mccid are long, so identifiers above the int range still fit, and an
            /// absent value leaves them at 0 while the string fields stay null.
            /// </summary>
            private long _userid;
            private string _username;
            private long _mccid;
            private string _fatname;
            private string _remark;
            public long userid
            {
                get { return _userid; }
                set { _userid = value; }
            }
            public string username
            {
                get { return _username; }
                set { _username = value; }
            }
            public long mccid
            {
                get { return _mccid; }
                set { _mccid = value; }
            }
            public string fatname
            {
                get { return _fatname; }
                set { _fatname = value; }
            }
            public string remark
            {
                get { return _remark; }
                set { _remark = value; }
            }
        }
    }

    /// <summary>
    /// Every audience setting except the last two is a plain string, so this class applies no
    /// format or range to values such as age, region or keywords. Anything placed in them is
    /// carried as is, and unset ones stay null.
    /// </summary>
    [Serializable]
    public class AudienceType
    {
        private string _age;
        private string _sex;
        private string _education;
        private string _region;
        private string _intentTag;
        private string _intentIntension;
        private string _keywords;
        private string _keywordsExtend;
        private string _articleType;
        private string _place;
        private string _bizArea;
        private string _customArea;
        private string _useractiontype;
        private string _device;
        private string _net;
        private string _app;
        private string _crowd;
        private string _excludeCrowd;
        private string _mediaBindType;
        private string _mediaCategoriesBindType;
        private string _mediaCategories;
        private string _mediaidsBindType;
        private string _mediaPackage;
        private string _mediaids;
        private string _newInterests;
        private string _androidVersion;
        private string _iosVersion;
        private string _lifeStage;
        private string _customMediaPackage;
        private string _customAge;
        private string _autoExpansion;
        /// <summary>
        /// deeplinkOnly and excludeTrans are nullable ints, so null (not set) can be told apart
        /// from an explicit 0, which a plain int could not do.
        /// </summary>
        private int? _deeplinkOnly;
        private int? _excludeTrans;

        public string age
        {
            get { return _age; }
            set { _age = value; }
        }
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        public string education
        {
            get { return _education; }
            set { _education = value; }
        }
        public string region
        {
            get { return _region; }
            set { _region = value; }
        }
        public string intentTag
        {
            get { return _intentTag; }
            set { _intentTag = value; }
        }
        public string intentIntension
        {
            get { return _intentIntension; }
            set { _intentIntension = value; }
        }
        public string keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }
        public string keywordsExtend
        {
            get { return _keywordsExtend; }
            set { _keywordsExtend = value; }
        }
        public string articleType
        {
            get { return _articleType; }
            set { _articleType = value; }
        }
        public string place
        {
            get { return _place; }
            set { _place = value; }
        }
        public string bizArea
        {
            get { return _bizArea; }
            set { _bizArea = value; }
        }
        public string customArea
        {
            get { return _customArea; }
            set { _customArea = value; }
        }
        public string useractiontype
        {
            get { return _useractiontype; }
            set { _useractiontype = value; }
        }
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }
        public string net
        {
            get { return _net; }
            set { _net = value; }
        }
        public string app
        {
            get { return _app; }
            set { _app = value; }
        }
        public string crowd
        {
            get { return _crowd; }
            set { _crowd = value; }
        }
        public string excludeCrowd
        {
            get { return _excludeCrowd; }
            set { _excludeCrowd = value; }
        }
        public string mediaBindType
        {
            get { return _mediaBindType; }
            set { _mediaBindType = value; }
        }
        public string mediaCategoriesBindType
        {
            get { return _mediaCategoriesBindType; }
            set { _mediaCategoriesBindType = value; }
        }
        public string mediaCategories
        {
            get { return _mediaCategories; }
            set { _mediaCategories = value; }
        }
        public string mediaidsBindType
        {
            get { return _mediaidsBindType; }
            set { _mediaidsBindType = value; }
        }
        public string mediaPackage
        {
            get { return _mediaPackage; }
            set { _mediaPackage = value; }
        }
        public string mediaids
        {
            get { return _mediaids; }
            set { _mediaids = value; }
        }
        public string newInterests
        {
            get { return _newInterests; }
            set { _newInterests = value; }
        }
        public string androidVersion
        {
            get { return _androidVersion; }
            set { _androidVersion = value; }
        }
        public string iosVersion
        {
            get { return _iosVersion; }
            set { _iosVersion = value; }
        }
        public string lifeStage
        {
            get { return _lifeStage; }
            set { _lifeStage = value; }
        }
        public string customMediaPackage
        {
            get { return _customMediaPackage; }
            set { _customMediaPackage = value; }
        }
        public string customAge
        {
            get { return _customAge; }
            set { _customAge = value; }
        }
        public string autoExpansion
        {
            get { return _autoExpansion; }
            set { _autoExpansion = value; }
        }
        public int? deeplinkOnly
        {
            get { return _deeplinkOnly; }
            set { _deeplinkOnly = value; }
        }
        public int? excludeTrans
        {
            get { return _excludeTrans; }
            set { _excludeTrans = value; }
        }
    }

    /// <summary>
    /// Unlike UserListItemType and AudienceType, App and the classes below carry no [Serializable]
    /// attribute, so runtime serializers that require it will reject them.
    /// </summary>
    public class App
    {
        private string _type;
        /// <summary>
        /// list and behavior start as null rather than empty arrays, so readers must check for null
        /// before taking a length or iterating.
        /// </summary>
        private AppItem[] _list;
        /// <summary>
        /// behavior holds bare ints with no meaning attached in this class, so the allowed values
        /// are set by whatever builds or reads it.
        /// </summary>
        private int[] _behavior;
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        public AppItem[] list
        {
            get { return _list; }
            set { _list = value; }
        }
        public int[] behavior
        {
            get { return _behavior; }
            set { _behavior = value; }
        }
    }
    /// <summary>
    /// AppItem keeps id as a string while osType is a plain int, so an item whose osType was never
    /// set reads as 0 and cannot be told apart from an explicit 0.
    /// </summary>
    public class AppItem
    {
        private string _id;
        private string _name;
        private int _osType;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int osType
        {
            get { return _osType; }
            set { _osType = value; }
        }
    }
    /// <summary>
    /// IntentTag pairs a name with an industry, both plain strings that stay null until assigned,
    /// with no check that they belong together.
    /// </summary>
    public class IntentTag
    {
        private string _name;
        private string _industry;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string industry
        {
            get { return _industry; }
            set { _industry = value; }
        }
    }
}
