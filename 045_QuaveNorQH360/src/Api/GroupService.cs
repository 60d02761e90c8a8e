/*
 * Wraps the creative-group calls of a remote API: it adds, updates, fetches, lists and deletes
 * groups, and binds or unbinds pictures to them. Each public method follows one path. It wraps the
 * caller's data in a request object where needed, then flattens it into a list of APIHttpParameter
 * entries through a matching private *_data helper. It pairs body and list in a PostData and hands
 * them, with the caller's AuthHeader and a URL built from a string-table key, to
 * Transport.ApiClient.SendRequest. The nested classes are the request bodies and the typed
 * payloads carried back in Result<T>. The class declares no fields, so each call stands alone and
 * they may be made in any order.
 */
using System;
using System.Collections.Generic;

using Prilarix.Common;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// 创意组管理API
    /// </summary>
    public class GroupService: serviceBaisc
    {


        /// <summary>
        /// 添加创意组
        /// </summary>
        public Result<groupAddResponse> add(AuthHeader header, groupAddRequest postData)
        {

            // Body and flattened parameter list travel together in PostData; add_data reads
            // postData's members directly, so a null postData throws a NullReferenceException
            // before any request is sent.
            var data = new PostData<groupAddRequest>(postData, add_data(postData));

            // The endpoint path comes from string-table entry 1796 through BuildUrl with two empty
            // extra arguments. The header is passed through untouched, and the trailing 3 and
            // false are the same in every call this class makes.
            Result<groupAddResponse> r =  Transport.ApiClient.SendRequest<groupAddResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1796), "", ""), data.Data(), 3, false);

            // No check or unwrapping happens here; the caller gets exactly the Result that
            // SendRequest produced.
            return r;
        }

        /// <summary>
        /// 批量添加创意组
        /// </summary>
        public Result<groupBatchAddResponse> batchAdd(AuthHeader header, groupBatchAddInfo[] postData)
        {
            // The bare array is wrapped so it can serve as the PostData body; batchAdd_data then
            // serializes only the groups array, not the wrapper.
            groupBatchAddRequest r=new groupBatchAddRequest();
            // No null or length check is made, so whatever the caller passes is serialized as is.
            r.groups = postData;

            var data = new PostData<groupBatchAddRequest>(r, batchAdd_data(r));

            // Uses path key 3802, distinct from the single add. The response reports per-item
            // outcomes: groupIdList for the groups that were added and failures for the rejected
            // entries.
            Result<groupBatchAddResponse> response = Transport.ApiClient.SendRequest<groupBatchAddResponse>(header, BuildUrl(StringTable.LookupStrings.Get(3802), "", ""), data.Data(), 3, false);

            // A batch with some failures still comes back as one Result; the caller has to inspect
            // failures to find rejected items.
            return response;
        }

       
        /// <summary>
        /// 更新创意组
        /// </summary>
        public Result<groupUpdateResponse> update(AuthHeader header, groupUpdateRequest postData)
        {

            // update_data emits only the fields the caller set. Leaving name or status empty, or
            // price or negativeWords null, keeps that field out of the request entirely.
            var data = new PostData<groupUpdateRequest>(postData, update_data(postData));

            // Path key 1806; the response echoes the updated group's id.
            Result<groupUpdateResponse> r =  Transport.ApiClient.SendRequest<groupUpdateResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1806), "", ""), data.Data(), 3, false);

            return r;
        }

        /// <summary>
        /// 批量更新创意组
        /// </summary>
        public Result<groupBatchUpdateResponse> batchUpdate(AuthHeader header, groupBatchUpdateInfo[] postData)
        {
            // Same wrapping pattern as batchAdd: the array becomes the body's groups property, and
            // batchUpdate_data serializes just that array.
            groupBatchUpdateRequest r = new groupBatchUpdateRequest();
            // Each groupBatchUpdateInfo carries negativeWords as a plain string, unlike
            // groupUpdateRequest, so inside the serialized array it is text rather than a nested
            // object.
            r.groups = postData;

            var data = new PostData<groupBatchUpdateRequest>(r, batchUpdate_data(r));

            // Path key 1822; affectedRecords lists the ids that were updated and failures lists
            // the rest.
            Result<groupBatchUpdateResponse> response = Transport.ApiClient.SendRequest<groupBatchUpdateResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1822), "", ""), data.Data(), 3, false);

            return response;
        }

      
        /// <summary>
        /// 根据id批量获取创意组
        /// </summary>
        public Result<getInfoByIdListResponse> getInfoByIdList(AuthHeader header, long[] idList)
        {
            // The id array is wrapped so it can be the PostData body; getInfoByIdList_data reads
            // it back from the wrapper.
            getInfoByIdListRequest r = new getInfoByIdListRequest();
            // A null or empty idList is accepted here; the helper decides whether the parameter is
            // sent at all.
            r.idList = idList;

            // When idList is null or empty the helper returns an empty parameter list, so the
            // request still goes out, just without any ids.
            var data = new PostData<getInfoByIdListRequest>(r, getInfoByIdList_data(r));


            // Path key 1848; the payload's groupList holds one groupInfo per group returned.
            Result<getInfoByIdListResponse> response = Transport.ApiClient.SendRequest<getInfoByIdListResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1848), "", ""), data.Data(), 3, false);

            return response;
        }

        /// <summary>
        /// 根据计划ID批量查询创意组id列表
        /// </summary>
        public Result<groupGetIdListByCampaignIdResponse> getIdListByCampaignId(AuthHeader header, groupGetIdListByCampaignIdRequest postData)
        {

            // campaignId is always sent, while status and fromTime are added only when non-empty,
            // so leaving both blank sends campaignId alone.
            var data = new PostData<groupGetIdListByCampaignIdRequest>(postData, getIdListByCampaignId_data(postData));


            // Path key 3822; the payload is just a list of group ids.
            Result<groupGetIdListByCampaignIdResponse> r =  Transport.ApiClient.SendRequest<groupGetIdListByCampaignIdResponse>(header, BuildUrl(StringTable.LookupStrings.Get(3822), "", ""), data.Data(), 3, false);

            return r;
        }

      
        /// <summary>
        /// 根据ID删除创意组
        /// </summary>
        public Result<groupDeleteByIdResponse> deleteById(AuthHeader header, long id)
        {
            

            // Unlike the other methods, PostData is built here from the parameter list alone,
            // since the caller supplies only a long and not a request object.
            var data = new PostData<groupDeleteByIdRequest>(deleteById_data(id));

            // The id is then written onto the wrapper's body as well, so it appears both in the
            // parameter list and in the body.
            data.body.id = id;


            // Path key 1882; affectedRecords in the payload is an int count rather than a list of
            // ids.
            Result<groupDeleteByIdResponse> r =  Transport.ApiClient.SendRequest<groupDeleteByIdResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1882), "", ""), data.Data(), 3, false);

            return r;
        }


        /// <summary>
        /// 绑定创意组与创意图片(传入的是全量的图片id列表)
        /// </summary>
        public Result<groupBindGroupPictureResponse> bindPictures(AuthHeader header, groupBindGroupPictureRequest postData)
        {

            // Binding and unbinding share both the request type and the bindGroupPicture_data
            // helper, so a change to that helper affects both calls.
            var data = new PostData<groupBindGroupPictureRequest>(postData, bindGroupPicture_data(postData));


            // Path key 3868; successGroupIdList and failures report the outcome for each group in
            // picList.
            Result<groupBindGroupPictureResponse> r =  Transport.ApiClient.SendRequest<groupBindGroupPictureResponse>(header, BuildUrl(StringTable.LookupStrings.Get(3868), "", ""), data.Data(), 3, false);
            return r;
        }

        /// <summary>
        /// 解绑创意组与创意图片(传入的是全量的图片id列表)
        /// </summary>
        public Result<groupBindGroupPictureResponse> unbindPictures(AuthHeader header, groupBindGroupPictureRequest postData)
        {

            // Built exactly as in bindPictures; only the path key below differs.
            var data = new PostData<groupBindGroupPictureRequest>(postData, bindGroupPicture_data(postData));


            // Key 3896 alone separates this call from bindPictures; putting 3868 here would send
            // the same data to the path bindPictures uses.
            Result<groupBindGroupPictureResponse> r =  Transport.ApiClient.SendRequest<groupBindGroupPictureResponse>(header, BuildUrl(StringTable.LookupStrings.Get(3896), "", ""), data.Data(), 3, false);
            return r;
        }

        /// <summary>
        /// 根据创意组ID批量查询创意图片
        /// </summary>
        public Result<getPictureListByGroupIdResponse> getPictureListByGroupId(AuthHeader header, getPictureListByGroupIdRequest postData)
        {

            // getPictureListByGroupId_data serializes the whole groupIdList array into one
            // parameter.
            var data = new PostData<getPictureListByGroupIdRequest>(postData, getPictureListByGroupId_data(postData));


            // Path key 3928. The payload has a count plus pictureList, where each item's picId is
            // a string even though groupId is a long.
            Result<getPictureListByGroupIdResponse> r =  Transport.ApiClient.SendRequest<getPictureListByGroupIdResponse>(header, BuildUrl(StringTable.LookupStrings.Get(3928), "", ""), data.Data(), 3, false);
            return r;
        }


        #region 创意组管理接口请求参数组装

        /// <summary>
        /// 添加创意组的请求参数
        /// </summary>
        private List<APIHttpParameter> add_data(groupAddRequest postData)
        {
            // A fresh list is built per call, so nothing from a previous request leaks into the
            // next.
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // campaignId is always the first entry and goes in as its long value, while price
            // below is turned into text first. Key 3686 is shared with getIdListByCampaignId_data.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3686), postData.campaignId));

            // A null or empty name is left out entirely rather than sent as an empty string. Key
            // 1906 is the same one update_data uses.
            if (!string.IsNullOrEmpty(postData.name))
            {
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(1906), postData.name));
            }

            // price is a non-nullable double, so it is always sent. An unset price goes out as 0,
            // and a value such as 0.51 is formatted by double.ToString() under the current
            // culture.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3978), postData.price.ToString()));

            // negativeWords is always sent from here on, whether or not the caller supplied one.
            string negativeWords = "";
            // When the caller supplied an item, that item is serialized.
            if (postData.negativeWords != null)
            {
                negativeWords = MyJson.SerializeObject(postData.negativeWords, "");
            }
            else
            {
                // With no item supplied, a newly constructed default negativeWordsItem is
                // serialized instead, so the parameter holds an object of default values rather
                // than being omitted.
                negativeWords = MyJson.SerializeObject(new APICommon.negativeWordsItem(), "");
            }
            // Key 3000 is the same key update_data uses, but there the parameter is skipped when
            // null.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3000), negativeWords));

            // status is optional; the request class lists active and pause as its values, but
            // nothing here checks them.
            if (!string.IsNullOrEmpty(postData.status))
            {
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3086), postData.status));
            }

            // The list always holds campaignId, price and negativeWords, plus name and status when
            // set, so it has three to five entries.
            return list;
        }

        /// <summary>
        /// 批量添加创意组的请求参数
        /// </summary>
        private List<APIHttpParameter> batchAdd_data(groupBatchAddRequest postData)
        {
            // The whole groups array goes out as a single serialized parameter; per-item fields
            // are not flattened into separate entries.
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            string groups = MyJson.SerializeObject(postData.groups, "");
            // Key 3992 is shared with batchUpdate_data, which sends its array the same way.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3992), groups));
            return list;
        }

        /// <summary>
        /// 更新创意组的请求参数
        /// </summary>
        private List<APIHttpParameter> update_data(groupUpdateRequest postData)
        {
            // Same layout as add_data, but only the id is mandatory.
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // id always goes in as a long under key 3102, the same key deleteById_data uses.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3102), postData.id));

            if (!string.IsNullOrEmpty(postData.name))
            {
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(1906), postData.name));
            }

            // Because price is nullable, an unset price can be told apart from zero: price = null
            // leaves it out, while price = 0 sends "0".
            if (postData.price.HasValue)
            {
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3978), postData.price.Value.ToString()));
            }

            if (postData.negativeWords != null)
            {
                // Unlike add_data, a null negativeWords is simply omitted rather than replaced by
                // a default item, so the group's current value is not overwritten by this request.
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3000), MyJson.SerializeObject(postData.negativeWords, "")));
            }

            if (!string.IsNullOrEmpty(postData.status))
            {
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3086), postData.status));
            }

            // Holds one to five entries: id always, then any of name, price, negativeWords and
            // status that were set.
            return list;
        }

        /// <summary>
        /// 批量更新创意组的请求参数
        /// </summary>
        private List<APIHttpParameter> batchUpdate_data(groupBatchUpdateRequest postData)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // The array is serialized in one piece, including each item's string negativeWords and
            // nullable price.
            string groups = MyJson.SerializeObject(postData.groups, "");
            // Same key 3992 as batchAdd_data; the endpoint path, not the key, tells the two calls
            // apart.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3992), groups));
            return list;
        }

        /// <summary>
        /// 根据id批量获取创意组的请求参数
        /// </summary>
        private List<APIHttpParameter> getInfoByIdList_data(getInfoByIdListRequest postData)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // Both the null case and the zero-length case skip the parameter. For example, new
            // long[0] yields an empty list, while {1, 2} yields one parameter holding the
            // serialized array.
            if (postData.idList != null && postData.idList.Length != 0)
            {
                string idList = MyJson.SerializeObject(postData.idList, "");
                // Key 1584 is used only by this helper.
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(1584), idList));
            }
            return list;
        }

        /// <summary>
        /// 根据ID删除创意组的请求参数
        /// </summary>
        private List<APIHttpParameter> deleteById_data(long id)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // The only parameter is the id as a long; deleteById also writes the same id onto the
            // request body.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3102), id));
            return list;
        }

        /// <summary>
        /// 根据计划ID批量查询创意组id列表的请求参数
        /// </summary>
        private List<APIHttpParameter> getIdListByCampaignId_data(groupGetIdListByCampaignIdRequest postData)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // campaignId is mandatory and always sent as a long, even when it is 0.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3686), postData.campaignId));

            if (!string.IsNullOrEmpty(postData.status))
            {
                // status goes in only when non-empty, using key 3086, the same key add and update
                // use.
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3086), postData.status));
            }

            if (!string.IsNullOrEmpty(postData.fromTime))
            {
                // fromTime is passed through as the caller's string without parsing or format
                // checks.
                list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3338), postData.fromTime));
            }

            // Holds one to three entries depending on which optional filters were set.
            return list;
        }

        /// <summary>
        /// 绑定/解绑创意组与创意图片的请求参数
        /// </summary>
        private List<APIHttpParameter> bindGroupPicture_data(groupBindGroupPictureRequest postData)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // picList is read straight from postData, so postData must not be null. Each item
            // pairs one groupId with its picIdList and is serialized whole.
            string picList = MyJson.SerializeObject(postData.picList, "");
            // Key 4008 is the same for both binding and unbinding, since both methods call this
            // helper.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(4008), picList));
            return list;
        }

        /// <summary>
        /// 根据创意组ID批量查询创意图片的请求参数
        /// </summary>
        private List<APIHttpParameter> getPictureListByGroupId_data(getPictureListByGroupIdRequest postData)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // The group id array is serialized without a null or length check, unlike
            // getInfoByIdList_data, which skips an empty list.
            string groupIdList = MyJson.SerializeObject(postData.groupIdList, "");
            // Key 3442 carries the whole serialized array as one parameter.
            list.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3442), groupIdList));
            return list;
        }

        #endregion


        #region 创意组管理接口请求参数定义

        /// <summary>
        /// 添加创意组请求参数
        /// </summary>
        public class groupAddRequest
        {
            /// <summary>
            /// 计划ID
            /// </summary>
            public long campaignId { get; set; }



            /// <summary>
            /// 创意组名称，长度限制0~20个字符
            /// </summary>
            public string name { get; set; }


            /// <summary>
            /// 出价	出价（不低于pc端：1.00，无线端：0.51 单位:元）
            /// </summary>
            public double price { get; set; }


            /// <summary>
            /// 否定词：检索到的历史触发的词根名称，搜索词只要包含该词，将不会触发投放
            ///必须是 一级对象，里层kv对都是string类型。
            /// </summary>
            public APICommon.negativeWordsItem negativeWords { get; set; }


            /// <summary>
            /// 创意组状态	创意组状态（active: 启用，pause: 暂停）
            /// </summary>
            public string status { get; set; }


        }


        /// <summary>
        /// 添加创意组返回值
        /// </summary>
        public class groupAddResponse
        {

            /// <summary>
            /// 创意组Id
            /// </summary>
            public long id { get; set; }

        }



        /// <summary>
        /// 批量添加创意组
        /// </summary>
        [Serializable]
        public class groupBatchAddRequest
        {

            /// <summary>
            /// 创意组清单，创意组信息见groupBatchAddInfo
            /// </summary>
            public groupBatchAddInfo[] groups { get; set; }
        }


        /// <summary>
        /// 批量添加创意组信息
        /// </summary>
        public class groupBatchAddInfo
        {
            /// <summary>
            /// 计划ID
            /// </summary>
            public long campaignId { get; set; }


            /// <summary>
            /// 创意组名称
            /// </summary>
            public string name { get; set; }


            /// <summary>
            /// 出价
            /// </summary>
            public double price { get; set; }


            /// <summary>
            /// 否定词
            /// </summary>
            public APICommon.negativeWordsItem negativeWords { get; set; }


            /// <summary>
            /// 创意组状态
            /// </summary>
            public string status { get; set; }
        }


        /// <summary>
        /// 批量添加创意组返回值
        /// </summary>
        public class groupBatchAddResponse
        {

            /// <summary>
            /// 成功添加的创意组Id列表
            /// </summary>
            public List<long> groupIdList { get; set; }

            /// <summary>
            /// 添加失败的创意组清单
            /// </summary>
            public List<FailureItem> failures { get; set; }
        }



        /// <summary>
        /// 更新创意组返回值
        /// </summary>
        public class groupUpdateResponse
        {
            /// <summary>
            /// 创意组ID
            /// </summary>
            public long id { get; set; }

        }


        /// <summary>
        /// 更新创意组请求参数
        /// </summary>
        public class groupUpdateRequest
        {

            /// <summary>
            /// 创意组ID
            ///创意组ID，字段必选
            /// </summary>
            public long id { get; set; }



            /// <summary>
            /// 创意组名称
            ///长度限制0~20个字符
            /// </summary>
            public string name { get; set; }



            /// <summary>
            /// 否定词：检索到的历史触发的词根名称，搜索词只要包含该词，将不会触发投放
            ///必须是 一级对象，里层kv对都是string类型。
            /// </summary>
            public APICommon.negativeWordsItem negativeWords { get; set; }



            /// <summary>
            /// 出价
            ///出价（范围0.5~350）
            /// </summary>
            public double? price { get; set; }



            /// <summary>
            /// 创意组状态
            ///创意组状态（active: 启用，pause: 暂停）
            /// <para>active: 启用</para>
            /// <para>pause: 暂停</para>
            /// </summary>
            public string status { get; set; }

        }




        /// <summary>
        /// 批量更新创意组返回值
        /// </summary>
        public class groupBatchUpdateResponse
        {
            /// <summary>
            /// 更新成功的创意组Id
            /// </summary>
            public List<long> affectedRecords { get; set; }


            /// <summary>
            /// 更新失败的创意组
            /// </summary>
            public List<FailureItem> failures { get; set; }
        }


        /// <summary>
        /// 单条更新创意组的请求信息定义
        /// </summary>
        public class groupBatchUpdateInfo
        {
            /// <summary>
            /// 创意组ID,字段必选
            /// </summary>
            public long id { get; set; }



            /// <summary>
            /// 创意组名称
            /// </summary>
            public string name { get; set; }


            /// <summary>
            /// 出价
            /// </summary>
            public double? price { get; set; }


            /// <summary>
            /// 否定词
            /// </summary>
            public string negativeWords { get; set; }


            /// <summary>
            /// 创意组状态
            /// </summary>
            public string status { get; set; }

        }


        /// <summary>
        /// 批量更新创意组请求参数
        /// </summary>
        [Serializable]
        public class groupBatchUpdateRequest
        {
            /// <summary>
            /// 新更新的创意组信息
            /// </summary>
            public groupBatchUpdateInfo[] groups { get; set; }
        }


        /// <summary>
        /// 根据计划ID批量查询创意组id列表请求参数
        /// </summary>
        public class groupGetIdListByCampaignIdRequest
        {
            /// <summary>
            /// 计划ID
            /// </summary>
            public long campaignId { get; set; }


            /// <summary>
            /// 创意组状态
            /// </summary>
            public string status { get; set; }


            /// <summary>
            /// 起始时间
            /// </summary>
            public string fromTime { get; set; }
        }


        /// <summary>
        /// 根据计划ID批量查询创意组id列表返回值
        /// </summary>
        public class groupGetIdListByCampaignIdResponse
        {
            /// <summary>
            /// 创意组Id列表
            /// </summary>
            public List<long> groupIdList { get; set; }
        }



        /// <summary>
        /// 创意组获取信息
        /// </summary>
        public class groupInfo
        {

            /// <summary>
            /// 创意组Id
            /// </summary>
            public long id { get; set; }


            /// <summary>
            /// 计划ID
            /// </summary>
            public long campaignId { get; set; }



            /// <summary>
            /// 创意组名称
            /// </summary>
            public string name { get; set; }


            /// <summary>
            /// 价格
            /// </summary>
            public double price { get; set; }


            /// <summary>
            /// 否定词
            /// </summary>
            public string negativeWords { get; set; }


            /// <summary>
            /// 排除否定词
            /// </summary>
            public string exactNegativeWords { get; set; }


            /// <summary>
            /// 状态
            /// </summary>
            public string status { get; set; }


            /// <summary>
            /// 创建时间
            /// </summary>
            public string addTime { get; set; }


            /// <summary>
            /// 更新时间
            /// </summary>
            public string updateTime { get; set; }


        }



        /// <summary>
        /// 根据ID列表批量获取
        /// </summary>
        [Serializable]
        public class getInfoByIdListRequest
        {
            /// <summary>
            /// 创意组Id列表
            /// </summary>
            public long[] idList { get; set; }
        }


        /// <summary>
        /// 根据ID列表批量获取
        /// </summary>
        public class getInfoByIdListResponse
        {
            /// <summary>
            /// 获取到的创意组清单
            /// </summary>
            public List<groupInfo> groupList { get; set; }

        }



        /// <summary>
        /// 根据ID删除创意组请求参数
        /// </summary>
        [Serializable]
        public class groupDeleteByIdRequest
        {
            /// <summary>
            /// 创意组Id
            /// </summary>
            public long id { get; set; }
        }


        /// <summary>
        /// 根据ID删除创意组返回参数定义
        /// </summary>
        public class groupDeleteByIdResponse
        {

            /// <summary>
            /// 影响记录数
            /// </summary>
            public int affectedRecords { get; set; }

        }


        /// <summary>
        /// 创意组与创意图片绑定信息
        /// </summary>
        public class groupBindGroupPictureItem
        {

            /// <summary>
            /// 创意组ID
            /// </summary>
            public long groupId { get; set; }




            /// <summary>
            /// 创意图片ID列表
            /// </summary>
            public long[] picIdList { get; set; }


        }


        /// <summary>
        /// 绑定创意组与创意图片请求参数
        /// </summary>
        public class groupBindGroupPictureRequest
        {

            /// <summary>
            /// 创意组与创意图片列表
            /// </summary>
            public groupBindGroupPictureItem[] picList { get; set; }

        }


        /// <summary>
        /// 绑定创意组与创意图片返回值
        /// </summary>
        public class groupBindGroupPictureResponse
        {
            /// <summary>
            /// 创意组绑定创意图片成功
            /// </summary>
            public List<long> successGroupIdList { get; set; }

            /// <summary>
            /// 创意组绑定创意图片失败
            /// </summary>
            public List<groupBindGroupPictureFailures> failures { get; set; }



        }


        /// <summary>
        /// 根据创意组ID批量查询创意图片--返回的结果条目
        /// </summary>
        public class groupGetPictureListByGroupIdItem
        {

            /// <summary>
            /// 创意图片ID
            /// </summary>
            public string picId { get; set; }


            /// <summary>
            /// 创意组ID
            /// </summary>
            public long groupId { get; set; }



            /// <summary>
            /// 创意图片类型
            /// </summary>
            public string type { get; set; }


            /// <summary>
            /// 创建时间
            /// </summary>
            public string addTime { get; set; }


            /// <summary>
            /// 最后更新时间
            /// </summary>
            public string updateTime { get; set; }


            /// <summary>
            /// 创意图片状态
            /// </summary>
            public string status { get; set; }


        }



        /// <summary>
        /// 根据创意组ID批量查询创意图片参数
        /// </summary>
        [Serializable]
        public class getPictureListByGroupIdRequest
        {

            /// <summary>
            /// 创意组Id清单
            /// </summary>
            public long[] groupIdList { get; set; }

        }


        /// <summary>
        /// 根据创意组ID批量查询创意图片
        /// </summary>
        public class getPictureListByGroupIdResponse
        {

            /// <summary>
            /// 返回记录条数
            /// </summary>
            public int count { get; set; }


            /// <summary>
            /// 创意图片清单
            /// </summary>
            public List<groupGetPictureListByGroupIdItem> pictureList { get; set; }

        }



        /// <summary>
        /// 绑定创意组与创意图片失败请求，失败原因
        /// </summary>
        public class groupBindGroupPictureFailures
        {

            /// <summary>
            /// 创意组ID
            /// </summary>
            public long groupId { get; set; }

            /// <summary>
            /// 返回码
            /// </summary>
            public long code { get; set; }

            /// <summary>
            /// 报错信息
            /// </summary>
            public string @fleave { get; set; }

        }


        #endregion

    }
}
