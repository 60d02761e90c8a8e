/*
 * Wraps creative-related endpoints of an advertising web console. Each public method builds a POST
 * request whose address carries header.ph as a query value and attaches header.cookies. The body
 * is the request object serialized to JSON, or a file in uploadPhoto. The reply text is
 * deserialized into a method-specific nested response class and folded into a Result<T> the same
 * way every time: status is Success only when the reply's result equals 1, code copies result,
 * message copies error_msg, and data, where the method has a payload, copies that class's payload
 * property. If deserialization yields null, status is Fail and code is -1. The methods read and
 * write no instance fields, so calls need no particular order.
 */
using Prilarix.Common;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using WebRequests;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 创意管理
    /// </summary>
    public partial class CreativeService : serviceBasicWeb
    {
        /// <summary>
        /// 创意管理-获取创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<creative>> get(AuthHeader header, getRequest req, bool getAll = false)
        {
            // The empty start value is replaced in both branches below, so it never reaches the
            // request.
            var path = "";

            // getAll only changes the path: the account-wide list endpoint when true, the recent
            // list endpoint when false. The body, response class and mapping are identical either
            // way.
            if (getAll)
            {
#pragma warning disable
                // header.ph is appended without escaping. A null ph becomes an empty value after
                // '=', because string concatenation treats null as empty, but a null header throws
                // NullReferenceException here before any request is built.
                path = "/rest/o/creative/getaccountallcreativelist?kuaishou.ad.esp_ph="
                + header.ph;
            }
            else
            {
                path = "/rest/o/creative/getrecentcreativelist?kuaishou.ad.esp_ph="
                  + header.ph;
            }
#pragma warning restore

            // Reads as well as writes go out as POST, with the query criteria carried in the JSON
            // body rather than the URL.
            var para = new RequestParament(path, RequestMethod.POST);
            // The caller's cookies are passed on unchanged; nothing here checks or refreshes them.
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);

            Result<List<creative>> result = new Result<List<creative>>();

            // The Html text of the reply is deserialized straight into getResponse; anything that
            // comes back as null falls to the else branch below.
            var res = MyJson.Deserialize<getResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                // Worked case: a reply with result 1 gives Success and code 1; a reply with result
                // 0 gives Fail and code 0, and the reply's error_msg is kept for the caller in
                // both cases.
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                // get takes the list from the creatives property, while search takes it from data,
                // matching the two response classes.
                result.data = res.creatives;
                // pageInfo is passed through as received; the reply's sum and hostname are parsed
                // but not copied into the Result.
                result.pageInfo = res.pageInfo;
            }
            else
            {
                // With no parsed reply, only status and code are set, so message, data and
                // pageInfo stay as the Result constructor left them.
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// （搜索）创意管理-获取创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<creative>> search(AuthHeader header,searchRequest req)
        {
#pragma warning disable
            // search posts a searchRequest to its own endpoint but returns the same
            // Result<List<creative>> type as get, so callers can handle both lists alike.
            var para = new RequestParament("/rest/o/creative/getencreativelist?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);
#pragma warning restore

            Result<List<creative>> result = new Result<List<creative>>();

            var res = MyJson.Deserialize<searchResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                result.data = res.data;
                result.pageInfo = res.pageInfo;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 非程序化创意-添加创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<object>> add(AuthHeader header, addRequest req)
        {
            // add and addProgrammed post to the same path and parse the same addResponse; they
            // differ only in the request type that is serialized into the body.
            var para = new RequestParament("/rest/o/creative/createinfeed?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);

            Result<List<object>> result = new Result<List<object>>();

            var res = MyJson.Deserialize<addResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                result.data = res.data;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 程序化创意-获取单条创意详情
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<programmedCreative> getProgrammedDetail(AuthHeader header, getDetailRequest req)
        {
            // The payload is a single programmedCreative taken from the reply's creative property,
            // not a list.
            var para = new RequestParament("/rest/o/creative/getprogrammedstyle?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);

            Result<programmedCreative> result = new Result<programmedCreative>();

            var res = MyJson.Deserialize<programmedDetailResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                result.data = res.creative;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 程序化创意-添加创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<object>> addProgrammed(AuthHeader header, programmedAddRequest req)
        {
            // Same endpoint as add; the programmedAddRequest body is what distinguishes this call.
            var para = new RequestParament("/rest/o/creative/createinfeed?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);

            Result<List<object>> result = new Result<List<object>>();

            var res = MyJson.Deserialize<addResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                result.data = res.data;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 高级创新-获取创意数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<creativeData> getAdvancedProgrammed(AuthHeader header, getAdvancedProgrammedRequest req)
        {
            // This path uses a different prefix from the list and create calls, and the reply is
            // read as getAdvancedProgrammedResponse, whose payload property is Data with a capital
            // D.
            var para = new RequestParament("/v1/creative/getAdvancedProgrammed?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);

            Result<creativeData> result = new Result<creativeData>();

            var res = MyJson.Deserialize<getAdvancedProgrammedResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                result.data = res.Data;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }


        /// <summary>
        /// Fetches an advanced programmed creative's detail. planId is used only to build the
        /// referrer and is not put into the body. Unlike every other method here, the request
        /// target is a full address rather than a relative path, and the reply payload comes from
        /// advancedProgramCreativeType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<advancedProgrammedDetailInfo> getAdvancedProgrammedDetail(AuthHeader header, getDetailRequest req, long planId)
        {
            var para = new RequestParament("https://ad.e.kuaishou.com/rest/creative/v1/programmedCreativeCreate/search?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            // Worked example: planId 12, req.unitId 34 and advertiser_id 56 give a referrer query
            // of planId=12&unit=34&unitId=34&advertiserId=56. unitId appears under two keys, and
            // none of the values are URL-encoded.
            para.ReferUrl = "https://ad.e.kuaishou.com//creative/manage/advancedProgrammedEdit?planId=" + planId.ToString() + "&unit=" + req.unitId + "&unitId=" + req.unitId + "&advertiserId=" + header.advertiser_id.ToString();
            para.PostData = MyJson.SerializeObject(req);

            Result<advancedProgrammedDetailInfo> result = new Result<advancedProgrammedDetailInfo>();

            var res = MyJson.Deserialize<advancedProgrammedDetailResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                // data is the reply's advancedProgramCreativeType object; on a non-1 result it is
                // whatever the reply carried, possibly null.
                result.data = res.advancedProgramCreativeType;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 高级创意-添加高级创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<advancedProgrammedAddResult> addAdvancedProgrammed(AuthHeader header, advancedProgrammedAddRequest req)
        {
            // Saving an advanced programmed creative posts the whole advancedProgrammedAddRequest
            // as JSON and returns the reply's data as advancedProgrammedAddResult.
            var para = new RequestParament("/rest/creative/v1/advancedProgrammedCreative/save?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            // The referrer reads req.unitType.campaignId and req.creativeType.unitId, so both
            // nested objects must be non-null. Otherwise this line throws NullReferenceException
            // before anything is sent. Example: campaignId 7, unitId 8 and advertiser_id 9 give
            // step=2&campaignId=7&unitId=8&advertiserId=9.
            para.ReferUrl = "https://ad.e.kuaishou.com/creative/manage/new?step=2&campaignId=" + req.unitType.campaignId + "&unitId=" + req.creativeType.unitId.ToString() + "&advertiserId=" + header.advertiser_id.ToString();
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);

            Result<advancedProgrammedAddResult> result = new Result<advancedProgrammedAddResult>();

            var res = MyJson.Deserialize<advancedProgrammedAddResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                result.data = res.data;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }


        /// <summary>
        /// 非程序化创意-获取创意详情
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Creatives> detail(AuthHeader header, detailRequest req)
        {
            // Detail for a non-programmed creative: one request by detailRequest, reply parsed as
            // detailResponse.
            var para = new RequestParament("/rest/o/creative/getsingleinfeedbasetypecreative?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObject(req);

            Result<Creatives> result = new Result<Creatives>();

            var res = MyJson.Deserialize<detailResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                // The payload type here is Creatives, taken from the reply's creatives property;
                // it is not the List<creative> that get returns.
                result.data = res.creatives;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 创意管理-上传图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="photo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> uploadPhoto(AuthHeader header, string photo)
        {
            // Upload sends a file instead of a JSON body, so PostData is never set in this method.
            var file = new UploadFile();
            var fileExt = Path.GetExtension(photo);
            // The content type is built from the extension without changing case. For example,
            // "pic.png" gives ".png", trimmed to "png", so "image/png", while "pic.JPG" gives
            // "image/JPG". A path with no extension gives an empty extension and therefore
            // "image/".
            file.ContentType = "image/" + (fileExt ?? string.Empty).TrimStart('.');
            // Only the file name part is sent as Filename: a path ending in folder\pic.png yields
            // "pic.png".
            file.Filename = Path.GetFileName(photo);
            // FileMode.Open throws if the file does not exist, before any request is built.
            // FileShare.Read lets other readers open the file while it is being sent.
            file.Stream = new FileStream(photo, FileMode.Open, FileAccess.Read, FileShare.Read);

            var para = new RequestParament("/rest/o/uploadPhoto?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            // The open stream is handed to the request through para.File and read from there when
            // the request is sent.
            para.File = file;

            Result<object> result = new Result<object>();

            var res = MyJson.Deserialize<uploadPhotoResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
                // The payload is the reply's url value, exposed to callers as a plain object.
                result.data = res.url;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }




        /// <summary>
        /// 创意管理-修改/复制创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> update(AuthHeader header, updateRequest req)
        {
            // update builds its body with SerializeObjectIgnoreNull rather than SerializeObject;
            // putStatusForAdvancedProgrammed and deleteForAdvancedProgrammed do the same.
            var para = new RequestParament("/rest/o/creative/updateforcreativelist?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObjectIgnoreNull(req);

            Result<object> result = new Result<object>();

            // The reply is parsed as updateResponse, and only status, code and message are filled,
            // so the Result's data stays at its default.
            var res = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 程序画创意-修改程序画创意状态
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> putStatusForAdvancedProgrammed(AuthHeader header, putStatusRequest req)
        {
            // Status change for advanced programmed creatives reuses updateResponse, so it reports
            // only status, code and message, exactly like update.
            var para = new RequestParament("/v1/creative/putStatusForAdvancedProgrammed?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObjectIgnoreNull(req);

            Result<object> result = new Result<object>();

            var res = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// 程序化创意-删除程序化创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> deleteForAdvancedProgrammed(AuthHeader header, deleteRequest req)
        {
            // Deletion follows the same pattern: a putStatus-style body of deleteRequest, an
            // updateResponse reply and no payload in the Result.
            var para = new RequestParament("/v1/creative/delForAdvancedProgrammed?kuaishou.ad.esp_ph=" + header.ph, RequestMethod.POST);
            para.Cookies = header.cookies;
            para.PostData = MyJson.SerializeObjectIgnoreNull(req);

            Result<object> result = new Result<object>();

            var res = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(para).Html);

            if (res != null)
            {
                result.status = res.result == 1 ? ResultStatus.Success : ResultStatus.Fail;
                result.code = res.result;
                result.message = res.error_msg;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1;
            }

            return result;
        }

        /// <summary>
        /// Shape of the reply to get. get reads result, creatives, pageInfo and error_msg from it;
        /// sum and hostname are held but never read by get.
        /// </summary>
        public class getResponse
        {
            /// <summary>
            /// Each private field backs exactly one public property with a plain getter and setter;
            /// there is no validation or conversion.
            /// </summary>
            private long resultCode;
            private List<creative> creativeList;
            private pageInfo pagingInfo;
            private object sumValue;
            private string hostnameValue;
            private string errorMessage;

            /// <summary>
            /// result is the reply code that the service methods compare against 1 to decide
            /// Success or Fail.
            /// </summary>
            public long result
            {
                get { return resultCode; }
                set { resultCode = value; }
            }

            public List<creative> creatives
            {
                get { return creativeList; }
                set { creativeList = value; }
            }

            public pageInfo pageInfo
            {
                get { return pagingInfo; }
                set { pagingInfo = value; }
            }

            public object sum
            {
                get { return sumValue; }
                set { sumValue = value; }
            }

            public string hostname
            {
                get { return hostnameValue; }
                set { hostnameValue = value; }
            }

            public string error_msg
            {
                get { return errorMessage; }
                set { errorMessage = value; }
            }
        }

        /// <summary>
        /// Shape of the reply to search. It matches getResponse field for field, except that the
        /// creative list sits under data instead of creatives.
        /// </summary>
        public class searchResponse
        {
            private long resultCode;
            private List<creative> dataList;
            private pageInfo pagingInfo;
            private object sumValue;
            private string hostnameValue;
            private string errorMessage;

            public long result
            {
                get { return resultCode; }
                set { resultCode = value; }
            }

            /// <summary>
            /// search copies this data list into Result.data, so a reply that omits it leaves the
            /// Result's data null even when status is Success.
            /// </summary>
            public List<creative> data
            {
                get { return dataList; }
                set { dataList = value; }
            }

            public pageInfo pageInfo
            {
                get { return pagingInfo; }
                set { pagingInfo = value; }
            }

            public object sum
            {
                get { return sumValue; }
                set { sumValue = value; }
            }

            public string hostname
            {
                get { return hostnameValue; }
                set { hostnameValue = value; }
            }

            public string error_msg
            {
                get { return errorMessage; }
                set { errorMessage = value; }
            }
        }

        public partial class creative
        {
            /// <summary>
            /// The numeric fields are plain long and start at 0, so an unset count or id reads as 0
            /// rather than as absent.
            /// </summary>
            private long viewStatusValue;
            private long creativeIdValue;
            private displayinfo displayInfo3;
            private string categoryName;
            private string clickUrlValue;
            private long coverWidthValue;
            private long coverHeightValue;
            private string coverUrlValue;
            private string impressionUrlValue;
            private long createTime3;
            private string description5;
            /// <summary>
            /// Tags are held as an untyped object array; nothing in this class gives their elements
            /// a type.
            /// </summary>
            private object[] creativeTagsValue;
            private long appDetailTypeValue;
            private string actionbarClickUrlValue;
            private long bidPrice;
            private long budget;
            private string extraCoverDataValue;
            private long creativeMaterialTypeValue;
            private string fileName;
            private string materialKey;
            private string auxiliaryText;
            private string adPhotoPlayedT3sUrlValue;
            private long downloadPageTypeValue;
            private string downloadPageUrlValue;
            private long clicks;
            private long conversions;
            private long costAmount;
            private string creativeNameValue;
            /// <summary>
            /// expireTime is the only nullable numeric field, so it alone can hold "no value"
            /// instead of 0.
            /// </summary>
            private long? expireTime;
            private string reviewMessage;

            /// <summary>
            /// viewStatus is carried as a raw long with no enum or range check applied here.
            /// </summary>
            public long viewStatus
            {
                get { return viewStatusValue; }
                set { viewStatusValue = value; }
            }

            public long creativeId
            {
                get { return creativeIdValue; }
                set { creativeIdValue = value; }
            }

            /// <summary>
            /// The public name creativeDisplayInfo differs from its backing field displayInfo3;
            /// code outside this class sees only the property name.
            /// </summary>
            public displayinfo creativeDisplayInfo
            {
                get { return displayInfo3; }
                set { displayInfo3 = value; }
            }

            public string category
            {
                get { return categoryName; }
                set { categoryName = value; }
            }

            public string clickUrl
            {
                get { return clickUrlValue; }
                set { clickUrlValue = value; }
            }

            /// <summary>
            /// coverWidth is a long that defaults to 0.
            /// </summary>
            public long coverWidth
            {
                get { return coverWidthValue; }
                set { coverWidthValue = value; }
            }
        }
    }
}
