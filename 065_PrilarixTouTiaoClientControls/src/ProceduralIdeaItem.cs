/*
 * Turns one stored row of idea data into the values a grid row shows. Every getter reads the
 * inherited indexer with a column key from the JwV3Toutiao field tables, so identity, plan, group,
 * idea settings and report metrics all sit in one row. Status and flag columns become text through
 * enum lookups or "是"/"否" choices. Report columns are unboxed to Int64? or Double? and passed to
 * one of three DisplayHelper formatters. Nothing is cached, so each read reflects whatever the
 * indexer holds at that moment, and the row's values must be filled in before any property is
 * read.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using JwV3Toutiao = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Row item whose properties are all computed on read from the base indexer, DBIndex and Key.
    /// No property has a setter, so changing what a column shows means changing the stored field,
    /// not this class.
    /// </summary>
    public class ProceduralIdeaItem : ExGridDataItem
    {
		private BitmapImage bitmapImage;
		/// <summary>
		/// Builds the row key from the account and plan ids joined by an underscore; for example
		/// account 123 and plan 456 give "123_456". A missing plan id yields 0, giving "123_0". The
		/// idea id is not part of the key.
		/// </summary>
		public override string GetKey()
		{
			return accountid.ToString() + "_" + planid.ToString();
		}
		/// <summary>
		/// Account id comes from DBIndex rather than from the indexer, so it is available even when
		/// no account field has been loaded into the row.
		/// </summary>
		public Int64 accountid
		{
			get
			{
				return DBIndex.ID;
			}
		}
		/// <summary>
		/// Missing account name shows as an empty string rather than null. Most text columns below
		/// follow this pattern: a null field gives "", anything else gives its ToString().
		/// </summary>
		public string accountname
		{
			get
			{
				object param = this[JwV3Toutiao.Account.AccountName];
				if (param != null)
				{
					return param.ToString();
				}
				return "";
			}
		}
		/// <summary>
		/// Plan id is taken from the first element of Key, not from the indexer. A null first
		/// element gives 0 without calling MyConvert.ToLong; any other value is converted with 0 as
		/// the second argument.
		/// </summary>
		public Int64 planid
		{
			get
			{
				object param = Key[0];
				if (param != null)
				{
					return MyConvert.ToLong(param, 0);
				}
				return 0;
			}
		}
		/// <summary>
		/// Plan name is read with a key from the PlanList table, while the idea fields below use
		/// Idea and IdeaList keys, so the row combines fields from several tables.
		/// </summary>
		public string planname
		{
			get
			{
				object param = this[JwV3Toutiao.PlanList.PlanName];
				if (param != null)
				{
					return param.ToString();
				}
				return "";
			}
		}
		/// <summary>
		/// Material count is passed through as text with no numeric conversion, so it shows exactly
		/// as stored; a missing value shows as "".
		/// </summary>
		public string ideamaterialscount
		{
			get
			{
				object param = this[JwV3Toutiao.PlanIdea.IdeaMaterialsCount];
				if (param != null)
				{
					return param.ToString();
				}
				return "";
			}
		}
		/// <summary>
		/// A pause value of 0 is handled before the enum lookup and shows as "正常". Any other value
		/// is cast to EIdeaOperateStatus and shown through GetAttachBinderData. A missing field
		/// gives "".
		/// </summary>
		public string pause
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.Pause];
				if (param != null)
				{
					if (MyConvert.ToInt(param, 0) == 0)
					{
						return "正常";
					}
					return ((EIdeaOperateStatus)MyConvert.ToInt(param, 0)).GetAttachBinderData();
				}
				return "";
			}
		}


		/// <summary>
		/// Raw numeric form of the same pause field, for code that needs to compare the value
		/// rather than show it. Unlike pause, there is no null check here; the field value goes
		/// straight to MyConvert.ToInt with 0 as the second argument.
		/// </summary>
		public int vpause
		{
			get
			{
				return MyConvert.ToInt(this[JwV3Toutiao.Idea.Pause], 0);
			}
		}

		/// <summary>
		/// Unlike pause, there is no special case for 0. Every non-null value, 0 included, is cast
		/// to EIdeaStatus and shown through GetAttachBinderData.
		/// </summary>
		public string status
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.Status];
				if (param != null)
				{
					return ((EIdeaStatus)MyConvert.ToInt(param, 0)).GetAttachBinderData();
				}
				return "";
			}
		}
		/// <summary>
		/// Group id is read from the Group table key. A missing field gives 0, the same placeholder
		/// planid uses.
		/// </summary>
		public Int64 groupid
		{
			get
			{
				object param = this[JwV3Toutiao.Group.GroupId];
				if (param != null)
				{
					return MyConvert.ToLong(param, 0);
				}
				return 0;
			}
		}
		/// <summary>
		/// Group name comes from the GroupList table key, separate from the Group key used for
		/// groupid, so the id and name columns can be filled independently.
		/// </summary>
		public string groupname
		{
			get
			{
				object param = this[JwV3Toutiao.GroupList.GroupName];
				if (param != null)
				{
					return param.ToString();
				}
				return "";
			}
		}
		/// <summary>
		/// As with vpause, there is no null check. The field goes directly to MyConvert.ToLong with
		/// 0 as the second argument.
		/// </summary>
		public Int64 ideaid
		{
			get
			{
				return MyConvert.ToLong(this[JwV3Toutiao.Idea.IdeaId], 0);
			}
		}
		/// <summary>
		/// Title is read from the IdeaList table key and shown as stored, with "" when missing.
		/// </summary>
		public string title
		{
			get
			{
				object param = this[JwV3Toutiao.IdeaList.Title];
				if (param != null)
				{
					return param.ToString();
				}
				return "";
			}
		}
		/// <summary>
		/// Shows whether creative words are set. It gives "是" when the field is present and its
		/// text is not "[]", so a stored "[12,34]" shows "是", while "[]" or a missing field shows
		/// "否".
		/// </summary>
		public string creativewordids
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.CreativeWordIds];
				if (param != null && param.ToString() != "[]")
				{
					return "是";
				}
				return "否";
			}
		}
		/// <summary>
		/// Image mode is cast to EMaterialType1 and shown through GetAttachBinderData. A missing
		/// field gives "" rather than an enum text for 0.
		/// </summary>
		public string imagemode
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.ImageMode];
				if (param != null)
				{
					return ((EMaterialType1)MyConvert.ToInt(param, 0)).GetAttachBinderData();
				}
				return "";
			}
		}
		/// <summary>
		/// Uses the same "[]" test as creativewordids: a non-empty list text shows "是", and an
		/// empty list or a missing field shows "否".
		/// </summary>
		public string imageids
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.ImageIds];
				if (param != null && param.ToString() != "[]")
				{
					return "是";
				}
				return "否";
			}
		}
		/// <summary>
		/// Only presence is checked. Any non-null value, even 0 or an empty string, shows "是"; only
		/// a missing field shows "否".
		/// </summary>
		public string imageid
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.ImageId];
				if (param != null)
				{
					return "是";
				}
				return "否";
			}
		}
		/// <summary>
		/// Three possible outputs, unlike imageid. A missing field gives "", a value that converts
		/// to 0 gives "否", and any other value gives "是"; for example 7 shows "是" and 0 shows "否".
		/// </summary>
		public string videoid
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.Videoid];
				if (param != null)
				{
					if (MyConvert.ToInt(param, 0) == 0)
					{
						return "否";
					}
					return "是";
				}
				else
				{
					return "";
				}

			}
		}
		/// <summary>
		/// Third-party id is shown as stored text, with "" when missing.
		/// </summary>
		public string thirdpartyid
		{
			get
			{
				object param = this[JwV3Toutiao.Idea.ThirdPartyId];
				if (param != null)
				{
					return param.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// Report columns from here on unbox the stored object with a nullable cast. A null field
		/// becomes a null Int64? for DisplayHelper.Long. A non-null value must be a boxed Int64; a
		/// boxed Int32 or a string throws InvalidCastException at this cast.
		/// </summary>
		public string display
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Display]);
			}
		}
		public string click
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Click]);
			}
		}
		/// <summary>
		/// Cost uses the Double? cast and DisplayHelper.Double, so the stored value must be a boxed
		/// Double or null. A boxed Decimal or Int64 would throw on the cast.
		/// </summary>
		public string cost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.Cost]);
			}
		}
		/// <summary>
		/// Ratio-type columns, CTR among them, go through DisplayHelper.DoublePercent instead of
		/// Double. Counts use Long, amounts and costs use Double, and ratios use DoublePercent.
		/// </summary>
		public string ctr
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.CTR]);
			}
		}
		public string cpc
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.CPC]);
			}
		}
		public string cpm
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.CPM]);
			}
		}
		public string downloadfinish
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.DownloadFinish]);
			}
		}
		public string active
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Active]);
			}
		}
		public string form
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Form]);
			}
		}
		public string register
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Register]);
			}
		}
		public string conv
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Conv]);
			}
		}
		public string deepconv
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.DeepConv]);
			}
		}
		/// <summary>
		/// The only text column that returns null rather than "" when the field is missing.
		/// Otherwise the stored value's ToString() is shown unchanged, whatever type it has.
		/// </summary>
		public string updatetime
		{
			get
			{
				object param = this[JwV3Toutiao.IdeaReportStatis.UpdateTime];
				if (param != null)
				{
					return param.ToString();
				}
				return null;
			}
		}
		public string share
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Share]);
			}
		}
		public string comment
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Comment]);
			}
		}
		public string like
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Like]);
			}
		}
		public string follow
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Follow]);
			}
		}
		public string downloadstart
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.DownloadStart]);
			}
		}
		public string clickinstall
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ClickInstall]);
			}
		}
		public string install
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Install]);
			}
		}
		public string attributionnextdayopencnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AttributionNextDayOpenCnt]);
			}
		}
		public string gameaddiction
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.GameAddiction]);
			}
		}
		public string paycount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.PayCount]);
			}
		}
		public string loancompletion
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LoanCompletion]);
			}
		}
		public string preloancredit
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.PreLoanCredit]);
			}
		}
		public string loancredit
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LoanCredit]);
			}
		}
		public string inappuv
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.InAppUv]);
			}
		}
		public string inappdetailuv
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.InAppDetailUv]);
			}
		}
		public string inappcart
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.InAppCart]);
			}
		}
		public string inapppay
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.InAppPay]);
			}
		}
		public string inapporder
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.InAppOrder]);
			}
		}
		public string phone
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Phone]);
			}
		}
		public string mapsearch
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.MapSearch]);
			}
		}
		public string button
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Button]);
			}
		}
		public string view
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.View]);
			}
		}
		public string download
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Download]);
			}
		}
		public string qq
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Qq]);
			}
		}
		public string lottery
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Lottery]);
			}
		}
		public string vote
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Vote]);
			}
		}
		public string message
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Message]);
			}
		}
		public string redirect
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Redirect]);
			}
		}
		public string consult
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Consult]);
			}
		}
		public string wechat
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Wechat]);
			}
		}
		public string phoneconfirm
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.PhoneConfirm]);
			}
		}
		public string phoneconnect
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.PhoneConnect]);
			}
		}
		public string consulteffective
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ConsultEffective]);
			}
		}
		public string coupon
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Coupon]);
			}
		}
		public string couponsinglepage
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.CouponSinglePage]);
			}
		}
		/// <summary>
		/// Video play counts such as total, valid and the 25/50/75/100 percent breakpoints are
		/// counts, so they use the Int64? cast and DisplayHelper.Long.
		/// </summary>
		public string totalplay
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.TotalPlay]);
			}
		}
		public string validplay
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ValidPlay]);
			}
		}
		public string play25feedbreak
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Play25FeedBreak]);
			}
		}
		public string play50feedbreak
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Play50FeedBreak]);
			}
		}
		public string play75feedbreak
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Play75FeedBreak]);
			}
		}
		public string play100feedbreak
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Play100FeedBreak]);
			}
		}
		/// <summary>
		/// An average play time per play is not a whole count, so it uses the Double? cast and
		/// DisplayHelper.Double even though it sits among the play counters.
		/// </summary>
		public string averageplaytimeperplay
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AveragePlayTimePerPlay]);
			}
		}
		public string wifiplay
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.WifiPlay]);
			}
		}
		public string playdurationsum
		{
			get
			{
				// Summed play duration is also read as Double, so it must be stored as a boxed
				// Double, not as an integer total.
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.PlayDurationSum]);
			}
		}
		public string advancedcreativephoneclick
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AdvancedCreativePhoneClick]);
			}
		}
		public string advancedcreativecounselclick
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AdvancedCreativeCounselClick]);
			}
		}
		public string advancedcreativeformclick
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AdvancedCreativeFormClick]);
			}
		}
		public string advancedcreativecouponaddition
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AdvancedCreativeCouponAddition]);
			}
		}
		public string homevisited
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.HomeVisited]);
			}
		}
		public string ieschallengeclick
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.IesChallengeClick]);
			}
		}
		public string iesmusicclick
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.IesMusicClick]);
			}
		}
		public string locationclick
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LocationClick]);
			}
		}
		public string shopping
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.Shopping]);
			}
		}
		/// <summary>
		/// Conversion ratio uses DoublePercent. The cost columns that follow (shopping, conversion,
		/// activation, registration) use plain Double.
		/// </summary>
		public string convratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.ConvRatio]);
			}
		}
		public string shoppingcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.ShoppingCost]);
			}
		}
		public string convcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.ConvCost]);
			}
		}
		public string activecost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.ActiveCost]);
			}
		}
		public string registercost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.RegisterCost]);
			}
		}
		public string registerratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.RegisterRatio]);
			}
		}
		public string shoppingratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.ShoppingRatio]);
			}
		}
		public string deepconvratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.DeepConvRatio]);
			}
		}
		public string deepconvcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.DeepConvCost]);
			}
		}
		public string downloadstartratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.DownloadStartRatio]);
			}
		}
		public string downloadstartcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.DownloadStartCost]);
			}
		}
		public string downloadratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.DownloadRatio]);
			}
		}
		public string downloadcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.DownloadCost]);
			}
		}
		public string installcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.InstallCost]);
			}
		}
		public string installratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.InstallRatio]);
			}
		}
		public string activeratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.ActiveRatio]);
			}
		}
		public string attributionconvert
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AttributionConvert]);
			}
		}
		public string attributiondeepconvert
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AttributionDeepConvert]);
			}
		}
		public string attributionconvertcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionConvertCost]);
			}
		}
		public string attributiondeepconvertcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionDeepConvertCost]);
			}
		}
		public string attributionnextdayopencost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionNextDayOpenCost]);
			}
		}
		public string attributionnextdayopenratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionNextDayOpenRatio]);
			}
		}
		public string attributionwechatlogin30dcount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AttributionWechatLogin30dCount]);
			}
		}
		public string wechatlogincount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.WechatLoginCount]);
			}
		}
		/// <summary>
		/// The Luban live group mixes types: the pay order cost and the gift amount are Double,
		/// while order, click, gift, share, comment, follow and enter counts are Int64. Each stored
		/// field must match the cast used here.
		/// </summary>
		public string lubanlivepayorderstatcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.LubanLivePayOrderStatCost]);
			}
		}
		public string lubanlivepayordercount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLivePayOrderCount]);
			}
		}
		public string lubanliveclickproductcnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveClickProductCnt]);
			}
		}
		public string lubanliveslidecartclickcnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveSlidecartClickCnt]);
			}
		}
		public string lubanlivegiftamount
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveGiftAmount]);
			}
		}
		public string lubanlivegiftcnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveGiftCnt]);
			}
		}
		public string lubanlivesharecnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveShareCnt]);
			}
		}
		public string lubanlivecommentcnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveCommentCnt]);
			}
		}
		public string livefansclubjoincnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LiveFansClubJoinCnt]);
			}
		}
		public string lubanlivefollowcnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveFollowCnt]);
			}
		}
		public string livewatchoneminutecount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LiveWatchOneMinuteCount]);
			}
		}
		public string lubanliveentercnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanLiveEnterCnt]);
			}
		}
		/// <summary>
		/// Order ROI goes through DisplayHelper.Double, not DoublePercent, so it is shown as a
		/// plain number rather than as a percentage.
		/// </summary>
		public string lubanorderroi
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.LubanOrderRoi]);
			}
		}
		public string lubanorderstatamount
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.LubanOrderStatAmount]);
			}
		}
		public string lubanordercnt
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.LubanOrderCnt]);
			}
		}
		public string poiaddressclick
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.PoiAddressClick]);
			}
		}
		public string poicollect
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.PoiCollect]);
			}
		}
		public string redirecttoshop
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.RedirectToShop]);
			}
		}
		public string attributiongamepay7dcount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AttributionGamePay7dCount]);
			}
		}
		public string attributiongamepay7dcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionGamePay7dCost]);
			}
		}
		public string attributionactivepay7dpercount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AttributionActivePay7dPerCount]);
			}
		}
		public string gameaddictioncost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.GameAddictionCost]);
			}
		}
		/// <summary>
		/// This ratio column, like the other ratio columns, uses DoublePercent; the key name is
		/// read exactly as declared in IdeaReportStatis.
		/// </summary>
		public string gameaddictionration
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.GameAddictionRation]);
			}
		}
		public string activepaycost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.ActivePayCost]);
			}
		}
		public string activepayratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.ActivePayRatio]);
			}
		}
		public string loancompletioncost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.LoanCompletionCost]);
			}
		}
		public string loancompletionratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.LoanCompletionRatio]);
			}
		}
		public string preloancreditcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.PreLoanCreditCost]);
			}
		}
		public string loancreditcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.LoanCreditCost]);
			}
		}
		public string loancreditratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.LoanCreditRatio]);
			}
		}
		public string gamepaycost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.GamePayCost]);
			}
		}
		public string gamepaycount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.GamePayCount]);
			}
		}
		public string wechatlogincost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.WechatLoginCost]);
			}
		}
		public string attributionwechatlogin30dcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionWechatLogin30dCost]);
			}
		}
		public string wechatfirstpaycount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.WechatFirstPayCount]);
			}
		}
		public string attributionwechatfirstpay30dcount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AttributionWechatFirstPay30dCount]);
			}
		}
		public string wechatfirstpaycost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.WechatFirstPayCost]);
			}
		}
		public string attributionwechatfirstpay30dcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionWechatFirstPay30dCost]);
			}
		}
		public string wechatfirstpayratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.WechatFirstPayRatio]);
			}
		}
		public string attributionwechatfirstpay30dratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionWechatFirstPay30dRatio]);
			}
		}
		public string wechatpayamount
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.WechatPayAmount]);
			}
		}
		public string attributionwechatpay30damount
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionWechatPay30dAmount]);
			}
		}
		/// <summary>
		/// The 30-day pay ROI, like lubanorderroi, uses DisplayHelper.Double rather than
		/// DoublePercent.
		/// </summary>
		public string attributionwechatpay30droi
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.AttributionWechatPay30dRoi]);
			}
		}
		public string phoneeffective
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.PhoneEffective]);
			}
		}
		public string validplaycost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.IdeaReportStatis.ValidPlayCost]);
			}
		}
		public string validplayratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.ValidPlayRatio]);
			}
		}
		public string wifiplayratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.WifiPlayRatio]);
			}
		}
		/// <summary>
		/// Play-over ratio belongs to the DoublePercent group along with the valid-play and
		/// wifi-play ratios above it.
		/// </summary>
		public string playoverratio
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.IdeaReportStatis.PlayOverRatio]);
			}
		}
		public string advancedcreativeformsubmit
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.AdvancedCreativeFormSubmit]);
			}
		}
		public string cardshow
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.CardShow]);
			}
		}
		public string messageaction
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.MessageAction]);
			}
		}
		public string clicklandingpage
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ClickLandingPage]);
			}
		}
		public string clickshopwindow
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ClickShopwindow]);
			}
		}
		public string clickwebsite
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ClickWebsite]);
			}
		}
		public string clickdownload
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ClickDownload]);
			}
		}
		/// <summary>
		/// Last column read with an IdeaReportStatis key; the properties after it switch to another
		/// table.
		/// </summary>
		public string clickcalldy
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.IdeaReportStatis.ClickCallDy]);
			}
		}

		/// <summary>
		/// This property and the ones after it read keys from AccountReportStatis rather than
		/// IdeaReportStatis. They only show values when the row has been filled with fields under
		/// those account-report keys.
		/// </summary>
		public string livecomponentclickcount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.AccountReportStatis.LiveComponentClickCount]);
			}
		}
		public string livecomponentclickcost
		{
			get
			{
				return DisplayHelper.Double((Double?)this[JwV3Toutiao.AccountReportStatis.LiveComponentClickCost]);
			}
		}
		/// <summary>
		/// Click rate from the account report table follows the same rule as the idea ratios: a
		/// boxed Double or null, shown through DoublePercent.
		/// </summary>
		public string livecomponentclickrate
		{
			get
			{
				return DisplayHelper.DoublePercent((Double?)this[JwV3Toutiao.AccountReportStatis.LiveComponentClickRate]);
			}
		}
		public string approvalcount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.AccountReportStatis.ApprovalCount]);
			}
		}
		public string firstrentalordercount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.AccountReportStatis.FirstRentalOrderCount]);
			}
		}
		public string firstordercount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.AccountReportStatis.FirstOrderCount]);
			}
		}
		public string commutefirstpaycount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.AccountReportStatis.CommuteFirstPayCount]);
			}
		}
		/// <summary>
		/// Certification submissions are a count, unboxed as Int64? and shown through
		/// DisplayHelper.Long. A null field passes null to the formatter rather than throwing.
		/// </summary>
		public string submitcertificationcount
		{
			get
			{
				return DisplayHelper.Long((Int64?)this[JwV3Toutiao.AccountReportStatis.SubmitCertificationCount]);
			}
		}

	}
}
