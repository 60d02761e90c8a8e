/*
 * Defines the fixed SQL column sets and lookup tables that the BPlan partial class uses to read
 * and write advertising plans. Four lists choose which columns a query touches: list search, plan
 * copy, the full editor row, and tag operations. A dictionary maps display-field keys to columns
 * drawn from the account, plan-editor, plan-list and conversion-report tables. A private
 * MemoryCache is also kept here. All of these are static and are built once at type
 * initialization, so every BPlan caller shares the same instances.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Model;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Caching;
using System.Windows;
using System.Windows.Controls;

using E = Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BPlan
	{
		/// <summary>
		/// Columns read when searching plans. The plan name comes from PlanList and the other 18
		/// columns come from Plan, so a query built from this list draws on both sources. PlanId is
		/// not in this list, but UpdateTime and Status are, and neither appears in the editor lists
		/// below.
		/// </summary>
		static readonly List<SqlColumn> mSearchColumn = new List<SqlColumn>()
		{
			PlanList.PlanName,
			Plan.Budget,
			Plan.RegionType,
			Plan.RegionTarget,
			Plan.RegionPriceFactor,
			Plan.ExcludeIp,
			Plan.NegativeWords,
			Plan.ExactNegativeWords,
			Plan.Schedule,
			Plan.ShowProb,
			Plan.PriceRatio,
			Plan.Pause,
			Plan.Repeat,
			Plan.NegativeWordsCount,
			Plan.ExactNegativeWordsCount,
			Plan.UpdateTime,
			Plan.Status,
			Plan.PcPriceRatio,
			Plan.BidPrefer
		};

		/// <summary>
		/// Fifteen editor columns carried over when a plan is copied. Each one also appears in
		/// mAllSource. Compared with mAllSource it leaves out ExcludeIp, Schedule, ShowProb,
		/// Device, Repeat and the local markers LocalStatus, RepeatTag and Tag. Because the field
		/// is readonly but the list is not, code elsewhere can still add or remove entries, and
		/// that change would affect every later copy.
		/// </summary>
		public static readonly List<SqlColumn> mCopyColumn = new List<SqlColumn>()
				{
					PlanEditor.PlanId,
					PlanEditor.PlanName,
					PlanEditor.Budget,
					PlanEditor.Pause,
					PlanEditor.RegionType,
					PlanEditor.RegionTarget,
					PlanEditor.RegionPriceFactor,
					PlanEditor.NegativeWords,
                    PlanEditor.NegativeWordsCount,
					PlanEditor.ExactNegativeWords,
                    PlanEditor.ExactNegativeWordsCount,
					PlanEditor.BidPrefer,
					PlanEditor.PriceRatio,
					PlanEditor.PcPriceRatio,
					PlanEditor.AdType,
				};

		/// <summary>
		/// The full set of 23 plan-editor columns. It is a superset of both mCopyColumn and
		/// mOpTagColumn. It includes local bookkeeping columns (LocalStatus, RepeatTag, Tag)
		/// alongside the plan settings. A column added to the editor row needs to go here to be
		/// read or written with the rest.
		/// </summary>
		public static readonly List<SqlColumn> mAllSource = new List<SqlColumn>()
				{
					PlanEditor.PlanId,
					PlanEditor.PlanName,
					PlanEditor.Budget,
					PlanEditor.RegionType,
					PlanEditor.RegionTarget,
					PlanEditor.RegionPriceFactor,
					PlanEditor.ExcludeIp,
					PlanEditor.NegativeWords,
                    PlanEditor.NegativeWordsCount,
					PlanEditor.ExactNegativeWords,
                    PlanEditor.ExactNegativeWordsCount,
					PlanEditor.Schedule,
					PlanEditor.ShowProb,
					PlanEditor.Device,
					PlanEditor.PriceRatio,
					PlanEditor.Pause,
					PlanEditor.Repeat,
					PlanEditor.LocalStatus,
					PlanEditor.RepeatTag,
					PlanEditor.PcPriceRatio,
					PlanEditor.BidPrefer,
					PlanEditor.Tag,
					PlanEditor.AdType,
				};

		/// <summary>
		/// The five columns a tag operation needs: the tag fields plus PlanId and PlanName. This
		/// keeps such queries narrow instead of reading the whole editor row.
		/// </summary>
		static readonly List<SqlColumn> mOpTagColumn = new List<SqlColumn>()
				{
					PlanEditor.Tag,
					PlanEditor.PlanId,
					PlanEditor.LocalStatus,
					PlanEditor.RepeatTag,
					PlanEditor.PlanName,
				};

		/// <summary>
		/// A cache private to BPlan and shared across all its static callers. A fresh GUID is used
		/// as its name, so it never shares a name with another MemoryCache in the process. Passing
		/// null as the config keeps the default settings. MemoryCache is thread-safe, so concurrent
		/// callers can use it without extra locking.
		/// </summary>
		static readonly MemoryCache mCache = new MemoryCache(Guid.NewGuid().ToString(), null);

		/// <summary>
		/// Each of these five fields holds a boxed int as an object, so each field is its own
		/// reference. They are not readonly, so reassigning one replaces the boxed value for every
		/// user of the class.
		/// </summary>
		static object mText1 = 60644;
		static object mText2 = 60346;
		static object mText3 = 60664;
		static object mText4 = 60698;
		static object mText5 = 60720;

		/// <summary>
		/// Maps a display-field key to the SQL column that supplies it. It spans account data,
		/// plan-editor settings and plan conversion statistics. Most keys equal the column's member
		/// name, with three exceptions: "Name" maps to PlanEditor.PlanName, "PlanId" maps to
		/// PlanList.PlanId rather than the editor table, and "AccountRegionTarget" maps to
		/// Account.RegionTarget under an alias so it does not clash with the plan's own
		/// RegionTarget in a joined row. The initializer uses indexer assignment, so a repeated key
		/// would quietly overwrite the earlier entry instead of throwing. Lookups use the default
		/// case-sensitive comparer: "name" is not found, and reading a missing key through the
		/// indexer throws KeyNotFoundException, whereas TryGetValue returns false.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
		{
			["RepeatTag"] = PlanEditor.RepeatTag,
			["LocalStatus"] = PlanEditor.LocalStatus,
			["Tag"] = PlanEditor.Tag,

			//账户
			["PlatId"] = Account.PlatId,
			["AccountId"] = Account.AccountId,
			["AccountName"] = Account.AccountName,
			["AccountRegionTarget"] = Account.RegionTarget.As("AccountRegionTarget"),

			//客户端设置
			["Pause"] = PlanEditor.Pause,
			["Status"] = PlanEditor.Status,

			["PlanId"] = PlanList.PlanId,

			//推广计划
			["Name"] = PlanEditor.PlanName,
			["Budget"] = PlanEditor.Budget,
			["RegionType"] = PlanEditor.RegionType,
			["RegionTarget"] = PlanEditor.RegionTarget,
			["Schedule"] = PlanEditor.Schedule,
			["NegativeWords"] = PlanEditor.NegativeWords,
			["ExactNegativeWords"] = PlanEditor.ExactNegativeWords,
			["BidPrefer"] = PlanEditor.BidPrefer,
			["NegativeWordsCount"] = PlanEditor.NegativeWordsCount,
			["ExactNegativeWordsCount"] = PlanEditor.ExactNegativeWordsCount,
			["ShowProb"] = PlanEditor.ShowProb,
			["AdType"] = PlanEditor.AdType,

			//计划转化
			["Display"] = PlanReportConvertStatis.Display,
			["Click"] = PlanReportConvertStatis.Click,
			["Cost"] = PlanReportConvertStatis.Cost,
			["CTR"] = PlanReportConvertStatis.CTR,
			["CPC"] = PlanReportConvertStatis.CPC,
			["Conv"] = PlanReportConvertStatis.Conv,
			["ConvCost"] = PlanReportConvertStatis.ConvCost,
			["Dialogue"] = PlanReportConvertStatis.Dialogue,
			["DialogueCost"] = PlanReportConvertStatis.DialogueCost,
			["Guest"] = PlanReportConvertStatis.Guest,
			["GuestCost"] = PlanReportConvertStatis.GuestCost,
			["Fleave"] = PlanReportConvertStatis.Fleave,
			["FleaveCost"] = PlanReportConvertStatis.FleaveCost,
			["ITR"] = PlanReportConvertStatis.ITR,
			["WSR"] = PlanReportConvertStatis.WSR,
			["CAR"] = PlanReportConvertStatis.CAR,
			["DeepConv"] = PlanReportConvertStatis.DeepConv,
			["DeepConvCost"] = PlanReportConvertStatis.DeepConvCost,
			["InvalidConv"] = PlanReportConvertStatis.InvalidConv,
			["KfConv1"] = PlanReportConvertStatis.KfConv1,
			["KfConv2"] = PlanReportConvertStatis.KfConv2,
			["KfConv3"] = PlanReportConvertStatis.KfConv3,
			["KfConv4"] = PlanReportConvertStatis.KfConv4,
			["KfConv5"] = PlanReportConvertStatis.KfConv5,
			["KfConv6"] = PlanReportConvertStatis.KfConv6,
			["KfConv1Cost"] = PlanReportConvertStatis.KfConv1Cost,
			["KfConv2Cost"] = PlanReportConvertStatis.KfConv2Cost,
			["KfConv3Cost"] = PlanReportConvertStatis.KfConv3Cost,
			["KfConv4Cost"] = PlanReportConvertStatis.KfConv4Cost,
			["KfConv5Cost"] = PlanReportConvertStatis.KfConv5Cost,
			["KfConv6Cost"] = PlanReportConvertStatis.KfConv6Cost,

			["ClickWx"] = PlanReportConvertStatis.ClickWx,
			["ClickWxCost"] = PlanReportConvertStatis.ClickWxCost,
			["ClickBtnWx"] = PlanReportConvertStatis.ClickBtnWx,
			["ClickBtnWxCost"] = PlanReportConvertStatis.ClickBtnWxCost,
			["CopyWx"] = PlanReportConvertStatis.CopyWx,
			["CopyWxCost"] = PlanReportConvertStatis.CopyWxCost,
			["OpenWx"] = PlanReportConvertStatis.OpenWx,
			["OpenWxCost"] = PlanReportConvertStatis.OpenWxCost,
			["ScanWx"] = PlanReportConvertStatis.ScanWx,
			["ScanWxCost"] = PlanReportConvertStatis.ScanWxCost,
			["Submit"] = PlanReportConvertStatis.Submit,
			["SubmitCost"] = PlanReportConvertStatis.SubmitCost,
			["Phone"] = PlanReportConvertStatis.Phone,
			["PhoneCost"] = PlanReportConvertStatis.PhoneCost,
			["Download"] = PlanReportConvertStatis.Download,
			["DownloadCost"] = PlanReportConvertStatis.DownloadCost,
			["Register"] = PlanReportConvertStatis.Register,
			["RegisterCost"] = PlanReportConvertStatis.RegisterCost,
			["Login"] = PlanReportConvertStatis.Login,
			["LoginCost"] = PlanReportConvertStatis.LoginCost,
			["DialogueZx"] = PlanReportConvertStatis.DialogueZx,
			["DialogueZxCost"] = PlanReportConvertStatis.DialogueZxCost,
			["Cart"] = PlanReportConvertStatis.Cart,
			["CartCost"] = PlanReportConvertStatis.CartCost,
			["Order"] = PlanReportConvertStatis.Order,
			["OrderCost"] = PlanReportConvertStatis.OrderCost,
			["Payment"] = PlanReportConvertStatis.Payment,
			["PaymentCost"] = PlanReportConvertStatis.PaymentCost,
			["Signup"] = PlanReportConvertStatis.Signup,
			["SignupCost"] = PlanReportConvertStatis.SignupCost,
			["Activity"] = PlanReportConvertStatis.Activity,
			["ActivityCost"] = PlanReportConvertStatis.ActivityCost,
			["TConv1"] = PlanReportConvertStatis.TConv1,
			["TConv1Cost"] = PlanReportConvertStatis.TConv1Cost,
			["TConv2"] = PlanReportConvertStatis.TConv2,
			["TConv2Cost"] = PlanReportConvertStatis.TConv2Cost,
			["TConv3"] = PlanReportConvertStatis.TConv3,
			["TConv3Cost"] = PlanReportConvertStatis.TConv3Cost,
			["OcpcConversionsDetail19Cost"] = PlanReportConvertStatis.OcpcConversionsDetail19Cost,
			["OcpcConversionsDetail17Cost"] = PlanReportConvertStatis.OcpcConversionsDetail17Cost,
			["OcpcConversionsDetail3Cost"] = PlanReportConvertStatis.OcpcConversionsDetail3Cost,
			["OcpcConversionsDetail1"] = PlanReportConvertStatis.OcpcConversionsDetail1,
			["OcpcConversionsDetail19"] = PlanReportConvertStatis.OcpcConversionsDetail19,
			["OcpcConversionsDetail17"] = PlanReportConvertStatis.OcpcConversionsDetail17,
			["OcpcConversionsDetail18"] = PlanReportConvertStatis.OcpcConversionsDetail18,
			["OcpcConversionsDetail43"] = PlanReportConvertStatis.OcpcConversionsDetail43,
			["OcpcConversionsDetail51"] = PlanReportConvertStatis.OcpcConversionsDetail51,
			["OcpcConversionsDetail5"] = PlanReportConvertStatis.OcpcConversionsDetail5,
			["OcpcConversionsDetail16"] = PlanReportConvertStatis.OcpcConversionsDetail16,
			["OcpcConversionsDetail3"] = PlanReportConvertStatis.OcpcConversionsDetail3,
			["OcpcConversionsDetail2"] = PlanReportConvertStatis.OcpcConversionsDetail2,
			["OcpcConversionsDetail30"] = PlanReportConvertStatis.OcpcConversionsDetail30,
			["OcpcConversionsDetail35"] = PlanReportConvertStatis.OcpcConversionsDetail35,
			["OcpcConversionsDetail32"] = PlanReportConvertStatis.OcpcConversionsDetail32,
			["OcpcConversionsDetail7"] = PlanReportConvertStatis.OcpcConversionsDetail7,
			["OcpcConversionsDetail10"] = PlanReportConvertStatis.OcpcConversionsDetail10,
			["OcpcConversionsDetail20"] = PlanReportConvertStatis.OcpcConversionsDetail20,
			["OcpcConversionsDetail6"] = PlanReportConvertStatis.OcpcConversionsDetail6,
			["OcpcConversionsDetail50"] = PlanReportConvertStatis.OcpcConversionsDetail50,
			["OcpcConversionsDetail41"] = PlanReportConvertStatis.OcpcConversionsDetail41,
			["OcpcConversionsDetail42"] = PlanReportConvertStatis.OcpcConversionsDetail42,
			["OcpcConversionsDetail8"] = PlanReportConvertStatis.OcpcConversionsDetail8,
			["OcpcConversionsDetail31"] = PlanReportConvertStatis.OcpcConversionsDetail31,
			["OcpcConversionsDetail33"] = PlanReportConvertStatis.OcpcConversionsDetail33,
			["OcpcConversionsDetail12"] = PlanReportConvertStatis.OcpcConversionsDetail12,
			["OcpcConversionsDetail34"] = PlanReportConvertStatis.OcpcConversionsDetail34,
			["OcpcConversionsDetail36"] = PlanReportConvertStatis.OcpcConversionsDetail36,
			["OcpcConversionsDetail40"] = PlanReportConvertStatis.OcpcConversionsDetail40,
			["OcpcConversionsDetail15"] = PlanReportConvertStatis.OcpcConversionsDetail15,
			["OcpcConversionsDetail9"] = PlanReportConvertStatis.OcpcConversionsDetail9,
			["OcpcConversionsDetail14"] = PlanReportConvertStatis.OcpcConversionsDetail14,
			["OcpcConversionsDetail27"] = PlanReportConvertStatis.OcpcConversionsDetail27,
			["OcpcLandingPageConversionsDetail99"] = PlanReportConvertStatis.OcpcLandingPageConversionsDetail99,
			["OcpcConversionsDetail4"] = PlanReportConvertStatis.OcpcConversionsDetail4,
			["OcpcConversionsDetail25"] = PlanReportConvertStatis.OcpcConversionsDetail25,
			["OcpcConversionsDetail26"] = PlanReportConvertStatis.OcpcConversionsDetail26,
			["OcpcConversionsDetail52"] = PlanReportConvertStatis.OcpcConversionsDetail52,
			["OcpcConversionsDetail28"] = PlanReportConvertStatis.OcpcConversionsDetail28,
			["OcpcConversionsDetail49"] = PlanReportConvertStatis.OcpcConversionsDetail49,
			["OcpcAppConversionsDetail99"] = PlanReportConvertStatis.OcpcAppConversionsDetail99,
			["OcpcConversionsDetail57"] = PlanReportConvertStatis.OcpcConversionsDetail57,
			["OcpcConversionsDetail61"] = PlanReportConvertStatis.OcpcConversionsDetail61,
			["OcpcConversionsDetail67"] = PlanReportConvertStatis.OcpcConversionsDetail67,
			["OcpcConversionsDetail68"] = PlanReportConvertStatis.OcpcConversionsDetail68,
			["OcpcConversionsDetail78"] = PlanReportConvertStatis.OcpcConversionsDetail78,
			["OcpcConversionsDetail46"] = PlanReportConvertStatis.OcpcConversionsDetail46,
		};
	}
}
