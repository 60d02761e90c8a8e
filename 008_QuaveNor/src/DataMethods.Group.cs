/*
 * Writes Kuaishou ad groups, passed as GroupKsInfo arrays, into several FeedKuaiShou tables: a
 * group list row, the main Group row, a targeting link row, target detail rows keyed by an MD5,
 * and optional gift and diverse rows. Both public methods pass each item through
 * GroupKsInfo2Parameters, which returns the Group parameters and hands the other tables' parameter
 * arrays back through out parameters. The side-table writes run before the main Group write. Each
 * write runs only while the earlier ones reported success, and a failed step makes the method
 * return -1 instead of a row count.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using QuaveNor.Kuaishou.Model;
using Age = QuaveNor.Kuaishou.Model.Age;
using IntelliExtend = QuaveNor.Kuaishou.Model.IntelliExtend;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 快手 广告组 新增
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArrayEvent(Auth auth, GroupKsInfo[] infoArray)
        {
            // One list per table. Every item adds a Group array and a list array, while target,
            // targeting, gift and diverse arrays are added only when the converter produced them.
            List<Parameter[]> infoList = new List<Parameter[]>();
            List<Parameter[]> targetList = new List<Parameter[]>();
            List<Parameter[]> targetingList = new List<Parameter[]>();
            List<Parameter[]> giftDataList = new List<Parameter[]>();
            List<Parameter[]> diverseList = new List<Parameter[]>();
            List<Parameter[]> listInfoList = new List<Parameter[]>();
            foreach (GroupKsInfo item in infoArray)
            {
                // isUpdate is left at its default of false here, so the converter builds
                // parameters for inserts.
                infoList.Add(GroupKsInfo2Parameters(auth, item, out Parameter[] listInfo, out Parameter[] target, out Parameter[] targeting, out Parameter[] giftData, out Parameter[] diverse));
                if (target != null)
                {
                    targetList.Add(target);
                }
                if (targeting != null)
                {
                    targetingList.Add(targeting);
                }
                if (giftData != null)
                {
                    giftDataList.Add(giftData);
                }
                if (diverse != null)
                {
                    diverseList.Add(diverse);
                }
                listInfoList.Add(listInfo);
            }
            // flag chains the inserts: each later insert runs only while every earlier one
            // affected at least one row, and one insert that reports zero rows skips all the rest.
            bool flag = true;
            if (listInfoList.Count > 0)
            {
                // GroupList goes first; every item contributes a list array, so for a non-empty
                // input this insert always runs.
                flag = FeedKuaiShou.GroupList.Insert(GetDataAuth(auth), listInfoList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag && targetList.Count > 0)
            {
                // Target rows carry the targeting MD5 rather than a group id, so two groups with
                // identical targeting add two rows with the same TargetMd5 to this insert.
                flag = FeedKuaiShou.Group_Target.Insert(GetDataAuth(auth), targetList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag && targetingList.Count > 0)
            {
                flag = FeedKuaiShou.Group_Targeting.Insert(GetDataAuth(auth), targetingList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag && giftDataList.Count > 0)
            {
                flag = FeedKuaiShou.Group_GiftData.Insert(GetDataAuth(auth), giftDataList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag && diverseList.Count > 0)
            {
                flag = FeedKuaiShou.Group_DiverseData.Insert(GetDataAuth(auth), diverseList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag)
            {
                // The Group insert is reached only when every side-table insert succeeded, and its
                // affected-row count becomes the return value.
                return FeedKuaiShou.Group.Insert(GetDataAuth(auth), infoList.ToArray()).ExecuteNonQuery();
            }
            else
            {
                // -1 tells the caller that one of the side-table inserts affected no rows.
                return -1;
            }
        }
        /// <summary>
        /// 快手 广告组 更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArrayEvent(Auth auth, GroupKsInfo[] infoArray)
        {
            // Unlike the add path, Group, GroupList and targeting changes are queued as update
            // commands and run together at the end. Target, gift and diverse rows are written
            // directly and earlier.
            List<Parameter[]> targetList = new List<Parameter[]>();
            List<Parameter[]> giftDataList = new List<Parameter[]>();
            List<Parameter[]> diverseList = new List<Parameter[]>();
            List<long> GroupIdList = new();
            List<Command> operationList = new List<Command>();
            foreach (GroupKsInfo item in infoArray)
            {
                // The ids of the whole batch drive the gift and diverse deletes below.
                GroupIdList.Add((long)item.GroupId);
                // Passing true for isUpdate hands that flag to every parameter the converter adds.
                Parameter[] infoList = GroupKsInfo2Parameters(auth, item, out Parameter[] listInfo, out Parameter[] target, out Parameter[] targeting, out Parameter[] giftData, out Parameter[] diverse, true);
                // Only an array with more than one parameter becomes an update, matched on this
                // item's GroupId, so an item whose Group array has at most one entry changes no
                // Group row.
                if (infoList.Length > 1)
                {
                    operationList.Add(FeedKuaiShou.Group.Update(GetDataAuth(auth), infoList, FeedKuaiShou.Group.GroupId == item.GroupId));
                }
                // The same length test decides whether the GroupList row is updated.
                if (listInfo.Length > 1)
                {
                    operationList.Add(FeedKuaiShou.GroupList.Update(GetDataAuth(auth), listInfo, FeedKuaiShou.GroupList.GroupId == item.GroupId));
                }
                // Target detail rows are never updated here; the item's target is inserted as a
                // new row under its MD5.
                if (target != null)
                {
                    targetList.Add(target);
                }
                // The targeting row is updated in place for this group rather than inserted.
                if (targeting != null)
                {
                    operationList.Add(FeedKuaiShou.Group_Targeting.Update(GetDataAuth(auth), targeting, FeedKuaiShou.Group_Targeting.GroupId == item.GroupId));
                }
                if (giftData != null)
                {
                    giftDataList.Add(giftData);
                }
                if (diverse != null)
                {
                    diverseList.Add(diverse);
                }
            }
            bool flag = true;
            // flag starts true, so this first test depends only on whether any target rows were
            // collected.
            if (flag && targetList.Count > 0)
            {
                flag = FeedKuaiShou.Group_Target.Insert(GetDataAuth(auth), targetList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag && giftDataList.Count > 0)
            {
                // Gift data is replaced by a delete followed by an insert. A delete count of zero
                // is accepted, but the insert must affect at least one row. The delete matches
                // every id in the batch, so once any item carries GiftData, the old gift rows of
                // items without it are removed too.
                flag = FeedKuaiShou.Group_GiftData.Delete(GetDataAuth(auth), FeedKuaiShou.Group_GiftData.GroupId == GroupIdList.Select(s => new Value(s)).ToArray()).ExecuteNonQuery() >= 0
                    && FeedKuaiShou.Group_GiftData.Insert(GetDataAuth(auth), giftDataList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag && diverseList.Count > 0)
            {
                // Diverse data is replaced the same way. Its delete also covers every group id in
                // the batch.
                flag = FeedKuaiShou.Group_DiverseData.Delete(GetDataAuth(auth), FeedKuaiShou.Group_DiverseData.GroupId == GroupIdList.Select(s => new Value(s)).ToArray()).ExecuteNonQuery() >= 0
                    && FeedKuaiShou.Group_DiverseData.Insert(GetDataAuth(auth), diverseList.ToArray()).ExecuteNonQuery() > 0;
            }
            // The queued updates run in one call only after the direct writes succeeded. An empty
            // queue also returns -1, even when the target, gift or diverse writes went through.
            if (flag && operationList.Count > 0)
            {
                return Operation.ExecuteNonQuery(operationList.ToArray());
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// GroupKsInfo 转 Parameters
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GroupKsInfo2Parameters(Auth auth, GroupKsInfo info, out Parameter[] listInfo, out Parameter[] target, out Parameter[] targeting, out Parameter[] giftData, out Parameter[] diverse, bool isUpdate = false)
        {
            // The out parameters start as null so callers can test which parts are absent;
            // listInfo is always reassigned just below.
            listInfo = null;
            target = null;
            targeting = null;
            giftData = null;
            diverse = null;
            // GroupList parameters hold only the id, plan id and name, each passed with the
            // caller's isUpdate.
            ParameterArray paramList = new ParameterArray
            {
                { FeedKuaiShou.GroupList.GroupId, info.GroupId, isUpdate },
                { FeedKuaiShou.GroupList.PlanId, info.PlanId, isUpdate },
                { FeedKuaiShou.GroupList.GroupName, info.GroupName, isUpdate },
            };
            listInfo = paramList.ToArray();
            // Targeting parameters are built up front but handed back through targeting only when
            // a template or a Target is present. Otherwise targeting stays null.
            ParameterArray paramTargeting = new ParameterArray
            {
                { FeedKuaiShou.Group_Targeting.GroupId, info.GroupId, isUpdate },
                { FeedKuaiShou.Group_Targeting.TemplateId, info.TemplateId, isUpdate },
            };
            // A template takes priority over Target. With a positive TemplateId, TargetMd5 holds
            // the name found for that template, no target detail row is built and info.Target is
            // ignored. A TemplateId of 0 or null falls through to the Target branch.
            if (info.TemplateId != null && info.TemplateId > 0)
            {
                paramTargeting.Add(FeedKuaiShou.Group_Targeting.TargetMd5, GetClearName_ByPackageId(auth, (long)info.TemplateId), isUpdate);
                targeting = paramTargeting.ToArray();
            }
            else if (info.Target != null)
            {
                // The MD5 of Target, serialized without nulls, is the key that links the
                // Group_Targeting row to its Group_Target row. It is computed before Age and
                // IntelliExtend get their defaults below, so those defaults do not enter the hash.
                string targetMd5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(info.Target));
                paramTargeting.Add(FeedKuaiShou.Group_Targeting.TargetMd5, targetMd5, isUpdate);

                // Each ??= below stores a new Age or IntelliExtend on the caller's info.Target
                // when none is set, so the Min, Max and IntelliExtend fields are read from an
                // empty object rather than throwing. A missing BehaviorInterest, Behavior or
                // Interest yields null values through ?. instead.
                ParameterArray paramTarget = new ParameterArray
                {
                    { FeedKuaiShou.Group_Target.TargetMd5, targetMd5, isUpdate },
                    { FeedKuaiShou.Group_Target.DistrictIds, info.Target.DistrictIds, isUpdate },
                    { FeedKuaiShou.Group_Target.Region, info.Target.Region, isUpdate },
                    { FeedKuaiShou.Group_Target.UserType, info.Target.UserType, isUpdate },
                    { FeedKuaiShou.Group_Target.Age_Min, (info.Target.Age ??= new Age()).Min, isUpdate },
                    { FeedKuaiShou.Group_Target.Age_Max, info.Target.Age.Max, isUpdate },
                    { FeedKuaiShou.Group_Target.AgesRange, info.Target.AgesRange, isUpdate },
                    { FeedKuaiShou.Group_Target.Gender, info.Target.Gender, isUpdate },
                    { FeedKuaiShou.Group_Target.PlatformOs, info.Target.PlatformOs, isUpdate },
                    { FeedKuaiShou.Group_Target.AndroidOsv, info.Target.AndroidOsv, isUpdate },
                    { FeedKuaiShou.Group_Target.IosOsv, info.Target.IosOsv, isUpdate },
                    { FeedKuaiShou.Group_Target.Network, info.Target.Network, isUpdate },
                    { FeedKuaiShou.Group_Target.DeviceBrand, info.Target.DeviceBrand, isUpdate },
                    { FeedKuaiShou.Group_Target.DevicePrice, info.Target.DevicePrice, isUpdate },
                    { FeedKuaiShou.Group_Target.BusinessInterestType, info.Target.BusinessInterestType, isUpdate },
                    { FeedKuaiShou.Group_Target.BusinessInterest, info.Target.BusinessInterest, isUpdate },
                    { FeedKuaiShou.Group_Target.FansStar, info.Target.FansStar, isUpdate },
                    { FeedKuaiShou.Group_Target.InterestVideo, info.Target.InterestVideo, isUpdate },
                    { FeedKuaiShou.Group_Target.AppInterest, info.Target.AppInterest, isUpdate },
                    { FeedKuaiShou.Group_Target.AppInterestIds, info.Target.AppInterestIds, isUpdate },
                    { FeedKuaiShou.Group_Target.AppIds, info.Target.AppIds, isUpdate },
                    { FeedKuaiShou.Group_Target.AppNames, info.Target.AppNames, isUpdate },
                    { FeedKuaiShou.Group_Target.FilterConvertedLevel, info.Target.FilterConvertedLevel, isUpdate },
                    { FeedKuaiShou.Group_Target.Population, info.Target.Population, isUpdate },
                    { FeedKuaiShou.Group_Target.ExcludePopulation, info.Target.ExcludePopulation, isUpdate },
                    { FeedKuaiShou.Group_Target.IntelliExtend_IsOpen, (info.Target.IntelliExtend ??= new IntelliExtend()).IsOpen, isUpdate },
                    { FeedKuaiShou.Group_Target.IntelliExtend_NoAgeBreak, info.Target.IntelliExtend.NoAgeBreak, isUpdate },
                    { FeedKuaiShou.Group_Target.IntelliExtend_NoGenderBreak, info.Target.IntelliExtend.NoGenderBreak, isUpdate },
                    { FeedKuaiShou.Group_Target.IntelliExtend_NoAreaBreak, info.Target.IntelliExtend.NoAreaBreak, isUpdate },
                    { FeedKuaiShou.Group_Target.PaidAudience, info.Target.PaidAudience, isUpdate },
                    { FeedKuaiShou.Group_Target.BehaviorInterest, info.Target.BehaviorInterest, isUpdate },
                    { FeedKuaiShou.Group_Target.Behavior, info.Target.BehaviorInterest?.Behavior, isUpdate },
                    { FeedKuaiShou.Group_Target.Keyword, info.Target.BehaviorInterest?.Behavior?.Keyword, isUpdate },
                    { FeedKuaiShou.Group_Target.Label, info.Target.BehaviorInterest?.Behavior?.Label, isUpdate },
                    { FeedKuaiShou.Group_Target.TimeType, info.Target.BehaviorInterest?.Behavior?.TimeType, isUpdate },
                    { FeedKuaiShou.Group_Target.StrengthType, info.Target.BehaviorInterest?.Behavior?.StrengthType, isUpdate },
                    { FeedKuaiShou.Group_Target.SceneType, info.Target.BehaviorInterest?.Behavior?.SceneType, isUpdate },
                    { FeedKuaiShou.Group_Target.Interest, info.Target.BehaviorInterest?.Interest, isUpdate },
                    { FeedKuaiShou.Group_Target.Label, info.Target.BehaviorInterest?.Interest?.Label, isUpdate },
                };
                target = paramTarget.ToArray();
                targeting = paramTargeting.ToArray();
            }
            // A gift row is built only when GiftData is present, and it is tied to the group by
            // GroupId.
            if (info.GiftData != null)
            {
                ParameterArray paramGiftData = new ParameterArray
                {
                    { FeedKuaiShou.Group_GiftData.GroupId, info.GroupId, isUpdate },
                    { FeedKuaiShou.Group_GiftData.TargetActionType, info.GiftData.TargetActionType, isUpdate },
                    { FeedKuaiShou.Group_GiftData.Code, info.GiftData.Code, isUpdate },
                };
                giftData = paramGiftData.ToArray();
            }
            // A diverse row follows the same rule, built only when DiverseData is present.
            if (info.DiverseData != null)
            {
                ParameterArray paramDiverse = new ParameterArray
                {
                    { FeedKuaiShou.Group_DiverseData.GroupId, info.GroupId, isUpdate },
                    { FeedKuaiShou.Group_DiverseData.AppName, info.DiverseData.AppName, isUpdate },
                    { FeedKuaiShou.Group_DiverseData.AppPackageName, info.DiverseData.AppPackageName, isUpdate },
                    { FeedKuaiShou.Group_DiverseData.DeviceOsType, info.DiverseData.DeviceOsType, isUpdate },
                };
                diverse = paramDiverse.ToArray();
            }
            // GroupId is the first Group parameter, and the update path matches rows on that
            // column.
            ParameterArray paramInfo = new ParameterArray
            {
                { FeedKuaiShou.Group.GroupId, info.GroupId, isUpdate },
            };
            // Pause is stored as a number: true becomes 2, false becomes 1, and an unset Pause
            // stays null.
            int? pause = null;
            if (info.Pause != null)
            {
                pause = (bool)info.Pause ? 2 : 1;
            }
            paramInfo.Add(FeedKuaiShou.Group.Pause, pause, isUpdate);
            // The remaining Group columns are copied one to one from the info, each with the
            // caller's isUpdate.
            paramInfo.Add(FeedKuaiShou.Group.Status, info.Status, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.CreateChannel, info.CreateChannel, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.UpdateTime, info.UpdateTime, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.ReviewDetail, info.ReviewDetail, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.DayBudget, info.DayBudget, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.DayBudgetSchedule, info.DayBudgetSchedule, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.BidType, info.BidType, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.Bid, info.Bid, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.CpaBid, info.CpaBid, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.SmartBid, info.SmartBid, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.OcpxActionType, info.OcpxActionType, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.DeepConversionType, info.DeepConversionType, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.DeepConversionBid, info.DeepConversionBid, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.RoiRatio, info.RoiRatio, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.Speed, info.Speed, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.BeginTime, info.BeginTime, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.EndTime, info.EndTime, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.ScheduleTime, info.ScheduleTime, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.SceneId, info.SceneId, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.ShowMode, info.ShowMode, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.UnitType, info.UnitType, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.ConvertId, info.ConvertId, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.UseAppMarket, info.UseAppMarket, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.AppStore, info.AppStore, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.UrlType, info.UrlType, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.WebUriType, info.WebUriType, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.Url, info.Url, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.SchemaUri, info.SchemaUri, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.AppId, info.AppId, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.AppIconUrl, info.AppIconUrl, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.SiteType, info.SiteType, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.VideoLandingPage, info.VideoLandingPage, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.AutoTarget, info.AutoTarget, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.SmartCover, info.SmartCover, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.AssetMining, info.AssetMining, isUpdate);
            paramInfo.Add(FeedKuaiShou.Group.AutoCreatePhoto, info.AutoCreatePhoto, isUpdate);
            // The returned array is the Group row; the update caller decides from its Length
            // whether to queue an update.
            return paramInfo.ToArray();
        }
    }
}
