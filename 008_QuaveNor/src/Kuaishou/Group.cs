/*
 * Wraps the Kuaishou unit service so callers can create, edit, list, change the status of and
 * delete ad units, and can look up which conversion goals are available. Each public static method
 * resolves the account's Kuaishou auth and forwards the call to a private method on one shared
 * instance. Each private method passes two lambdas to the inherited Result or Results helper: one
 * sends the request and one maps the response into GroupKsInfo models. After a call returns data,
 * create, edit, list and status changes are written into local storage through Methods. Delete
 * reuses the status-change path with EPutStatus.Delete and reshapes its result, while the
 * conversion lookup only maps flags and stores nothing.
 */
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
using QuaveNor.Kuaishou.API;
using QuaveNor.Model;
using QuaveNor.Kuaishou.Model;
using static QuaveNor.DataManager;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.Kuaishou.API.UnitService;

namespace QuaveNor.Kuaishou
{
    public class Group : BasicApiKuaishou
    {
        /// <summary>
        /// All the static entry points use this single instance, so they share one UnitService
        /// client.
        /// </summary>
        static Group _inst = new Group();
        readonly UnitService _api = new UnitService();

        #region API

        /// <summary>
        /// 添加单元
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">基本数据</param>
        /// <returns></returns>
        public static Return<GroupKsInfo> Add(long accountId, GroupKsEdit data)
        {
            // The auth is looked up again on every call from the account id; the private methods
            // take their advertiser_id from this auth.
            return _inst.add(Auth.GetAuth(EPlatform.Kuaishou, accountId), data);
        }

        /// <summary>
        /// 编辑单元
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">基本数据</param>
        /// <returns></returns>
        public static Return<GroupKsInfo> Edit(long accountId, GroupKsEdit data)
        {
            return _inst.edit(Auth.GetAuth(EPlatform.Kuaishou, accountId), data);
        }

        /// <summary>
        /// 编辑单元的投放状态
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">单元ID列表</param>
        /// <param name="status">投放状态</param>
        /// <returns></returns>
        public static ReturnArray<GroupKsInfo> EditPutStatus(long accountId, long[] datas, EPutStatus status)
        {
            return _inst.edit_put(Auth.GetAuth(EPlatform.Kuaishou, accountId), datas, status);
        }

        /// <summary>
        /// 获取单元信息
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="ldata">搜索选项</param>
        /// <returns></returns>
        public static ReturnArray<GroupKsInfo> List(long accountId, GroupKsList ldata)
        {
            return _inst.list(Auth.GetAuth(EPlatform.Kuaishou, accountId), ldata);
        }

        /// <summary>
        /// 删除单元
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="ddata">删除选项</param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, GroupDelete ddata)
        {
            // Deleting is a status change to EPutStatus.Delete, so the storage step inside
            // edit_put also runs for deletions.
            var ret = _inst.edit_put(Auth.GetAuth(EPlatform.Kuaishou, accountId), ddata.GroupIds, EPutStatus.Delete);
            return new ReturnArray<DeleteReturnItem>
            {
                Code = ret.Code,
                Fails = ret.Fails,
                Message = ret.Message,
                Status = ret.Status,
                Datas = ret.Datas is null ? null : ret.Datas.Select(p => new DeleteReturnItem { id = p.GroupId.Value }).ToArray()
            };
        }

        /// <summary>
        /// 获取推广目的
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="appId">推广应用ID</param>
        /// <param name="planType">计划类型</param>
        /// <returns></returns>
        public static Return<DeepConvInfo> ListDeepConvInfo(long accountId, long? appId, EPlanType planType)
        {
            return _inst.list_deep_conv(Auth.GetAuth(EPlatform.Kuaishou, accountId), appId, planType);
        }
        #endregion


        #region Private
        Return<GroupKsInfo> add(Auth auth, GroupKsEdit edata)
        {
            var ret = Result<createResponse, GroupKsInfo>(auth,
                (head) => this._api.create(head, AdapterGroup.UnitService_createRequest(edata)),
                data =>
                {
                    // A null response gives null Data, and then the local store below is skipped.
                    if (data is null) return null;
                    // The result is built from the submitted edit data rather than read back from
                    // the service. Only the unit id comes from the response.
                    var info = edata.ToInfo();
                    info.GroupId = data.unit_id;
                    return info;
                }
            );
            if (ret.Data != null)
            {
                // A created unit is stored for every auth, unlike list, which checks the auth's
                // DataType first.
                Methods.GroupInfo_AddArray(auth, new GroupKsInfo[] { ret.Data });
            }
            return ret;
        }
        Return<GroupKsInfo> edit(Auth auth, GroupKsEdit edata)
        {
            var ret = Result<updateResponse, GroupKsInfo>(auth,
                (head) => this._api.update(head, AdapterGroup.UnitService_updateRequest(edata)),
                data =>
                {
                    if (data is null) return null;
                    var info = edata.ToInfo();
                    // The update response supplies only unit_id, so every other field reflects
                    // what was sent.
                    info.GroupId = data.unit_id;
                    return info;
                }
            );
            if (ret.Data != null)
            {
                Methods.GroupInfo_UpdateArray(auth, new GroupKsInfo[] { ret.Data });
            }
            return ret;
        }

        ReturnArray<GroupKsInfo> list(Auth auth, GroupKsList ldata)
        {
            var ret = Results<listResponse, GroupKsInfo>(auth,
                (head) => this._api.list(head, new listRequest
                {
                    advertiser_id = auth.AccountId,
                    campaign_id = ldata.PlanId,
                    unit_ids = ldata.Ids,
                    page = ldata.Page,
                    page_size = ldata.PageSize
                }), data =>
                {
                    // A missing details list gives null Datas rather than an empty array.
                    if (data is null || data.details is null) return null;
                    var arr = new List<GroupKsInfo>(data.details.Count);
                    foreach (var p in data.details)
                    {
                        // AdapterGroup turns each raw detail into a GroupKsInfo, one model per
                        // detail, in the order the service returns them.
                        arr.Add(new AdapterGroup(p).ToModel());
                    }
                    return arr.ToArray();
                });
            // Listed units are cached only when the auth's DataType is not OnlyApi and at least
            // one unit came back.
            if (auth.DataType != EDataType.OnlyApi && ret.Datas != null && ret.Datas.Length > 0)
            {
                Methods.GroupInfo_AddArray(auth, ret.Datas);
            }

            return ret;
        }

        ReturnArray<GroupKsInfo> edit_put(Auth auth, long[] datas, EPutStatus status)
        {
            var ret = Results<updateStatusResponse, GroupKsInfo>(auth,
               (head) => this._api.updateStatus(head, new updateStatusRequest
               {
                   advertiser_id = auth.AccountId,
                   unit_ids = datas,
                   put_status = (int)status
               }), data =>
               {
                   // This branch returns an empty array instead of null, so the length check below
                   // skips the local update.
                   if (data is null || data.unit_ids is null) return new GroupKsInfo[0];

                   // One minimal record is built for each id the service reports. Pause is false
                   // only for Enable and true for any other status, including Delete. For example,
                   // with status Pause and unit_ids [5, 7] the result is two items, both with
                   // Pause set to true.
                   return data.unit_ids.Select(a => new GroupKsInfo
                   {
                       GroupId = a,
                       Pause = status == EPutStatus.Enable ? false : true
                   }).ToArray();
               });
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                if (status == EPutStatus.Delete)
                {
                    // The local delete uses the requested id list datas, not the ids in the
                    // response, but it runs only if the response listed at least one id.
                    Methods.GroupInfo_Delete(auth, new GroupDelete { GroupIds = datas });
                }
                else
                {
                    // For statuses other than Delete, the minimal records, which carry only the id
                    // and Pause, are passed on as the update.
                    Methods.GroupInfo_UpdateArray(auth, ret.Datas);
                }
            }
            return ret;
        }

        Return<DeepConvInfo> list_deep_conv(Auth auth, long? appId, EPlanType planType)
        {
            // This lookup writes nothing locally. AppId and PlanType are copied from the
            // arguments, and each flag is copied one to one from the response.
            return Result(auth,
             (head) => this._api.conversionInfos(head, new conversionInfosRequest
             {
                 advertiser_id = auth.AccountId,
                 app_id = appId,
                 campaign_type = (int)planType
             }),
             data =>
             {
                 if (data is null) return null;
                 return new DeepConvInfo
                 {
                     AppId = appId,
                     PlanType = planType,
                     IsActivate = data.is_activate,
                     IsFormSubmit = data.is_form_submit,
                     IsCreditGrant = data.is_credit_grant,
                     IsPurchase = data.is_purchase,
                     IsWanJian = data.is_wan_jian,
                     IsValidClue = data.is_valid_clue,
                     IsFirstdayRoi = data.is_firstday_roi,
                     IsRegister = data.is_register,
                     IsOrderSubmit = data.is_order_submit,
                     IsAddWechat = data.is_add_wechat,
                     IsAppInvoked = data.is_app_invoked,
                     IsMultiConversion = data.is_multi_conversion,
                     IsAdWatchTimes = data.is_ad_watch_times,
                     IsOrderPaied = data.is_order_paied,
                     DeepConversionTypes = data.deep_conversion_types == null ? null :
                     data.deep_conversion_types.Select(p => new DeepConvItem { DeepConversionType = p.deep_conversion_type, Desc = p.desc }).ToArray()
                 };
             });
        }

        #endregion

    }
}
