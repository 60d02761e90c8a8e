/*
 * Wraps the HTTP calls that list, create, read and change ad units. Each method follows the same
 * path: it builds a POST RequestParament from a StringTable endpoint joined with header.ph, copies
 * header.cookies onto it, and serializes the request object to JSON as the body. It then sends the
 * request through HttpRequestHelper.SendRequest, deserializes the reply's Html into a response
 * class, and maps that into a Result<T>, where a result of 1 gives Finish, any other value gives
 * Fail, and an unparsed reply gives Fail with code -1. The nested classes are the JSON shapes:
 * per-call request and response wrappers, plus UnitItem, target, addInfo and Unitjson for the unit
 * data itself. The methods keep no state of their own between calls, so they can be called in any
 * order with a populated AuthHeader.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Resources;
using WebRequests;

using log4net;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 广告单元
    /// </summary>
    public partial class UnitService : serviceBasicWeb
    {


        #region 动态请求对象

        /// <summary>
        /// JSON shape of the unit-list reply. GetUnits copies only result, error_msg, units and
        /// pageInfo into its Result, so sum and hostname are parsed but go no further.
        /// </summary>
        [Serializable]
        public class getResponse
        {
            /// <summary>
            /// 返回状态
            /// </summary>
            public long result { get; set; }
            /// <summary>
            /// 分页信息
            /// </summary>
            public pageInfo pageInfo { get; set; }
            /// <summary>
            /// 默认统计数据
            /// </summary>
            public object sum { get; set; }
            /// <summary>
            /// 广告单元列表
            /// </summary>
            public List<UnitItem> units { get; set; }
            /// <summary>
            /// webSocket 服务器的 host:port，如 127.0.0.1:8714
            /// </summary>
            public string hostname { get; set; }
            /// <summary>
            /// 错误信息（文案）
            /// </summary>
            public string error_msg { get; set; }
        }



        /// <summary>
        /// 获取广告单元列表
        /// 未传参数时获取全部
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<List<UnitItem>> GetUnits(AuthHeader header, getRequest req, bool getAll = false)
        {
            // Starts empty but is always overwritten, because both branches below assign it before
            // the request is built.
            string requestUrl = string.Empty;

            // getAll only switches which endpoint string is used. The same req object is posted
            // either way, so paging or filter fields in req are still sent when getAll is true.
            if (getAll)
            {
                // The endpoint text comes from StringTable by index, and header.ph is appended by
                // plain concatenation rather than through JoinUrlAndPh.
                requestUrl = StringTable.oQey7Zlmf4(8830) + header.ph;
            }
            else
            {
                requestUrl = StringTable.oQey7Zlmf4(8982) + header.ph;
            }

            // Every call in this class is a POST, including the read-only list and detail calls.
            var re = new RequestParament(requestUrl, RequestMethod.POST);
            // The header's cookies are copied onto every request built in this class; this is the
            // only place the AuthHeader session reaches the outgoing call besides the ph value.
            re.Cookies = header.cookies;
            // Uses SerializeObject, unlike updateBid, updateRegion and upadte, which use
            // SerializeObjectIgnoreNull for their bodies.
            re.PostData = MyJson.SerializeObject(req);



            //返回结果
            Result<List<UnitItem>> idR = new Result<List<UnitService.UnitItem>>();

            //解析响应结果
            UnitService.getResponse o = MyJson.Deserialize<UnitService.getResponse>(HttpRequestHelper.SendRequest(re).Html);



            // A null here means the reply body could not be turned into a getResponse; a parsed
            // reply with an error result still takes the first branch.
            if (o != null)
            {
                // Only a result of exactly 1 counts as success; for example, result 0 or 40001
                // gives Fail. The raw value still goes into code, and units and pageInfo are
                // copied anyway, so callers must check status rather than test data for null.
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
                idR.data = o.units;
                idR.pageInfo = o.pageInfo;
            }
            else
            {
                // Without a parsed reply there is no server message to copy, so message and data
                // keep their defaults.
                idR.status = ResultStatus.Fail;
                // -1 is the local marker for "no parsed reply", which lets callers tell it apart
                // from a code the server sent back.
                idR.code = -1;
            }

            return idR;
        }

        #endregion


        #region  static 静态请求对象

        #region 请求

        /// <summary>
        /// Body for AddUnits; unitTypes is an array, so one call can create several units at once.
        /// </summary>
        [Serializable]
        public class addRequest
        {
            /// <summary>
            /// 待新增的广告单元
            /// </summary>
            public addInfo[] unitTypes { get; set; }
        }

        #endregion

        #region 响应

        /// <summary>
        /// https://{云账号域名}/rest/openapi/api/2/0/univel/unit/add
        /// </summary>
        public class addResponse
        {
            /// <summary>
            /// 返回状态
            /// </summary>            
            public int result { get; set; }
            /// <summary>
            /// 列表
            /// </summary>            
            public List<addResult> data { get; set; }
            /// <summary>
            /// webSocket 服务器的 host:port，如 127.0.0.1:8714
            /// </summary>            
            public string hostname { get; set; }
            /// <summary>
            /// 错误信息（文案）
            /// </summary>            
            public string error_msg { get; set; }
        }
        #endregion

        #region 子对象
        /// <summary>
        /// One entry of the add reply, identifying a created unit by its unitId together with its
        /// campaignId and name.
        /// </summary>
        public class addResult
        {
            /// <summary>
            /// 广告单元 ID
            /// </summary>
            public System.Int64 unitId { get; set; }
            /// <summary>
            /// 广告账户 ID
            /// </summary>
            public System.Int64 campaignId { get; set; }
            /// <summary>
            /// 广告单元名称
            /// </summary>
            public System.String name { get; set; }
        }



        #endregion

        #endregion

        /// <summary>
        /// 新增广告单元
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<List<addResult>> AddUnits(AuthHeader header, addRequest req)
        {
            // Here the endpoint goes through JoinUrlAndPh together with header.ph instead of being
            // joined by plain string concatenation, as most other calls do.
            var re = new RequestParament(JoinUrlAndPh(StringTable.oQey7Zlmf4(5592), header.ph), RequestMethod.POST);
            // Same cookie hand-off as the other calls; the add endpoint gets no ReferUrl, unlike
            // detail.
            re.Cookies = header.cookies;
            re.PostData = MyJson.SerializeObject(req);

            //返回结果
            Result<List<addResult>> idR = new Result<List<addResult>>();

            //解析响应结果
            addResponse o = MyJson.Deserialize<addResponse>(HttpRequestHelper.SendRequest(re).Html);
            // Stricter than the other methods: success mapping needs both a parsed reply and a
            // non-null data list. A reply with result 1 but no data therefore ends up as Fail with
            // code -1.
            if (o != null && o.data != null)
            {
                // With data present, status still depends on result, so a reply carrying data and
                // result 2 gives Fail with that data attached.
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
                idR.data = o.data;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
                // This keeps the server's error text when the reply parsed but data was missing,
                // so the caller sees why the add failed even though code is forced to -1.
                if (o != null)
                {
                    idR.message = o.error_msg;
                }
            }

            // The returned list is the reply's own data object, not a copy made here.
            return idR;
        }

        #region  detail 请求对象

        #region 请求

        /// <summary>
        /// Body for detail; unitId is a string here, while UnitItem.unitId is a long.
        /// </summary>
        [Serializable]
        public class detailRequest
        {
            /// <summary>
            /// 单元 ID
            /// </summary>
            public string unitId { get; set; }
        }

        #endregion

        #region 响应

        /// <summary>
        /// /rest/openapi/api/2/0/univel/unit/get/{advertiser_id}
        /// https://{云账号域名}/rest/openapi/api/2/0/univel/unit/get/{advertiser_id}
        /// </summary>
        public class detailResponse
        {
            /// <summary>
            /// 返回状态
            /// </summary>            
            public long result { get; set; }
            /// <summary>
            /// webSocket 服务器的 host:port，如 127.0.0.1:8714
            /// </summary>
            public string hostname { get; set; }
            /// <summary>
            /// 单元信息
            /// </summary>
            public UnitItem unit { get; set; }
            /// <summary>
            /// 错误信息（文案）
            /// </summary>            
            public string error_msg { get; set; }
        }
        #endregion

        #region 子对象

        #endregion

        #endregion

        /// <summary>
        /// 获取广告单元详情
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<UnitItem> detail(AuthHeader header, detailRequest req, long planId)
        {
            var re = new RequestParament(JoinUrlAndPh(StringTable.oQey7Zlmf4(5574), header.ph), RequestMethod.POST);
            re.Cookies = header.cookies;
            // The Referer is stitched from three StringTable pieces around planId, req.unitId and
            // header.advertiser_id. For example, planId 12, unitId "34" and advertiser_id 56 give
            // piece1 + "12" + piece2 + "34" + piece3 + "56". planId is used only here and never
            // enters the body.
            re.ReferUrl = StringTable.oQey7Zlmf4(7300) + planId.ToString() + StringTable.oQey7Zlmf4(7392) + req.unitId + StringTable.oQey7Zlmf4(7440) + header.advertiser_id.ToString();

            // The body carries only unitId; the advertiser id reaches the server only through the
            // Referer built above.
            re.PostData = MyJson.SerializeObject(req);


            //返回结果
            Result<UnitItem> idR = new Result<UnitItem>();

            //解析响应结果
            detailResponse o = MyJson.Deserialize<detailResponse>(HttpRequestHelper.SendRequest(re).Html);
            // Null only when the reply could not be parsed; a parsed error reply still fills
            // status, code and message.
            if (o != null)
            {
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
                // data is the reply's unit as sent, so a Fail reply can hand back a null or
                // partial UnitItem.
                idR.data = o.unit;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
            }

            return idR;
        }

        #region 更新年龄

        #region 请求

        /// <summary>
        /// Body for updateAge: the age ranges in age are applied to every unit listed in unitIds.
        /// </summary>
        [Serializable]
        public class updateAgeRequest
        {
            /// <summary>
            /// Unit ids are longs here, while detailRequest and updateRequest take a single id as a
            /// string.
            /// </summary>
            public long[] unitIds { get; set; }
            public Age[] age { get; set; }
        }

        #endregion

        #region 响应



        #endregion

        #region 子对象


        #endregion

        #endregion

        /// <summary>
        /// 修改年龄限制
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> updateAge(AuthHeader header, updateAgeRequest req)
        {
            // Plain concatenation of the endpoint and header.ph, as in GetUnits.
            var re = new RequestParament(StringTable.oQey7Zlmf4(9152) + header.ph, RequestMethod.POST);
            re.Cookies = header.cookies;

            // Both arrays are written as they stand, so an empty age array is still sent as part
            // of the body.
            re.PostData = MyJson.SerializeObject(req);

            //返回结果
            Result<object> idR = new Result<object>();

            //解析响应结果
            updateResponse o = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(re).Html);
            // updateResponse is shared by all the update calls in this class and is read only for
            // result and error_msg.
            if (o != null)
            {
                // There is no payload to return, so data on this Result<object> is never set in
                // either branch.
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                // Same -1 marker for an unparsed reply as in the other methods.
                idR.code = -1;
            }

            return idR;
        }

        #region bid

        #region 请求

        /// <summary>
        /// Body for updateBid. bid and cpaBid are nullable so one of them can be left unset, and
        /// unitIds names the units that all receive the same new value.
        /// </summary>
        [Serializable]
        public class updateBidRequest
        {
            /// <summary>
            /// 修改后的出价金额，与 cpaBid 修改二选一。设置 200 代表出价 2 元，最小粒度 0.01 元
            /// </summary>
            public long? bid { get; set; }
            /// <summary>
            /// 修改后的智投的 CPA 出价金额，与 bid 修改二选一，版位为智能版位时生效。单位为元，必须为正数
            /// </summary>
            public long? cpaBid { get; set; }
            /// <summary>
            /// 广告单元 ID。一次最多更新 100 个
            /// if bid
            ///     合约出价 （单位：分，比如2.15元出价，值为215） 平台广告支持：CPM，CPC
            /// else if cpaBid
            ///     智投的cpa 目标 （单位：分， 比如3.15元出价，值为315）
            /// </summary>
            public long[] unitIds { get; set; }
        }
        #endregion

        #region 响应 
        #endregion

        #region 子对象


        #endregion

        #endregion

        /// <summary>
        /// 修改出价
        /// 竞价：sdk竞价出价单位:元单次竞价最多出价100条广告，具体值跟账户规模有关联
        /// 智投（阶段一）：单位：元，单次智投出价最多可设置为100条广告
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> updateBid(AuthHeader header, updateBidRequest req)
        {
            // Endpoint string from StringTable with header.ph appended directly.
            var re = new RequestParament(StringTable.oQey7Zlmf4(9336) + header.ph, RequestMethod.POST);
            re.Cookies = header.cookies;

            // The IgnoreNull serializer is used here, where bid and cpaBid are both nullable and
            // the field comments say only one should be set.
            re.PostData = MyJson.SerializeObjectIgnoreNull(req);

            //返回结果
            Result<object> idR = new Result<object>();

            //解析响应结果
            updateResponse o = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(re).Html);
            // From here on the mapping matches updateAge: a result of 1 gives Finish, and a null
            // reply gives Fail with -1.
            if (o != null)
            {
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
            }

            return idR;
        }


        #region 请求

        /// <summary>
        /// Body for updateDeepConversionBid. deepConversionBid is a plain long, so it is 0 when
        /// never assigned; for example, 350 stands for 3.50 under the 0.01 step the field comment
        /// gives.
        /// </summary>
        [Serializable]
        public class updateDeepConversionBidRequest
        {
            /// <summary>
            /// 修改后的固定成本。设置 200 代表出价 2 元，最小粒度 0.01 元
            /// </summary>
            public long deepConversionBid { get; set; }
            /// <summary>
            /// 广告单元 ID
            /// </summary>
            public long[] unitIds { get; set; }
        }

        #endregion


        /// <summary>
        /// 修改深度转化出价
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> updateDeepConversionBid(AuthHeader header, updateDeepConversionBidRequest req)
        {
            // Endpoint string from StringTable with header.ph appended directly.
            var re = new RequestParament(StringTable.oQey7Zlmf4(9526) + header.ph, RequestMethod.POST);
            re.Cookies = header.cookies;

            // SerializeObject is used because this body has no nullable field that needs leaving
            // out.
            re.PostData = MyJson.SerializeObject(req);

            //返回结果
            Result<object> idR = new Result<object>();

            //解析响应结果
            updateResponse o = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(re).Html);
            // Same result-to-status mapping as the other update calls; no data is returned.
            if (o != null)
            {
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
            }

            return idR;
        }


        #region 请求

        /// <summary>
        /// Body for updateEndTime. endTime is nullable, matching UnitItem.endTime, whose comment
        /// treats an empty value as no end.
        /// </summary>
        [Serializable]
        public class updateEndTimeRequest
        {
            /// <summary>
            /// 广告单元 ID
            /// </summary>
            public long[] unitIds { get; set; }
            /// <summary>
            /// 新的结束时间
            /// </summary>
            public long? endTime { get; set; }
        }


        #endregion

        /// <summary>
        /// 修改结束时间
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> updateEndTime(AuthHeader header, updateEndTimeRequest req)
        {
            // Endpoint string from StringTable with header.ph appended directly.
            var re = new RequestParament(StringTable.oQey7Zlmf4(9738) + header.ph, RequestMethod.POST);
            re.Cookies = header.cookies;

            // SerializeObject is used, not the IgnoreNull variant, so a null endTime goes through
            // the ordinary serializer.
            re.PostData = MyJson.SerializeObject(req);

            //返回结果
            Result<object> idR = new Result<object>();

            //解析响应结果
            updateResponse o = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(re).Html);
            // Same mapping: a result of 1 gives Finish, any other value gives Fail, and no reply
            // gives -1.
            if (o != null)
            {
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
            }

            return idR;
        }


        #region 请求

        /// <summary>
        /// Body for updateSchedules. schedules is a nested int list; UnitItem.unitSchedule's
        /// comment describes the same kind of data as a 7-day by 24-hour grid of 1 and 0 flags.
        /// </summary>
        [Serializable]
        public class updateSchedulesRequest
        {
            /// <summary>
            /// 广告单元 ID
            /// </summary>
            public long[] unitIds { get; set; }
            /// <summary>
            /// 修改后的投放时段
            /// </summary>
            public List<List<int>> schedules { get; set; }
        }

        #endregion


        /// <summary>
        /// 修改投放时间
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> updateSchedules(AuthHeader header, updateSchedulesRequest req)
        {
            // Endpoint string from StringTable with header.ph appended directly.
            var re = new RequestParament(StringTable.oQey7Zlmf4(9930) + header.ph, RequestMethod.POST);
            re.Cookies = header.cookies;

            // The nested list is serialized as nested JSON arrays, one inner array per outer
            // entry.
            re.PostData = MyJson.SerializeObject(req);

            //返回结果
            Result<object> idR = new Result<object>();

            //解析响应结果
            updateResponse o = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(re).Html);
            // Same mapping as the other update calls.
            if (o != null)
            {
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
            }

            return idR;
        }



        #region 请求

        /// <summary>
        /// Body for updateRegion. The region can be given as names in regions or as numeric ids in
        /// regionIds, together with userType.
        /// </summary>
        [Serializable]
        public class updateRegionRequest
        {
            /// <summary>
            /// 修改后的地区
            /// </summary>
            public string[] regions { get; set; }
            public int[] regionIds { get; set; }
            /// <summary>
            /// userType is a non-nullable int, so it is sent even when the caller never sets it,
            /// with the value 0.
            /// </summary>
            public int userType { get; set; }
            /// <summary>
            /// 广告单元 ID
            /// </summary>
            public long[] unitIds { get; set; }

        }

        #endregion


        /// <summary>
        /// 修改地域
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> updateRegion(AuthHeader header, updateRegionRequest req)
        {
            var re = new RequestParament(StringTable.oQey7Zlmf4(10124) + header.ph, RequestMethod.POST);
            re.Cookies = header.cookies;
            // IgnoreNull serialization is used here, so regions or regionIds can be left null when
            // the caller fills only the other one.
            re.PostData = MyJson.SerializeObjectIgnoreNull(req);



            //返回结果
            Result<object> idR = new Result<object>();
            //解析响应结果
            updateResponse o = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(re).Html);
            // Same mapping as the other update calls.
            if (o != null)
            {
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
            }

            return idR;
        }

        #region 请求

        /// <summary>
        /// Body for upadte: the target unit's id as a string plus a Unitjson holding the fields to
        /// change.
        /// </summary>
        [Serializable]
        public class updateRequest
        {
            /// <summary>
            /// 广告计划id
            /// </summary>
            public string unitId { get; set; }
            /// <summary>
            /// 参数详见 unitJson请求参数说明
            /// </summary>
            public Unitjson unitJson { get; set; }
        }




        #endregion        

        /// <summary>
        /// 修改广告单元
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> upadte(AuthHeader header, updateRequest req)
        {
            // The endpoint goes through JoinUrlAndPh, as in AddUnits and detail.
            var re = new RequestParament(JoinUrlAndPh(StringTable.oQey7Zlmf4(1692), header.ph), RequestMethod.POST);
            re.Cookies = header.cookies;

            // IgnoreNull serialization is used because Unitjson is mostly nullable, so unset
            // fields of a partial update can be left out of the body.
            re.PostData = MyJson.SerializeObjectIgnoreNull(req);



            //返回结果
            Result<object> idR = new Result<object>();
            //解析响应结果
            updateResponse o = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(re).Html);
            // Same mapping as the other update calls; no unit data is returned.
            if (o != null)
            {
                idR.status = o.result == 1 ? ResultStatus.Finish : ResultStatus.Fail;
                idR.code = o.result;
                idR.message = o.error_msg;
            }
            else
            {
                idR.status = ResultStatus.Fail;
                idR.code = -1;
            }

            return idR;
        }

        #region AddInfo

        /// <summary>
        /// Fields for one new unit in addRequest.unitTypes. Most are plain value types, so they are
        /// sent with 0 or false when unset, while endTime, templateId, convertId, siteId,
        /// webUriType, deepConversionType and autoTarget can be null.
        /// </summary>
        public class addInfo
        {
            public string url { get; set; }
            public string schemaUrl { get; set; }
            public long taobaoUrlType { get; set; }
            public long appId { get; set; }
            public bool useAppMarket { get; set; }
            public System.Object giftData { get; set; }
            public string diverseData { get; set; }
            public string appIconUrl { get; set; }
            public long topicType { get; set; }
            public string topicContent { get; set; }
            public long h5App { get; set; }
            public string name { get; set; }
            public long dayBudget { get; set; }
            /// <summary>
            /// budgetSchedule is a string here, while UnitItem and Unitjson carry it as long[].
            /// </summary>
            public string budgetSchedule { get; set; }
            public long impressionBudget { get; set; }
            public long beginTime { get; set; }
            public System.Nullable<long> endTime { get; set; }
            /// <summary>
            /// schedule is a string here, while Unitjson carries schedule as long[][].
            /// </summary>
            public string schedule { get; set; }
            public long speed { get; set; }
            public long showMode { get; set; }
            public long bid { get; set; }
            public long bidType { get; set; }
            public long ocpxActionType { get; set; }
            public long cpaBid { get; set; }
            public long deepConversionBid { get; set; }
            public long cpcType { get; set; }
            public long pageDetailType { get; set; }
            public string clickUrl { get; set; }
            public string impressionUrl { get; set; }
            public string actionbarClickUrl { get; set; }
            public long unitSourceType { get; set; }
            public System.Nullable<long> deepConversionType { get; set; }
            public Nullable<long> templateId { get; set; }
            public long[] sceneId { get; set; }
            public Nullable<long> convertId { get; set; }
            public string convertName { get; set; }
            public bool useSdk { get; set; }
            public System.Nullable<long> webUriType { get; set; }
            public long bidWay { get; set; }
            public System.Nullable<long> siteId { get; set; }
            public long itemId { get; set; }
            public long itemIdType { get; set; }
            public bool unbindTemplateFlag { get; set; }
            /// <summary>
            /// Targeting for the new unit; the same adDspTarget type is used by Unitjson.target.
            /// </summary>
            public adDspTarget adDspTarget { get; set; }
            public string uri { get; set; }
            public string schemaUri { get; set; }
            /// <summary>
            /// campaignId is a string on this add model, while addResult and UnitItem carry it as a
            /// number.
            /// </summary>
            public string campaignId { get; set; }
            public long unitType { get; set; }
            public Nullable<bool> autoTarget { get; set; }
            public object[] appStore { get; set; }
            public string componentId { get; set; }
            public bool smartBid { get; set; }
            public double roiRatio { get; set; }
            public bool videoLandingPage { get; set; }
            public int merchantItemPutType { get; set; }
            public int siteType { get; set; }
        }

        /// <summary>
        /// Targeting shape for writes, used by addInfo and Unitjson. It mirrors the target class
        /// read back in UnitItem, but here platform is an untyped object and excludePopulation
        /// holds strings rather than longs.
        /// </summary>
        public class adDspTarget
        {
            public long id { get; set; }
            public long targetSource { get; set; }
            public string[] region { get; set; }
            public System.Object[] regionIds { get; set; }
            /// <summary>
            /// Nullable, so targeting can leave user type unset, unlike
            /// updateRegionRequest.userType.
            /// </summary>
            public Nullable<int> userType { get; set; }
            /// <summary>
            /// Uses the same Age range type as updateAgeRequest.
            /// </summary>
            public Age[] age { get; set; }
            public string gender { get; set; }
            public System.Object platform { get; set; }
            public object[] language { get; set; }
            public object[] network { get; set; }
            public Nullable<long>[] page { get; set; }
            public object[] interest { get; set; }
            public string behaviorInterest { get; set; }
            public string[] businessInterest { get; set; }
            public object[] population { get; set; }
            public object[] audience { get; set; }
            public object[] deviceBrand { get; set; }
            public object[] devicePrice { get; set; }
            public object[] schoolState { get; set; }
            public object[] fansStar { get; set; }
            public object[] interestVideo { get; set; }
            public object[] packageName { get; set; }
            public object[] paidAudience { get; set; }
            public string[] excludePopulation { get; set; }
            /// <summary>
            /// Holds the intelligent-extension switches, shared in type with target.intelliExtend.
            /// </summary>
            public intelliextend intelliExtend { get; set; }
            public string[] socialStarLabel { get; set; }
            public long businessInterestType { get; set; }
            public System.Object[] districtIds { get; set; }
            /// <summary>
            /// 媒体ID集
            /// </summary>
            public System.Object[] media { get; set; }
            /// <summary>
            /// 媒体关键词类型
            /// </summary>
            public int mediaSourceType { get; set; }
            public System.Object[] excludeMedia { get; set; }
            /// <summary>
            /// 筛选已经转化
            /// </summary>
            public int filterConvertedLevel { get; set; }
        }
        #endregion


        #region AddResponse        

        #endregion

        #region Unit

        /// <summary>
        /// One unit as returned by GetUnits (in units) and detail (as unit). The field comments
        /// give units for money fields in fen, so dayBudget 3000 means 30 yuan, the smallest
        /// non-zero daily budget allowed.
        /// </summary>
        public class UnitItem
        {
            /// <summary>
            /// 广告单元优化状态 1.投放 3.暂停 4.超预算暂停 8.投放结束 9.审核不通过（即未投放）
            /// </summary>
            public long viewStatus { get; set; }
            /// <summary>
            /// 单元 ID
            /// </summary>
            public long unitId { get; set; }
            /// <summary>
            /// 账户 ID
            /// </summary>
            public long campaignId { get; set; }
            /// <summary>
            /// 账户名称
            /// </summary>
            public string campaignName { get; set; }
            /// <summary>
            /// 开始时间(毫秒级时间戳)
            /// </summary>
            public long beginTime { get; set; }
            /// <summary>
            /// 结束时间(毫秒级时间戳，为空代表不限时)
            /// </summary>
            public System.Nullable<long> endTime { get; set; }
            /// <summary>
            /// 出价
            /// </summary>
            public long bid { get; set; }
            /// <summary>
            /// 智能计费方式 1 CPM 2oCPC 4oCPM 5 CPA
            /// </summary>
            public long bidType { get; set; }
            /// <summary>
            /// CPC或CPM的ocpx优化出价类型
            /// </summary>
            public long cpcType { get; set; }
            /// <summary>
            /// cpaBid 目标转化出价类型 1:固定目标转化出价，2智能出价
            /// </summary>
            public long cpaBid { get; set; }
            /// <summary>
            /// ocpx优化目标类型
            /// </summary>
            public long ocpxActionType { get; set; }
            /// <summary>
            /// 日预算 (>=3000 或者 0) 单位：分
            /// </summary>
            public long dayBudget { get; set; }
            /// <summary>
            /// 曝光预算类型
            /// </summary>
            public long impressionBudget { get; set; }
            /// <summary>
            /// 定向
            /// </summary>
            public target target { get; set; }
            /// <summary>
            /// Carries the device OS type and app name and package, typed Unitdiversedata as in
            /// Unitjson.diverseData.
            /// </summary>
            public Unitdiversedata unitDiverseData { get; set; }
            /// <summary>
            /// 投放时段，一周7天，一天24小时，“1” 为投放，“0” 为不投放
            /// </summary>
            public System.Int64[][] unitSchedule { get; set; }
            /// <summary>
            /// h5App key
            /// </summary>
            public long h5App { get; set; }
            /// <summary>
            /// appId
            /// </summary>
            public long appId { get; set; }
            /// <summary>
            /// 是否使用 SDK 直跳
            /// </summary>
            public bool useSdk { get; set; }
            /// <summary>
            /// 投放速度 1 标准 2 均衡 0加量
            /// </summary>
            public long showMode { get; set; }
            /// <summary>
            /// speed is kept alongside showMode; both are plain longs read straight from the reply.
            /// </summary>
            public long speed { get; set; }
            /// <summary>
            /// 应用图标
            /// </summary>
            public string appIconUrl { get; set; }
            /// <summary>
            /// 落地页URL
            /// </summary>
            public string uri { get; set; }
            /// <summary>
            /// 落地页高级模式URL
            /// </summary>
            public string schemaUri { get; set; }
            /// <summary>
            /// 淘宝URL类型
            /// </summary>
            public long taobaoUrlType { get; set; }
            /// <summary>
            /// 话题墙 1外开， 2内开
            /// </summary>
            public long topicType { get; set; }
            /// <summary>
            /// 作品跳转页面 1 作品详情页 2作品作者页
            /// </summary>
            public long pageDetailType { get; set; }
            /// <summary>
            /// 话题墙内容
            /// </summary>
            public string topicContent { get; set; }
            /// <summary>
            /// 广告单元推广类型
            /// </summary>
            public long unitType { get; set; }
            /// <summary>
            /// 创意类别列表
            /// </summary>
            public System.Object[] categoryList { get; set; }
            /// <summary>
            /// 视频转化点击url(视频拉起落地页跳转url)
            /// </summary>
            public string clickUrl { get; set; }
            /// <summary>
            /// Action-bar click URL, kept next to clickUrl and impressionUrl as a plain string.
            /// </summary>
            public string actionbarClickUrl { get; set; }
            /// <summary>
            /// 视频转化曝光url(视频拉起落地页曝光url)
            /// </summary>
            public string impressionUrl { get; set; }
            /// <summary>
            /// 广告单元来源(广告单元创立端来源(entry:佣金赚取入口,creative ui:UI 赚钱入口,photo batch:批量打版，others:其他))
            /// </summary>
            public long unitSourceType { get; set; }
            /// <summary>
            /// 应用商店类型
            /// </summary>
            public long[] sceneId { get; set; }
            /// <summary>
            /// 深度转化目标
            /// 转化目标类型( 1:付费金额（单位分，eCPM） 2:首日付费率
            /// 3:访问商品详情页次数 4:有效对话发起数
            /// 5:获取关注次数 6:关键页面访问次数 7:添加到购物车或锁定直播间
            /// 8:领取优惠券次数 9:转化数（关注，xx，取决于不同客户回传的事件名称）
            /// 10:普通生活服务线索量 11:本地推目标
            /// 转化目标类型id(为空(＜0)时按照非对话类客户处理)
            /// </summary>
            public System.Nullable<long> deepConversionType { get; set; }
            /// <summary>
            /// 深度转化出价，单位分
            /// </summary>
            public long deepConversionBid { get; set; }
            /// <summary>
            /// Read as an array of longs, matching Unitjson.budgetSchedule.
            /// </summary>
            public long[] budgetSchedule { get; set; }
            /// <summary>
            /// 转化id
            /// </summary>
            public System.Nullable<long> convertId { get; set; }
            /// <summary>
            /// 转化名称
            /// </summary>
            public string convertName { get; set; }
            /// <summary>
            /// 落地页转化类型
            /// 京东URL类型/淘宝URL类型
            /// </summary>
            public System.Nullable<long> webUriType { get; set; }
            /// <summary>
            /// 从应用生态领取应用商店包名
            /// </summary>
            public bool useAppMarket { get; set; }
            /// <summary>
            /// 广告主出价类型
            /// 1 CPM 2 CPC 4oCPM 5 CPA
            /// </summary>
            public long bidWay { get; set; }
            /// <summary>
            /// Plain long, so it reads as 0 when the reply omits it.
            /// </summary>
            public long itemId { get; set; }
            /// <summary>
            /// 链接次选线投
            /// </summary>
            public System.Nullable<long> templateId { get; set; }
            /// <summary>
            /// 广告计划名称
            /// </summary>
            public string unitName { get; set; }
            /// <summary>
            /// These trailing fields use the same names and types as addInfo, except autoTarget and
            /// siteId, which stay nullable here too.
            /// </summary>
            public System.Nullable<long> siteId { get; set; }
            public System.Nullable<bool> autoTarget { get; set; }
            public object[] appStore { get; set; }
            public string componentId { get; set; }
            public bool smartBid { get; set; }
            public double roiRatio { get; set; }
            public bool videoLandingPage { get; set; }
            /// <summary>
            /// 电商投放类型
            /// 0、普通 1、店铺 2、商品
            /// </summary>
            public int merchantItemPutType { get; set; }
            /// <summary>
            /// 站点类型
            /// </summary>
            public int siteType { get; set; }
        }


        /// <summary>
        /// Targeting as read back inside UnitItem. Unlike adDspTarget, platform is typed as
        /// platform0 with separate iOS and Android ranges, and excludePopulation holds longs.
        /// </summary>
        public class target
        {
            /// <summary>
            /// 渠道自定义人群--包ID
            /// </summary>            
            public long id { get; set; }
            /// <summary>
            /// 定向类型
            /// </summary>
            public long targetSource { get; set; }
            /// <summary>
            /// Age ranges follow the Age rules: min and max in [1,99], where a max of 0 means no
            /// upper limit.
            /// </summary>
            public Age[] age { get; set; }
            public string gender { get; set; }
            /// <summary>
            /// 地域
            /// </summary>
            public string[] region { get; set; }
            public System.Nullable<long>[] page { get; set; }
            public object[] network { get; set; }
            public object[] language { get; set; }
            public object[] interest { get; set; }
            public object[] fansStar { get; set; }
            public object[] interestVideo { get; set; }
            public string[] businessInterest { get; set; }
            public long businessInterestType { get; set; }
            public object[] packageName { get; set; }
            public object[] audience { get; set; }
            public object[] paidAudience { get; set; }
            public object[] deviceBrand { get; set; }
            public object[] devicePrice { get; set; }
            /// <summary>
            /// Typed as platform0, so both the iOS and the Android version ranges can be read from
            /// one reply.
            /// </summary>
            public platform0 platform { get; set; }
            public object[] population { get; set; }
            public long[] excludePopulation { get; set; }
            public intelliextend intelliExtend { get; set; }
            public string[] socialStarLabel { get; set; }
            public object[] regionIds { get; set; }
            /// <summary>
            /// 行为标签编码-二级编码拼接
            /// </summary>
            public string behaviorInterest { get; set; }
            /// <summary>
            /// 商圈定向
            /// </summary>
            public object[] districtIds { get; set; }
            /// <summary>
            /// 用户类型
            /// </summary>
            public System.Nullable<int> userType { get; set; }
            /// <summary>
            /// 媒体ID集
            /// </summary>
            public object[] media { get; set; }
            /// <summary>
            /// 媒体关键词类型
            /// </summary>
            public int mediaSourceType { get; set; }
            /// <summary>
            /// 排除媒体
            /// </summary>
            public object[] excludeMedia { get; set; }
            /// <summary>
            /// 筛选已经转化
            /// </summary>
            public int filterConvertedLevel { get; set; }
        }

        /// <summary>
        /// Platform targeting with both OS ranges, used by target.platform.
        /// </summary>
        public class platform0
        {
            public Ios ios { get; set; }
            public Android android { get; set; }
        }
        #endregion

        #region platform

        /// <summary>
        /// Holds only the iOS range.
        /// </summary>
        public class platform
        {
            public Ios ios { get; set; }
        }

        /// <summary>
        /// Holds only the Android range.
        /// </summary>
        public class platform1
        {
            public Android android { get; set; }
        }


        #endregion

        #region intelliextend

        /// <summary>
        /// Intelligent-extension settings; both open and isOpen are present, and each maps to its
        /// own JSON key.
        /// </summary>
        public class intelliextend
        {
            public bool noAgeBreak { get; set; }
            public bool noGenderBreak { get; set; }
            public bool noAreaBreak { get; set; }
            /// <summary>
            /// A plain long, so it is 0 when absent from the JSON.
            /// </summary>
            public long extendTimes { get; set; }
            public bool open { get; set; }
            /// <summary>
            /// 是否打开智能扩展
            /// </summary>
            public bool isOpen { get; set; }
        }

        #endregion

        #region Ios

        /// <summary>
        /// OS version range. min is decimal, so a version such as 9.1 fits, and max is object so it
        /// can hold whatever JSON value the server sends, including null.
        /// </summary>
        public class Ios
        {
            public decimal min { get; set; }
            public object max { get; set; }
        }

        /// <summary>
        /// Same layout as Ios, covering the Android range.
        /// </summary>
        public class Android
        {
            public decimal min { get; set; }
            public object max { get; set; }
        }


        #endregion

        #region age

        /// <summary>
        /// An age range used by target, adDspTarget and updateAgeRequest. Because max is not
        /// included, min 18 with max 25 covers ages 18 to 24.
        /// </summary>
        public class Age
        {
            /// <summary>
            /// 年龄最小值：整数；取值范围：[1,99]
            /// 年龄最大值：整数，若输入为0则无限制，不包含该值；取值范围：[1,99]；
            /// </summary>
            public long min { get; set; }
            public long max { get; set; }
        }

        #endregion

        #region differ
        /// <summary>
        /// Device and app data used by UnitItem.unitDiverseData and Unitjson.diverseData; addInfo
        /// carries diverseData as a plain string instead.
        /// </summary>
        public class Unitdiversedata
        {
            /// <summary>
            /// ios 系统 
            /// 安卓 系统 
            /// </summary>
            public long deviceOsType { get; set; }
            public string appName { get; set; }
            /// <summary>
            /// The package name sits next to appName and deviceOsType in the same object.
            /// </summary>
            public string appPackageName { get; set; }
        }
        #endregion

        #region UpdataResponse     

        #endregion

        #region xxx  

        #region unitjson
        /// <summary>
        /// The editable unit fields posted by upadte. Almost every value is nullable or a reference
        /// type, so with the IgnoreNull serializer a caller can send just the fields being changed.
        /// </summary>
        public class Unitjson
        {
            /// <summary>
            /// 不使用SDK直跳 时必填
            /// </summary>
            public string url { get; set; }
            /// <summary>
            /// 不使用SDK直跳 时必填
            /// </summary>
            public string schemaUrl { get; set; }
            /// <summary>
            /// Nullable here while the add model's taobaoUrlType is a plain long, so it can be left
            /// out of an edit.
            /// </summary>
            public Nullable<long> taobaoUrlType { get; set; }
            /// <summary>
            /// 信息流创意必填
            /// </summary>
            public Nullable<long> appId { get; set; }
            /// <summary>
            /// （信息流创意时有效）传true时，在选择应用应用商店时，使用应用生态的，传false时，广告不会使用应用生态领取应用商店
            /// </summary>
            public Nullable<bool> useAppMarket { get; set; }
            /// <summary>
            /// Passed through as an untyped array.
            /// </summary>
            public object[] appStore { get; set; }
            public object giftData { get; set; }
            /// <summary>
            /// 多样性投放数据(需要多样性投放权限)
            /// </summary>
            public Unitdiversedata diverseData { get; set; }
            /// <summary>
            /// 应用图标， APP推广创意类型必填
            /// </summary>
            public string appIconUrl { get; set; }
            public Nullable<long> topicType { get; set; }
            public string topicContent { get; set; }
            public Nullable<long> h5App { get; set; }
            public string name { get; set; }
            public Nullable<long> dayBudget { get; set; }
            public long[] budgetSchedule { get; set; }
            /// <summary>
            /// impressionBudget is a string here, while UnitItem and addInfo use a long.
            /// </summary>
            public string impressionBudget { get; set; }
            public Nullable<long> beginTime { get; set; }
            /// <summary>
            /// endTime is object, so it can carry a number or an explicit value the caller chooses.
            /// </summary>
            public object endTime { get; set; }
            /// <summary>
            /// schedule is a jagged array of longs, the same layout as UnitItem.unitSchedule.
            /// </summary>
            public long[][] schedule { get; set; }
            public Nullable<long> speed { get; set; }
            public Nullable<long> showMode { get; set; }
            public Nullable<long> bid { get; set; }
            public Nullable<long> bidType { get; set; }
            public Nullable<long> ocpxActionType { get; set; }
            public Nullable<long> cpaBid { get; set; }
            /// <summary>
            /// Nullable so an edit can leave smart bidding untouched.
            /// </summary>
            public Nullable<bool> smartBid { get; set; }
            public Nullable<long> deepConversionBid { get; set; }
            public Nullable<long> cpcType { get; set; }
            public Nullable<long> pageDetailType { get; set; }
            public string clickUrl { get; set; }
            public object[] categoryList { get; set; }
            public string impressionUrl { get; set; }
            public string actionbarClickUrl { get; set; }
            public Nullable<long> unitSourceType { get; set; }
            public Nullable<long> deepConversionType { get; set; }
            /// <summary>
            /// detailUnitType appears only on this edit model.
            /// </summary>
            public Nullable<int> detailUnitType { get; set; }
            public Nullable<int> roiRatio { get; set; }
            public Nullable<long> templateId { get; set; }
            public long[] sceneId { get; set; }
            /// <summary>
            /// libraryId also appears only here.
            /// </summary>
            public Nullable<long> libraryId { get; set; }
            public Nullable<long> convertId { get; set; }
            public string convertName { get; set; }
            public Nullable<bool> useSdk { get; set; }
            public Nullable<long> webUriType { get; set; }
            public Nullable<long> bidWay { get; set; }
            public Nullable<long> siteId { get; set; }
            public Nullable<long> itemId { get; set; }
            public Nullable<long> itemIdType { get; set; }
            /// <summary>
            /// Uses the write-side adDspTarget, the same type addInfo posts, not the read-side
            /// target class.
            /// </summary>
            public adDspTarget target { get; set; }
            /// <summary>
            /// Nullable like the other fields, so an edit body can omit the unit type.
            /// </summary>
            public Nullable<long> unitType { get; set; }

        }
        #endregion

        #endregion
    }
}
