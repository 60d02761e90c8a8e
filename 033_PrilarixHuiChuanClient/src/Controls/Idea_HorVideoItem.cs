/*
 * Wraps one grid row for a horizontal-video idea and exposes each of its columns as a named,
 * display-ready property. Each property reads its column through the base-class indexer on every
 * access and converts it to text, a number or a flag. Empty cells become an empty string or 0, and
 * coded columns become enum descriptions. Error codes become messages through ErrorManager, and
 * report metrics are formatted by DisplayHelper. The only state kept between reads is the cached
 * image path behind pic1img, and the row key is built from accountid and ideaid.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System.Collections.Generic;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class Idea_HorVideoItem : ExGridDataItem
    {
		/// <summary>
		/// Builds the row key by joining the account id and the idea id with an underscore, so
		/// account 12 with idea 345 gives "12_345". Ideas with the same id under different accounts
		/// therefore get different keys.
		/// </summary>
		public override string GetKey()
		{
			return accountid.ToString() + "_" + ideaid.ToString();
		}

		/// <summary>
		/// Taken from DBIndex.ID rather than from a column, so it never depends on which columns
		/// the row holds.
		/// </summary>
		public long accountid { 
			get {
				return DBIndex.ID;
			} 
		}
		public string accountname { 
			get {
				// Each text column follows the same rule: a cell whose Value is null gives an
				// empty string rather than null, so bindings never see null for these fields.
				var val= this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
				return val.Value==null?"":val.ToString();
			} 
		}
		public long planid { 
			get {
				var val= this[PlanList.PlanId];
				// A missing cell gives 0 without calling the converter, and a present cell is
				// converted with 0 passed as the default.
				return val.Value == null ? 0 : MyConvert.ToLong(val,0);
			} 
		}
		public string planname { 
			get {
				var val= this[PlanEditor.PlanName];
				return val.Value==null?"":val.ToString();
			} 
		}
		public string objectivetype { 
			get {
				// A nullable int keeps a missing cell apart from a stored 0. Missing gives an
				// empty string, while a stored 0 is cast to EObjectiveType and shown through its
				// description.
				int? val = null;
				var temp= this[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType];
				if (temp.Value != null) { val = MyConvert.ToInt(temp, 0); }
				return val == null ? "" : ((EObjectiveType)val).ToDesc();
			} 
		}
		public long groupid { 
			get {
				var val= this[Prilarix.Data.V3.HuiChuan.Group.GroupId];
				return val.Value == null ? 0 : MyConvert.ToLong(val,0);
			} 
		}
		public string subtitle { 
			get {
				var val= this[Prilarix.Data.V3.HuiChuan.Idea.SubTitle];
				return val.Value == null ? "" : val.ToString();
			} 
		}
		public string source { 
			get {
				var val= this[IdeaHorVideoEditor.Source];
				return val.Value==null?"":val.ToString();
			} 
		}
		public int editortag { 
			get {
				// Unlike the text columns, this cell is cast straight to int with no check on
				// Value.
				return (int)this[IdeaHorVideoEditor.EditorTag];
			} 
		}
		public int commoneditortag { 
			get {
				return (int)this[IdeaHorVideoEditor.CommonEditorTag];
			} 
		}
		public string localstatus { 
			get {
				StringBuilder sbs = new StringBuilder();
				// The cell holds a JSON list of status entries. Each entry's ErrorCode becomes one
				// message line for the Huichuan platform, with an empty string passed as the
				// fallback text. A null or empty list adds nothing.
				var lst = MyJson.Deserialize<List<LocalStatusModel>>((string)this[IdeaHorVideoEditor.LocalStatus]);
				if (lst != null && lst.Count > 0)
				{
					for (int i = 0; i < lst.Count; i++)
					{
                        sbs.AppendLine( ErrorManager.GetErrorMessage(EPlatform.Huichuan, lst[i].ErrorCode, ""));
					}
				}
				// The repeat message is appended last. For example, two error codes plus a
				// non-zero repeat tag give three lines, and a row with neither gives an empty
				// string.
				if (!string.IsNullOrEmpty(repeattag)) {
					sbs.AppendLine(repeattag);
				}
				return sbs.ToString();
			} 
		}
		public string repeattag { 
			get {
				// A tag of 0 means there is nothing to report, and the getter returns null.
				// localstatus relies on this null to skip the repeat line.
				if ((int)this[IdeaHorVideoEditor.RepeatTag] != 0)
				{
					// The same cell is read again, this time as a long, to look up its message in
					// ErrorManager.
					return ErrorManager.GetErrorMessage(EPlatform.Huichuan, (long)this[IdeaHorVideoEditor.RepeatTag], "");
				}
				return null;
			} 
		}
		public string groupname { 
			get {
				var val= this[GroupEditor.GroupName];
				return val.Value==null?"":val.ToString();
			} 
		}
		public long ideaid {
            get
            {
				// The idea id is the first element of the row's Key, converted with 0 passed as
				// the default.
				return MyConvert.ToLong(Key[0], 0);
            }
        }
		public string title { 
			get {
				var val= this[IdeaList.Title];
				return val.Value == null ? "" : val.ToString();
			} 
		}
		/// <summary>
		/// Holds the last full image path that was resolved, so later reads can return it without
		/// another lookup.
		/// </summary>
		string pic1ImgFile;
		public string pic1img { 
			get {
				var val= this[IdeaHorVideoEditor.Pic1Img];
				// When the cell has a value, it is resolved through BIdea against this account and
				// the cached path is replaced. When the cell is empty, the earlier cached path, or
				// null if none was ever resolved, is returned.
				if (val.Value != null) {
					var item = BIdea.GetImageFileItem(accountid, val.ToString());
					// A failed lookup returns null but leaves the earlier cached path in place. A
					// later read with an empty cell will return that earlier path.
					if (item == null) {
						return null;
					}
					pic1ImgFile = item.FileFullFile;
				}
				return pic1ImgFile;
			} 
		}
		public string videourl { 
			get {
				var val= this[MaterialMcVideo.VideoUrl];
                // Both a null cell and a cell whose text is empty give an empty string. Any other
                // value is returned as its text.
                return val.Value == null || val.ToString() == "" ? "" : val.ToString(); 
			} 
		}
		public string style { 
			get {
				int? val = null;
				var temp= this[IdeaHorVideoEditor.Style];
				if (temp.Value != null) val = MyConvert.ToInt(temp,0);
				// Uses the same nullable pattern as objectivetype, mapping a present value onto
				// EIdeaStyle and its description.
				return val == null ? "" : ((EIdeaStyle)val).ToDesc();
			} 
		}
		public string state { 
			get {
				int? val = null;
				var temp= this[IdeaHorVideoEditor.State];
				if (temp.Value != null) val = MyConvert.ToInt(temp,0);
				// EIdeaStatus here is the alias declared at the top of the file, so the cast
				// always targets the type in Prilarix.HuiChuan.Common.
				return val == null ? "" : ((EIdeaStatus)val).ToDesc();
			} 
		}
		public string pause {
            get
            {
				// The raw cell, which may be empty, is handed to CommonTypeManager, and all of the
				// wording comes from there.
				return CommonTypeManager.GetPauseDesc(this[IdeaHorVideoEditor.Pause]);
			}
        }
		public bool vpause { 
			get {
				// Reads the pause column of the group, not the idea-level pause that the pause
				// property shows.
				var val= this[Prilarix.Data.V3.HuiChuan.Group.Pause];
				// Only a value that converts to 1 gives true. An empty cell, 0 or any other number
				// gives false.
				return MyConvert.ToInt(val,0)==1;
			} 
		}
		public string display { 
			get {
				// Count metrics from here on are unboxed as long? so that an empty cell reaches
				// DisplayHelper.Long as null. How null and numbers are shown is decided there.
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Display]);
			} 
		}
		public string click { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Click]);
			} 
		}
		/// <summary>
		/// Money-like metrics such as cost, cpc and cpm are unboxed as double? and formatted with
		/// DisplayHelper.Double.
		/// </summary>
		public string cost { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Cost]);
			} 
		}
		/// <summary>
		/// Rate metrics go through DoublePercent instead of Double. In this file that covers ctr,
		/// every _cvr field except video_viewtimecvr, and the two attachcreative ctr fields.
		/// </summary>
		public string ctr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CTR]);
			} 
		}
		public string cpc { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPC]);
			} 
		}
		public string cpm { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPM]);
			} 
		}
		public string deepbindingconversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DeepBindingConversion]);
			} 
		}
		public string bindingconversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.BindingConversion]);
			} 
		}
		public string downloadcreate_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DownloadCreate_conversion]);
			} 
		}
		public string downloaded_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Downloaded_conversion]);
			} 
		}
		public string activate_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Activate_conversion]);
			} 
		}
		public string completeregistrationapi_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistrationApi_conversion]);
			} 
		}
		public string addtocartapi_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCartApi_conversion]);
			} 
		}
		public string purchaseapi_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PurchaseApi_conversion]);
			} 
		}
		public string retained_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Retained_conversion]);
			} 
		}
		public string viewcontent_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ViewContent_conversion]);
			} 
		}
		public string search_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Search_conversion]);
			} 
		}
		public string formsubmit_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.FormSubmit_conversion]);
			} 
		}
		public string phone_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Phone_conversion]);
			} 
		}
		public string download_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Download_conversion]);
			} 
		}
		public string addtocart_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCart_conversion]);
			} 
		}
		public string addtowishlist_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToWishlist_conversion]);
			} 
		}
		public string initiatecheckout_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.InitiateCheckout_conversion]);
			} 
		}
		public string purchase_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Purchase_conversion]);
			} 
		}
		public string completeregistration_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistration_conversion]);
			} 
		}
		public string consult_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Consult_conversion]);
			} 
		}
		public string other_conversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Other_conversion]);
			} 
		}
		public string scheme_schemenum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Scheme_schemeNum]);
			} 
		}
		public string attachcreative_phoneclick { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_phoneClick]);
			} 
		}
		public string attachcreative_formsubmit { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_formSubmit]);
			} 
		}
		/// <summary>
		/// The seven-day and daily cost-state fields are all formatted as long counts, including
		/// sevendayconsume.
		/// </summary>
		public string sevendayconsume { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConsume]);
			} 
		}
		public string sevendayconversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConversion]);
			} 
		}
		public string sevendaycoststate { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayCostState]);
			} 
		}
		public string sevendaydeepconversion { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayDeepConversion]);
			} 
		}
		public string daycoststate { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DayCostState]);
			} 
		}
		/// <summary>
		/// In this block, acceptamount, amount and paidrate use plain Double formatting, and
		/// paidstate is formatted as a long count. paidrate is not sent through DoublePercent.
		/// </summary>
		public string acceptamount { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AcceptAmount]);
			} 
		}
		public string paidstate { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PaidState]);
			} 
		}
		public string amount { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Amount]);
			} 
		}
		public string paidrate { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PaidRate]);
			} 
		}
		/// <summary>
		/// The video play counts, from total plays through each completion quartile to full plays,
		/// are all long counts.
		/// </summary>
		public string video_playnum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_playNum]);
			} 
		}
		public string video_effectplaynum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_effectPlayNum]);
			} 
		}
		public string video_p25playnum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p25PlayNum]);
			} 
		}
		public string video_p50playnum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p50PlayNum]);
			} 
		}
		public string video_p75playnum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p75PlayNum]);
			} 
		}
		public string video_p90playnum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p90PlayNum]);
			} 
		}
		public string video_p100playnum { 
			get {
				return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p100PlayNum]);
			} 
		}
		/// <summary>
		/// This ratio uses plain Double formatting, unlike the other _cvr fields, which use
		/// DoublePercent.
		/// </summary>
		public string video_viewtimecvr { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_viewTimeCvr]);
			} 
		}
		/// <summary>
		/// From here the conversion metrics come in pairs for each conversion type. The _cvr field
		/// is shown as a percentage and the _cpa field as a plain double.
		/// </summary>
		public string bindingcvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.BindingCvr]);
			} 
		}
		public string bindingcpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.BindingCpa]);
			} 
		}
		public string deepbindingcvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DeepBindingCvr]);
			} 
		}
		public string deepbindingcpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DeepBindingCpa]);
			} 
		}
		public string downloadcreate_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DownloadCreate_cvr]);
			} 
		}
		public string downloadcreate_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DownloadCreate_cpa]);
			} 
		}
		public string downloaded_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Downloaded_cvr]);
			} 
		}
		public string downloaded_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Downloaded_cpa]);
			} 
		}
		public string activate_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Activate_cvr]);
			} 
		}
		public string activate_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Activate_cpa]);
			} 
		}
		public string completeregistrationapi_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cvr]);
			} 
		}
		public string completeregistrationapi_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cpa]);
			} 
		}
		public string addtocartapi_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCartApi_cvr]);
			} 
		}
		public string addtocartapi_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCartApi_cpa]);
			} 
		}
		public string purchaseapi_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.PurchaseApi_cvr]);
			} 
		}
		public string purchaseapi_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PurchaseApi_cpa]);
			} 
		}
		public string retained_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Retained_cvr]);
			} 
		}
		public string retained_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Retained_cpa]);
			} 
		}
		public string viewcontent_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.ViewContent_cvr]);
			} 
		}
		public string viewcontent_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ViewContent_cpa]);
			} 
		}
		public string search_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Search_cvr]);
			} 
		}
		public string search_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Search_cpa]);
			} 
		}
		public string formsubmit_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.FormSubmit_cvr]);
			} 
		}
		public string formsubmit_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.FormSubmit_cpa]);
			} 
		}
		public string phone_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Phone_cvr]);
			} 
		}
		public string phone_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Phone_cpa]);
			} 
		}
		public string download_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Download_cvr]);
			} 
		}
		public string download_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Download_cpa]);
			} 
		}
		public string addtocart_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCart_cvr]);
			} 
		}
		public string addtocart_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCart_cpa]);
			} 
		}
		public string addtowishlist_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToWishlist_cvr]);
			} 
		}
		public string addtowishlist_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToWishlist_cpa]);
			} 
		}
		public string initiatecheckout_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.InitiateCheckout_cvr]);
			} 
		}
		public string initiatecheckout_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.InitiateCheckout_cpa]);
			} 
		}
		public string purchase_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Purchase_cvr]);
			} 
		}
		public string purchase_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Purchase_cpa]);
			} 
		}
		public string completeregistration_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistration_cvr]);
			} 
		}
		public string completeregistration_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistration_cpa]);
			} 
		}
		public string consult_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Consult_cvr]);
			} 
		}
		public string consult_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Consult_cpa]);
			} 
		}
		public string other_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Other_cvr]);
			} 
		}
		public string other_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Other_cpa]);
			} 
		}
		public string scheme_cvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Scheme_cvr]);
			} 
		}
		public string scheme_cpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Scheme_cpa]);
			} 
		}
		/// <summary>
		/// The seven-day pairs keep the same rule, with the cvr field as a percentage and the cpa
		/// field as a plain double.
		/// </summary>
		public string sevendaycvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayCvr]);
			} 
		}
		public string sevendaycpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayCpa]);
			} 
		}
		public string sevendaydeepcvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayDeepCvr]);
			} 
		}
		public string sevendaydeepcpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayDeepCpa]);
			} 
		}
		/// <summary>
		/// The video effect-play and finish-play pairs use the same percentage and plain-double
		/// split as the conversion pairs above.
		/// </summary>
		public string video_effectplaycvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_effectPlayCvr]);
			} 
		}
		public string video_effectplaycpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_effectPlayCpa]);
			} 
		}
		public string video_finishplaycvr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_finishPlayCvr]);
			} 
		}
		public string video_finishplaycpa { 
			get {
				return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_finishPlayCpa]);
			} 
		}
		/// <summary>
		/// Both attachcreative ctr fields at the end are shown as percentages. Their matching click
		/// and form counts earlier in the file are plain long counts.
		/// </summary>
		public string attachcreative_phonectr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_phoneCtr]);
			} 
		}
		public string attachcreative_formctr { 
			get {
				return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_formCtr]);
			} 
		}
	}
}
