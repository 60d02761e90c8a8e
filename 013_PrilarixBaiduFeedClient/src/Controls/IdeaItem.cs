/*
 * Wraps one grid row of feed creative data and exposes each column as a property the grid can bind
 * to. Identifiers come partly from the row's database index and key, and partly from columns.
 * Text, enum-code and flag columns are turned into display strings, with empty text for missing
 * values. Report metrics are unboxed as nullable numbers and formatted through DisplayHelper. The
 * constructor resolves a local material folder once per instance, and GetImages uses that folder
 * to build file paths for images found by URL.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.IO;
using Material = QuaveNor.Baidu.Feed.Model.Material;
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	using static Prilarix.Data.V3.BaiduFeed;
	/// <summary>
	/// Every property reads the current row through the base indexer, keyed by a column definition.
	/// Nothing is cached, so each get reflects whatever the row holds at that moment.
	/// </summary>
	public class IdeaItem : ExGridDataItem
	{
		/// <summary> The platform of the row's database index, as the setting popups read it. </summary>
		public int platid => base.DBIndex.Plat;

		/// <summary>
		/// Taken from the row's database index rather than from a column, so it is always present
		/// and never null.
		/// </summary>
		public long accountid
		{
			get
			{
				return base.DBIndex.ID;
			}
		}

		public string accountname
		{
			get
			{
				// A missing column value becomes an empty string; the `default(string) ?? ""` tail
				// always evaluates to "". The same pattern repeats in the other text properties.
				object obj = base[Prilarix.Data.V3.BaiduFeed.Account.AccountName];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public long planid
		{
			get
			{
				// A missing or unconvertible plan id falls back to 0 rather than null, unlike
				// groupid, which stays null when the column is absent.
				return Prilarix.Common.MyConvert.ToLong(base[Prilarix.Data.V3.BaiduFeed.Plan.PlanId], 0L);
			}
		}

		public string planname
		{
			get
			{
				object obj = base[PlanList.PlanName];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public long? groupid
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Group.GroupId];
				// Null is kept so that callers can tell "no group" apart from group 0. GetKey
				// relies on this, because a null long? prints as an empty string.
				return (obj != null) ? new long?(Prilarix.Common.MyConvert.ToLong(obj, 0L)) : null;
			}
		}

		public string groupname
		{
			get
			{
				object obj = base[GroupList.GroupName];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public long ideaid
		{
			get
			{
				// The idea id is the first component of the row key, converted with a fallback of
				// 0.
				return Prilarix.Common.MyConvert.ToLong(base.Key[0], 0L);
			}
		}

		public string pause
		{
			get
			{
				// The raw column value, including null, is handed straight to
				// CommonTypeManager.GetPauseDesc, which produces the display text.
				return CommonTypeManager.GetPauseDesc(base[Prilarix.Data.V3.BaiduFeed.Idea.Pause]);
			}
		}

		public string name
		{
			get
			{
				object obj = base[IdeaList.Name];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string title
		{
			get
			{
				object obj = base[IdeaList.Title];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string negativereason
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.NegativeReason];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string materialstyle
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.MaterialStyle];
				// The stored code is converted to int with a fallback of 0 and looked up in the
				// 材料样式 table. A null column yields "" without any lookup.
				return (obj != null) ? BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.材料样式, new int?(Prilarix.Common.MyConvert.ToInt(obj, 0))) : (default(string) ?? "");
			}
		}

		public string ideatype
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.IdeaType];
				// The same column is read here as an int code for lookup, while isprogram compares
				// its raw value as text.
				return (obj != null) ? BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.创意样式类型, new int?(Prilarix.Common.MyConvert.ToInt(obj, 0))) : (default(string) ?? "");
			}
		}

		public string showmt
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.ShowMt];
				// Uses the same 材料样式 lookup table as materialstyle, applied to the ShowMt column.
				return (obj != null) ? BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.材料样式, new int?(Prilarix.Common.MyConvert.ToInt(obj, 0))) : (default(string) ?? "");
			}
		}

		public int? pageid
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Pageid];
				// Null stays null, so a missing page id is distinguishable from 0.
				return (obj != null) ? new int?(Prilarix.Common.MyConvert.ToInt(obj, 0)) : null;
			}
		}

		public string brand
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Brand];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string subtitle
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Subtitle];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string userportrait
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.UserPortrait];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string pictures
		{
			get
			{
				string str = (string)base[Prilarix.Data.V3.BaiduFeed.Idea.Pictures];
				// The type column is compared as raw text through isprogram, so the two members
				// agree on which rows are programmatic.
				if (isprogram)
				{
					// For programmatic rows, the Material column holds JSON, and the result is a
					// summary of element counts. Horizontal and vertical videos are added
					// together. Example: 2 single, 1 large, 0 group, 1 horizontal and 2 vertical
					// give "单图:2;大图:1;组图:0;视频:3".
					Material material = Prilarix.Common.MyJson.Deserialize<Material>(base[Prilarix.Data.V3.BaiduFeed.Idea.Material]);
					return $"单图:{material.Elements.SinglePic.Length};大图:{material.Elements.LargePic.Length};组图:{material.Elements.Package3Pic.Length};视频:{material.Elements.HorizontalVideos.Length + material.Elements.VerticalVideos.Length}";
				}
				// For other rows, the Pictures column is a JSON list of picture entries, and only
				// the first entry's Image is shown. A null or empty list yields "".
				List<PictureInfo> list = Prilarix.Common.MyJson.Deserialize<List<PictureInfo>>(str);
				if (list != null && list.Count > 0)
				{
					return list[0].Image;
				}
				return default(string) ?? "";
			}
		}

		public bool isprogram
		{
			get
			{
				// True only when the raw column value is exactly the text "程序化创意". A null value
				// compares unequal, so rows without a type count as non-programmatic.
				return (string)base[Prilarix.Data.V3.BaiduFeed.Idea.IdeaType] == "程序化创意";
			}
		}

		public double? picturewidth
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.PictureWidth];
				// A missing width stays null; any present value is converted to double with a
				// fallback of 0.0.
				return (obj != null) ? new double?(Prilarix.Common.MyConvert.ToDouble(obj, 0.0)) : null;
			}
		}

		public double? pictureheight
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.PictureHeight];
				return (obj != null) ? new double?(Prilarix.Common.MyConvert.ToDouble(obj, 0.0)) : null;
			}
		}

		public string url
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Url];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string downloadurl
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.DownloadUrl];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string videoid
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Videoid];
				// Unlike the other text properties, a missing video id returns null here rather
				// than an empty string.
				return (obj != null) ? obj.ToString() : null;
			}
		}

		public string poster
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Poster];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string naurl
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.NaUrl];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string monitorurl
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.MonitorUrl];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string exposureurl
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.ExposureUrl];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string titles
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Titles];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string singlepic
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.SinglePic];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string largepic
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.LargePic];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string package3pic
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.Package3Pic];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string horizontalvideos
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.HorizontalVideos];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string verticalvideos
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.VerticalVideos];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string brandeshop
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.BrandEshop];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string userportraiteshop
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.UserPortraitEshop];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string urleshop
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.UrlEshop];
				return (obj != null) ? obj.ToString() : (default(string) ?? "");
			}
		}

		public string isdeprecatepicturesize
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.IsDeprecatePictureSize];
				// Null maps to "", so an unset flag shows blank instead of "否".
				if (obj == null)
				{
					return default(string) ?? "";
				}
				// A present value is converted to bool with a fallback of false, then shown as "是"
				// for true and "否" for false.
				return Prilarix.Common.MyConvert.ToBool(obj, false) ? "是" : "否";
			}
		}

		public string isdeletedownloadurl
		{
			get
			{
				object obj = base[Prilarix.Data.V3.BaiduFeed.Idea.IsDeleteDownloadUrl];
				if (obj == null)
				{
					return default(string) ?? "";
				}
				return Prilarix.Common.MyConvert.ToBool(obj, false) ? "是" : "否";
			}
		}

		public string conv
		{
			get
			{
				// The cast unboxes directly, so the column must hold a boxed long or null.
				// DisplayHelper.Long then produces the text for both cases. Every count property
				// below follows the same pattern.
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Conv]);
			}
		}

		public string convcost
		{
			get
			{
				// Cost-style metrics are unboxed as double? and formatted by DisplayHelper.Double,
				// so these columns must hold a boxed double or null.
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.ConvCost]);
			}
		}

		public string convratio
		{
			get
			{
				// Ratios go through DisplayHelper.DoublePercent instead of Double, and ctr below
				// does the same.
				return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.ConvRatio]);
			}
		}

		public string display
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Display]);
			}
		}

		public string click
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Click]);
			}
		}

		public string cost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Cost]);
			}
		}

		public string cpc
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.CPC]);
			}
		}

		public string cpm
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.CPM]);
			}
		}

		public string ctr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.CTR]);
			}
		}

		public string aggrformsubmitsuccess
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrFormSubmitSuccess]);
			}
		}

		public string aggrordersubmitsuccess
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrOrderSubmitSuccess]);
			}
		}

		public string ordersubmitcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.OrderSubmitCost]);
			}
		}

		public string aggreffectiveconsults
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrEffectiveConsults]);
			}
		}

		public string highqualityconsults
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.HighqualityConsults]);
			}
		}

		public string aggrformclicksuccess
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrFormClickSuccess]);
			}
		}

		public string aggrreverseclicks
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrReverseClicks]);
			}
		}

		public string aggrconcultclicks
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrConcultClicks]);
			}
		}

		public string aggrphoneclicks
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrPhoneClicks]);
			}
		}

		public string activeconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.ActiveConversions]);
			}
		}

		public string activecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.ActiveCost]);
			}
		}

		public string appregisterconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AppRegisterConversions]);
			}
		}

		public string appregistercost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.AppRegisterCost]);
			}
		}

		public string apppayconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AppPayConversions]);
			}
		}

		public string apppaycost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.AppPayCost]);
			}
		}

		public string aggrpageviews
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrPageViews]);
			}
		}

		public string aggrtongjiconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AggrTongJiConversions]);
			}
		}

		public string effectiveclient
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.EffectiveClient]);
			}
		}

		public string effectiveclientcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.EffectiveClientCost]);
			}
		}

		public string weixincopyconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.WeiXinCopyConversions]);
			}
		}

		public string weixincopyconversionscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.WeiXinCopyConversionsCost]);
			}
		}

		public string ecbuy
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.EcBuy]);
			}
		}

		public string ecbuycost
		{
			get
			{
				// From here down, metrics are read from the IdeaReport column set instead of
				// IdeaReportConvertStatis, using the same long?/double? unboxing rules.
				return DisplayHelper.Double((double?)base[IdeaReport.EcBuyCost]);
			}
		}

		public string ecshoppingcart
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.EcShoppingCart]);
			}
		}

		public string ecshoppingcartcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.EcShoppingCartCost]);
			}
		}

		public string ecfavorite
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.EcFavorite]);
			}
		}

		public string ecfavoritecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.EcFavoriteCost]);
			}
		}

		public string ecpagearrival
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.EcPageArrival]);
			}
		}

		public string ecpagearrivalcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.EcPageArrivalCost]);
			}
		}

		public string reservedownloadconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.ReserveDownloadConversions]);
			}
		}

		public string ecpaidsuccess
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.EcPaidSuccess]);
			}
		}

		public string ecpaidsuccesscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.EcPaidSuccessCost]);
			}
		}

		public string phonedialupconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.PhoneDialUpConversions]);
			}
		}

		public string phonedialupconversionscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.PhoneDialUpConversionsCost]);
			}
		}

		public string retentions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.Retentions]);
			}
		}

		public string retentionscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.RetentionsCost]);
			}
		}

		public string keybehavior
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.KeyBehavior]);
			}
		}

		public string keybehaviorcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.KeyBehaviorCost]);
			}
		}

		public string ordersubmit
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.OrderSubmit]);
			}
		}

		public string deepordersubmitcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.DeepOrderSubmitCost]);
			}
		}

		public string aggrminiprogramformsubmit
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.AggrMiniProgramFormSubmit]);
			}
		}

		public string aggrminiprogramformsubmitcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.AggrMiniProgramFormSubmitCost]);
			}
		}

		public string mpordersuccess
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.MpOrderSuccess]);
			}
		}

		public string mpordersuccesscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.MpOrderSuccessCost]);
			}
		}

		public string mpcallbuttonclicks
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.MpCallButtonClicks]);
			}
		}

		public string mpcallbuttonclickscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.MpCallButtonClicksCost]);
			}
		}

		public string mpeffectiveconsults
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.MpEffectiveConsults]);
			}
		}

		public string mpeffectiveconsultscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.MpEffectiveConsultsCost]);
			}
		}

		public string mpthreeconsults
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.MpThreeConsults]);
			}
		}

		public string mpthreeconsultscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.MpThreeConsultsCost]);
			}
		}

		public string advisorycluecount
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.AdvisoryClueCount]);
			}
		}

		public string advisorycluecountcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.AdvisoryClueCountCost]);
			}
		}

		public string deeppagevisitconversions
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReport.DeepPageVisitConversions]);
			}
		}

		public string deeppagevisitconversionscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReport.DeepPageVisitConversionsCost]);
			}
		}

		public override string GetKey()
		{
			// Joins account, group and idea ids with underscores. Example: account 123, group 7,
			// idea 456 give "123_7_456". With a null group the middle part is empty, giving
			// "123__456".
			return accountid.ToString() + "_" + groupid.ToString() + "_" + ideaid.ToString();
		}

		/// <summary>
		/// Selects image records whose Url equals the given url from the database chosen by
		/// DBKeyHelper.GetDBIndex for the account. Each record becomes one selector item, and the
		/// local file path is built from materialPath, the MD5 and the extension. Example: MD5
		/// "abc" with extension "jpg" maps to materialPath combined with "abc.jpg".
		/// </summary>
		private List<ImageSelectorItem> GetImages(long accountid, string url)
		{
			List<ImageSelectorItem> list = new List<ImageSelectorItem>();
			Command command = ImageManage.Select(ImageManageMd5.ImageId, ImageManageMd5.MD5, ImageManageMd5.Extension, ImageManage.Width, ImageManage.Height, ImageManage.AddTime, ImageManage.ImageName, ImageManage.Url, ImageManage.Size, ImageManage.SourceType, ImageManage.ImageName);
			// An exact equality filter on the stored URL, so any difference in the URL text yields
			// no rows and an empty list.
			command.WhereBuilder = ImageManage.Url == url;
			foreach (DataReaderItem item in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(Prilarix.Common.MyConvert.ToLong(accountid, 0L))).Read())
			{
				string text = (string)item[ImageManageMd5.MD5];
				string text2 = (string)item[ImageManageMd5.Extension];
				// Height and width are read as strings and parsed with a fallback of 0. SourceType
				// is unboxed as int?, so that column must hold an int or null.
				list.Add(new ImageSelectorItem
				{
					Plat = Prilarix.Common.EPlatform.百度,
					AccountId = accountid,
					ImageId = (string)item[ImageManage.ImageId],
					Md5 = text,
					Height = Prilarix.Common.MyConvert.ToInt((string)item[ImageManage.Height], 0),
					Width = Prilarix.Common.MyConvert.ToInt((string)item[ImageManage.Width], 0),
					Image = Path.Combine(this.materialPath, text + "." + text2),
					ImageUrl = item[ImageManage.Url].ToString(),
					ImageName = (string)item[ImageManage.ImageName],
					SourceType = (int?)item[ImageManage.SourceType]
				});
			}
			return list;
		}

		/// <summary>
		/// Set once in the constructor and read only when building image file paths in GetImages.
		/// </summary>
		private string materialPath;

		/// <summary>
		/// The value is converted to double with a fallback of 0.0 and formatted with two decimals,
		/// then "%" is appended without multiplying by 100. Example: 12.3 gives "12.30%", and 0.5
		/// gives "0.50%" because "#0.00" keeps one integer digit.
		/// </summary>
		private string FormatPercent(object value)
		{
			return MyConvert.ToDouble(value, 0.0).ToString("#0.00") + "%";
		}

		public IdeaItem()
		{
			// The material folder for the 百度 platform and the default folder type is fetched
			// during construction, so every row instance makes this call before any image path is
			// built.
			this.materialPath = Prilarix.Data.V3.Baidufeed.DataManager.Methods.GetUserMaterialPathEvent(Prilarix.Common.EPlatform.百度, EForderType.默认);
		}
	}
}
