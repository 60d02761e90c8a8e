/*
 * Holds the request and response shapes for listing, reading and pushing conversion records and
 * for querying deep-bid conversions, nested inside the partial ToolsService. Each class is a plain
 * mutable holder, and every public property is a snake_case name that only reads and writes one
 * private camelCase field, with no validation, conversion or defaults. Optional inputs are
 * nullable value types or reference types, so null is the only marker of a value that was not
 * supplied. No method in these classes sends a request or reads a response.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using QuaveNor.Toutiao;

namespace QuaveNor.Toutiao.Api;

/// <summary>
/// 定义ToolsService类，继承自serviceBaisc，用于实现工具相关的广告服务，
/// 包括转化单下列表、转化单查看、推送转化单等功能。
/// </summary>
public partial class ToolsService : serviceBaisc
{
    /// <summary>
    /// 定义转化单列表的请求类，用于封装请求参数。
    /// </summary>
    public class ToolsAdvConvertSelectReq
    {
        /// <summary>
        /// A non-nullable long, so a request built without setting it still carries 0 rather than
        /// an absent value.
        /// </summary>
        private long advertiserId;

        /// <summary>
        /// Null until assigned, and nothing here turns null into an empty list, so code reading
        /// convert_ids must handle both a null list and an empty one.
        /// </summary>
        private List<long> convertIds;

        private string optStatus;

        /// <summary>
        /// Nullable so paging can be left out: with page = null and page_size = 20, the page stays
        /// null instead of becoming 0.
        /// </summary>
        private int? pageNumber;

        private int? pageSize;

        public long advertiser_id
        {
            get { return advertiserId; }
            set { advertiserId = value; }
        }

        public List<long> convert_ids
        {
            get { return convertIds; }
            set { convertIds = value; }
        }

        public string opt_status
        {
            get { return optStatus; }
            set { optStatus = value; }
        }

        /// <summary>
        /// The public name is page while the backing field is pageNumber, so code that goes by
        /// member name sees page.
        /// </summary>
        public int? page
        {
            get { return pageNumber; }
            set { pageNumber = value; }
        }

        public int? page_size
        {
            get { return pageSize; }
            set { pageSize = value; }
        }
    }

    /// <summary>
    /// 定义转化单列表的响应类。
    /// </summary>
    public class ToolsAdvConvertSelectRsp
    {
        /// <summary>
        /// Null until set, so a response carrying no items may hold null rather than an empty list,
        /// and loops over ad_convert_list need a null check.
        /// </summary>
        private List<ActiveConvertItem> adConvertList;

        /// <summary>
        /// Paging details that accompany the list, also null until assigned.
        /// </summary>
        private PageInfo pageInfo;

        public List<ActiveConvertItem> ad_convert_list
        {
            get { return adConvertList; }
            set { adConvertList = value; }
        }

        public PageInfo page_info
        {
            get { return pageInfo; }
            set { pageInfo = value; }
        }
    }

    /// <summary>
    /// 定义查看转化单的请求类，用于封装请求参数。
    /// </summary>
    public class ToolsAdConvertReadReq
    {
        /// <summary>
        /// Both ids are non-nullable and default to 0 when not set.
        /// </summary>
        private long advertiserId;

        private long convertId;

        public long advertiser_id
        {
            get { return advertiserId; }
            set { advertiserId = value; }
        }

        public long convert_id
        {
            get { return convertId; }
            set { convertId = value; }
        }
    }

    /// <summary>
    /// 定义查看转化单的响应类。
    /// </summary>
    public class ToolsAdConvertReadRsp
    {
        private long advertiserId;

        /// <summary>
        /// The field is called rowId but is exposed only through the property id.
        /// </summary>
        private long rowId;

        private string itemName;

        private string appType;

        private string packageName;

        private string downloadUrl;

        /// <summary>
        /// optStatusText and statusText are separate fields behind opt_status and status, so
        /// setting one never changes the other.
        /// </summary>
        private string optStatusText;

        private string convertSourceType;

        private string statusText;

        private string convertTypeName;

        /// <summary>
        /// Each tracking and callback URL is stored as the raw string given, with no check that it
        /// forms a valid URI.
        /// </summary>
        private string actionTrackUrl;

        private string displayTrackUrl;

        private string videoPlayEffectiveTrackUrl;

        private string videoPlayDoneTrackUrl;

        private string videoPlayTrackUrl;

        private string convertActivateCallbackUrl;

        private string appId;

        private string externalUrl;

        private string convertTrackParams;

        /// <summary>
        /// The base, JS and HTML code fields hold text exactly as assigned, and nothing here
        /// escapes or checks it.
        /// </summary>
        private string convertBaseCode;

        private string convertJsCode;

        private string convertHtmlCode;

        private string convertXpathUrl;

        private string convertXpathValue;

        private string openUrl;

        /// <summary>
        /// Times are kept as strings, not DateTime, so any parsing or time-zone handling is left to
        /// whoever reads create_time and modify_time.
        /// </summary>
        private string createTime;

        private string modifyTime;

        /// <summary>
        /// Null until assigned, with the same null versus empty distinction as the other list
        /// fields.
        /// </summary>
        private List<string> ignoreParams;

        private string convertDataType;

        public long advertiser_id
        {
            get { return advertiserId; }
            set { advertiserId = value; }
        }

        public long id
        {
            get { return rowId; }
            set { rowId = value; }
        }

        public string name
        {
            get { return itemName; }
            set { itemName = value; }
        }

        public string app_type
        {
            get { return appType; }
            set { appType = value; }
        }

        public string package_name
        {
            get { return packageName; }
            set { packageName = value; }
        }

        public string download_url
        {
            get { return downloadUrl; }
            set { downloadUrl = value; }
        }

        public string opt_status
        {
            get { return optStatusText; }
            set { optStatusText = value; }
        }

        public string convert_source_type
        {
            get { return convertSourceType; }
            set { convertSourceType = value; }
        }

        public string status
        {
            get { return statusText; }
            set { statusText = value; }
        }

        public string convert_type
        {
            get { return convertTypeName; }
            set { convertTypeName = value; }
        }

        public string action_track_url
        {
            get { return actionTrackUrl; }
            set { actionTrackUrl = value; }
        }

        public string display_track_url
        {
            get { return displayTrackUrl; }
            set { displayTrackUrl = value; }
        }

        public string video_play_effective_track_url
        {
            get { return videoPlayEffectiveTrackUrl; }
            set { videoPlayEffectiveTrackUrl = value; }
        }

        public string video_play_done_track_url
        {
            get { return videoPlayDoneTrackUrl; }
            set { videoPlayDoneTrackUrl = value; }
        }

        public string video_play_track_url
        {
            get { return videoPlayTrackUrl; }
            set { videoPlayTrackUrl = value; }
        }

        public string convert_activate_callback_url
        {
            get { return convertActivateCallbackUrl; }
            set { convertActivateCallbackUrl = value; }
        }

        public string app_id
        {
            get { return appId; }
            set { appId = value; }
        }

        public string external_url
        {
            get { return externalUrl; }
            set { externalUrl = value; }
        }

        public string convert_track_params
        {
            get { return convertTrackParams; }
            set { convertTrackParams = value; }
        }

        public string convert_base_code
        {
            get { return convertBaseCode; }
            set { convertBaseCode = value; }
        }

        public string convert_js_code
        {
            get { return convertJsCode; }
            set { convertJsCode = value; }
        }

        public string convert_html_code
        {
            get { return convertHtmlCode; }
            set { convertHtmlCode = value; }
        }

        public string convert_xpath_url
        {
            get { return convertXpathUrl; }
            set { convertXpathUrl = value; }
        }

        public string convert_xpath_value
        {
            get { return convertXpathValue; }
            set { convertXpathValue = value; }
        }

        public string open_url
        {
            get { return openUrl; }
            set { openUrl = value; }
        }

        public string create_time
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string modify_time
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        public List<string> ignore_params
        {
            get { return ignoreParams; }
            set { ignoreParams = value; }
        }

        public string convert_data_type
        {
            get { return convertDataType; }
            set { convertDataType = value; }
        }
    }

    /// <summary>
    /// 定义推送转化单的请求类，用于封装请求参数。
    /// </summary>
    public class ToolsAdConvertPushReq
    {
        /// <summary>
        /// advertiser_id and convert_id default to 0 when not set.
        /// </summary>
        private long advertiserId;

        private long convertId;

        /// <summary>
        /// Null until set, and nothing here checks that the list is non-empty, holds no duplicates
        /// or excludes advertiser_id.
        /// </summary>
        private List<long> targetAdvertiserIds;

        public long advertiser_id
        {
            get { return advertiserId; }
            set { advertiserId = value; }
        }

        public long convert_id
        {
            get { return convertId; }
            set { convertId = value; }
        }

        public List<long> target_advertiser_ids
        {
            get { return targetAdvertiserIds; }
            set { targetAdvertiserIds = value; }
        }
    }

    // 定义推送转化单的响应类。
    public class ToolsAdConvertPushRsp
    {
        /// <summary>
        /// The property is named id while its field is pushId, the same field-to-property naming
        /// split as in the other classes.
        /// </summary>
        private long pushId;

        public long id
        {
            get { return pushId; }
            set { pushId = value; }
        }
    }

    // 查询deepbid深度优化转化的请求类
    public partial class ToolsAdConvertDeepbidReadReq
    {
        private long advertiserId;

        /// <summary>
        /// Nullable, so a deep-bid query may leave out either id, and this class does not require
        /// that at least one of convert_id and campaign_id be set.
        /// </summary>
        private long? optionalConvertId;

        private long? optionalCampaignId;

        /// <summary>
        /// A plain string with no property-level check on its content, null until assigned.
        /// </summary>
        private string deepExternalAction;

        private string deepBidTextA;

        private string deepBidTextB;

        private string deepBidTextC;

        private string deepBidTextD;

        /// <summary>
        /// 广告主 id
        /// </summary>
        public long advertiser_id
        {
            // Stores the value exactly as given, so 0 or a negative id is kept without complaint.
            get { return advertiserId; }
            set { advertiserId = value; }
        }


        /// <summary>
        /// Reading convert_id returns the long? itself, so callers must check HasValue before using
        /// Value.
        /// </summary>
        public long? convert_id
        {
            get { return optionalConvertId; }
            set { optionalConvertId = value; }
        }
        /// <summary>
        /// Same nullable pattern as convert_id: null means no campaign filter was given in this
        /// request object.
        /// </summary>
        public long? campaign_id
        {
            get { return optionalCampaignId; }
            set { optionalCampaignId = value; }
        }

        /// <summary>
        /// Exposed under the snake_case name deep_external_action and backed by deepExternalAction.
        /// </summary>
        public string deep_external_action
        {
            get { return deepExternalAction; }
            set { deepExternalAction = value; }
        }
    }
}
