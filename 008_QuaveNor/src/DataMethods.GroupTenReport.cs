/*
 * Stores batches of ad-group data in the Feed tables. GroupInfo_AddArrayEvent passes each
 * GroupTenInfo through GetPara, which returns a wide row of Feed.Group columns and also hands back
 * a three-column row for Feed.GroupList. The list rows are inserted first, and the detailed rows
 * are written only if that first insert affected any rows. GetPara replaces null nested objects on
 * the passed-in info with new empty instances before reading them, so callers see their objects
 * changed. GroupReport_AddArrayEvent turns each report into a parameter row and writes all of them
 * to Feed.GroupReport in a single insert.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 用于数据视图的-批量的事件处理
        /// </summary>
        /// <param name="infoArray">广告计划账户信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArrayEvent(Auth auth, GroupTenInfo[] infoArray)
        {
            // Holds one full Feed.Group row per input element, in input order, including elements
            // that repeat a group id.
            var rows = new List<Parameter[]>();
            // Keys the Feed.GroupList rows by group id, so a repeated id keeps only the later
            // entry's row; e.g. ids 5, 7, 5 give three detail rows but two list rows, and the id-5
            // list row carries the third entry's plan and name.
            var kvpair = new Dictionary<long, Parameter[]>();
            foreach (var info in infoArray)
            {
                Parameter[] tparams;
                // One GetPara call per info yields both the detail row (returned) and the list row
                // (out parameter), so both tables come from the same pass.
                rows.Add(GetPara(info, out tparams));
                // The dictionary key is the long read from GroupId.Value.
                kvpair[info.GroupId.Value] = tparams;
            }

            // The deduplicated list rows go in first, and the affected-row count from this insert
            // decides whether the detail insert runs; each Insert call gets its database from
            // GetDatabase(auth).
            int tcount = Feed.GroupList.Insert(GetDatabase(auth), kvpair.Values).ExecuteNonQuery();
            if (tcount > 0)
            {
                // On a positive list count, the method returns the detail insert's count, so the
                // result says nothing about how many list rows were written.
                return Feed.Group.Insert(GetDatabase(auth), rows.ToArray()).ExecuteNonQuery();
            }
            else
            {
                // -1 means the list insert affected no rows and Feed.Group was never written,
                // which is distinct from a detail insert that affected zero rows.
                return -1;
            }
        }

        #region 私有函数

        /// <param name="commonPara">数据库的列和值的映射关系，所有修改的Id都必须要有</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetPara(GroupTenInfo info, out Parameter[] commonPara)
        {
            // These three columns make up the whole Feed.GroupList row, and plan id, group id and
            // name are copied from info unchanged.
            commonPara = new Parameter[]
            {
                Feed.GroupList.PlanId == info.PlanId,
                Feed.GroupList.GroupId == info.GroupId,
                Feed.GroupList.GroupName==info.GroupName
            };


            // Collects column/value pairs in the order added, and is converted into the returned
            // array at the end.
            ParameterArray para = new ParameterArray();

            para.Add(Feed.Group.GroupId, info.GroupId);

            // RepeatTag is computed from the group name alone, passed as a one-element array, so
            // two groups with the same name give HashHelper.AdGroupRepeatTag the same input.
            para.Add(Feed.Group.RepeatTag, HashHelper.AdGroupRepeatTag(new string[] { info.GroupName }));

            para.Add(Feed.Group.Status, info.Status);


            para.Add(Feed.Group.GroupId, info.GroupId);
            // 投放场景
            para.Add(Feed.Group.ProductTypes, info.SiteSet);


            para.Add(Feed.Group.AutomaticSiteEnabled, info.AutomaticSiteEnabled);

            // 优化目标
            para.Add(Feed.Group.OptTarget, info.OptimizationGoal);
            // 计费方式
            para.Add(Feed.Group.BillingEvent, info.BillingEvent);
            // 出价
            para.Add(Feed.Group.MaxPrice, info.MaxPrice);
            // 预算
            para.Add(Feed.Group.DayBudget, info.Budget);

            // 推广类型
            para.Add(Feed.Group.PromotedObjectType, info.PromotedObjectType);
            // 推广目标ID
            para.Add(Feed.Group.PromotedObjectId, info.PromotedObjectId);

            //'渠道包资质ID
            para.Add(Feed.Group.AppAndroidChannelPackageId, info.AppAndroidChannelPackageId);
            //定向设置ID
            para.Add(Feed.Group.TargetingId, info.TargetingId);



            #region  TARGETING

            // 年龄
            if (info.Targeting == null)
                info.Targeting = new Targeting();
            // The null check above assigns a new Targeting to info itself, not to a copy, so the
            // targeting reads below run against an empty object instead of a null reference.
            para.Add(Feed.Group.Age, info.Targeting.Age);
            // 性别
            para.Add(Feed.Group.Gender, info.Targeting.Gender);
            // 学历限制
            para.Add(Feed.Group.Education, info.Targeting.Education);
            // 婚恋状态
            para.Add(Feed.Group.MaritalStatus, info.Targeting.MaritalStatus);

            // 职业状态
            para.Add(Feed.Group.WorkingStatus, info.Targeting.WorkingStatus);

            // 地域
            para.Add(Feed.Group.Geolocation, info.Targeting.GeoLocation);
            // 操作系统
            para.Add(Feed.Group.UserOs, info.Targeting.UserOs);
            // 新老用户
            para.Add(Feed.Group.NewDevice, info.Targeting.NewDevice);

            // 价格

            para.Add(Feed.Group.DevicePrice, info.Targeting.DevicePrice);
            // 机型
            para.Add(Feed.Group.DeviceBrand, info.Targeting.DeviceBrandModel);

            // 网络场景
            para.Add(Feed.Group.NetworkScene, info.Targeting.NetworkScene);
            // 网络制式
            para.Add(Feed.Group.NetworkType, info.Targeting.NetworkType);
            // 网络运营商
            para.Add(Feed.Group.NetworkOperator, info.Targeting.NetworkOperator);


            // 穿衣指数
            para.Add(Feed.Group.DressingIndex, info.Targeting.DressingIndex);
            // 紫外线强度
            para.Add(Feed.Group.UvIndex, info.Targeting.UvIndex);
            // 化妆指数
            para.Add(Feed.Group.MakeupIndex, info.Targeting.MakeupIndex);
            // 天气类型
            para.Add(Feed.Group.Climate, info.Targeting.Climate);
            // 温度
            para.Add(Feed.Group.Temperature, info.Targeting.Temperature);
            // 空气质量指数
            para.Add(Feed.Group.AirQualityIndex, info.Targeting.AirQualityIndex);



            // 应用安装状态
            para.Add(Feed.Group.AppInstallStatus, info.Targeting.AppInstallStatus);
            // 消耗状态
            para.Add(Feed.Group.ConsumptionStatus, info.Targeting.ConsumptionStatus);

            // 游戏付费活跃度
            para.Add(Feed.Group.GameConsumptionLevel, info.Targeting.GameConsumptionLevel);

            // 住宅小区均价
            para.Add(Feed.Group.ResidentialCommunityPrice, info.Targeting.ResidentialCommunityPrice);
            // 财力情况
            para.Add(Feed.Group.FinancialSituation, info.Targeting.FinancialSituation);
            // 消费类型
            para.Add(Feed.Group.ConsumptionType, info.Targeting.ConsumptionType);

            // 微信广告行为
            para.Add(Feed.Group.WechatAdBehavior, info.Targeting.WechatAdBehavior);

            // 人群包
            para.Add(Feed.Group.CustomAudience, info.Targeting.CustomAudience);
            // 排除人群包
            para.Add(Feed.Group.ExcludedCustomAudience, info.Targeting.ExcludedCustomAudience);

            // 行为兴趣
            para.Add(Feed.Group.BehaviorOrInterest, info.Targeting.BehaviorOrInterest);
            // 微信公众号兴趣
            para.Add(Feed.Group.WechatOfficialAccountCategory, info.Targeting.WechatOfficialAccountCategory);

            para.Add(Feed.Group.MobileUnionCategory, info.Targeting.MobileUnionCategory);

            // 商业兴趣
            para.Add(Feed.Group.BusinessInterest, info.Targeting.BusinessInterest);
            // 关键词
            para.Add(Feed.Group.Keyword, info.Targeting.Keyword);

            // 应用行为
            para.Add(Feed.Group.AppBehaviorTarget, info.Targeting.AppBehavior);

            // 付费用户
            para.Add(Feed.Group.PaidUser, info.Targeting.PaidUser);

            // 自定义人群包
            para.Add(Feed.Group.DeprecatedCustomAudience, info.Targeting.DeprecatedCustomAudience);

            // 排除自定义人群包
            para.Add(Feed.Group.DeprecatedExcludedCustomAudience, info.Targeting.DeprecatedExcludedCustomAudience);
            // 地域
            para.Add(Feed.Group.Region, info.Targeting.DeprecatedRegion);

            //小游戏定向
            para.Add(Feed.Group.MiniGameQqStatus, info.Targeting.MiniGameQqStatus);

            // The ExcludeCrowd column is filled from ExcludedConvertedAudience; the column and
            // property names differ, so a rename on either side must follow this line.
            para.Add(Feed.Group.ExcludeCrowd, info.Targeting.ExcludedConvertedAudience);

            //定向信息翻译
            para.Add(Feed.Group.TargetingTranslation, info.TargetingTranslation);


            // Like TargetingTranslation just above, this flag is read from info directly, not from
            // info.Targeting, even though it sits in the targeting region.
            para.Add(Feed.Group.IsIncludeUnsupportedTargeting, info.IsIncludeUnsupportedTargeting);
            #endregion



            #region

            // SceneSpec gets the same default-instance step, and after the call info.SceneSpec
            // stays set to the new object.
            if (info.SceneSpec == null)
                info.SceneSpec = new SceneSpec();
            // 移动联盟媒体 
            para.Add(Feed.Group.MobileUnion, info.SceneSpec.MobileUnion);
            // 排除移动联盟媒体 
            para.Add(Feed.Group.ExcludeMobileUnion, info.SceneSpec.ExcludeMobileUnion);
            // 移动联盟广告位 
            para.Add(Feed.Group.MobileUnionIndustry, info.SceneSpec.MobileUnionIndustry);
            // 联盟媒体包广告位 
            para.Add(Feed.Group.UnionPositionPackage, info.SceneSpec.UnionPositionPackage);
            // 排除联盟媒体包广告位 
            para.Add(Feed.Group.ExcludeUnionPositionPackage, info.SceneSpec.ExcludeUnionPositionPackage);

            // 腾讯新闻广告位
            para.Add(Feed.Group.TencentNews, info.SceneSpec.TencentNews);
            // 展现场景
            para.Add(Feed.Group.DisplayScene, info.SceneSpec.DisplayScene);

            #endregion

            // 投放时间 - 开始日期
            para.Add(Feed.Group.StartDate, info.BeginDate);


            //配置修改-首日上传时间
            para.Add(Feed.Group.FirstDayBeginTime, info.FirstDayBeginTime);

            // 投放时间 - 结束日期
            para.Add(Feed.Group.EndDate, info.EndDate);

            // 投放时间 - 周详情
            para.Add(Feed.Group.Schedule, info.TimeSeries);


            // 修改状态
            para.Add(Feed.Group.ConfiguredStatus, info.ConfiguredStatus);


            para.Add(Feed.Group.CustomizedCategory, info.CustomizedCategory);

            // CreatedTime and the following LastModifiedTime are copied as given, because nothing
            // in this method stamps the current time.
            para.Add(Feed.Group.CreatedTime, info.CreatedTime);

            para.Add(Feed.Group.LastModifiedTime, info.LastModifiedTime);

            //'广告数
            para.Add(Feed.Group.AdCount, info.AdCount);

            //'动态创意广告组专属配置
            para.Add(Feed.Group.DynamicAdSpec, info.DynamicAdSpec);

            //'自定义转化源
            para.Add(Feed.Group.UserActionSets, info.UserActionSets);

            //'兴趣转化源
            para.Add(Feed.Group.AdditionalUserActionSets, info.AdditionalUserActionSets);


            // IsDeleted is taken from the input as is; this insert path never sets the flag on its
            // own.
            para.Add(Feed.Group.IsDeleted, info.IsDeleted);

            //'动态创意id
            para.Add(Feed.Group.DynamicCreativeId, info.DynamicCreativeId);

            para.Add(Feed.Group.IsRewardedVideoAd, info.IsRewardedVideoAd);
            para.Add(Feed.Group.CostGuaranteeMessage, info.CostGuaranteeMessage);
            para.Add(Feed.Group.CostGuaranteeStatus, info.CostGuaranteeStatus);


            para.Add(Feed.Group.BidStrategy, info.BidStrategy);

            //'冷启动智投配置
            para.Add(Feed.Group.ColdStartAudience, info.ColdStartAudience);
            //'智能扩量设置
            para.Add(Feed.Group.AutoAudience, info.AutoAudience);
            para.Add(Feed.Group.ExpandEnabled, info.ExpandEnabled);
            para.Add(Feed.Group.ExpandTargeting, info.ExpandTargeting);

            // DeepConversionSpec is defaulted the same way, so when the input has none, the three
            // deep-conversion columns below get the properties of a freshly constructed spec.
            if (info.DeepConversionSpec == null)
                info.DeepConversionSpec = new DeePconversionSpec();
            para.Add(Feed.Group.DeepConversionType, info.DeepConversionSpec.DeepConversionType);
            para.Add(Feed.Group.DeepConversionBehaviorSpec, info.DeepConversionSpec.DeepConversionBehaviorSpec);
            para.Add(Feed.Group.DeepConversionWorthSpec, info.DeepConversionSpec.DeepConversionWorthSpec);

            // These four values come from info itself rather than from DeepConversionSpec; note
            // that the ConvertId column is filled from ConversionId.
            para.Add(Feed.Group.DeepOptimizationActionType, info.DeepOptimizationActionType);
            para.Add(Feed.Group.ConvertId, info.ConversionId);
            para.Add(Feed.Group.DeepConversionBehaviorBid, info.DeepConversionBehaviorBid);
            para.Add(Feed.Group.DeepConversionWorthRate, info.DeepConversionWorthRate);

            // 安卓渠道包资质审核信息
            para.Add(Feed.Group.AndroidChannelPackageAuditMessage, info.AndroidChannelPackageAuditMessage);
            // 系统状态
            para.Add(Feed.Group.SystemStatus, info.SystemStatus);
            // 程序化版位出价模式
            para.Add(Feed.Group.BidMode, info.BidMode);

            // 广告组状态
            para.Add(Feed.Group.Status, info.Status);

            //基础版位设置
            if (info.BidAdjustment == null)
                info.BidAdjustment = new BidAdjustment();
            // Only SiteSetPackage is taken from the (possibly defaulted) BidAdjustment, while the
            // two auto-acquisition values below come from info directly.
            para.Add(Feed.Group.SiteSetPackage, info.BidAdjustment.SiteSetPackage);
            para.Add(Feed.Group.AutoAcquisitionEnabled, info.AutoAcquisitionEnabled);
            para.Add(Feed.Group.AutoAcquisitionBudget, info.AutoAcquisitionBudget);

            // The array is the complete Feed.Group row for this info, and GroupInfo_AddArrayEvent
            // adds it to its rows list.
            return para.ToArray();
        }

        /// <summary>
        /// 用于数据视图的-批量的事件处理
        /// </summary>
        /// <param name="infoArray">广告计划账户信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_AddArrayEvent(Auth auth, GroupTenReport[] infoArray)
        {
            // One report row per input element, kept in the same order as infoArray.
            var rows = new List<Parameter[]>(); 
            foreach (var info in infoArray)
            {
                rows.Add(GetGroupTenReportParameters(info));
            }
            // Unlike GroupInfo_AddArrayEvent, there is no preceding list insert and no -1 case:
            // all rows go in one insert, and ExecuteNonQuery's count is returned unchanged.
            return Feed.GroupReport.Insert(GetDatabase(auth), rows.ToArray()).ExecuteNonQuery();
        }
        #endregion
    }
}
