/*
 * Turns one grid row of advanced golden-zone creative data into display values. Every property
 * reads a cell through the inherited ExGridDataItem indexer, keyed by column descriptors from the
 * HuiChuan data classes. Nothing is cached, so each value is worked out again on every read. Text
 * cells fall back to "-" when null and id cells fall back to 0. Report metrics go through
 * DisplayHelper by kind: counts through Long, amounts through Double, rates through DoublePercent.
 * GetKey joins the account and idea ids, and localstatus merges the row's error codes with the
 * repeat tag into one multi-line message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using QuaveNor;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// Holds no fields of its own; all state lives in the base row, so every getter is a pure read
    /// of the current cell values.
    /// </summary>
    public class SEMSeniorGoldenzoneItem : ExGridDataItem
    {
		/// <summary>
		/// Builds a composite key from two ids, because an idea id alone is only taken as unique
		/// within its account; for example, account 1001 with idea 55 gives "1001|55".
		/// </summary>
		public override string GetKey()
		{
			return this.accountid.ToString() + "|" + this.ideaid;
		}
		/// <summary>
		/// Produces the status text shown for the row, one line per problem: first one message for
		/// each stored error code, then the repeat-tag message if there is one.
		/// </summary>
		public string localstatus
		{
			get
			{
				StringBuilder ret = new StringBuilder();
				// The LocalStatus cell holds a JSON array of status entries; each entry
				// contributes only its ErrorCode, which is looked up against the BelnoDexFeed
				// platform's message table.
				var statusmodel = MyJson.Deserialize<List<LocalStatusModel>>((string)base[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus]);
				// A null result or an empty list skips the loop, so a row with no recorded errors
				// can still show its repeat-tag message below.
				if (statusmodel != null && statusmodel.Count > 0)
				{
					for (int i = 0; i < statusmodel.Count; i++)
					{
						// AppendLine ends every message with a newline, so two error codes produce
						// two lines and the text always ends with a line break.
						ret.AppendLine(ErrorManager.GetErrorMessage(EPlatform.BelnoDexFeed, statusmodel[i].ErrorCode, ""));
					}
				}
				// The repeat tag is checked through the repeattag property, which returns null for
				// a zero tag, so no blank line is added in that case.
				if (!string.IsNullOrEmpty(repeattag))
				{
					ret.AppendLine(repeattag);
				}
				// Returns an empty string, not "-", when there are neither error entries nor a
				// repeat tag.
				return ret.ToString();
			}
		}
		/// <summary>
		/// Returns the message for the row's repeat tag, or null when the stored tag is zero;
		/// localstatus relies on that null to leave the line out.
		/// </summary>
		public string repeattag
		{
			get
			{
				// The cell is unboxed as int for the zero test and as long for the lookup, so
				// these casts put a type requirement on what the RepeatTag cell holds.
				if ((int)base[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag] != 0)
				{
					return ErrorManager.GetErrorMessage(EPlatform.BelnoDexFeed, (long)base[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag], "");
				}
				return null;
			}
		}
		/// <summary>
		/// Returns the raw EditorTag value; the cell must hold a boxed int, since a null or another
		/// numeric type fails the cast.
		/// </summary>
		public int tag
		{
			get
			{
				return (int)base[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag];
			}
		}
		/// <summary>
		/// Taken from the row's DBIndex rather than from a column, so it is always available, even
		/// when the account-name cell is empty.
		/// </summary>
		public long accountid
		{
			get
			{
				return this.DBIndex.ID;
			}
		}
		/// <summary>
		/// Missing account names show as "-". A stored empty string is returned as-is, because only
		/// null triggers the fallback.
		/// </summary>
		public string accountname
		{
			get
			{
				object temp = base[Prilarix.Data.V3.HuiChuan.Account.AccountName];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Reads the id from the PlanList column set, while planname reads from PlanEditor; a row
		/// can therefore carry an id without a name, or the reverse.
		/// </summary>
		public long planid
		{
			get
			{
				object temp = base[PlanList.PlanId];
				if (temp != null)
				{
					return MyConvert.ToLong(temp, 0L);
				}
				// A null cell short-circuits to 0 before MyConvert is called.
				return 0;
			}
		}
		/// <summary>
		/// Same null-to-"-" rule as the other text columns.
		/// </summary>
		public string planname
		{
			get
			{
				object temp = base[PlanEditor.PlanName];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Same pattern as planid: the GroupList id column gives 0 when the cell is null.
		/// </summary>
		public long groupid
		{
			get
			{
				object temp = base[GroupList.GroupId];
				if (temp != null)
				{
					return MyConvert.ToLong(temp, 0L);
				}
				return 0;
			}
		}
		/// <summary>
		/// Reads from the GroupEditor column set, not from GroupList, which supplies groupid.
		/// </summary>
		public string groupname
		{
			get
			{
				object temp = base[GroupEditor.GroupName];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// The idea id is the first element of the row's Key, converted to long; GetKey uses this
		/// value for its second part.
		/// </summary>
		public long ideaid
		{
			get
			{
				return MyConvert.ToLong(this.Key[0], 0L);
			}
		}
		/// <summary>
		/// Passes the raw Pause cell, null included, straight to CommonTypeManager, which decides
		/// the wording.
		/// </summary>
		public string pause
		{
			get
			{
				return CommonTypeManager.GetPauseDesc(base[SEMSeniorGoldenzoneEditor.Pause]);
			}
		}
		/// <summary>
		/// Unboxes the cell as int before casting it to EShowMode. Unlike the text columns there is
		/// no null fallback, so the cell must hold an int.
		/// </summary>
		public string showmode
		{
			get
			{
				return CommonEnumExtensions.ToDesc((EShowMode)(int)base[SEMSeniorGoldenzoneEditor.ShowMode]);
			}
		}
		/// <summary>
		/// Maps the idea status code to its enum description, or "-" when no status is stored.
		/// </summary>
		public string state
		{
			get
			{
				int? status = null;
				// Reads the cell's Value member rather than the cell itself; the status stays null
				// only when that Value is null.
				object temp2 = base[SEMSeniorGoldenzoneEditor.State].Value;
				if (temp2 != null)
				{
					// Any non-null Value is converted through MyConvert.ToInt; the 0 passed here
					// is the second argument of that call.
					status = MyConvert.ToInt(temp2, 0);
				}
				if (status != null)
				{
					// The number is cast straight to EIdeaStatus with no range check, so for
					// example a stored 1 is described as (EIdeaStatus)1.
					return CommonEnumExtensions.ToDesc((EIdeaStatus)status.Value);
				}
				return "-";
			}
		}
		/// <summary>
		/// Headline text of the creative, or "-" when the cell is null.
		/// </summary>
		public string title
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Title];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Description text, with the same null-to-"-" rule.
		/// </summary>
		public string desctext
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Desctext];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Display URL text as stored; it is not checked or normalized here.
		/// </summary>
		public string showurl
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Showurl];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Landing URL as stored, or "-" when absent.
		/// </summary>
		public string targeturl
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Targeturl];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// The layout has three headings, h1_1 to h1_3. Each heading is followed by three text/URL
		/// pairs named subpathtext_h_n and subpathurl_h_n, where h is the heading and n is the
		/// position under it.
		/// </summary>
		public string h1_1
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.H1_1];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// First sub-link under heading 1: this is its text, and subpathurl_1_1 is its target.
		/// </summary>
		public string subpathtext_1_1
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_1_1];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_1_1
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_1_1];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Second text/URL pair under heading 1.
		/// </summary>
		public string subpathtext_1_2
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_1_2];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_1_2
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_1_2];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Third and last text/URL pair under heading 1.
		/// </summary>
		public string subpathtext_1_3
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_1_3];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_1_3
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_1_3];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Second heading, which starts the next block of three text/URL pairs.
		/// </summary>
		public string h1_2
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.H1_2];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// First pair of the heading 2 block, following the same null-to-"-" rule as block 1.
		/// </summary>
		public string subpathtext_2_1
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_2_1];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_2_1
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_2_1];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathtext_2_2
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_2_2];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_2_2
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_2_2];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathtext_2_3
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_2_3];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_2_3
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_2_3];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Third heading; its three pairs, subpath*_3_1 to subpath*_3_3, complete the 3×3 grid.
		/// </summary>
		public string h1_3
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.H1_3];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathtext_3_1
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_3_1];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_3_1
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_3_1];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathtext_3_2
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_3_2];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_3_2
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_3_2];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathtext_3_3
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathtext_3_3];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		public string subpathurl_3_3
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Subpathurl_3_3];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// Image reference for the creative, returned as stored, or "-" when null.
		/// </summary>
		public string picimg
		{
			get
			{
				object temp = base[SEMSeniorGoldenzoneEditor.Picimg];
				if (temp != null)
				{
					return temp.ToString();
				}
				return "-";
			}
		}
		/// <summary>
		/// The report statistics start here. Each is cast to a nullable type, so the cell must be
		/// null or hold exactly that boxed type, and DisplayHelper decides how a missing value
		/// looks.
		/// </summary>
		public string display
		{
			get
			{
				// Impression count, unboxed as long? and formatted as an integer count.
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Display]);
			}
		}
		public string click
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Click]);
			}
		}
		/// <summary>
		/// Spend is formatted through Double rather than Long, so fractional amounts survive.
		/// </summary>
		public string cost
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Cost]);
			}
		}
		/// <summary>
		/// Click-through rate uses DoublePercent, unlike the plain Double of cpc and cpm below.
		/// </summary>
		public string ctr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CTR]);
			}
		}
		public string cpc
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CPC]);
			}
		}
		public string cpm
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CPM]);
			}
		}
		/// <summary>
		/// Each *_conversion property that follows is a long? count passed to DisplayHelper.Long;
		/// only the report column differs.
		/// </summary>
		public string deepbindingconversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.DeepBindingConversion]);
			}
		}
		public string bindingconversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.BindingConversion]);
			}
		}
		public string downloadcreate_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.DownloadCreate_conversion]);
			}
		}
		public string downloaded_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Downloaded_conversion]);
			}
		}
		public string activate_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Activate_conversion]);
			}
		}
		public string completeregistrationapi_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.CompleteRegistrationApi_conversion]);
			}
		}
		public string addtocartapi_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AddToCartApi_conversion]);
			}
		}
		public string purchaseapi_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.PurchaseApi_conversion]);
			}
		}
		public string retained_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Retained_conversion]);
			}
		}
		public string viewcontent_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.ViewContent_conversion]);
			}
		}
		public string search_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Search_conversion]);
			}
		}
		public string formsubmit_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.FormSubmit_conversion]);
			}
		}
		public string phone_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Phone_conversion]);
			}
		}
		public string download_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Download_conversion]);
			}
		}
		public string addtocart_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AddToCart_conversion]);
			}
		}
		public string addtowishlist_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AddToWishlist_conversion]);
			}
		}
		public string initiatecheckout_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.InitiateCheckout_conversion]);
			}
		}
		public string purchase_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Purchase_conversion]);
			}
		}
		public string completeregistration_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.CompleteRegistration_conversion]);
			}
		}
		public string consult_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Consult_conversion]);
			}
		}
		public string other_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Other_conversion]);
			}
		}
		/// <summary>
		/// Scheme count from the report, read as long?.
		/// </summary>
		public string scheme_schemenum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Scheme_schemeNum]);
			}
		}
		/// <summary>
		/// The two attached-creative counts, phone clicks and form submits, are long? cells; their
		/// rates appear at the end of the type as *_ctr.
		/// </summary>
		public string attachcreative_phoneclick
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AttachCreative_phoneClick]);
			}
		}
		public string attachcreative_formsubmit
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AttachCreative_formSubmit]);
			}
		}
		/// <summary>
		/// The seven-day figures here, consumption included, are all read as long? and shown
		/// through Long, so the cells must hold long values.
		/// </summary>
		public string sevendayconsume
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayConsume]);
			}
		}
		public string sevendayconversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayConversion]);
			}
		}
		public string sevendaycoststate
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayCostState]);
			}
		}
		public string sevendaydeepconversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayDeepConversion]);
			}
		}
		/// <summary>
		/// Same long? formatting as the seven-day cost state above.
		/// </summary>
		public string daycoststate
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.DayCostState]);
			}
		}
		/// <summary>
		/// Accepted amount is a double? shown through Double.
		/// </summary>
		public string acceptamount
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AcceptAmount]);
			}
		}
		/// <summary>
		/// Paid state is a count-style long?, while amount and paidrate next to it are double?.
		/// </summary>
		public string paidstate
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.PaidState]);
			}
		}
		public string amount
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Amount]);
			}
		}
		/// <summary>
		/// The paid rate uses Double, not DoublePercent, so it is formatted like an amount rather
		/// than like the *_cvr rates.
		/// </summary>
		public string paidrate
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.PaidRate]);
			}
		}
		/// <summary>
		/// The video play counters, from total plays through the 25/50/75/90/100 percent
		/// milestones, are all long? counts.
		/// </summary>
		public string video_playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_playNum]);
			}
		}
		public string video_effectplaynum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_effectPlayNum]);
			}
		}
		public string video_p25playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p25PlayNum]);
			}
		}
		public string video_p50playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p50PlayNum]);
			}
		}
		public string video_p75playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p75PlayNum]);
			}
		}
		public string video_p90playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p90PlayNum]);
			}
		}
		public string video_p100playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p100PlayNum]);
			}
		}
		/// <summary>
		/// Viewing-time conversion rate, the one video rate in this group, formatted as a
		/// percentage.
		/// </summary>
		public string video_viewtimecvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_viewTimeCvr]);
			}
		}
		/// <summary>
		/// The conversion types now repeat as pairs: *_cvr is a double? shown with DoublePercent,
		/// and *_cpa is a double? shown with Double.
		/// </summary>
		public string bindingcvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.BindingCvr]);
			}
		}
		public string bindingcpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.BindingCpa]);
			}
		}
		public string deepbindingcvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.DeepBindingCvr]);
			}
		}
		public string deepbindingcpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.DeepBindingCpa]);
			}
		}
		public string downloadcreate_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.DownloadCreate_cvr]);
			}
		}
		public string downloadcreate_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.DownloadCreate_cpa]);
			}
		}
		public string downloaded_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Downloaded_cvr]);
			}
		}
		public string downloaded_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Downloaded_cpa]);
			}
		}
		public string activate_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Activate_cvr]);
			}
		}
		public string activate_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Activate_cpa]);
			}
		}
		/// <summary>
		/// The API-reported variants follow the same cvr/cpa pairing as their non-API counterparts.
		/// </summary>
		public string completeregistrationapi_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CompleteRegistrationApi_cvr]);
			}
		}
		public string completeregistrationapi_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CompleteRegistrationApi_cpa]);
			}
		}
		public string addtocartapi_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AddToCartApi_cvr]);
			}
		}
		public string addtocartapi_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AddToCartApi_cpa]);
			}
		}
		public string purchaseapi_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.PurchaseApi_cvr]);
			}
		}
		public string purchaseapi_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.PurchaseApi_cpa]);
			}
		}
		public string retained_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Retained_cvr]);
			}
		}
		public string retained_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Retained_cpa]);
			}
		}
		public string viewcontent_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.ViewContent_cvr]);
			}
		}
		public string viewcontent_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.ViewContent_cpa]);
			}
		}
		public string search_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Search_cvr]);
			}
		}
		public string search_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Search_cpa]);
			}
		}
		public string formsubmit_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.FormSubmit_cvr]);
			}
		}
		public string formsubmit_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.FormSubmit_cpa]);
			}
		}
		public string phone_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Phone_cvr]);
			}
		}
		public string phone_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Phone_cpa]);
			}
		}
		public string download_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Download_cvr]);
			}
		}
		public string download_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Download_cpa]);
			}
		}
		public string addtocart_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AddToCart_cvr]);
			}
		}
		public string addtocart_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AddToCart_cpa]);
			}
		}
		public string addtowishlist_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AddToWishlist_cvr]);
			}
		}
		public string addtowishlist_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AddToWishlist_cpa]);
			}
		}
		public string initiatecheckout_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.InitiateCheckout_cvr]);
			}
		}
		public string initiatecheckout_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.InitiateCheckout_cpa]);
			}
		}
		public string purchase_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Purchase_cvr]);
			}
		}
		public string purchase_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Purchase_cpa]);
			}
		}
		public string completeregistration_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CompleteRegistration_cvr]);
			}
		}
		public string completeregistration_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CompleteRegistration_cpa]);
			}
		}
		public string consult_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Consult_cvr]);
			}
		}
		public string consult_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Consult_cpa]);
			}
		}
		public string other_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Other_cvr]);
			}
		}
		public string other_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Other_cpa]);
			}
		}
		/// <summary>
		/// The scheme rate pair mirrors scheme_schemenum above, but as double? values.
		/// </summary>
		public string scheme_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Scheme_cvr]);
			}
		}
		public string scheme_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Scheme_cpa]);
			}
		}
		/// <summary>
		/// The seven-day rates come in two pairs, standard and deep conversion, again formatted as
		/// percent and amount.
		/// </summary>
		public string sevendaycvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.SevenDayCvr]);
			}
		}
		public string sevendaycpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.SevenDayCpa]);
			}
		}
		public string sevendaydeepcvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.SevenDayDeepCvr]);
			}
		}
		public string sevendaydeepcpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.SevenDayDeepCpa]);
			}
		}
		/// <summary>
		/// The video rate pairs for effective and finished plays use the same cvr/cpa formatting
		/// split.
		/// </summary>
		public string video_effectplaycvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_effectPlayCvr]);
			}
		}
		public string video_effectplaycpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Video_effectPlayCpa]);
			}
		}
		public string video_finishplaycvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_finishPlayCvr]);
			}
		}
		public string video_finishplaycpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Video_finishPlayCpa]);
			}
		}
		/// <summary>
		/// The attached-creative phone rate is a double? shown as a percentage.
		/// </summary>
		public string attachcreative_phonectr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AttachCreative_phoneCtr]);
			}
		}
		/// <summary>
		/// The attached-creative form rate, formatted the same way as the phone rate.
		/// </summary>
		public string attachcreative_formctr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AttachCreative_formCtr]);
			}
		}
    }
}
