/*
 * Wraps one grid row for a QianChuan idea and turns the row's raw column values into display
 * strings for binding. Each property reads one column through the base indexer, addressed by
 * columns of the Account, Plan, Group, Idea and report tables, and falls back to a fixed
 * string-table text when the value is missing. Enum-coded columns are converted to int, cast to an
 * SDK enum and shown through the text bound to that enum value. Report metrics are unboxed and
 * formatted by DisplayHelper according to their type. The row key pairs the account id with the
 * idea id.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.ExControl;
// The SDK names these rows use; Account, Group, Plan, Idea and the lists are the tables of QianChuan.
using ECreativeMaterialModel = QuaveNor.Feed.Qianchuan.ECreativeMaterialModel;
using EIdeaOptStatus = QuaveNor.Feed.Qianchuan.EIdeaOptStatus;
using EIdeaStatus = QuaveNor.EIdeaStatus;
using EMaterialType1 = QuaveNor.EMaterialType1;
using System.Windows.Media.Imaging;

namespace Prilarix.QianChuan.Client.Controls
{
	public class IdeaItem : ExGridDataItem
	{
		private BitmapImage image;

		/// <summary>
		/// Joins the account id and the idea id with a separator taken from the string table. For
		/// account 12 and idea 345 the key is "12", then the separator, then "345", so the same
		/// idea id under two accounts yields two keys.
		/// </summary>
		public override string GetKey()
		{
		    return accountid.ToString() + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(5076) + ideaid.ToString();
		}

		/// <summary>
		/// Comes from the database index the row was loaded under, not from a column.
		/// </summary>
		public long accountid => this.DBIndex.ID;

		public string accountname
		{
			get
			{
				object obj = base[Account.AccountName];
				// Only null falls back to the string-table text; an empty value is returned as it
				// is, unlike title and ideacontent.
				return (obj != null) ? obj.ToString() : L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);
			}
		}

		public long planid
		{
			get
			{
				object obj = base[IdeaList.PlanId];
				// A missing value gives 0; the second argument is the default handed to MyConvert.
				return (obj != null) ? MyConvert.ToLong(obj, 0L) : 0L;
			}
		}

		public string planname
		{
			get
			{
				object obj = base[PlanList.PlanName];
				return (obj != null) ? obj.ToString() : L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);
			}
		}

		public string pause
		{
			get
			{
				object obj = base[Idea.Pause];
				if (obj != null)
				{
					// A code converting to 0 gets its own string-table text instead of an enum
					// lookup, so EIdeaOptStatus is consulted only for non-zero codes. For example,
					// 1 is cast and shown by its bound text.
					if ((MyConvert.ToInt(obj, 0) == 0))
					{
						return L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(7978);
					}
					return EnumExtensions.GetAttachBinderData((EIdeaOptStatus)MyConvert.ToInt(obj, 0));
				}
				return L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);
			}
		}

		public int vpause
		{
			get
			{
				// Numeric form of the column that pause decodes. A missing value gives 0 here,
				// while pause shows the fallback text for it, so this property cannot tell missing
				// from 0.
				return MyConvert.ToInt(base[Idea.Pause], 0);
			}
		}

		public string status
		{
			get
			{
				object obj = base[Idea.Status];
				// The int code is cast straight to EIdeaStatus, and a C# enum cast accepts codes
				// with no named member. The shown text then depends on GetAttachBinderData.
				return (obj != null) ? EnumExtensions.GetAttachBinderData((EIdeaStatus)MyConvert.ToInt(obj, 0)) : L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);
			}
		}

		public string creativematerialmode
		{
			get
			{
				object obj = base[Idea.CreativeMaterialMode];
				return (obj != null) ? EnumExtensions.GetAttachBinderData((ECreativeMaterialModel)MyConvert.ToInt(obj, 0)) : L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);
			}
		}

		public long groupid
		{
			get
			{
				// Read from the Group table's column, while groupname reads GroupList.
				object obj = base[Group.GroupId];
				return (obj != null) ? MyConvert.ToLong(obj, 0L) : 0L;
			}
		}

		public string groupname
		{
			get
			{
				object obj = base[GroupList.GroupName];
				return (obj != null) ? obj.ToString() : L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);
			}
		}

		/// <summary>
		/// First element of the row key, read back as a long with 0 as the default; GetKey builds
		/// on this value.
		/// </summary>
		public long ideaid => MyConvert.ToLong(base.Key[0], 0L);

		public string title
		{
			get
			{
				object obj = base[IdeaList.Title];
				// Both null and an empty string fall back to the string-table text.
				return string.IsNullOrEmpty(obj?.ToString()) ? L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912) : obj.ToString();
			}
		}

		public string ideacontent
		{
			get
			{
				object obj = base[IdeaList.IdeaContent];
				return string.IsNullOrEmpty(obj?.ToString()) ? L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912) : obj.ToString();
			}
		}

		/// <summary>
		/// Fixed string-table text, not read from the row; imageids and imageid return the same
		/// entry.
		/// </summary>
		public string creativewordids => L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(5166);

		public string imagemode
		{
			get
			{
				object obj = base[Idea.ImageMode];
				return (obj != null) ? EnumExtensions.GetAttachBinderData((EMaterialType1)MyConvert.ToInt(obj, 0)) : L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);
			}
		}

		public string imageids => L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(5166);

		public string imageid => L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(5166);

		/// <summary>
		/// Also fixed, using the same entry as the null fallbacks above.
		/// </summary>
		public string videoid => L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);

		public string thirdpartyid => L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(912);

		/// <summary>
		/// The boxed column value is unboxed with a (long?) cast. Null gives null, while a boxed
		/// value of another numeric type, such as int, throws InvalidCastException, so the column
		/// must hold a long.
		/// </summary>
		public string display => DisplayHelper.Long((long?)base[AccountReportStatis.Display]);

		public string click => DisplayHelper.Long((long?)base[AccountReportStatis.Click]);

		/// <summary>
		/// Money and cost figures follow the same unboxing rule with double? and are formatted by
		/// DisplayHelper.Double.
		/// </summary>
		public string cost => DisplayHelper.Double((double?)base[AccountReportStatis.Cost]);

		/// <summary>
		/// Ratios go through DoublePercent; ctr, convratio and playoverratio use it.
		/// </summary>
		public string ctr => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.CTR]);

		public string cpc => DisplayHelper.Double((double?)base[AccountReportStatis.CPC]);

		public string cpm => DisplayHelper.Double((double?)base[AccountReportStatis.CPM]);

		public string conv => DisplayHelper.Long((long?)base[AccountReportStatis.Conv]);

		public string convcost => DisplayHelper.Double((double?)base[AccountReportStatis.ConvCost]);

		/// <summary>
		/// Read from IdeaReportStatis while its neighbours use AccountReportStatis columns;
		/// totalplay, playduration3s and playoverratio do the same.
		/// </summary>
		public string convratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.ConvRatio]);

		public string payordercount => DisplayHelper.Long((long?)base[AccountReportStatis.PayOrderCount]);

		public string payorderamount => DisplayHelper.Double((double?)base[AccountReportStatis.PayOrderAmount]);

		public string prepayandpayorderroi => DisplayHelper.Double((double?)base[AccountReportStatis.PrepayAndPayOrderRoi]);

		public string prepayordercount => DisplayHelper.Long((long?)base[AccountReportStatis.PrepayOrderCount]);

		public string prepayorderamount => DisplayHelper.Double((double?)base[AccountReportStatis.PrepayOrderAmount]);

		public string createordercount => DisplayHelper.Long((long?)base[AccountReportStatis.CreateOrderCount]);

		public string createorderamount => DisplayHelper.Double((double?)base[AccountReportStatis.CreateOrderAmount]);

		public string createorderroi => DisplayHelper.Double((double?)base[AccountReportStatis.CreateOrderRoi]);

		public string dyfollow => DisplayHelper.Long((long?)base[AccountReportStatis.DyFollow]);

		public string dyshare => DisplayHelper.Long((long?)base[AccountReportStatis.DyShare]);

		public string dycomment => DisplayHelper.Long((long?)base[AccountReportStatis.DyComment]);

		public string dylike => DisplayHelper.Long((long?)base[AccountReportStatis.DyLike]);

		public string lubanliveentercnt => DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveEnterCnt]);

		public string livewatchoneminutecount => DisplayHelper.Long((long?)base[AccountReportStatis.LiveWatchOneMinuteCount]);

		public string livefansclubjoincnt => DisplayHelper.Long((long?)base[AccountReportStatis.LiveFansClubJoinCnt]);

		public string lubanliveslidecartclickcnt => DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveSlidecartClickCnt]);

		public string lubanliveclickproductcnt => DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveClickProductCnt]);

		public string lubanlivecommentcnt => DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveCommentCnt]);

		public string lubanlivesharecnt => DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveShareCnt]);

		public string lubanlivegiftcnt => DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveGiftCnt]);

		public string lubanlivegiftamount => DisplayHelper.Double((double?)base[AccountReportStatis.LubanLiveGiftAmount]);

		public string livepayordercostperorder => DisplayHelper.Double((double?)base[AccountReportStatis.LivePayOrderCostPerOrder]);

		public string totalplay => DisplayHelper.Long((long?)base[IdeaReportStatis.TotalPlay]);

		public string playduration3s => DisplayHelper.Long((long?)base[IdeaReportStatis.PlayDuration3s]);

		public string play25feedbreak => DisplayHelper.Long((long?)base[AccountReportStatis.Play25FeedBreak]);

		public string play50feedbreak => DisplayHelper.Long((long?)base[AccountReportStatis.Play50FeedBreak]);

		public string play75feedbreak => DisplayHelper.Long((long?)base[AccountReportStatis.Play75FeedBreak]);

		public string playover => DisplayHelper.Long((long?)base[AccountReportStatis.PlayOver]);

		public string playoverratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.PlayOverRatio]);

		/// <summary>
		/// The search cache fills the key, and ideaid reads it back through Key[0], as for the
		/// other grid rows (KeywordItem).
		/// </summary>
		public IdeaItem()
		{
		}
	}
}
