using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// 用于构建列表展示的数据（仅用于非账户树）
	/// </summary>
	public class BaseReportKeywordStaticItem : ExGridDataItem
	{
		/// <summary>
		/// 让表格处理事件时能找到数据源
		/// </summary>
		/// <returns></returns>
		public override string GetKey()
		{
			// The row key joins account, plan and keyword ids with underscores, e.g. account 12,
			// plan 345, keyword 6789 gives "12_345_6789". The group id is not part of it. Ids that
			// fail to convert become 0 and can make two rows share a key. The order here differs
			// from the order in Key: keywordid is read from Key[0] and planid from Key[1].
			return accountid.ToString() + "_" + planid.ToString() + "_" + keywordid.ToString();
		}

		// 账户信息
		/// <summary>
		/// 账户编号
		/// </summary>
		public long accountid { get { return DBIndex.ID; } }
		/// <summary>
		/// 账户名
		/// </summary>
		public string accountname
		{
			// The account name comes from the row's Prilarix.Data.V3.TouTiao.Account.AccountName cell. If that cell is
			// missing, the grid shows an empty string, never null.
			get
			{
				// The indexer is read twice, once for the null test and once for the value. Both
				// reads must hit the same cell.
				if (this[Prilarix.Data.V3.TouTiao.Account.AccountName] != null)
				{
					// ToString is called on the stored object as is, so the text is whatever that
					// type prints. No trimming or formatting is applied.
					return this[Prilarix.Data.V3.TouTiao.Account.AccountName].ToString();
				}
				// A missing name gives "" so sorting and binding in the grid never see null.
				return "";
			}
		}
		/// <summary>
		/// 计划编号
		/// </summary>
		public long planid { get { return MyConvert.ToLong(Key[1], 0); } }
		/// <summary>
		/// 单元编号
		/// </summary>
		public long groupid
		{
			// The group id is taken from the KeywordList.GroupId cell, not from Key. It is
			// therefore left out of GetKey.
			get
			{
				// A null cell is caught here, so MyConvert is only given a value that exists.
				if (this[KeywordList.GroupId] != null)
				{
					// 0 is passed as the fallback, so a value that cannot be converted reads the
					// same as a missing one.
					return MyConvert.ToLong(this[KeywordList.GroupId], 0);
				}
				// 0 stands for "no group" in this row. A real group id of 0 cannot be told apart
				// from a missing one.
				return 0;
			}
		}
		/// <summary>
		/// 设备类型
		/// </summary>
		public string device { get { return "[all]"; } }
		/// <summary>
		/// 时间范围
		/// </summary>
		public string day
		{
			// Every row returns the same text from a static call on BaseReport_KeywordStatic.
			// Changing the report range there changes this column for all rows at once.
			get
			{
				// This value is not stored on the row, so it is read again on each access.
				return BaseReport_KeywordStatic.GetReportDay();
			}
		}

		// 状态设定
		/// <summary>
		/// 状态文本
		/// </summary>
		public string pause
		{
			// The status text is built from the same Prilarix.Data.V3.TouTiao.Keyword.Pause cell that pauseid reads. Both
			// must follow the same rules to stay in step.
			get
			{
				// A missing cell gives "" here, while pauseid gives 0 for the same case. The text
				// and the code therefore disagree on null.
				if (this[Prilarix.Data.V3.TouTiao.Keyword.Pause] != null)
				{
					// A value of 0, including one that could not be converted, is handled before
					// the enum lookup. So 0 always shows the fixed text below and never the binder
					// data of enum value 0.
					if (MyConvert.ToInt(this[Prilarix.Data.V3.TouTiao.Keyword.Pause], 0) == 0)
					{
						// This literal is the only status text that does not come from
						// EKeywordPause.
						return "计划投放";
					}

					// Any nonzero int is cast to EKeywordPause, even one the enum does not name.
					// C# allows that cast, and the text then depends on what GetAttachBinderData
					// returns for it.
					return ((EKeywordPause)MyConvert.ToInt(this[Prilarix.Data.V3.TouTiao.Keyword.Pause], 0)).GetAttachBinderData();
				}
				// A null cell gives an empty status, not the 0 text, so rows with no status stay
				// blank.
				return "";
			}
		}
		/// <summary>
		/// 状态代号
		/// </summary>
		public int pauseid
		{
			// The numeric status is used where the text would be ambiguous. It reads the same cell
			// as pause.
			get
			{
				// The null test keeps a missing cell apart from a conversion call, but both cases
				// end at 0.
				if (this[Prilarix.Data.V3.TouTiao.Keyword.Pause] != null)
				{
					// An unparsable value falls back to 0, the same code as the "计划投放" text.
					return MyConvert.ToInt(this[Prilarix.Data.V3.TouTiao.Keyword.Pause], 0);
				}
				// Missing status is reported as 0, which is the same as the explicit 0 case.
				return 0;
			}
		}
		/// <summary>
		/// 匹配方式
		/// </summary>
		public string matchtype
		{
			// The match type text reads Prilarix.Data.V3.TouTiao.Keyword.MatchType. Unlike pause, value 0 is not
			// special-cased.
			get
			{
				// A null cell gives "" instead of the binder text for 0.
				if (this[Prilarix.Data.V3.TouTiao.Keyword.MatchType] != null)
				{
					// An unparsable value becomes 0 and is then looked up as EMatchType 0, so it
					// shows that member's text rather than a blank.
					return ((EMatchType)MyConvert.ToInt(this[Prilarix.Data.V3.TouTiao.Keyword.MatchType], 0)).GetAttachBinderData();
				}
				// An empty string here marks a missing match type only, not an invalid one.
				return "";
			}
		}
		/// <summary>
		/// 匹配方式
		/// </summary>
		public int matchtypeid
		{
			// This is the numeric twin of matchtype and reads the same cell.
			get
			{
				// The null check mirrors matchtype so both columns treat a missing cell alike.
				if (this[Prilarix.Data.V3.TouTiao.Keyword.MatchType] != null)
				{
					// 0 is both the fallback and a possible real value.
					return MyConvert.ToInt(this[Prilarix.Data.V3.TouTiao.Keyword.MatchType], 0);
				}
				// A missing match type also reports 0, so the id alone cannot tell missing from
				// value 0.
				return 0;
			}
		}
		/// <summary>
		/// 出价方式
		/// </summary>
		public string bidtype
		{
			// The bid type text reads Prilarix.Data.V3.TouTiao.Keyword.BidType through EKeywordBidType. There is no special
			// case for 0.
			get
			{
				// A null cell is the only case that yields "".
				if (this[Prilarix.Data.V3.TouTiao.Keyword.BidType] != null)
				{
					// A value that cannot be converted becomes 0 and shows the binder text of
					// member 0.
					return ((EKeywordBidType)MyConvert.ToInt(this[Prilarix.Data.V3.TouTiao.Keyword.BidType], 0)).GetAttachBinderData();
				}
				// A blank means the cell was absent.
				return "";
			}
		}
		/// <summary>
		/// 出价
		/// </summary>
		public string bid
		{
			// Bid is returned as text so an unset bid can be shown blank instead of 0.
			get
			{
				// A null cell and a non-positive bid both end in "", so the grid cannot tell them
				// apart.
				if (this[Prilarix.Data.V3.TouTiao.Keyword.Bid] != null)
				{
					// Only values above 0 are shown. 0, negatives and unparsable text, which
					// convert to the fallback 0, all stay blank.
					if (MyConvert.ToDouble(this[Prilarix.Data.V3.TouTiao.Keyword.Bid], 0) > 0)
					{
						// The original cell text is returned, not the converted double, so "1.50"
						// stays "1.50" and is not reformatted.
						return this[Prilarix.Data.V3.TouTiao.Keyword.Bid].ToString();
					}
					// A non-positive bid is hidden here.
					return "";
				}
				// A missing bid cell is hidden here as well.
				return "";
			}
		}
		/// <summary>
		/// 关键词编号
		/// </summary>
		public long keywordid { get { return MyConvert.ToLong(Key[0], 0); } }
		/// <summary>
		/// 关键词名
		/// </summary>
		public string word
		{
			// The keyword text comes from KeywordList.Word, while keywordid comes from Key. The
			// two are read from different places.
			get
			{
				// A null check keeps a missing word from throwing on ToString.
				if (this[KeywordList.Word] != null)
				{
					// The word is shown exactly as stored.
					return this[KeywordList.Word].ToString();
				}
				// A missing word shows as blank.
				return "";
			}
		}
		/// <summary>
		/// 计划名称
		/// </summary>
		public string planname
		{
			// The plan name comes from the PlanList.PlanName cell, separate from planid in Key.
			get
			{
				// The name may be missing even when planid is set. That case shows blank.
				if (this[PlanList.PlanName] != null)
				{
					// The name is displayed as stored.
					return this[PlanList.PlanName].ToString();
				}
				// "" is returned so the grid never binds null.
				return "";
			}
		}
		/// <summary>
		/// 单元名称
		/// </summary>
		public string groupname
		{
			// The group name is read from GroupList.GroupName, independent of the groupid cell.
			get
			{
				// A missing name gives a blank even if groupid is nonzero.
				if (this[GroupList.GroupName] != null)
				{
					// The name is shown as stored.
					return this[GroupList.GroupName].ToString();
				}
				// A missing group name shows as blank.
				return "";
			}
		}

		// 统计数据
		/// <summary>
		/// 展示数
		/// </summary>
		public string display { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Display]); } }
		/// <summary>
		/// 点击数
		/// </summary>
		public string click { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Click]); } }
		/// <summary>
		/// 花费
		/// </summary>
		public string cost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.Cost]); } }
		/// <summary>
		/// 点击率
		/// </summary>
		public string ctr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.CTR]); } }
		/// <summary>
		/// 平均点击单价
		/// </summary>
		public string cpc { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.CPC]); } }
		/// <summary>
		/// 平均展示单价
		/// </summary>
		public string cpm { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.CPM]); } }
		/// <summary>
		/// 应用下载完成数
		/// </summary>
		public string downloadfinish { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.DownloadFinish]); } }
		/// <summary>
		/// 激活数
		/// </summary>
		public string active { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Active]); } }
		/// <summary>
		/// 表单数
		/// </summary>
		public string form { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Form]); } }
		/// <summary>
		/// 注册数
		/// </summary>
		public string register { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Register]); } }
		/// <summary>
		/// 转化数
		/// </summary>
		public string conv { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Conv]); } }
		/// <summary>
		/// 深度转化数
		/// </summary>
		public string deepconv { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.DeepConv]); } }
		/// <summary>
		/// 转化时间
		/// </summary>
		public string updatetime { get { return this[KeywordReportStatis.UpdateTime] == null ? null : this[KeywordReportStatis.UpdateTime].ToString(); } }
		/// <summary>
		/// 分享数
		/// </summary>
		public string share { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Share]); } }
		/// <summary>
		/// 评论数
		/// </summary>
		public string comment { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Comment]); } }
		/// <summary>
		/// 点赞数
		/// </summary>
		public string like { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Like]); } }
		/// <summary>
		/// 加关注数
		/// </summary>
		public string follow { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Follow]); } }
		/// <summary>
		/// 应用下载开始数
		/// </summary>
		public string downloadstart { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.DownloadStart]); } }
		/// <summary>
		/// 点击下载数
		/// </summary>
		public string clickinstall { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ClickInstall]); } }
		/// <summary>
		/// 安装完成数
		/// </summary>
		public string install { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Install]); } }
		/// <summary>
		/// 下一日打开的下载转化数
		/// </summary>
		public string attributionnextdayopencnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AttributionNextDayOpenCnt]); } }
		/// <summary>
		/// 首日有游戏行为用户数
		/// </summary>
		public string gameaddiction { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.GameAddiction]); } }
		/// <summary>
		/// 是否提交支付
		/// </summary>
		public string paycount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.PayCount]); } }
		/// <summary>
		/// 贷款完成数
		/// </summary>
		public string loancompletion { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LoanCompletion]); } }
		/// <summary>
		/// 进入申请页数
		/// </summary>
		public string preloancredit { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.PreLoanCredit]); } }
		/// <summary>
		/// 填写申请数
		/// </summary>
		public string loancredit { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LoanCredit]); } }
		/// <summary>
		/// 进入应用首页数
		/// </summary>
		public string inappuv { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.InAppUv]); } }
		/// <summary>
		/// 浏览详情页数
		/// </summary>
		public string inappdetailuv { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.InAppDetailUv]); } }
		/// <summary>
		/// 加入购物车数
		/// </summary>
		public string inappcart { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.InAppCart]); } }
		/// <summary>
		/// 提交付款数
		/// </summary>
		public string inapppay { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.InAppPay]); } }
		/// <summary>
		/// 完成付款数
		/// </summary>
		public string inapporder { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.InAppOrder]); } }
		/// <summary>
		/// 拨打电话总数
		/// </summary>
		public string phone { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Phone]); } }
		/// <summary>
		/// 导航指引数
		/// </summary>
		public string mapsearch { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.MapSearch]); } }
		/// <summary>
		/// 组建提交数
		/// </summary>
		public string button { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Button]); } }
		/// <summary>
		/// 组件显示数
		/// </summary>
		public string view { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.View]); } }
		/// <summary>
		/// 下载总数
		/// </summary>
		public string download { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Download]); } }
		/// <summary>
		/// QQ咨询总数
		/// </summary>
		public string qq { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Qq]); } }
		/// <summary>
		/// 抽奖数
		/// </summary>
		public string lottery { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Lottery]); } }
		/// <summary>
		/// 投票数
		/// </summary>
		public string vote { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Vote]); } }
		/// <summary>
		/// 短信咨询总数
		/// </summary>
		public string message { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Message]); } }
		/// <summary>
		/// 落地页点击
		/// </summary>
		public string redirect { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Redirect]); } }
		/// <summary>
		/// 组件咨询总数
		/// </summary>
		public string consult { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Consult]); } }
		/// <summary>
		/// 微信咨询
		/// </summary>
		public string wechat { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Wechat]); } }
		/// <summary>
		/// 电话咨询
		/// </summary>
		public string phoneconfirm { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.PhoneConfirm]); } }
		/// <summary>
		/// 拨打电话
		/// </summary>
		public string phoneconnect { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.PhoneConnect]); } }
		/// <summary>
		/// 有效留资
		/// </summary>
		public string consulteffective { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ConsultEffective]); } }
		/// <summary>
		/// 优惠券领取
		/// </summary>
		public string coupon { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Coupon]); } }
		/// <summary>
		/// 微信落地页领取优惠券
		/// </summary>
		public string couponsinglepage { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.CouponSinglePage]); } }
		/// <summary>
		/// 广告曝光数
		/// </summary>
		public string totalplay { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.TotalPlay]); } }
		/// <summary>
		/// 有效播放
		/// </summary>
		public string validplay { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ValidPlay]); } }
		/// <summary>
		/// 进度条25%
		/// </summary>
		public string play25feedbreak { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Play25FeedBreak]); } }
		/// <summary>
		/// 进度条50%
		/// </summary>
		public string play50feedbreak { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Play50FeedBreak]); } }
		/// <summary>
		/// 进度条75%
		/// </summary>
		public string play75feedbreak { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Play75FeedBreak]); } }
		/// <summary>
		/// 进度条100%
		/// </summary>
		public string play100feedbreak { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Play100FeedBreak]); } }
		/// <summary>
		/// 平均播放时长
		/// </summary>
		public string averageplaytimeperplay { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AveragePlayTimePerPlay]); } }
		/// <summary>
		/// Wifi环境曝光数
		/// </summary>
		public string wifiplay { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.WifiPlay]); } }
		/// <summary>
		/// 总播放时长
		/// </summary>
		public string playdurationsum { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.PlayDurationSum]); } }
		/// <summary>
		/// 电话留资点击率
		/// </summary>
		public string advancedcreativephoneclick { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AdvancedCreativePhoneClick]); } }
		/// <summary>
		/// 咨询留资点击率
		/// </summary>
		public string advancedcreativecounselclick { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AdvancedCreativeCounselClick]); } }
		/// <summary>
		/// 表单提交点击率
		/// </summary>
		public string advancedcreativeformclick { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AdvancedCreativeFormClick]); } }
		/// <summary>
		/// 优惠券添加成功数
		/// </summary>
		public string advancedcreativecouponaddition { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AdvancedCreativeCouponAddition]); } }
		/// <summary>
		/// 进入小游戏首页数
		/// </summary>
		public string homevisited { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.HomeVisited]); } }
		/// <summary>
		/// 话题点击数
		/// </summary>
		public string ieschallengeclick { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.IesChallengeClick]); } }
		/// <summary>
		/// 音乐点击数
		/// </summary>
		public string iesmusicclick { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.IesMusicClick]); } }
		/// <summary>
		/// 定位点击数
		/// </summary>
		public string locationclick { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LocationClick]); } }
		/// <summary>
		/// 购物车点击次数
		/// </summary>
		public string shopping { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.Shopping]); } }
		/// <summary>
		/// 转化率
		/// </summary>
		public string convratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ConvRatio]); } }
		/// <summary>
		/// 购物车成本
		/// </summary>
		public string shoppingcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.ShoppingCost]); } }
		/// <summary>
		/// 转化成本
		/// </summary>
		public string convcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.ConvCost]); } }
		/// <summary>
		/// 激活成本
		/// </summary>
		public string activecost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.ActiveCost]); } }
		/// <summary>
		/// 注册成本
		/// </summary>
		public string registercost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.RegisterCost]); } }
		/// <summary>
		/// 注册率
		/// </summary>
		public string registerratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.RegisterRatio]); } }
		/// <summary>
		/// 购物车转化率
		/// </summary>
		public string shoppingratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ShoppingRatio]); } }
		/// <summary>
		/// 深度转化率
		/// </summary>
		public string deepconvratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.DeepConvRatio]); } }
		/// <summary>
		/// 深度转化成本
		/// </summary>
		public string deepconvcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.DeepConvCost]); } }
		/// <summary>
		/// 开始下载率
		/// </summary>
		public string downloadstartratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.DownloadStartRatio]); } }
		/// <summary>
		/// 开始下载成本
		/// </summary>
		public string downloadstartcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.DownloadStartCost]); } }
		/// <summary>
		/// 下载完成率
		/// </summary>
		public string downloadratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.DownloadRatio]); } }
		/// <summary>
		/// 下载完成成本
		/// </summary>
		public string downloadcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.DownloadCost]); } }
		/// <summary>
		/// 安装完成成本
		/// </summary>
		public string installcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.InstallCost]); } }
		/// <summary>
		/// 安装完成率
		/// </summary>
		public string installratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.InstallRatio]); } }
		/// <summary>
		/// 激活率
		/// </summary>
		public string activeratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ActiveRatio]); } }
		/// <summary>
		/// 下一日打开的转化数
		/// </summary>
		public string attributionconvert { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AttributionConvert]); } }
		/// <summary>
		/// 下一日打开的深度转化数
		/// </summary>
		public string attributiondeepconvert { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AttributionDeepConvert]); } }
		/// <summary>
		/// 下一日打开的转化成本
		/// </summary>
		public string attributionconvertcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionConvertCost]); } }
		/// <summary>
		/// 下一日打开的深度转化成本
		/// </summary>
		public string attributiondeepconvertcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionDeepConvertCost]); } }
		/// <summary>
		/// 下一日打开的下载转化成本
		/// </summary>
		public string attributionnextdayopencost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionNextDayOpenCost]); } }
		/// <summary>
		/// 下一日打开的下载转化率
		/// </summary>
		public string attributionnextdayopenratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.AttributionNextDayOpenRatio]); } }
		/// <summary>
		/// 归因微信授权登录数（30天）
		/// </summary>
		public string attributionwechatlogin30dcount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AttributionWechatLogin30dCount]); } }
		/// <summary>
		/// 微信授权登录数
		/// </summary>
		public string wechatlogincount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.WechatLoginCount]); } }
		/// <summary>
		/// 直播引导成交-单均成本
		/// </summary>
		public string lubanlivepayorderstatcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.LubanLivePayOrderStatCost]); } }
		/// <summary>
		/// 直播支付订单数
		/// </summary>
		public string lubanlivepayordercount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLivePayOrderCount]); } }
		/// <summary>
		/// 直播间商品点击量
		/// </summary>
		public string lubanliveclickproductcnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLiveClickProductCnt]); } }
		/// <summary>
		/// 直播滑窗购物车点击量
		/// </summary>
		public string lubanliveslidecartclickcnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLiveSlidecartClickCnt]); } }
		/// <summary>
		/// 直播间礼物价值
		/// </summary>
		public string lubanlivegiftamount { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.LubanLiveGiftAmount]); } }
		/// <summary>
		/// 直播间礼物数
		/// </summary>
		public string lubanlivegiftcnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLiveGiftCnt]); } }
		/// <summary>
		/// 直播间分享量
		/// </summary>
		public string lubanlivesharecnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLiveShareCnt]); } }
		/// <summary>
		/// 直播间评论量
		/// </summary>
		public string lubanlivecommentcnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLiveCommentCnt]); } }
		/// <summary>
		/// 粉丝团加入次数
		/// </summary>
		public string livefansclubjoincnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LiveFansClubJoinCnt]); } }
		/// <summary>
		/// 直播间关注数
		/// </summary>
		public string lubanlivefollowcnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLiveFollowCnt]); } }
		/// <summary>
		/// 直播1分钟观看数
		/// </summary>
		public string livewatchoneminutecount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LiveWatchOneMinuteCount]); } }
		/// <summary>
		/// 直播间观看人数
		/// </summary>
		public string lubanliveentercnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanLiveEnterCnt]); } }
		/// <summary>
		/// 直播支付成交ROI
		/// </summary>
		public string lubanorderroi { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.LubanOrderRoi]); } }
		/// <summary>
		/// 直播间成交金额
		/// </summary>
		public string lubanorderstatamount { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.LubanOrderStatAmount]); } }
		/// <summary>
		/// 直播间成交订单量
		/// </summary>
		public string lubanordercnt { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.LubanOrderCnt]); } }
		/// <summary>
		/// 点击进店导航地址
		/// </summary>
		public string poiaddressclick { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.PoiAddressClick]); } }
		/// <summary>
		/// 关注量
		/// </summary>
		public string poicollect { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.PoiCollect]); } }
		/// <summary>
		/// 跳转小店样式次数
		/// </summary>
		public string redirecttoshop { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.RedirectToShop]); } }
		/// <summary>
		/// 首日付费次数（7天）
		/// </summary>
		public string attributiongamepay7dcount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AttributionGamePay7dCount]); } }
		/// <summary>
		/// 游戏转化成本
		/// </summary>
		public string attributiongamepay7dcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionGamePay7dCost]); } }
		/// <summary>
		/// D3日均付费次数
		/// </summary>
		public string attributionactivepay7dpercount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AttributionActivePay7dPerCount]); } }
		/// <summary>
		/// 游戏内激活成本
		/// </summary>
		public string gameaddictioncost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.GameAddictionCost]); } }
		/// <summary>
		/// 游戏内激活率
		/// </summary>
		public string gameaddictionration { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.GameAddictionRation]); } }
		/// <summary>
		/// 付费意向成本
		/// </summary>
		public string activepaycost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.ActivePayCost]); } }
		/// <summary>
		/// 付费意向率
		/// </summary>
		public string activepayratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ActivePayRatio]); } }
		/// <summary>
		/// 贷款完成成本
		/// </summary>
		public string loancompletioncost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.LoanCompletionCost]); } }
		/// <summary>
		/// 贷款完成转化率
		/// </summary>
		public string loancompletionratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.LoanCompletionRatio]); } }
		/// <summary>
		/// 申请页面转化成本
		/// </summary>
		public string preloancreditcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.PreLoanCreditCost]); } }
		/// <summary>
		/// 贷款金额填写转化成本
		/// </summary>
		public string loancreditcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.LoanCreditCost]); } }
		/// <summary>
		/// 贷款金额填写转化率
		/// </summary>
		public string loancreditratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.LoanCreditRatio]); } }
		/// <summary>
		/// 游戏充值成本
		/// </summary>
		public string gamepaycost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.GamePayCost]); } }
		/// <summary>
		/// 游戏充值数
		/// </summary>
		public string gamepaycount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.GamePayCount]); } }
		/// <summary>
		/// 微信授权登录成本
		/// </summary>
		public string wechatlogincost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.WechatLoginCost]); } }
		/// <summary>
		/// 归因微信授权登录成本（30天）
		/// </summary>
		public string attributionwechatlogin30dcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatLogin30dCost]); } }
		/// <summary>
		/// 微信内首充成功数
		/// </summary>
		public string wechatfirstpaycount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.WechatFirstPayCount]); } }
		/// <summary>
		/// 归因微信内首充成功数（30天）
		/// </summary>
		public string attributionwechatfirstpay30dcount { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AttributionWechatFirstPay30dCount]); } }
		/// <summary>
		/// 微信内首充成本
		/// </summary>
		public string wechatfirstpaycost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.WechatFirstPayCost]); } }
		/// <summary>
		/// 归因微信内首充成本（30天）
		/// </summary>
		public string attributionwechatfirstpay30dcost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatFirstPay30dCost]); } }
		/// <summary>
		/// 微信内首充转化率
		/// </summary>
		public string wechatfirstpayratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.WechatFirstPayRatio]); } }
		/// <summary>
		/// 归因微信内首充转化率（30天）
		/// </summary>
		public string attributionwechatfirstpay30dratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.AttributionWechatFirstPay30dRatio]); } }
		/// <summary>
		/// 总付费金额
		/// </summary>
		public string wechatpayamount { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.WechatPayAmount]); } }
		/// <summary>
		/// 归因总付费金额（30天）
		/// </summary>
		public string attributionwechatpay30damount { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatPay30dAmount]); } }
		/// <summary>
		/// 归因微信内首充ROI（30天）
		/// </summary>
		public string attributionwechatpay30droi { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatPay30dRoi]); } }
		/// <summary>
		/// 电话接通数
		/// </summary>
		public string phoneeffective { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.PhoneEffective]); } }
		/// <summary>
		/// 有效播放成本
		/// </summary>
		public string validplaycost { get { return DisplayHelper.Double((double?)this[KeywordReportStatis.ValidPlayCost]); } }
		/// <summary>
		/// 有效播放率
		/// </summary>
		public string validplayratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ValidPlayRatio]); } }
		/// <summary>
		/// Wifi环境曝光率
		/// </summary>
		public string wifiplayratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.WifiPlayRatio]); } }
		/// <summary>
		/// 播放100%率
		/// </summary>
		public string playoverratio { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.PlayOverRatio]); } }
		/// <summary>
		/// 表单提交
		/// </summary>
		public string advancedcreativeformsubmit { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.AdvancedCreativeFormSubmit]); } }
		/// <summary>
		/// 卡片展示
		/// </summary>
		public string cardshow { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.CardShow]); } }
		/// <summary>
		/// 发生点击的消息卡片数量
		/// </summary>
		public string messageaction { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.MessageAction]); } }
		/// <summary>
		/// 落地页点击
		/// </summary>
		public string clicklandingpage { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ClickLandingPage]); } }
		/// <summary>
		/// 弹窗内容点击
		/// </summary>
		public string clickshopwindow { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ClickShopwindow]); } }
		/// <summary>
		/// 商品链接点击
		/// </summary>
		public string clickwebsite { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ClickWebsite]); } }
		/// <summary>
		/// 应用下载按钮点击
		/// </summary>
		public string clickdownload { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ClickDownload]); } }
		/// <summary>
		/// 电话拨打点击
		/// </summary>
		public string clickcalldy { get { return DisplayHelper.Long((Int64?)this[KeywordReportStatis.ClickCallDy]); } }
		/// <summary>
		/// 电商类直播间点击万次直播间组件点击次数
		/// </summary>
		public string livecomponentclickcount { get { return DisplayHelper.Long((Int64?)this[AccountReportStatis.LiveComponentClickCount]); } }
		/// <summary>
		/// 电商类直播间万次直播间组件点击成本
		/// </summary>
		public string livecomponentclickcost { get { return DisplayHelper.Double((double?)this[AccountReportStatis.LiveComponentClickCost]); } }
		/// <summary>
		/// 电商类直播间点击万次直播间组件点击率
		/// </summary>
		public string livecomponentclickrate { get { return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.LiveComponentClickRate]); } }
		/// <summary>
		/// 审批通过数
		/// </summary>
		public string approvalcount { get { return DisplayHelper.Long((Int64?)this[AccountReportStatis.ApprovalCount]); } }
		/// <summary>
		/// 首日贷款下单数
		/// </summary>
		public string firstrentalordercount { get { return DisplayHelper.Long((Int64?)this[AccountReportStatis.FirstRentalOrderCount]); } }
		/// <summary>
		/// 首日下单数
		/// </summary>
		public string firstordercount { get { return DisplayHelper.Long((Int64?)this[AccountReportStatis.FirstOrderCount]); } }
		/// <summary>
		/// 首日完成支付数
		/// </summary>
		public string commutefirstpaycount { get { return DisplayHelper.Long((Int64?)this[AccountReportStatis.CommuteFirstPayCount]); } }
		/// <summary>
		/// 提交实名认证数
		/// </summary>
		public string submitcertificationcount { get { return DisplayHelper.Long((Int64?)this[AccountReportStatis.SubmitCertificationCount]); } }
	}
}
