/*
 * Wraps the creative operations of the Baidu ad API (get, add, update and delete) as one class
 * whose nested classes are the request and response shapes. Each public method wraps the caller's
 * AuthHeader in a PostData of the matching request type, fills that request's body from its
 * arguments, and posts the result of Data() through Transport.HttpPoster.PostWithRetry to a URL
 * that BuildUrl makes from a resource string. CreativeType is the record that moves both ways:
 * callers send arrays of it to add or update, and the get, add and update calls return
 * Result<CreativeType>. No state is kept between calls, so the methods may be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// Inherits BuildUrl from serviceBaisc; every method here turns its endpoint key into a URL
    /// through it with an empty second argument.
    /// </summary>
    public class CreativeService : serviceBaisc
    {
        #region 类属性
        /// <summary>
        /// getCreative sends each member's ToString() result as a field name, so these names are
        /// the wire names and renaming one changes what the server is asked for. There is no member
        /// for miniProgramUrl, so getCreative has no way to request that CreativeType property.
        /// </summary>
        public enum CreativeField
        {
            creativeId = 0,
            adgroupId = 1,
            title = 2,
            pause = 3,
            status = 4,
            description1 = 5,
            description2 = 6,
            pcDestinationUrl = 7,
            pcDisplayUrl = 8,
            mobileDestinationUrl = 9,
            mobileDisplayUrl = 10,
            devicePreference = 11,
            tabs = 12,
        }
        
        /// <summary>
        /// groupId is an alias with the same underlying value as AdGroupId (5). At run time the two
        /// cannot be told apart, and Enum.ToString on 5 may give either name.
        /// </summary>
        public enum GetCreativeIdType
        {
            AdGroupId = 5,
            CreativeId = 7,
            // 008 Baidu.Idea.List's name for AdGroupId
            groupId = AdGroupId
        }

        /// <summary>
        /// Body of a get call: which fields to return, which ids to look up, and whether those ids
        /// are ad group ids or creative ids.
        /// </summary>
        [Serializable]
        public class getCreativeRequest
        {
            public getCreativeRequest() { }
            string[] _creativeFields;
            /// <summary>
            /// Holds names, not CreativeField values; getCreative fills it through ToString() or
            /// Enum.GetNames.
            /// </summary>
            public string[] creativeFields
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._creativeFields;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._creativeFields = value;
                }
            }
            long[] _ids;
            /// <summary>
            /// How these ids are read depends on idType: with AdGroupId they select every creative
            /// under those groups, with CreativeId the creatives themselves.
            /// </summary>
            public long[] ids
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._ids;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._ids = value;
                }
            }
            GetCreativeIdType _idType;
            /// <summary>
            /// getCreative copies its idType argument here unchanged.
            /// </summary>
            public GetCreativeIdType idType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._idType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._idType = value;
                }
            }
            int _getTemp;
            public int getTemp
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._getTemp;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._getTemp = value;
                }
            }
        }

        /// <summary>
        /// Carries a list of creatives, while getCreative itself returns Result&lt;CreativeType&gt;
        /// from PostWithRetry.
        /// </summary>
        [Serializable]
        public class getCreativeResponse
        {
            public getCreativeResponse() { }
            List<CreativeType> _createTypes;
            public List<CreativeType> createTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._createTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._createTypes = value;
                }
            }
        }

        /// <summary>
        /// Body of an add call; addCreative stores the caller's array here by reference, not as a
        /// copy.
        /// </summary>
        [Serializable]
        public class addCreativeRequest
        {
            public addCreativeRequest() { }
            CreativeType[] _creativeTypes;
            public CreativeType[] creativeTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._creativeTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._creativeTypes = value;
                }
            }
        }

        [Serializable]
        public class addCreativeResponse
        {
            public addCreativeResponse() { }
            List<CreativeType> _createTypes;
            public List<CreativeType> createTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._createTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._createTypes = value;
                }
            }
        }

        /// <summary>
        /// Body of an update call; it has the same shape as addCreativeRequest, and only the
        /// endpoint separates the two operations.
        /// </summary>
        [Serializable]
        public class updateCreativeRequest
        {
            public updateCreativeRequest() { }
            CreativeType[] _creativeTypes;
            public CreativeType[] creativeTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._creativeTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._creativeTypes = value;
                }
            }
        }

        /// <summary>
        /// Unlike getCreativeResponse and addCreativeResponse, whose list property is createTypes,
        /// this one names its list creativeTypes.
        /// </summary>
        [Serializable]
        public class updateCreativeResponse
        {
            public updateCreativeResponse() { }
            List<CreativeType> _creativeTypes;
            public List<CreativeType> creativeTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._creativeTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._creativeTypes = value;
                }
            }
        }

        /// <summary>
        /// 删除创意请求
        /// </summary>
        [Serializable]
        public class deleteCreativeRequest
        {
            /// <summary>
            /// 创意ID列表
            /// </summary>
            long[] _creativeIds;
            /// <summary>
            /// deleteCreative stores its argument here as given, with no check for null, empty or
            /// repeated ids.
            /// </summary>
            public long[] creativeIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._creativeIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set
                {
                    this._creativeIds = value;
                }
            }
        }

        /// <summary>
        /// One creative, used as the element type of add and update requests and as the result type
        /// of get, add and update. The long ids default to 0 when left unset.
        /// </summary>
        [Serializable]
        public class CreativeType
        {
            /// <summary>
            /// 创意ID
            /// </summary>
            long _creativeId;
            public long creativeId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get
                {
                    return this._creativeId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._creativeId = value; }
            }
            /// <summary>
            /// 推广组ID
            /// </summary>
            long _adgroupId;
            public long adgroupId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._adgroupId; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._adgroupId = value; }
            }
            /// <summary>
            /// 物料标题
            /// </summary>
            string _title;
            public string title
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._title; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._title = value; }
            }
            /// <summary>
            /// 描述1
            /// </summary>
            string _description1;
            public string description1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._description1; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._description1 = value; }
            }
            /// <summary>
            /// 描述2
            /// </summary>
            string _description2;
            public string description2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._description2; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._description2 = value; }
            }
            /// <summary>
            /// PC端推广url
            /// </summary>
            string _pcDestinationUrl;
            public string pcDestinationUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._pcDestinationUrl; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._pcDestinationUrl = value; }
            }
            /// <summary>
            /// PC端展示url
            /// </summary>
            string _pcDisplayUrl;
            public string pcDisplayUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._pcDisplayUrl; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._pcDisplayUrl = value; }
            }
            /// <summary>
            ///  移动端推广url
            /// </summary>
            string _mobileDestinationUrl;
            public string mobileDestinationUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._mobileDestinationUrl; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._mobileDestinationUrl = value; }
            }
            /// <summary>
            ///移动端展示url 
            /// </summary>
            string _mobileDisplayUrl;
            public string mobileDisplayUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._mobileDisplayUrl; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._mobileDisplayUrl = value; }
            }
            bool? _pause;
            /// <summary>
            /// Nullable, so "not given" (null) stays apart from false; the same holds for status
            /// and devicePreference below.
            /// </summary>
            public bool? pause
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._pause; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._pause = value; }
            }
            /// <summary>
            /// 创意的状态
            /// </summary>
            int? _status;
            public int? status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._status; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._status = value; }
            }
            /// <summary>
            /// 创意的设备偏好
            /// </summary>
            int? _devicePreference;
            public int? devicePreference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._devicePreference; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._devicePreference = value; }
            }
            int[] _tabs;
            /// <summary>
            /// A plain int array; getCreative asks for it under the name "tabs".
            /// </summary>
            public int[] tabs
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._tabs; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._tabs = value; }
            }
            /// <summary>
            /// miniProgramUrl:小程序路径
            /// </summary>
            string _miniProgramUrl;
            /// <summary>
            /// Has no matching CreativeField member, so get calls never list it among the requested
            /// fields.
            /// </summary>
            public string miniProgramUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._miniProgramUrl; }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { this._miniProgramUrl = value; }
            }
        }
        #endregion
        #region 类方法
        /// <summary>
        /// Builds a get request and posts it. For example, getCreative(h, new long[]{11, 12},
        /// GetCreativeIdType.AdGroupId, CreativeField.title, CreativeField.pause) sends
        /// creativeFields {"title","pause"}, ids {11,12} and idType AdGroupId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public Result<CreativeType> getCreative(AuthHeader header, long[] ids, GetCreativeIdType idType, params CreativeField[] creativeFields)
        {
            var postData = new PostData<getCreativeRequest>(header);
            // The params array is null only when the caller passes null explicitly; with no field
            // arguments it is an empty array, so both cases have to be checked.
            if (creativeFields == null||creativeFields.Length==0)
            {
                // Passing no fields, or null, requests every field: System.Enum.GetNames yields the names
                // of CreativeField in declaration order, so adding a member here also adds it to
                // every unfiltered request.
                postData.body.creativeFields = System.Enum.GetNames(typeof(CreativeField));
            }
            else
            {
                // Converts in the caller's order and removes no duplicates: passing title twice
                // sends "title" twice.
                var creativeFiled_array = new string[creativeFields.Length];
                for (int i = 0; i < creativeFields.Length; i++)
                {
                    creativeFiled_array[i] = creativeFields[i].ToString();
                }
                postData.body.creativeFields = creativeFiled_array;
            }
            // ids and idType go in unchecked; a null or empty ids array reaches the server
            // unchanged.
            postData.body.ids = ids;
            postData.body.idType = idType;
            // The endpoint comes from a resource lookup by a fixed key. All four methods pass the
            // same value 3 as the last argument of PostWithRetry.
            return Transport.HttpPoster.PostWithRetry<CreativeType>(BuildUrl(ErrorMessages.Resources.GetString(14982), ""), postData.Data(), 3);
        }
        /// <summary>
        /// Posts the given creatives as a single add request and returns the server's result typed
        /// as CreativeType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public Result<CreativeType> addCreative(AuthHeader header, CreativeType[] creativeTypes)
        {
            var postData = new PostData<addCreativeRequest>(header);
            postData.body.creativeTypes = creativeTypes;
            return Transport.HttpPoster.PostWithRetry<CreativeType>(BuildUrl(ErrorMessages.Resources.GetString(15008), ""), postData.Data(), 3);
        }
        /// <summary>
        /// Same flow as addCreative, but with updateCreativeRequest and its own endpoint key. The
        /// whole objects are sent, so any property left unset goes out with its default value or
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public Result<CreativeType> updateCreative(AuthHeader header, CreativeType[] creativeTypes)
        {
            var postData = new PostData<updateCreativeRequest>(header);
            postData.body.creativeTypes = creativeTypes;
            return Transport.HttpPoster.PostWithRetry<CreativeType>(BuildUrl(ErrorMessages.Resources.GetString(15034), ""), postData.Data(), 3);
        }
        /// <summary>
        /// Deletes by creative id. The result is typed as object because no creative data is
        /// expected back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public Result<object> deleteCreative(AuthHeader header, long[] creativeIds)
        {
            var postData = new PostData<deleteCreativeRequest>(header);
            postData.body.creativeIds = creativeIds;
            // Uses the same retry call as the other methods, so a delete may be posted more than
            // once if PostWithRetry repeats it.
            return Transport.HttpPoster.PostWithRetry<object>(BuildUrl(ErrorMessages.Resources.GetString(15066), ""), postData.Data(), 3);
        }
        #endregion
    }
}
