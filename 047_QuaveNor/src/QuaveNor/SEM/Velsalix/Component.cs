using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Ali.SEM;
using QuaveNor.Model;
using QuaveNor.SEM.Velsalix.Adapter;
using QuaveNor.SEM.Velsalix.Model;

namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// 组件管理
    /// </summary>
    public class Component : BasicApi
    {
        /// <summary>
        /// One shared instance serves every static entry point. Each call resolves its own auth
        /// from the account id, so the instance holds no per-account state.
        /// </summary>
        private static readonly Component Instance = new Component();
        #region 基于数组
        #region v2
        /// <summary>
        /// 物料模版组件组件列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<Template> List(long accountId)
        {
            // Auth is looked up per call for the Velsalix platform, so an account switch takes
            // effect on the next request without any caching here.
            var result = Instance.Execute(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix, accountId));
            return result;
        }

        /// <summary>
        /// 物料模版组件判断物料id是否存在及属于指定类型
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="adgroupIds"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        public static ReturnArray<ListIdByGroupIdItem> ListIdByGroupId(long accountId,long[] adgroupIds,int styleType)
        {
            var result = Instance.ExecuteListIdByGroupId(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix,accountId),adgroupIds,styleType);
            return result;
        }

        /// <summary>
        /// 物料模版组件判断计划id是否存在及定向类型
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="campaignIds"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        public static ReturnArray<ListIdByPlanIdItem> ListIdByPlanId(long accountId, long[] campaignIds, int styleType)
        {
            var result = Instance.ExecuteListIdByPlanId(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix, accountId), campaignIds, styleType);
            return result;
        }

        /// <summary>
        /// 通过计划ID批量获取物料模版组件开关
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="campaignIds"></param>
        /// <returns></returns>
        public static Return<ListSwitchByPlanIdData> ListSwitchByPlanId(long accountId, long[] campaignIds)
        {
            var result = Instance.ExecuteListSwitchByPlanId(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix, accountId), campaignIds);
            return result;
        }
        /// <summary>
        /// 物料模版组件添加
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        public static Return<EditComponentData> Add(long accountId, ComponentEdit[] datas, int styleType)
        {
            var result = Instance.ExecuteAdd(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix, accountId), datas, styleType);
            return result;
        }
        /// <summary>
        /// 物料模版组件修改
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        public static Return<EditComponentData> Edit(long accountId, ComponentEdit[] datas, int styleType)
        {
            var result = Instance.ExecuteEdit(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix, accountId), datas, styleType);
            return result;
        }
        /// <summary>
        /// 物料模版组件删除
        /// </summary>
        ///  <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(long accountId,long[] ddata)
        {
            // The result lists only the ids judged deleted. Ids rejected by the platform are
            // omitted rather than flagged.
            var result = Instance.ExecuteDelete(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix, accountId), ddata);
            return result;
        }
        /// <summary>
        ///  根据计划维度批量修改物料模版组件开关
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="campaignIds"></param>
        /// <param name="componentFlag"></param>
        /// <returns></returns>
        public static Return<MComponentReturn> EditSwitchByPlanId(long accountId, long[] campaignIds, int componentFlag)
        {
            // componentFlag is passed through unchanged. Its allowed values are decided by the
            // platform, not checked here.
            var result = Instance.ExecuteEditSwitchByPlanId(Auth.GetAuth(Prilarix.Common.EPlatform.Velsalix, accountId), campaignIds, componentFlag);
            return result;
        }
        #endregion

        #endregion

        #region 基于通用
        #region v2

        /// <summary>
        /// 物料模版组件组件列表
        /// </summary>
        /// <returns></returns>
        internal ReturnArray<Template> Execute(Auth auth)
        {
            // A null reply or a null componentTemplates list gives a null array, not an empty one.
            // Each platform template is copied field by field into the tool's Template model, and
            // the reply order is kept.
            var result = ResultArray(auth, () => Ali.SEM.Component.GetComponentTemplates.Post(auth), it => it == null || it.componentTemplates == null?null:it.componentTemplates.Select(d=> new Template
            {
                ComponentType = d.componentType,
                StyleType = d.styleType,
                TemplateContent = d.templateContent,
                TemplateName = d.templateName,
                TypeAndSubtype = d.typeAndSubtype
            })?.ToArray());
            return result;
        }

        /// <summary>
        /// 物料模版组件判断物料id是否存在及属于指定类型
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="adgroupIds"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        internal ReturnArray<ListIdByGroupIdItem> ExecuteListIdByGroupId(Auth auth, long[] adgroupIds, int styleType)
        {
            // Same null rule as the template list: a null reply or a null groupComponentIds gives
            // a null array. Each entry keeps its ad group id paired with the component ids the
            // platform returned for it.
            var result = ResultArray(auth, () => Ali.SEM.Component.GetComponentIdByAdgroupIds.Post(auth, adgroupIds, styleType), it => it == null || it.groupComponentIds == null ? null : it.groupComponentIds.Select(d => new ListIdByGroupIdItem
            {
                AdgroupId = d.adgroupId,
                GroupComponentIds = d.groupComponentIds
            })?.ToArray());
            return result;
        }


        /// <summary>
        /// 物料模版组件判断计划id是否存在及定向类型
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="campaignIds"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        internal ReturnArray<ListIdByPlanIdItem> ExecuteListIdByPlanId(Auth auth, long[] campaignIds, int styleType)
        {
            // Campaign counterpart of the ad group lookup, with the same null-to-null rule and one
            // item per returned campaign entry.
            var result = ResultArray(auth, () => Ali.SEM.Component.GetComponentIdByCampaignIds.Post(auth, campaignIds, styleType), it => it == null || it.campaignComponentIds == null ? null : it.campaignComponentIds.Select(d => new ListIdByPlanIdItem
            {
                CampaignId = d.campaignId,
                CampaignComponentIds = d.campaignComponentIds
            })?.ToArray());
            return result;
        }

        /// <summary>
        /// 通过计划ID批量获取物料模版组件开关
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="campaignIds"></param>
        /// <returns></returns>
        internal Return<ListSwitchByPlanIdData> ExecuteListSwitchByPlanId(Auth auth, long[] campaignIds)
        {
            // A null reply maps to a null data object. A null planComponentFlagList yields a null
            // PlanComponentFlagList, not an empty array, so callers must check for null before
            // iterating. The code, message, success ids and error list are copied through, so
            // partial success on a batch of campaigns stays visible.
            var result = Result(auth, () => Ali.SEM.Component.GetComponentSwitchByCampaignIds.Post(auth, campaignIds), it => it == null ? null : new ListSwitchByPlanIdData
            {
                PlanComponentFlagList = it.planComponentFlagList == null ? null : it.planComponentFlagList.Select(d => new ListSwitchByPlanIdItem
                {
                    PlanId = d.planId,
                    ComponentFlag = d.componentFlag
                })?.ToArray(),
                Code = it.code,
                Message = it.message,
                SuccessIds = it.successIds,
                ComponentIds = it.componentIds,
                ErrorObjList = it.errorObjList.ToErrorObj()
            });
            return result;
        }
        /// <summary>
        /// 物料模版组件添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        internal Return<EditComponentData> ExecuteAdd(Auth auth, ComponentEdit[] datas, int styleType)
        {
            // The tool's ComponentEdit items are converted to the platform shape before posting.
            // The reply's components are converted back so callers see their own model along with
            // the per-item success and error lists.
            var result = Result(auth, () => Ali.SEM.Component.AddComponent.Post(auth, datas.GetComponentApi(), styleType), it => it == null ? null : new EditComponentData
            {
                Components = it.components.ToComponentApi(),
                Code = it.code,
                Message = it.message,
                SuccessIds = it.successIds,
                ComponentIds = it.componentIds,
                ErrorObjList = it.errorObjList.ToErrorObj()
            });
            return result;
        }

        /// <summary>
        /// 物料模版组件修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <param name="styleType"></param>
        /// <returns></returns>
        internal Return<EditComponentData> ExecuteEdit(Auth auth, ComponentEdit[] datas, int styleType)
        {
            // Mirrors Add except for the endpoint. Both map into the same EditComponentData, so a
            // change to one mapping should be made in the other too.
            var result = Result(auth, () => Ali.SEM.Component.UpdateComponent.Post(auth, datas.GetComponentApi(), styleType), it => it == null ? null : new EditComponentData
            {
                Components = it.components.ToComponentApi(),
                Code = it.code,
                Message = it.message,
                SuccessIds = it.successIds,
                ComponentIds = it.componentIds,
                ErrorObjList = it.errorObjList.ToErrorObj()
            });
            return result;
        }

        /// <summary>
        /// 物料模版组件删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<DeleteReturnItem> ExecuteDelete(Auth auth,long[] ddata)
        {
            // Deletion reports success per id, never from the reply's success list. An id counts
            // as deleted unless some error entry's invalidValue, converted to an integer, equals
            // it. A missing errorObjList means every requested id is returned. An invalidValue
            // that fails conversion becomes 0, so it can only match an id of 0. Example: ids {11,
            // 12, 13} with errors on "12" yield items 11 and 13. The comparison parses the value
            // as a long, so ids beyond the int range are matched as well. Unlike the other
            // mappers, this lambda does not guard
            // against a null reply.
            var result = ResultArray(auth, () => Ali.SEM.Component.DeleteComponent.Post(auth, ddata), data => ddata.Where(_ => data.errorObjList == null || !Array.Exists(data.errorObjList, fail => _ == Prilarix.Common.MyConvert.ToLong(fail.invalidValue, 0))).Select(d => new DeleteReturnItem { Id = d })?.ToArray());
            return result;
        }

        /// <summary>
        ///  根据计划维度批量修改物料模版组件开关
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="campaignIds"></param>
        /// <param name="componentFlag"></param>
        /// <returns></returns>
        internal Return<MComponentReturn> ExecuteEditSwitchByPlanId(Auth auth, long[] campaignIds, int componentFlag)
        {
            // The same componentFlag is applied to every campaign in the batch. Per-campaign
            // outcomes are reported only through SuccessIds and ErrorObjList.
            var result = Result(auth, () => Ali.SEM.Component.UpdateComponentSwitchByCampaignIds.Post(auth, campaignIds, componentFlag), it => it == null ? null : new MComponentReturn
            {
                Code = it.code,
                Message = it.message,
                SuccessIds = it.successIds,
                ComponentIds = it.componentIds,
                ErrorObjList = it.errorObjList.ToErrorObj()
            });
            return result;
        }
        #endregion

        #endregion
    }
}
