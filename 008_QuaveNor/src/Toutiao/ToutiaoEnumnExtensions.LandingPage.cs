/*
 * Turns advertising-platform enum values into display strings through ToDesc extension overloads,
 * one overload per enum type in this partial class. The compiler picks the overload from the
 * argument's static type. Each overload is a switch whose cases return the result of one static
 * lookup call given a fixed integer key. Any value without a case yields an empty string. The
 * methods share no state and need no call order, but some keys recur across overloads, so those
 * members resolve through the same lookup entry.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
	public static partial class ToutiaoEnumnExtensions
	{
		/// <summary>
		/// 分组维度
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this EGroupCondition data)
		{
            // Each case returns at once, so there is no fall-through. A group condition added to
            // the enum without a matching case here reaches the default and describes as an empty
            // string.
            switch (data)
            {
                // Every case passes a fixed integer key to the same static lookup. The bracketed
                // text before each call sits beside the key and is not checked against it, so
                // changing a key alters the returned text without touching that label; keep the
                // two in step when editing.
                case EGroupCondition.STAT_GROUP_BY_FIELD_ID:
                    return /*计划ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296610);
                case EGroupCondition.STAT_GROUP_BY_ADVERTISER_ID:
                    return /*广告主ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296630);
                case EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID:
                    return /*推广组ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296648);
                case EGroupCondition.STAT_GROUP_BY_AD_ID:
                    return /*广告ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296666);
                case EGroupCondition.STAT_GROUP_BY_CREATIVE_ID:
                    return /*创意ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296686);
                // The stat-time field and the four calendar units that follow are separate enum
                // members with separate keys; none of them falls through to another.
                case EGroupCondition.STAT_GROUP_BY_FIELD_STAT_TIME:
                    return /*API接口STAT_GROUP_BY_DAY除外*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296702);
                case EGroupCondition.STAT_GROUP_BY_TIME_MONTH:
                    return /*月*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296718);
                case EGroupCondition.STAT_GROUP_BY_TIME_WEEK:
                    return /*周*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296732);
                case EGroupCondition.STAT_GROUP_BY_TIME_DAY:
                    return /*天*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296746);
                case EGroupCondition.STAT_GROUP_BY_TIME_HOUR:
                    return /*小时*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296760);
                // The extra text in these bracketed labels is not part of the key, and nothing in
                // this method reads it.
                case EGroupCondition.STAT_GROUP_BY_PRICING:
                    return /*计费方式  现已全部升级成智能化*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296776);
                case EGroupCondition.STAT_GROUP_BY_IMAGE_MODE:
                    return /*图片规格*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296796);
                case EGroupCondition.STAT_GROUP_BY_INVENTORY:
                    return /*版位*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296816);
                case EGroupCondition.STAT_GROUP_BY_CAMPAIGN_TYPE:
                    return /*推广类型  即广告类型:cpc类*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296836);
                case EGroupCondition.STAT_GROUP_BY_CREATIVE_MATERIAL_MODE:
                    return /*创意样式*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296858);
                case EGroupCondition.STAT_GROUP_BY_EXTERNAL_ACTION:
                    return /*组件按钮*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296878);
                case EGroupCondition.STAT_GROUP_BY_LANDING_TYPE:
                    return /*落地页类型*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296898);
                case EGroupCondition.STAT_GROUP_BY_PRICING_CATEGORY:
                    return /*计费类型*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296918);
                case EGroupCondition.STAT_GROUP_BY_PROVINCE_NAME:
                    return /*省*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296938);
                case EGroupCondition.STAT_GROUP_BY_CITY_NAME:
                    return /*市*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296954);
                case EGroupCondition.STAT_GROUP_BY_GENDER:
                    return /*性别*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296970);
                case EGroupCondition.STAT_GROUP_BY_AGE:
                    return /*年龄*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(296986);
                case EGroupCondition.STAT_GROUP_BY_PLATFORM:
                    return /*操作系统*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297002);
                case EGroupCondition.STAT_GROUP_BY_AC:
                    return /*运营商网络类型*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297018);
                case EGroupCondition.STAT_GROUP_BY_AD_TAG:
                    return /*媒体标签*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297038);
                case EGroupCondition.STAT_GROUP_BY_INTEREST_TAG:
                    return /*用户定向标签*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297058);
                case EGroupCondition.STAT_GROUP_BY_BIDWORD_ID:
                    return /*关键词ID（OCPC暂不支持）*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297078);
                case EGroupCondition.STAT_GROUP_BY_QUERY:
                    return /*实际搜索词*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297096);
                case EGroupCondition.STAT_GROUP_BY_PRODUCT_ID:
                    return /*商品ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297114);
                case EGroupCondition.STAT_GROUP_BY_PRODUCT_PLATFORM_ID:
                    return /*投放平台ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297138);
                case EGroupCondition.STAT_GROUP_BY_MATERIAL_ID:
                    return /*商品素材ID*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297164);
                // Reached by any value without a case, including integers cast to EGroupCondition.
                // Callers get an empty string rather than an exception, so code that must detect
                // unmapped values has to test for an empty result.
                default:
                    return "";
            }
		}

		/// <summary>
		/// 异步任务状态枚举定义
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this EAnsyTaskStatus data)
		{
			// Each of the five task states has its own key, and none of these keys is shared with
			// another overload in this file.
			switch (data)
			{
				case EAnsyTaskStatus.ASYNC_TASK_STATUS_CREATED:
					return /*已创建  已经创建好异步任务，可以查询到异步任务*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297188);
				case EAnsyTaskStatus.ASYNC_TASK_STATUS_EXECUTING:
					return /*执行中  任务已经开始执行，但未完成（数据导出任务无明确进度）*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297202);
				case EAnsyTaskStatus.ASYNC_TASK_STATUS_EXECUTING_STAGE2:
					return /*执行2阶段  第一阶段已完成，开始第二阶段*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297216);
				case EAnsyTaskStatus.ASYNC_TASK_STATUS_COMPLETED:
					return /*执行完成 异步任务已经完成，可以取得执行结果*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297230);
				case EAnsyTaskStatus.ASYNC_TASK_STATUS_FAILED:
					return /*执行失败 异步任务不能获取执行结果*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297246);
				// An undefined task status yields an empty string here too, so an unexpected
				// status reads the same as an unmapped one.
				default:
					return "";
			}
		}

		/// <summary>
		/// 报表时间粒度定义
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ETimeGranularity data)
		{
			// These granularity members resolve independently of the month, week, day and hour
			// members of EGroupCondition, because the keys differ, so editing one overload leaves
			// the other unchanged.
			switch (data)
			{
				case ETimeGranularity.STAT_TIME_GRANULARITY_MONTH:
					return /*月级别*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297258);
				case ETimeGranularity.STAT_TIME_GRANULARITY_WEEK:
					return /*周级别*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297270);
				case ETimeGranularity.STAT_TIME_GRANULARITY_DAILY:
					return /*按天*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297284);
				case ETimeGranularity.STAT_TIME_GRANULARITY_HOURLY:
					return /*按小时*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297296);
				// Only the four listed granularities produce text; every other value gives an
				// empty string.
				default:
					return "";
			}
		}


		/// <summary>
		/// 站点 运营状态枚举定义
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ESiteOperateStatus data)
		{
			// The four operate states map one-to-one to keys; any cast integer outside them
			// reaches the default.
			switch (data)
			{
				case ESiteOperateStatus.published:
					return /*published*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297310);
				case ESiteOperateStatus.unpublished:
					return /*unpublished*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297318);
				case ESiteOperateStatus.delete:
					// This key lies outside the run used by the other three cases in this switch,
					// from 297310 to 297326, and appears nowhere else in this file.
					return /*delete*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135406);
				case ESiteOperateStatus.undeleted:
					return /*undeleted*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297326);
				default:
					return "";
			}
		}

		/// <summary>
		/// 站点 状态枚举定义
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ESiteStatus data)
		{
			// Nine site states are covered, and several of their keys recur in other overloads
			// below.
			switch (data)
			{
				case ESiteStatus.ENABLE:
					return /*ENABLE*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297338);
				case ESiteStatus.DISABLE:
					// This case has no label beside it and passes the same key as
					// LANDING_GROUP_STATUS_UNAVAILABLE, so both members describe through one
					// lookup entry.
					return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295882);
				case ESiteStatus.DELETED:
					return /*DELETED*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290436);
				case ESiteStatus.EDIT:
					return /*EDIT*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297382);
				case ESiteStatus.FORBIDDEN:
					return /*FORBIDDEN*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297426);
				case ESiteStatus.AUDIT_ACCEPTED:
					// The four audit members here pass the same keys as ACCEPTED, REJECTED, BANNED
					// and AUDITING in the examine-status overload at the end of the file; changing
					// a key in one place splits the pair.
					return /*AUDIT_ACCEPTED*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(288874);
				case ESiteStatus.AUDIT_REJECTED:
					return /*AUDIT_REJECTED*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(215808);
				case ESiteStatus.AUDIT_BANNED:
					return /*AUDIT_BANNED*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295934);
				case ESiteStatus.AUDIT_DOING:
					return /*AUDIT_DOING*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133758);
				default:
					return "";
			}
		}

		/// <summary>
		/// 组件 引导浮层展示位置枚举定义
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ESiteAssemblyFloatType data)
		{
			// Four float positions each map to their own key, including none, which is a real
			// member and so does not reach the default.
			switch (data)
			{
				case ESiteAssemblyFloatType.top:
					return /*top*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297452);
				case ESiteAssemblyFloatType.right:
					return /*right*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297464);
				case ESiteAssemblyFloatType.bottom:
					return /*bottom*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297476);
				case ESiteAssemblyFloatType.none:
					return /*none*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297488);
				default:
					return "";
			}
		}

		/// <summary>
		/// 流量分配模式
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ELandingPageFlowDisType data)
		{
			// Only the intelligent and average distribution modes are mapped; any other value
			// returns an empty string.
			switch (data)
			{
				case ELandingPageFlowDisType.FLOW_DISTRIBUTION_TYPE_INTELLIGENCE:
					return /*智能分配*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297506);
				case ELandingPageFlowDisType.FLOW_DISTRIBUTION_TYPE_AVERAGE:
					return /*平均分配*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297518);
				default:
					return "";
			}
		}

		/// <summary>
		/// 站点启用状态
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ELandingPageSiteEnableStatus data)
		{
			// The enable key here is not shared with ESiteStatus.ENABLE, so the two enable states
			// describe independently.
			switch (data)
			{
				case ELandingPageSiteEnableStatus.SITE_OPT_STATUS_ENABLE:
					return /*启用*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133722);
				case ELandingPageSiteEnableStatus.SITE_OPT_STATUS_DISABLE:
					return /*不启用*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297530);
				default:
					return "";
			}
		}

		/// <summary>
		/// 站点组状态
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ELandingPageGroupStatus data)
		{
			// Two group states are covered, and only the available state has a key of its own.
			switch (data)
			{
				case ELandingPageGroupStatus.LANDING_GROUP_STATUS_AVAILABLE:
					return /*可用*/j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297538);
				case ELandingPageGroupStatus.LANDING_GROUP_STATUS_UNAVAILABLE:
					// Shares key 295882 with ESiteStatus.DISABLE, so both describe identically
					// while that key stays the same.
					return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295882);
				default:
					return "";
			}
		}

		/// <summary>
		/// 落地页站点审核状态枚举
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToDesc(this ELandingPageSiteExamineStatus data)
		{
            // None of these cases carries a label, so the shared keys are the only link to the
            // ESiteStatus audit cases. Four of the six keys match them.
            switch (data)
            {
                // UNKNOWN is an ordinary member with its own key. It does not reach the default,
                // so it can return text while unmapped values return an empty string.
                case ELandingPageSiteExamineStatus.UNKNOWN:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(297546);
                case ELandingPageSiteExamineStatus.ACCEPTED:
                    // Same keys as AUDIT_ACCEPTED, AUDIT_REJECTED, AUDIT_BANNED and AUDIT_DOING in
                    // the ESiteStatus overload, in that order, for this and the next three cases.
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(288874);
                case ELandingPageSiteExamineStatus.REJECTED:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(215808);
                case ELandingPageSiteExamineStatus.BANNED:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295934);
                case ELandingPageSiteExamineStatus.AUDITING:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133758);
                case ELandingPageSiteExamineStatus.CREATED:
                    // CREATED uses a key that appears nowhere else in this file.
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(215478);
                // As in every overload here, an undefined examine status produces an empty string
                // rather than throwing.
                default:
                    return "";
            }
        }
    }
}
