/*
 * Wraps four remote picture-store calls behind typed methods: upload, tag update, delete by id
 * list, and list query. Each public method turns its request object into a list of named HTTP
 * parameters with a private builder. It pairs that list with the request in a PostData and hands
 * the result, the caller's AuthHeader and a URL from BuildUrl to Transport.ApiClient.SendRequest,
 * which returns a Result typed to the matching response class. The three write calls send each
 * collection as one JSON-text parameter made by MyJson, while the list query sends only the
 * filters that are set. The service declares no fields of its own; the nested classes are property
 * bags for the requests and responses.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.CodeDom.Compiler;

using Prilarix.Common;

using System.Runtime.CompilerServices;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// BuildUrl is not defined in this class, so it comes from serviceBaisc or above. Every
    /// endpoint key below is a StringTable lookup rather than a literal, so moving an endpoint
    /// means changing the table entry that the numeric key selects.
    /// </summary>
    public class PichouseService : serviceBaisc
    {
        #region API: picHouseUpload
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="header"> Request Header</param>
        /// <param name="postData"> 请求数据</param>
        /// <returns> 返回picHouseUploadResponse，详见picHouseUploadResponse</returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public Result<picHouseUploadResponse> upload(AuthHeader header, picHouseUploadRequest postData)
        {
            // The parameter list is built before any network work. A null postData therefore
            // throws a NullReferenceException inside BuildUploadParameters, and no request is
            // sent.
            PostData<picHouseUploadRequest> ps = new PostData<picHouseUploadRequest>(postData, BuildUploadParameters(postData));
            // The generic argument fixes the Result type returned. The last two arguments are
            // identical in all four API methods, so changing them in one call makes that endpoint
            // behave unlike the others.
            return Transport.ApiClient.SendRequest<picHouseUploadResponse>(header, BuildUrl(StringTable.LookupStrings.CQVhcl3Syv(4302), "", ""), ps.Data(), 3, false);
        }
        #endregion

        #region API: picHouseUpdateTags
        /// <summary>
        /// 更新图片tags
        /// </summary>
        /// <param name="header"> Request Header</param>
        /// <param name="postData"> 请求数据</param>
        /// <returns> 返回picHouseUpdateTagsResponse，详见picHouseUpdateTagsResponse</returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public Result<picHouseUpdateTagsResponse> updateTags(AuthHeader header, picHouseUpdateTagsRequest postData)
        {
            // Same order as upload: build parameters first, then send. A null request fails in the
            // builder before anything leaves the process.
            PostData<picHouseUpdateTagsRequest> ps = new PostData<picHouseUpdateTagsRequest>(postData, BuildUpdateTagsParameters(postData));
            // Only the lookup key, response type and builder differ from the other three calls.
            // Adding or moving an endpoint means changing all three together, or the request and
            // response types will not match the URL.
            return Transport.ApiClient.SendRequest<picHouseUpdateTagsResponse>(header, BuildUrl(StringTable.LookupStrings.CQVhcl3Syv(4318), "", ""), ps.Data(), 3, false);
        }
        #endregion

        #region API: picHouseDeleteById
        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="header"> Request Header</param>
        /// <param name="postData"> 请求数据</param>
        /// <returns> 返回picHouseDeleteByIdListResponse，详见picHouseDeleteByIdListResponse</returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public Result<picHouseDeleteByIdListResponse> deleteByIdList(AuthHeader header, picHouseDeleteByIdListRequest postData)
        {
            // The id list is read in the builder, so a null request throws here before the send.
            PostData<picHouseDeleteByIdListRequest> ps = new PostData<picHouseDeleteByIdListRequest>(postData, BuildDeleteByIdListParameters(postData));
            // The returned Result wraps picHouseDeleteByIdListResponse, whose only content is a
            // count of deleted records.
            return Transport.ApiClient.SendRequest<picHouseDeleteByIdListResponse>(header, BuildUrl(StringTable.LookupStrings.CQVhcl3Syv(3152), "", ""), ps.Data(), 3, false);
        }
        #endregion

        #region API: getPictureList
        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="header"> Request Header</param>
        /// <param name="postData"> 请求数据</param>
        /// <returns> 返回picHouseGetPictureListResponse，详见picHouseGetPictureListResponse</returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public Result<picHouseGetPictureListResponse> getPictureList(AuthHeader header, picHouseGetPictureListRequest postData)
        {
            // Unlike the write calls, this builder can return an empty list. In that case the
            // request goes out with no parameters at all.
            PostData<picHouseGetPictureListRequest> ps = new PostData<picHouseGetPictureListRequest>(postData, BuildGetPictureListParameters(postData));
            // The response carries both a count and the picture list, which are filled
            // independently of each other.
            return Transport.ApiClient.SendRequest<picHouseGetPictureListResponse>(header, BuildUrl(StringTable.LookupStrings.CQVhcl3Syv(4342), "", ""), ps.Data(), 3, false);
        }
        #endregion

        #region private funs
        /// <summary>
        /// Produces exactly two parameters in this order: the whole picList as one JSON string,
        /// then type as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private List<APIHttpParameter> BuildUploadParameters(picHouseUploadRequest o)
        {
            var ret = new List<APIHttpParameter>();
            // Serializes the entire array at once. Every picHouseUploadInfo entry, with its tags
            // and picture, travels inside this single parameter rather than as separate fields.
            var temp = MyJson.SerializeObject(o.picList, "");
            ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4008), temp));
            // Added with no check, so a null or empty type is still sent as a parameter.
            ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4374), o.type));
            return ret;
        }
        /// <summary>
        /// Always produces exactly one parameter: the whole data array as JSON text. Each entry
        /// pairs a picture id with a tag array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private List<APIHttpParameter> BuildUpdateTagsParameters(picHouseUpdateTagsRequest o)
        {
            var ret = new List<APIHttpParameter>();
            // A parameter is added whatever data holds, because there is no null or length check
            // before or after serializing.
            var temp = MyJson.SerializeObject(o.data, "");
            ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4386), temp));
            return ret;
        }
        /// <summary>
        /// One parameter holds the entire id array as serialized text. For example, ids 11 and 12
        /// go out together as the single value of that parameter, not as two parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private List<APIHttpParameter> BuildDeleteByIdListParameters(picHouseDeleteByIdListRequest o)
        {
            var ret = new List<APIHttpParameter>();
            var temp = MyJson.SerializeObject(o.picIdList, "");
            ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4398), temp));
            return ret;
        }
        /// <summary>
        /// Adds only the filters the caller set, in the fixed order source, width, height, page; an
        /// all-unset request yields an empty list. Example: source "", width 800, height null, page
        /// 2 gives two parameters, width then page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private List<APIHttpParameter> BuildGetPictureListParameters(picHouseGetPictureListRequest o)
        {
            var ret = new List<APIHttpParameter>();
            // IsNullOrEmpty drops both null and empty source. An empty source value therefore can
            // never be sent.
            if (!string.IsNullOrEmpty(o.source))
            {
                ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4420), o.source));
            }
            // HasValue lets zero through: width 0 is sent, and only null is omitted. The same rule
            // applies to height below.
            if (o.width.HasValue)
            {
                ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4436), o.width));
            }
            if (o.height.HasValue)
            {
                ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4450), o.height));
            }
            // page follows the same rule, and nothing here checks that it is positive.
            if (o.page.HasValue)
            {
                ret.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(3756), o.page));
            }
            return ret;
        }
        #endregion
        #region objects
        #region object: picHouseUploadInfo
        /// <summary>
        /// One picture in an upload. It is never sent field by field, only as part of the JSON that
        /// BuildUploadParameters makes from picList.
        /// </summary>
        public class picHouseUploadInfo
        {
            ///	<summary>
            ///	标签列表
            ///	</summary>
            private string[] _tags;

            ///	<summary>
            ///	图片url 
            ///	</summary>
            private string _picture;

        	/// <summary>
            ///	标签列表
        	///	</summary>
            public string[] tags
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _tags; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _tags = value; }
            }

        	/// <summary>
            ///	图片url 
        	///	</summary>
            public string picture
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _picture; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _picture = value; }
            }

        }
        #endregion
        #region object: picHouseUploadRequest
        /// <summary>
        /// Only the four top-level request classes carry [Serializable]; the entry, info and
        /// response classes in this file do not.
        /// </summary>
        [Serializable]
        public class picHouseUploadRequest
        {
            ///	<summary>
            ///	图片信息
            ///	</summary>
            private picHouseUploadInfo[] _picList;

            ///	<summary>
            ///	图片类型 可用headImgAvatarLevel,offcial,certification,web,other 这五种类型任意之一便可
            ///	</summary>
            private string _type;

        	/// <summary>
            ///	图片信息
        	///	</summary>
            public picHouseUploadInfo[] picList
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _picList; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _picList = value; }
            }

        	/// <summary>
            ///	图片类型 可用headImgAvatarLevel,offcial,certification,web,other 这五种类型任意之一便可
        	///	</summary>
            public string type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _type; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _type = value; }
            }

        }
        #endregion
        #region object: picHousePictureIdListInfo
        /// <summary>
        /// 图片数据
        /// </summary>
        public class picHousePictureIdListInfo
        {
            /// <summary>
            /// The id of an uploaded picture. It has the same long type as the ids that updateTags
            /// and deleteByIdList take, so it can be passed straight to them.
            /// </summary>
            private long _id;

            private string _picUrl;

            public long id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _id; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _id = value; }
            }

            public string picUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _picUrl; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _picUrl = value; }
            }

        }
        #endregion
        #region object: picHouseUploadResponse
        /// <summary>
        /// Returned by upload. picList is a List here although the request used an array, and
        /// nothing in this file matches its entries back to the uploaded ones.
        /// </summary>
        public class picHouseUploadResponse
        {
            ///	<summary>
            ///	图片数据
            ///	</summary>
            private List<picHousePictureIdListInfo> _picList;

        	/// <summary>
            ///	图片数据
        	///	</summary>
            public List<picHousePictureIdListInfo> picList
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _picList; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _picList = value; }
            }

        }
        #endregion
        #region object: picHouseUpdateTagsInfo
        /// <summary>
        /// One entry of a tag update, serialized as part of the data array. It pairs a picture id
        /// with a tag array and has no other fields.
        /// </summary>
        public class picHouseUpdateTagsInfo
        {
            ///	<summary>
            ///	图片id
            ///	</summary>
            private long _picId;

            ///	<summary>
            ///	Tags 
            ///	</summary>
            private string[] _tags;

        	/// <summary>
            ///	图片id
        	///	</summary>
            public long picId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _picId; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _picId = value; }
            }

        	/// <summary>
            ///	Tags 
        	///	</summary>
            public string[] tags
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _tags; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _tags = value; }
            }

        }
        #endregion
        #region object: picHouseUpdateTagsRequest
        [Serializable]
        public class picHouseUpdateTagsRequest
        {
            /// <summary>
            /// The only content of the update request; BuildUpdateTagsParameters sends it whole as
            /// one JSON parameter.
            /// </summary>
            private picHouseUpdateTagsInfo[] _data;

            public picHouseUpdateTagsInfo[] data
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _data; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _data = value; }
            }

        }
        #endregion
        #region object: picHouseUpdateTagsResponse
        /// <summary>
        /// Reports outcome per picture: ids that succeeded as plain longs, failures as FailureItem
        /// objects. A caller has to read both lists to know what happened to every id sent.
        /// </summary>
        public class picHouseUpdateTagsResponse
        {
            ///	<summary>
            ///	更新成功的图片id
            ///	</summary>
            private List<long> _success;

            ///	<summary>
            ///	更新失败的图片id
            ///	</summary>
            private List<FailureItem> _failures;

        	/// <summary>
            ///	更新成功的图片id
        	///	</summary>
            public List<long> success
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _success; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _success = value; }
            }

        	/// <summary>
            ///	更新失败的图片id
        	///	</summary>
            public List<FailureItem> failures
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _failures; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _failures = value; }
            }

        }
        #endregion
        #region object: picHouseDeleteByIdListRequest
        [Serializable]
        public class picHouseDeleteByIdListRequest
        {
            /// <summary>
            /// The ids to delete. They are sent whole as JSON, and nothing here removes duplicates
            /// or empty entries before sending.
            /// </summary>
            private long[] _picIdList;

            public long[] picIdList
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _picIdList; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _picIdList = value; }
            }

        }
        #endregion
        #region object: picHouseDeleteByIdListResponse
        /// <summary>
        /// Carries only a count. A caller can compare it with the number of ids sent, but cannot
        /// tell from this class which ids were removed.
        /// </summary>
        public class picHouseDeleteByIdListResponse
        {
            ///	<summary>
            ///	删除个数
            ///	</summary>
            private int _affectedRecords;

        	/// <summary>
            ///	删除个数
        	///	</summary>
            public int affectedRecords
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _affectedRecords; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _affectedRecords = value; }
            }

        }
        #endregion
        #region object: picHouseGetPictureListRequest
        /// <summary>
        /// Every field is optional. The nullable types are what let BuildGetPictureListParameters
        /// skip unset filters instead of sending defaults such as zero.
        /// </summary>
        [Serializable]
        public class picHouseGetPictureListRequest
        {
            /// <summary>
            /// A string has no HasValue, so the builder treats both null and empty as "no source
            /// filter".
            /// </summary>
            private string _source;

            /// <summary>
            /// Nullable so that an unset width is omitted from the request, while an explicit 0 is
            /// still sent.
            /// </summary>
            private int? _width;

            private int? _height;

            /// <summary>
            /// Sent only when set. There is no default page on this side, so an unset page leaves
            /// the choice to whatever receives the request.
            /// </summary>
            private int? _page;

            public string source
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _source; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _source = value; }
            }

            public int? width
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _width; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _width = value; }
            }

            public int? height
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _height; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _height = value; }
            }

            public int? page
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _page; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _page = value; }
            }

        }
        #endregion
        #region object: picHousePictureInfo
        /// <summary>
        /// One picture in a list result. Unlike the query, width and height here are non-nullable
        /// ints that default to 0. addTime and updateTime stay strings, so no date parsing or
        /// format check happens in this class.
        /// </summary>
        public class picHousePictureInfo
        {
            ///	<summary>
            ///	图片的ID
            ///	</summary>
            private long _picId;

            ///	<summary>
            ///	图片的宽
            ///	</summary>
            private int _width;

            ///	<summary>
            ///	图片的高
            ///	</summary>
            private int _height;

            ///	<summary>
            ///	图片的标签
            ///	</summary>
            private string[] _tags;

            ///	<summary>
            ///	图片的来源 
            ///	</summary>
            private string _source;

            ///	<summary>
            ///	图片添加时间 
            ///	</summary>
            private string _addTime;

            ///	<summary>
            ///	图片更新时间
            ///	</summary>
            private string _updateTime;

        	/// <summary>
            ///	图片的ID
        	///	</summary>
            public long picId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _picId; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _picId = value; }
            }

        	/// <summary>
            ///	图片的宽
        	///	</summary>
            public int width
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _width; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _width = value; }
            }

        	/// <summary>
            ///	图片的高
        	///	</summary>
            public int height
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _height; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _height = value; }
            }

        	/// <summary>
            ///	图片的标签
        	///	</summary>
            public string[] tags
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _tags; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _tags = value; }
            }

        	/// <summary>
            ///	图片的来源 
        	///	</summary>
            public string source
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _source; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _source = value; }
            }

        	/// <summary>
            ///	图片添加时间 
        	///	</summary>
            public string addTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _addTime; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _addTime = value; }
            }

        	/// <summary>
            ///	图片更新时间
        	///	</summary>
            public string updateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _updateTime; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _updateTime = value; }
            }

        }
        #endregion
        #region object: picHouseGetPictureListResponse
        /// <summary>
        /// count and pictureList are separate fields with no link in this class, so count is not
        /// derived from pictureList.Count.
        /// </summary>
        public class picHouseGetPictureListResponse
        {
            ///	<summary>
            ///	总数
            ///	</summary>
            private int _count;

            private List<picHousePictureInfo> _pictureList;

        	/// <summary>
            ///	总数
        	///	</summary>
            public int count
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _count; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _count = value; }
            }

            /// <summary>
            /// A List rather than an array, like the upload response. Callers should not assume it
            /// is non-null, since nothing here initialises it.
            /// </summary>
            public List<picHousePictureInfo> pictureList
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _pictureList; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _pictureList = value; }
            }

        }
        #endregion
        #endregion
    }
}
