/*
 * Reads and counts advertising group records for one account. Every method first turns the account
 * id into a database index with DBKeyHelper.GetDBIndex. It then builds a Command on the Group
 * table, optionally inner-joins GroupList on GroupId and Plan on PlanId, sets a where clause, and
 * runs it as a row reader or as a single scalar. The two dictionaries map the Chinese column
 * labels shown to users onto SqlColumn objects from the Account, Group, GroupList, Plan and
 * GroupReportStatis tables. The only mutable shared state is the static SelectedColumn array.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Helper;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Bll
{
	using KuaiShou = Prilarix.Data.V3.KuaiShou;

	/// <summary>
	/// All members are static, so the class holds no per-instance state. The query methods depend
	/// on nothing but their arguments, apart from the shared column tables they reference.
	/// </summary>
	public class BGroup
	{
		/// <summary>
		/// One array is shared by the whole process. It stays null until some caller assigns it,
		/// and nothing in this class reads it.
		/// </summary>
		private static Column[] selectedColumn;

		public static Column[] SelectedColumn
		{
			// NoInlining keeps each accessor as its own call. It does not change what the getter
			// returns or what the setter stores.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BGroup.selectedColumn;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				BGroup.selectedColumn = value;
			}
		}

		/// <summary>
		/// Each label maps to the column that supplies that field, and the columns span five
		/// tables. The collection initializer calls Add for each pair, so a repeated label throws
		/// ArgumentException during type initialization. That error surfaces as a
		/// TypeInitializationException the first time BGroup is touched, so labels must stay
		/// unique. Readonly fixes only the reference: entries can still be added or removed at run
		/// time, and every user sees the change.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
		{
			{
				"账户ID",
				KuaiShou.Account.AccountId
			},
			{
				"账户名",
				KuaiShou.Account.AccountName
			},
			{
				"广告组ID",
				KuaiShou.Group.GroupId
			},
			{
				"广告组名",
				KuaiShou.GroupList.GroupName
			},
			{
				"暂停状态",
				KuaiShou.Group.Pause
			},
			{
				"审核状态",
				KuaiShou.Group.Status
			},
			{
				"日预算",
				KuaiShou.Group.DayBudget
			},
			{
				"今日预算消耗",
				KuaiShou.Group.DayBudgetSchedule
			},
			{
				"出价方式",
				KuaiShou.Group.BidType
			},
			{
				"手动优化目标",
				KuaiShou.Group.OcpxActionType
			},
			{
				"人工出价",
				KuaiShou.Group.Bid
			},
			{
				"CPA出价",
				KuaiShou.Group.CpaBid
			},
			{
				"深度优化上报目标",
				KuaiShou.Group.DeepConversionType
			},
			{
				"深度优化出价",
				KuaiShou.Group.DeepConversionBid
			},
			{
				"开始时间",
				KuaiShou.Group.BeginTime
			},
			{
				"结束时间",
				KuaiShou.Group.EndTime
			},
			{
				"投放周期",
				KuaiShou.Group.ScheduleTime
			},
			{
				"计划ID",
				KuaiShou.Plan.PlanId
			},
			{
				"计划名",
				KuaiShou.PlanList.PlanName
			},
			{
				"推广目的",
				KuaiShou.Plan.PlanType
			},
			{
				"星数推广目标ID",
				KuaiShou.Plan.HostingProjectId
			},
			{
				"消耗",
				KuaiShou.GroupReportStatis.Cost
			},
			{
				"展现数",
				KuaiShou.GroupReportStatis.Display
			},
			{
				"点击数",
				KuaiShou.GroupReportStatis.Click
			},
			{
				"转化数",
				KuaiShou.GroupReportStatis.Aclick
			},
			{
				"转化量",
				KuaiShou.GroupReportStatis.Conv
			},
			{
				"点击率",
				KuaiShou.GroupReportStatis.CTR
			},
			{
				"3秒视频播放率",
				KuaiShou.GroupReportStatis.Play3sRatio
			},
			{
				"转化率",
				KuaiShou.GroupReportStatis.ConvRatio
			},
			{
				"千次展现均价",
				KuaiShou.GroupReportStatis.CPM
			},
			{
				"平均点击成本",
				KuaiShou.GroupReportStatis.CPC
			},
			{
				"平均转化成本",
				KuaiShou.GroupReportStatis.ConvCost
			},
			{
				"分享数",
				KuaiShou.GroupReportStatis.Share
			},
			{
				"评论数",
				KuaiShou.GroupReportStatis.Comment
			},
			{
				"点赞数",
				KuaiShou.GroupReportStatis.Like
			},
			{
				"关注数",
				KuaiShou.GroupReportStatis.Follow
			},
			{
				"取消关注数",
				KuaiShou.GroupReportStatis.CancelFollow
			},
			{
				"举报数",
				KuaiShou.GroupReportStatis.Report
			},
			{
				"拉黑数",
				KuaiShou.GroupReportStatis.Block
			},
			{
				"负反馈",
				KuaiShou.GroupReportStatis.Negative
			},
			{
				"表单提交数",
				KuaiShou.GroupReportStatis.Submit
			},
			{
				"应用下载开始数",
				KuaiShou.GroupReportStatis.DownloadStarted
			},
			{
				"应用下载完成数",
				KuaiShou.GroupReportStatis.DownloadCompleted
			},
			{
				"激活数",
				KuaiShou.GroupReportStatis.Activation
			},
			{
				"当日付费次数",
				KuaiShou.GroupReportStatis.EventPayFirstDay
			},
			{
				"当日付费金额",
				KuaiShou.GroupReportStatis.EventPayPurchaseAmountFirstDay
			},
			{
				"当日付费ROI",
				KuaiShou.GroupReportStatis.EventPayFirstDayRoi
			},
			{
				"付费次数",
				KuaiShou.GroupReportStatis.EventPay
			},
			{
				"付费金额",
				KuaiShou.GroupReportStatis.EventPayPurchaseAmount
			},
			{
				"付费ROI",
				KuaiShou.GroupReportStatis.EventPayRoi
			},
			{
				"注册次数",
				KuaiShou.GroupReportStatis.EventRegister
			},
			{
				"注册成本",
				KuaiShou.GroupReportStatis.EventRegisterCost
			},
			{
				"注册转化率",
				KuaiShou.GroupReportStatis.EventRegisterRatio
			},
			{
				"进件应用数",
				KuaiShou.GroupReportStatis.EventJinJianApp
			},
			{
				"进件应用成本",
				KuaiShou.GroupReportStatis.EventJinJianAppCost
			},
			{
				"授信应用数",
				KuaiShou.GroupReportStatis.EventCreditGrantApp
			},
			{
				"授信应用成本",
				KuaiShou.GroupReportStatis.EventCreditGrantAppCost
			},
			{
				"授信应用率",
				KuaiShou.GroupReportStatis.EventCreditGrantAppRatio
			},
			{
				"付费订单数",
				KuaiShou.GroupReportStatis.EventOrderPaid
			},
			{
				"付费订单金额",
				KuaiShou.GroupReportStatis.EventOrderPaidPurchaseAmount
			},
			{
				"付费订单成本",
				KuaiShou.GroupReportStatis.EventOrderPaidCost
			},
			{
				"次留数",
				KuaiShou.GroupReportStatis.EventNextDayStay
			},
			{
				"次留成本",
				KuaiShou.GroupReportStatis.EventNextDayStayCost
			},
			{
				"次留成功率",
				KuaiShou.GroupReportStatis.EventNextDayStayRatio
			},
			{
				"行为数",
				KuaiShou.GroupReportStatis.FormCount
			},
			{
				"行为成本",
				KuaiShou.GroupReportStatis.FormCost
			},
			{
				"行为提交按钮到达率",
				KuaiShou.GroupReportStatis.FormActionRatio
			},
			{
				"进件落地页数",
				KuaiShou.GroupReportStatis.EventJinJianLandingPage
			},
			{
				"进件落地页成本",
				KuaiShou.GroupReportStatis.EventJinJianLandingPageCost
			},
			{
				"授信落地页数",
				KuaiShou.GroupReportStatis.EventCreditGrantLandingPage
			},
			{
				"授信落地页成本",
				KuaiShou.GroupReportStatis.EventCreditGrantLandingPageCost
			},
			{
				"授信落地页率",
				KuaiShou.GroupReportStatis.EventCreditGrantLandingPageRatio
			},
			{
				"有效线索数",
				KuaiShou.GroupReportStatis.EventValidClues
			},
			{
				"有效线索成本",
				KuaiShou.GroupReportStatis.EventValidCluesCost
			},
			{
				"商品组数",
				KuaiShou.GroupReportStatis.AdProductCnt
			},
			{
				"商品曝光量",
				KuaiShou.GroupReportStatis.EventGoodsView
			},
			{
				"商品精准粉丝量",
				KuaiShou.GroupReportStatis.MerchantRecoFans
			},
			{
				"商品曝光成本(元)",
				KuaiShou.GroupReportStatis.EventGoodsViewCost
			},
			{
				"商品精准涨粉成本(元)",
				KuaiShou.GroupReportStatis.MerchantRecoFansCost
			},
			{
				"新客付费成本",
				KuaiShou.GroupReportStatis.EventNewUserPayCost
			},
			{
				"新客付费转化率",
				KuaiShou.GroupReportStatis.EventNewUserPayRatio
			},
			{
				"按钮点击数",
				KuaiShou.GroupReportStatis.EventButtonClick
			},
			{
				"按钮点击成本",
				KuaiShou.GroupReportStatis.EventButtonClickCost
			},
			{
				"按钮点击转化率",
				KuaiShou.GroupReportStatis.EventButtonClickRatio
			},
			{
				"5秒视频播放率",
				KuaiShou.GroupReportStatis.Play5sRatio
			},
			{
				"完播率",
				KuaiShou.GroupReportStatis.PlayEndRatio
			},
			{
				"付费订单ROI",
				KuaiShou.GroupReportStatis.EventOrderPaidRoi
			},
			{
				"新客应用进件数",
				KuaiShou.GroupReportStatis.EventNewUserJinjianApp
			},
			{
				"新客应用进件成本",
				KuaiShou.GroupReportStatis.EventNewUserJinjianAppCost
			},
			{
				"新客应用进件ROI",
				KuaiShou.GroupReportStatis.EventNewUserJinjianAppRoi
			},
			{
				"新客应用授信数",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantApp
			},
			{
				"新客应用授信成本",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantAppCost
			},
			{
				"新客应用授信ROI",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantAppRoi
			},
			{
				"新客进件落地页数",
				KuaiShou.GroupReportStatis.EventNewUserJinjianPage
			},
			{
				"新客进件落地页成本",
				KuaiShou.GroupReportStatis.EventNewUserJinjianPageCost
			},
			{
				"新客进件落地页ROI",
				KuaiShou.GroupReportStatis.EventNewUserJinjianPageRoi
			},
			{
				"新客授信落地页数",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantPage
			},
			{
				"新客授信落地页成本",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantPageCost
			},
			{
				"新客授信落地页ROI",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantPageRoi
			},
			{
				"添加微信",
				KuaiShou.GroupReportStatis.EventAddWechat
			},
			{
				"添加微信成本",
				KuaiShou.GroupReportStatis.EventAddWechatCost
			},
			{
				"添加微信次数率",
				KuaiShou.GroupReportStatis.EventAddWechatRatio
			}
		};

		/// <summary>
		/// Holds the same label-to-column pairs as DisplayColumn, except that the
		/// DayBudgetSchedule, CpaBid, BeginTime, EndTime and HostingProjectId entries are left out.
		/// The same uniqueness rule for keys applies during type initialization.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> AdvSearchColumn = new Dictionary<string, SqlColumn>
		{
			{
				"账户ID",
				KuaiShou.Account.AccountId
			},
			{
				"账户名",
				KuaiShou.Account.AccountName
			},
			{
				"广告组ID",
				KuaiShou.Group.GroupId
			},
			{
				"广告组名",
				KuaiShou.GroupList.GroupName
			},
			{
				"暂停状态",
				KuaiShou.Group.Pause
			},
			{
				"审核状态",
				KuaiShou.Group.Status
			},
			{
				"日预算",
				KuaiShou.Group.DayBudget
			},
			{
				"出价方式",
				KuaiShou.Group.BidType
			},
			{
				"手动优化目标",
				KuaiShou.Group.OcpxActionType
			},
			{
				"人工出价",
				KuaiShou.Group.Bid
			},
			{
				"深度优化上报目标",
				KuaiShou.Group.DeepConversionType
			},
			{
				"深度优化出价",
				KuaiShou.Group.DeepConversionBid
			},
			{
				"投放周期",
				KuaiShou.Group.ScheduleTime
			},
			{
				"计划ID",
				KuaiShou.Plan.PlanId
			},
			{
				"计划名",
				KuaiShou.PlanList.PlanName
			},
			{
				"推广目的",
				KuaiShou.Plan.PlanType
			},
			{
				"消耗",
				KuaiShou.GroupReportStatis.Cost
			},
			{
				"展现数",
				KuaiShou.GroupReportStatis.Display
			},
			{
				"点击数",
				KuaiShou.GroupReportStatis.Click
			},
			{
				"转化数",
				KuaiShou.GroupReportStatis.Aclick
			},
			{
				"转化量",
				KuaiShou.GroupReportStatis.Conv
			},
			{
				"点击率",
				KuaiShou.GroupReportStatis.CTR
			},
			{
				"3秒视频播放率",
				KuaiShou.GroupReportStatis.Play3sRatio
			},
			{
				"转化率",
				KuaiShou.GroupReportStatis.ConvRatio
			},
			{
				"千次展现均价",
				KuaiShou.GroupReportStatis.CPM
			},
			{
				"平均点击成本",
				KuaiShou.GroupReportStatis.CPC
			},
			{
				"平均转化成本",
				KuaiShou.GroupReportStatis.ConvCost
			},
			{
				"分享数",
				KuaiShou.GroupReportStatis.Share
			},
			{
				"评论数",
				KuaiShou.GroupReportStatis.Comment
			},
			{
				"点赞数",
				KuaiShou.GroupReportStatis.Like
			},
			{
				"关注数",
				KuaiShou.GroupReportStatis.Follow
			},
			{
				"取消关注数",
				KuaiShou.GroupReportStatis.CancelFollow
			},
			{
				"举报数",
				KuaiShou.GroupReportStatis.Report
			},
			{
				"拉黑数",
				KuaiShou.GroupReportStatis.Block
			},
			{
				"负反馈",
				KuaiShou.GroupReportStatis.Negative
			},
			{
				"表单提交数",
				KuaiShou.GroupReportStatis.Submit
			},
			{
				"应用下载开始数",
				KuaiShou.GroupReportStatis.DownloadStarted
			},
			{
				"应用下载完成数",
				KuaiShou.GroupReportStatis.DownloadCompleted
			},
			{
				"激活数",
				KuaiShou.GroupReportStatis.Activation
			},
			{
				"当日付费次数",
				KuaiShou.GroupReportStatis.EventPayFirstDay
			},
			{
				"当日付费金额",
				KuaiShou.GroupReportStatis.EventPayPurchaseAmountFirstDay
			},
			{
				"当日付费ROI",
				KuaiShou.GroupReportStatis.EventPayFirstDayRoi
			},
			{
				"付费次数",
				KuaiShou.GroupReportStatis.EventPay
			},
			{
				"付费金额",
				KuaiShou.GroupReportStatis.EventPayPurchaseAmount
			},
			{
				"付费ROI",
				KuaiShou.GroupReportStatis.EventPayRoi
			},
			{
				"注册次数",
				KuaiShou.GroupReportStatis.EventRegister
			},
			{
				"注册成本",
				KuaiShou.GroupReportStatis.EventRegisterCost
			},
			{
				"注册转化率",
				KuaiShou.GroupReportStatis.EventRegisterRatio
			},
			{
				"进件应用数",
				KuaiShou.GroupReportStatis.EventJinJianApp
			},
			{
				"进件应用成本",
				KuaiShou.GroupReportStatis.EventJinJianAppCost
			},
			{
				"授信应用数",
				KuaiShou.GroupReportStatis.EventCreditGrantApp
			},
			{
				"授信应用成本",
				KuaiShou.GroupReportStatis.EventCreditGrantAppCost
			},
			{
				"授信应用率",
				KuaiShou.GroupReportStatis.EventCreditGrantAppRatio
			},
			{
				"付费订单数",
				KuaiShou.GroupReportStatis.EventOrderPaid
			},
			{
				"付费订单金额",
				KuaiShou.GroupReportStatis.EventOrderPaidPurchaseAmount
			},
			{
				"付费订单成本",
				KuaiShou.GroupReportStatis.EventOrderPaidCost
			},
			{
				"次留数",
				KuaiShou.GroupReportStatis.EventNextDayStay
			},
			{
				"次留成本",
				KuaiShou.GroupReportStatis.EventNextDayStayCost
			},
			{
				"次留成功率",
				KuaiShou.GroupReportStatis.EventNextDayStayRatio
			},
			{
				"行为数",
				KuaiShou.GroupReportStatis.FormCount
			},
			{
				"行为成本",
				KuaiShou.GroupReportStatis.FormCost
			},
			{
				"行为提交按钮到达率",
				KuaiShou.GroupReportStatis.FormActionRatio
			},
			{
				"进件落地页数",
				KuaiShou.GroupReportStatis.EventJinJianLandingPage
			},
			{
				"进件落地页成本",
				KuaiShou.GroupReportStatis.EventJinJianLandingPageCost
			},
			{
				"授信落地页数",
				KuaiShou.GroupReportStatis.EventCreditGrantLandingPage
			},
			{
				"授信落地页成本",
				KuaiShou.GroupReportStatis.EventCreditGrantLandingPageCost
			},
			{
				"授信落地页率",
				KuaiShou.GroupReportStatis.EventCreditGrantLandingPageRatio
			},
			{
				"有效线索数",
				KuaiShou.GroupReportStatis.EventValidClues
			},
			{
				"有效线索成本",
				KuaiShou.GroupReportStatis.EventValidCluesCost
			},
			{
				"商品组数",
				KuaiShou.GroupReportStatis.AdProductCnt
			},
			{
				"商品曝光量",
				KuaiShou.GroupReportStatis.EventGoodsView
			},
			{
				"商品精准粉丝量",
				KuaiShou.GroupReportStatis.MerchantRecoFans
			},
			{
				"商品曝光成本(元)",
				KuaiShou.GroupReportStatis.EventGoodsViewCost
			},
			{
				"商品精准涨粉成本(元)",
				KuaiShou.GroupReportStatis.MerchantRecoFansCost
			},
			{
				"新客付费成本",
				KuaiShou.GroupReportStatis.EventNewUserPayCost
			},
			{
				"新客付费转化率",
				KuaiShou.GroupReportStatis.EventNewUserPayRatio
			},
			{
				"按钮点击数",
				KuaiShou.GroupReportStatis.EventButtonClick
			},
			{
				"按钮点击成本",
				KuaiShou.GroupReportStatis.EventButtonClickCost
			},
			{
				"按钮点击转化率",
				KuaiShou.GroupReportStatis.EventButtonClickRatio
			},
			{
				"5秒视频播放率",
				KuaiShou.GroupReportStatis.Play5sRatio
			},
			{
				"完播率",
				KuaiShou.GroupReportStatis.PlayEndRatio
			},
			{
				"付费订单ROI",
				KuaiShou.GroupReportStatis.EventOrderPaidRoi
			},
			{
				"新客应用进件数",
				KuaiShou.GroupReportStatis.EventNewUserJinjianApp
			},
			{
				"新客应用进件成本",
				KuaiShou.GroupReportStatis.EventNewUserJinjianAppCost
			},
			{
				"新客应用进件ROI",
				KuaiShou.GroupReportStatis.EventNewUserJinjianAppRoi
			},
			{
				"新客应用授信数",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantApp
			},
			{
				"新客应用授信成本",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantAppCost
			},
			{
				"新客应用授信ROI",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantAppRoi
			},
			{
				"新客进件落地页数",
				KuaiShou.GroupReportStatis.EventNewUserJinjianPage
			},
			{
				"新客进件落地页成本",
				KuaiShou.GroupReportStatis.EventNewUserJinjianPageCost
			},
			{
				"新客进件落地页ROI",
				KuaiShou.GroupReportStatis.EventNewUserJinjianPageRoi
			},
			{
				"新客授信落地页数",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantPage
			},
			{
				"新客授信落地页成本",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantPageCost
			},
			{
				"新客授信落地页ROI",
				KuaiShou.GroupReportStatis.EventNewUserCreditGrantPageRoi
			},
			{
				"添加微信",
				KuaiShou.GroupReportStatis.EventAddWechat
			},
			{
				"添加微信成本",
				KuaiShou.GroupReportStatis.EventAddWechatCost
			},
			{
				"添加微信次数率",
				KuaiShou.GroupReportStatis.EventAddWechatRatio
			}
		};

		/// <summary>
		/// The account id only chooses which database to query; it is not a filter. With no where
		/// clause this returns every Group row in that database. With no joins, only Group columns
		/// can be selected here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> Select(long accId, params SqlColumn[] columns)
		{
			// Each method in this class resolves the database this way, so one account's rows are
			// always read from the index that DBKeyHelper assigns to it.
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			return KuaiShou.Group.Select(columns).ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// The two inner joins bring GroupList and Plan into the query, so callers may ask for
		/// columns such as GroupList.GroupName or Plan.PlanName. A group with no matching GroupList
		/// row, or whose PlanId has no Plan row, yields no rows. Account and GroupReportStatis
		/// columns are not joined here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> Select(long accId, long groupId, params SqlColumn[] columns)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			Command command = KuaiShou.Group.Select(columns);
			command.InnerJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId));
			command.InnerJoin(KuaiShou.Plan, new ColumnPair(KuaiShou.GroupList.PlanId, KuaiShou.Plan.PlanId));
			// Assigning WhereBuilder replaces any condition set earlier, and this single equality
			// on GroupId is the whole filter.
			command.WhereBuilder = (KuaiShou.Group.GroupId == groupId);
			return command.ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// The joins match the by-group overload, but rows are filtered by plan. When unitType is
		/// null, every unit type under the plan is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> SelectByPlan(long accId, long planId, int? unitType, params SqlColumn[] columns)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			Command command = KuaiShou.Group.Select(columns);
			command.InnerJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId));
			command.InnerJoin(KuaiShou.Plan, new ColumnPair(KuaiShou.GroupList.PlanId, KuaiShou.Plan.PlanId));
			command.WhereBuilder = (KuaiShou.Plan.PlanId == planId);
			if (unitType.HasValue)
			{
				// This ANDs onto the builder assigned just above, so it has to come after that
				// assignment, which would otherwise discard it. For example, planId 5 with
				// unitType 7 gives PlanId = 5 AND UnitType = 7. Without a unitType, only PlanId =
				// 5 applies.
				command.WhereBuilder.And(KuaiShou.Group.UnitType == unitType);
			}
			return command.ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// Returns one value of the given column for one group. Because of the joins, the column
		/// may come from Group, GroupList or Plan.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetGroup(long accId, long groupId, Column column)
		{
			object result;
			// An account id of 0 returns null before any database index is looked up or any query
			// is run.
			if (accId == 0L)
			{
				result = null;
			}
			else
			{
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
				// The single column is cast to SqlColumn because Select takes SqlColumn values
				// while the parameter is typed as Column.
				Command command = KuaiShou.Group.Select(new SqlColumn[]
				{
					(SqlColumn)column
				});
				command.InnerJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId));
				command.InnerJoin(KuaiShou.Plan, new ColumnPair(KuaiShou.GroupList.PlanId, KuaiShou.Plan.PlanId));
				command.WhereBuilder = (KuaiShou.Group.GroupId == groupId);
				object obj = command.ExecuteScalar(dBIndex);
				// A database NULL is turned into a plain null, so callers need only one null test
				// to handle a NULL stored in the column.
				result = ((obj != DBNull.Value) ? obj : null);
			}
			return result;
		}

		/// <summary>
		/// No joins are needed because both budget columns live on Group. The filter is one
		/// GroupId, so at most the rows with that id come back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> GetGroupBudget(long accId, long groupid)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			Command command = KuaiShou.Group.Select(new SqlColumn[]
			{
				KuaiShou.Group.DayBudget,
				KuaiShou.Group.DayBudgetSchedule
			});
			command.WhereBuilder = (KuaiShou.Group.GroupId == groupid);
			return command.ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// Returns GroupId and BidType for each listed group, so callers can match each bid type
		/// back to its id. A null ids list throws NullReferenceException in the foreach before any
		/// query is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> GetGroupBidType(long accId, List<long> ids)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			Command command = KuaiShou.Group.Select(new SqlColumn[]
			{
				KuaiShou.Group.GroupId,
				KuaiShou.Group.BidType
			});
			List<Value> list = new List<Value>();
			// Each long is added through the conversion from long to Value, because the id-set
			// comparison below takes a Value array.
			foreach (long item in ids)
			{
				list.Add(item);
			}
			// With the array as the right-hand side, this one condition covers the whole id list
			// instead of a single id.
			command.WhereBuilder = (KuaiShou.Group.GroupId == list.ToArray());
			return command.ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// Counts the listed groups whose DeepConversionType is not 0. For example, if ids are 1, 2
		/// and 3 and only group 2 has a nonzero type, the result is 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetGroupDeepConversionCount(long accId, List<long> ids)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			List<Value> list = new List<Value>();
			foreach (long item in ids)
			{
				list.Add(item);
			}
			// The conditions are collected in a fresh WhereBuilder and ANDed together. The builder
			// is then attached to the count command as a whole.
			WhereBuilder whereBuilder = new WhereBuilder();
			whereBuilder.And(KuaiShou.Group.GroupId == list.ToArray());
			whereBuilder.And(KuaiShou.Group.DeepConversionType != 0);
			Command command = KuaiShou.Group.SelectCount();
			command.WhereBuilder = whereBuilder;
			object obj = command.ExecuteScalar(dBIndex);
			// A null scalar gives 0 directly. Any other result goes through MyConvert.ToInt with 0
			// as its second argument.
			int result = ((obj != null) ? Prilarix.Common.MyConvert.ToInt(obj, 0) : 0);
			return result;
		}

		/// <summary>
		/// Counts groups whose GroupList row belongs to one of the given plans and whose UnitType
		/// equals the literal 7. Unlike the id-set methods above, planIds is passed straight
		/// through as a long array, with no Value list built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetPlanAdvProgramIdeaCount(long accId, List<long> planIds)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			WhereBuilder whereBuilder = new WhereBuilder();
			whereBuilder.And(KuaiShou.GroupList.PlanId == planIds.ToArray());
			whereBuilder.And(KuaiShou.Group.UnitType == 7);
			Command command = KuaiShou.Group.SelectCount();
			// The join is required because PlanId is read from GroupList, not from Group. Groups
			// without a GroupList row are therefore not counted.
			command.InnerJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId));
			command.WhereBuilder = whereBuilder;
			object obj = command.ExecuteScalar(dBIndex);
			// This uses the same null-to-0 handling as the deep-conversion count.
			int result = ((obj != null) ? Prilarix.Common.MyConvert.ToInt(obj, 0) : 0);
			return result;
		}

		/// <summary>
		/// Returns caller-chosen columns for a set of groups. There are no joins, so only Group
		/// columns are available. The Value array is sized to the list, and each element is filled
		/// from the matching index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> GetBid(long accId, List<long> groupIds, params SqlColumn[] columns)
		{
			Command command = KuaiShou.Group.Select(columns);
			Value[] array = new Value[groupIds.Count];
			for (int i = 0; i < groupIds.Count; i++)
			{
				array[i] = groupIds[i];
			}
			command.WhereBuilder = (KuaiShou.Group.GroupId == array);
			// The database index is resolved only here, after the command has been built, which
			// differs from the other methods. The result is the same because the index depends
			// only on accId.
			return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read();
		}

		/// <summary>
		/// Reads a single UnitType for one group; the count methods use this value to pick which
		/// groups they count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetUnitType(long accId, long groupId)
		{
			Command command = KuaiShou.Group.Select(new SqlColumn[]
			{
				KuaiShou.Group.UnitType
			});
			command.WhereBuilder = (KuaiShou.Group.GroupId == groupId);
			// The scalar is passed to MyConvert.ToInt with no null check first, unlike the count
			// methods. What a missing group yields therefore rests on how ToInt treats a null
			// input given its 0 argument.
			return Prilarix.Common.MyConvert.ToInt(command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId)), 0);
		}
	}
}
