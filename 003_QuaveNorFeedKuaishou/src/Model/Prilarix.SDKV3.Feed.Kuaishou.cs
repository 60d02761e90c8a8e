/*
 * Plain data holders with no behavior: every property only reads and writes its own private
 * backing field, with no validation, conversion or events, so any value is stored as given,
 * including null strings, null arrays or negative numbers. The types nest into two trees. In one,
 * a page owns an array of components, and each component carries a props object. In the other, a
 * page group owns an array of page items, while the two app types stand alone. Nothing here
 * creates the nested arrays or objects, so they stay null until a caller assigns them, and readers
 * must check before walking them.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    using System;

    /// <summary>
    /// Two unvalidated strings, both null on a new instance.
    /// </summary>
    public class StickerStylesItem
    {
        private string _overlayType;
        public string OverlayType
        {
            get => _overlayType;
            set => _overlayType = value;
        }
        private string _overlayPreviewUrl;
        public string OverlayPreviewUrl
        {
            get => _overlayPreviewUrl;
            set => _overlayPreviewUrl = value;
        }
    }

    /// <summary>
    /// Root of the page tree, where Comps leads to CompsInfo and from there to CompsProps. Its
    /// timestamps are nullable DateTime, unlike the long? UpdateTime on PageGroupInfo and the
    /// non-nullable long on AppInfo, so values need converting when copied between these types.
    /// </summary>
    public class PageInfo
    {
        private long _id;
        public long Id
        {
            get => _id;
            set => _id = value;
        }
        private string _name;
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        /// <summary>
        /// Null, not empty, until assigned, so callers iterating Comps must treat a null array and
        /// an empty one as different states.
        /// </summary>
        private CompsInfo[] _comps;
        public CompsInfo[] Comps
        {
            get => _comps;
            set => _comps = value;
        }
        private string _url;
        public string Url
        {
            get => _url;
            set => _url = value;
        }
        private int _bizType;
        public int BizType
        {
            get => _bizType;
            set => _bizType = value;
        }
        /// <summary>
        /// Nullable so an absent time stays null instead of reading as DateTime.MinValue, which a
        /// non-nullable DateTime field would hold by default.
        /// </summary>
        private DateTime? _createTime;
        public DateTime? CreateTime
        {
            get => _createTime;
            set => _createTime = value;
        }
        private DateTime? _updateTime;
        public DateTime? UpdateTime
        {
            get => _updateTime;
            set => _updateTime = value;
        }
    }

    public class CompsInfo
    {
        private long _id;
        public long Id
        {
            get => _id;
            set => _id = value;
        }
        private int _type;
        public int Type
        {
            get => _type;
            set => _type = value;
        }
        private string _name;
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        /// <summary>
        /// Null until set, so reading Props.appId on a fresh CompsInfo throws
        /// NullReferenceException.
        /// </summary>
        private CompsProps _props;
        public CompsProps Props
        {
            get => _props;
            set => _props = value;
        }
    }

    public class CompsProps
    {
        /// <summary>
        /// Nullable, so an unset id can be told apart from 0. The non-nullable AppId on AppInfo and
        /// AppEdit simply reads 0 when never set.
        /// </summary>
        private long? _appId;
        public long? appId
        {
            get => _appId;
            set => _appId = value;
        }
    }

    /// <summary>
    /// Root of the second tree, with PageList holding the PageGroupItem entries. GroupId is a
    /// string here, while page and component ids elsewhere are long, so ids do not move between the
    /// trees without conversion.
    /// </summary>
    public class PageGroupInfo
    {
        private string _groupId;
        public string GroupId
        {
            get => _groupId;
            set => _groupId = value;
        }
        private string _groupName;
        public string GroupName
        {
            get => _groupName;
            set => _groupName = value;
        }
        private int _status;
        public int Status
        {
            get => _status;
            set => _status = value;
        }
        /// <summary>
        /// Stored as long? rather than DateTime?, so a caller reading both this and
        /// PageInfo.UpdateTime handles two representations. Null means no value was set.
        /// </summary>
        private long? _updateTime;
        public long? UpdateTime
        {
            get => _updateTime;
            set => _updateTime = value;
        }
        private int _groupSource;
        public int GroupSource
        {
            get => _groupSource;
            set => _groupSource = value;
        }
        private PageGroupItem[] _pageList;
        public PageGroupItem[] PageList
        {
            get => _pageList;
            set => _pageList = value;
        }
    }

    /// <summary>
    /// The int fields here take any integer with no range check, and each reads 0 when never
    /// assigned.
    /// </summary>
    public class PageGroupItem
    {
        private string _outPageId;
        public string OutPageId
        {
            get => _outPageId;
            set => _outPageId = value;
        }
        private string _pageName;
        public string PageName
        {
            get => _pageName;
            set => _pageName = value;
        }
        private int _auditStatus;
        public int AuditStatus
        {
            get => _auditStatus;
            set => _auditStatus = value;
        }
        private int _enable;
        public int Enable
        {
            get => _enable;
            set => _enable = value;
        }
        private int _pageSource;
        public int PageSource
        {
            get => _pageSource;
            set => _pageSource = value;
        }
        private string _url;
        public string Url
        {
            get => _url;
            set => _url = value;
        }
    }

    /// <summary>
    /// Shares most fields with AppEdit, but AppEdit lacks AppIconUrl and UpdateTime and adds File.
    /// Copying between the two therefore moves only the common properties, and the rest must be
    /// handled separately.
    /// </summary>
    public class AppInfo
    {
        private long _appId;
        public long AppId
        {
            get => _appId;
            set => _appId = value;
        }
        private string _url;
        public string Url
        {
            get => _url;
            set => _url = value;
        }
        private string _appVersion;
        public string AppVersion
        {
            get => _appVersion;
            set => _appVersion = value;
        }
        private string _appName;
        public string AppName
        {
            get => _appName;
            set => _appName = value;
        }
        private string _appIconUrl;
        public string AppIconUrl
        {
            get => _appIconUrl;
            set => _appIconUrl = value;
        }
        private string _imageToken;
        public string ImageToken
        {
            get => _imageToken;
            set => _imageToken = value;
        }
        private string _packageName;
        public string PackageName
        {
            get => _packageName;
            set => _packageName = value;
        }
        /// <summary>
        /// Starts as default(EPlat), the zero value of that enum, whether or not a member is
        /// declared for zero. Nothing restricts assignments to declared members.
        /// </summary>
        private EPlat _platform;
        public EPlat Platform
        {
            get => _platform;
            set => _platform = value;
        }
        /// <summary>
        /// Non-nullable, so an app whose time was never set reads 0 rather than null.
        /// </summary>
        private long _updateTime;
        public long UpdateTime
        {
            get => _updateTime;
            set => _updateTime = value;
        }
        private int _useSdk;
        public int UseSdk
        {
            get => _useSdk;
            set => _useSdk = value;
        }
        private string _appPrivacyUrl;
        public string AppPrivacyUrl
        {
            get => _appPrivacyUrl;
            set => _appPrivacyUrl = value;
        }
    }

    /// <summary>
    /// Setters behave as in AppInfo. This code requires none of the fields, so an instance can
    /// carry any subset, with missing strings left null and missing numbers left 0.
    /// </summary>
    public class AppEdit
    {
        private long _appId;
        public long AppId
        {
            get => _appId;
            set => _appId = value;
        }
        /// <summary>
        /// Plain string with no check of its format or content.
        /// </summary>
        private string _file;
        public string File
        {
            get => _file;
            set => _file = value;
        }
        private string _appVersion;
        public string AppVersion
        {
            get => _appVersion;
            set => _appVersion = value;
        }
        private string _appName;
        public string AppName
        {
            get => _appName;
            set => _appName = value;
        }
        private string _imageToken;
        public string ImageToken
        {
            get => _imageToken;
            set => _imageToken = value;
        }
        private string _packageName;
        public string PackageName
        {
            get => _packageName;
            set => _packageName = value;
        }
        private EPlat _platform;
        public EPlat Platform
        {
            get => _platform;
            set => _platform = value;
        }
        private string _url;
        public string Url
        {
            get => _url;
            set => _url = value;
        }
        private int _useSdk;
        public int UseSdk
        {
            get => _useSdk;
            set => _useSdk = value;
        }
        private string _appPrivacyUrl;
        public string AppPrivacyUrl
        {
            get => _appPrivacyUrl;
            set => _appPrivacyUrl = value;
        }
    }

}
