/*
 * Presents one row of an hourly search-word report as a grid item. Each public property reads a
 * column from the base item's indexer, its Key array or its DBIndex, and returns a value or a
 * display string. Identifiers come back as numbers and names as raw text, with missing names
 * becoming empty strings. The day and hour are rebuilt from Key[1] and Key[2], and each metric
 * column is formatted by DisplayHelper according to whether it is a count, an amount or a rate.
 * GetKey joins several of these properties into one string, so changing platid, accountid, ideaid,
 * keywordid, searchword or matchtype also changes how rows are told apart.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
	/// <summary>
	/// Declares no fields of its own; all state lives in the ExGridDataItem base, so each getter
	/// recomputes its value from base data on every read.
	/// </summary>
	public class SearchWordReportHourItem : ExGridDataItem
	{
		/// <summary>
		/// Builds the row identity by joining eight parts in fixed order, with the text from
		/// StringTable.Get(9192) between each pair: platform, account, base Key elements 1 and 2,
		/// idea id, keyword id, search word and match type. Two rows that agree on all eight parts
		/// produce the same key. Because searchword returns fixed text for negative keyword ids,
		/// rows with different search words can still share a key when that substitution applies.
		/// </summary>
		public override string GetKey()
		{
			return platid.ToString() + StringTable.Get(9192) + accountid.ToString() + StringTable.Get(9192) + (string)base.Key[1] + StringTable.Get(9192) + (string)base.Key[2] + StringTable.Get(9192) + ideaid.ToString() + StringTable.Get(9192) + keywordid.ToString() + StringTable.Get(9192) + searchword + StringTable.Get(9192) + matchtype;
		}

		/// <summary>
		/// Platform number comes from the base DBIndex rather than from a report column; it is the
		/// first part of GetKey.
		/// </summary>
		public int platid
		{
			get
			{
				return base.DBIndex.Plat;
			}
		}

		/// <summary>
		/// Returns the same StringTable text, entry 48788, for every row; no row data is read.
		/// </summary>
		public string device
		{
			get
			{
				return StringTable.Get(48788);
			}
		}

		public string hour
		{
			get
			{
				// Key[2] holds the hour as an int. The label is that hour, then the
				// StringTable.Get(44296) text, then the next hour. For Key[2] = 9 the result is
				// "9", that text, then "10". For 23 the second number is 24, because nothing wraps
				// it to 0.
				int num = (int)base.Key[2];
				int num2 = num + 1;
				return num.ToString() + StringTable.Get(44296) + num2.ToString();
			}
		}

		public string day
		{
			get
			{
				// Key[1] is an int day value that DateTimeHelper.GetDateTimeByDay turns into a
				// DateTime. That DateTime is then formatted with the pattern string held at
				// StringTable entry 21026.
				return DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString(StringTable.Get(21026));
			}
		}

		public long accountid
		{
			get
			{
				// Account id comes from DBIndex.ID, the same index object that supplies platid.
				return base.DBIndex.ID;
			}
		}

		public string accountname
		{
			get
			{
				// The reference cast accepts null, and a missing name becomes an empty string so
				// the grid never receives null. Every text getter below uses the same
				// null-to-empty pattern.
				string text = (string)base[Account.AccountName];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public long groupid
		{
			get
			{
				// Unboxed straight to long, so the column must hold a boxed long. A null or
				// differently typed value throws instead of defaulting the way the name getters
				// do.
				return (long)base[GroupList.GroupId];
			}
		}

		public string groupname
		{
			get
			{
				string text = (string)base[GroupList.GroupName];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public long planid
		{
			get
			{
				// Same unboxing rule as groupid: the column must already hold a long.
				return (long)base[PlanList.PlanId];
			}
		}

		public string planname
		{
			get
			{
				string text = (string)base[PlanList.PlanName];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public long ideaid
		{
			get
			{
				// Unlike groupid, the idea id column is stored as a string. It is parsed by
				// MyConvert.ToLong, with 0L passed as the fallback argument.
				return MyConvert.ToLong((string)base[SearchwordReportHour.IdeaId], 0L);
			}
		}

		public string ideatitle
		{
			get
			{
				string text = (string)base[SearchwordReportHour.IdeaTitle];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public long keywordid
		{
			get
			{
				// Parsed the same way as ideaid; the result becomes the sixth part of GetKey.
				return MyConvert.ToLong((string)base[SearchwordReportHour.KeywordId], 0L);
			}
		}

		public string keyword
		{
			get
			{
				// Keyword text as stored. Unlike searchword, it has no special case for negative
				// keyword ids.
				string text = (string)base[SearchwordReportHour.Keyword];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public string searchword
		{
			get
			{
				// The sign test reads the KeywordId column through the SearchwordReport column
				// set, unboxed as int. When that value is negative, the row shows the fixed
				// StringTable entry 44562 instead of its own search word, and the same fixed text
				// goes into GetKey.
				if ((int)base[SearchwordReport.KeywordId] < 0)
				{
					return StringTable.Get(44562);
				}
				string text = (string)base[SearchwordReportHour.Searchword];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public string matchtype
		{
			get
			{
				// Match type text is the last part of GetKey, so it separates rows that share
				// every other key part.
				string text = (string)base[SearchwordReportHour.MatchType];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public string planstatus
		{
			get
			{
				// Plan status is passed through as raw text; no mapping of status codes happens
				// here.
				string text = (string)base[SearchwordReportHour.PlanStatus];
				if (text != null)
				{
					return text.ToString();
				}
				return "";
			}
		}

		public string display
		{
			get
			{
				// Every metric getter casts to a nullable type. An absent value therefore reaches
				// DisplayHelper as null instead of failing the unboxing. Counts such as display
				// and click go through DisplayHelper.Long.
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Display]);
			}
		}

		public string click
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Click]);
			}
		}

		public string cost
		{
			get
			{
				// Money amounts and per-unit averages such as cost, cpc and cpm go through
				// DisplayHelper.Double.
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Cost]);
			}
		}

		public string ctr
		{
			get
			{
				// Ratios such as ctr go through DisplayHelper.DoublePercent. The stored double is
				// passed as is, with no scaling done in this class.
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.CTR]);
			}
		}

		public string cpc
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.CPC]);
			}
		}

		public string cpm
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.CPM]);
			}
		}

		public string deepbindingconversion
		{
			get
			{
				// Each conversion count from here through other_conversion reads one column and
				// formats it as a long count.
				return DisplayHelper.Long((long?)base[SearchwordReportHour.DeepBindingConversion]);
			}
		}

		public string bindingconversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.BindingConversion]);
			}
		}

		public string downloadcreate_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.DownloadCreate_conversion]);
			}
		}

		public string downloaded_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Downloaded_conversion]);
			}
		}

		public string activate_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Activate_conversion]);
			}
		}

		public string completeregistrationapi_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.CompleteRegistrationApi_conversion]);
			}
		}

		public string addtocartapi_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.AddToCartApi_conversion]);
			}
		}

		public string purchaseapi_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.PurchaseApi_conversion]);
			}
		}

		public string retained_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Retained_conversion]);
			}
		}

		public string viewcontent_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.ViewContent_conversion]);
			}
		}

		public string search_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Search_conversion]);
			}
		}

		public string formsubmit_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.FormSubmit_conversion]);
			}
		}

		public string phone_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Phone_conversion]);
			}
		}

		public string download_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Download_conversion]);
			}
		}

		public string addtocart_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.AddToCart_conversion]);
			}
		}

		public string addtowishlist_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.AddToWishlist_conversion]);
			}
		}

		public string initiatecheckout_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.InitiateCheckout_conversion]);
			}
		}

		public string purchase_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Purchase_conversion]);
			}
		}

		public string completeregistration_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.CompleteRegistration_conversion]);
			}
		}

		public string consult_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Consult_conversion]);
			}
		}

		public string other_conversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Other_conversion]);
			}
		}

		public string scheme_schemenum
		{
			get
			{
				// Scheme and attach-creative counts use the same long formatting as the conversion
				// counts.
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Scheme_schemeNum]);
			}
		}

		public string attachcreative_phoneclick
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.AttachCreative_phoneClick]);
			}
		}

		public string attachcreative_formsubmit
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.AttachCreative_formSubmit]);
			}
		}

		public string sevendayconsume
		{
			get
			{
				// Seven-day and daily totals, including the consume and cost-state columns, are
				// all formatted here as long counts, not as amounts.
				return DisplayHelper.Long((long?)base[SearchwordReportHour.SevenDayConsume]);
			}
		}

		public string sevendayconversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.SevenDayConversion]);
			}
		}

		public string sevendaycoststate
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.SevenDayCostState]);
			}
		}

		public string sevendaydeepconversion
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.SevenDayDeepConversion]);
			}
		}

		public string daycoststate
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.DayCostState]);
			}
		}

		public string acceptamount
		{
			get
			{
				// Accepted and paid amounts use DisplayHelper.Double. Paidrate below also uses
				// Double rather than DoublePercent, so it is shown without the percent formatting
				// that the cvr columns get.
				return DisplayHelper.Double((double?)base[SearchwordReportHour.AcceptAmount]);
			}
		}

		public string paidstate
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.PaidState]);
			}
		}

		public string amount
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Amount]);
			}
		}

		public string paidrate
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.PaidRate]);
			}
		}

		public string video_playnum
		{
			get
			{
				// Video play counts at each progress mark are formatted as longs; the view-time
				// rate further down is a percentage.
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Video_playNum]);
			}
		}

		public string video_effectplaynum
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Video_effectPlayNum]);
			}
		}

		public string video_p25playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Video_p25PlayNum]);
			}
		}

		public string video_p50playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Video_p50PlayNum]);
			}
		}

		public string video_p75playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Video_p75PlayNum]);
			}
		}

		public string video_p90playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Video_p90PlayNum]);
			}
		}

		public string video_p100playnum
		{
			get
			{
				return DisplayHelper.Long((long?)base[SearchwordReportHour.Video_p100PlayNum]);
			}
		}

		public string video_viewtimecvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Video_viewTimeCvr]);
			}
		}

		public string bindingcvr
		{
			get
			{
				// From here on, getters come in pairs for each conversion type: the cvr getter
				// goes through DoublePercent and the cpa getter through Double. Each one reads its
				// own precomputed column; no rate or cost per action is derived from the counts
				// above.
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.BindingCvr]);
			}
		}

		public string bindingcpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.BindingCpa]);
			}
		}

		public string deepbindingcvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.DeepBindingCvr]);
			}
		}

		public string deepbindingcpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.DeepBindingCpa]);
			}
		}

		public string downloadcreate_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.DownloadCreate_cvr]);
			}
		}

		public string downloadcreate_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.DownloadCreate_cpa]);
			}
		}

		public string downloaded_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Downloaded_cvr]);
			}
		}

		public string downloaded_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Downloaded_cpa]);
			}
		}

		public string activate_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Activate_cvr]);
			}
		}

		public string activate_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Activate_cpa]);
			}
		}

		public string completeregistrationapi_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.CompleteRegistrationApi_cvr]);
			}
		}

		public string completeregistrationapi_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.CompleteRegistrationApi_cpa]);
			}
		}

		public string addtocartapi_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.AddToCartApi_cvr]);
			}
		}

		public string addtocartapi_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.AddToCartApi_cpa]);
			}
		}

		public string purchaseapi_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.PurchaseApi_cvr]);
			}
		}

		public string purchaseapi_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.PurchaseApi_cpa]);
			}
		}

		public string retained_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Retained_cvr]);
			}
		}

		public string retained_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Retained_cpa]);
			}
		}

		public string viewcontent_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.ViewContent_cvr]);
			}
		}

		public string viewcontent_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.ViewContent_cpa]);
			}
		}

		public string search_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Search_cvr]);
			}
		}

		public string search_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Search_cpa]);
			}
		}

		public string formsubmit_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.FormSubmit_cvr]);
			}
		}

		public string formsubmit_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.FormSubmit_cpa]);
			}
		}

		public string phone_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Phone_cvr]);
			}
		}

		public string phone_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Phone_cpa]);
			}
		}

		public string download_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Download_cvr]);
			}
		}

		public string download_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Download_cpa]);
			}
		}

		public string addtocart_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.AddToCart_cvr]);
			}
		}

		public string addtocart_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.AddToCart_cpa]);
			}
		}

		public string addtowishlist_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.AddToWishlist_cvr]);
			}
		}

		public string addtowishlist_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.AddToWishlist_cpa]);
			}
		}

		public string initiatecheckout_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.InitiateCheckout_cvr]);
			}
		}

		public string initiatecheckout_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.InitiateCheckout_cpa]);
			}
		}

		public string purchase_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Purchase_cvr]);
			}
		}

		public string purchase_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Purchase_cpa]);
			}
		}

		public string completeregistration_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.CompleteRegistration_cvr]);
			}
		}

		public string completeregistration_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.CompleteRegistration_cpa]);
			}
		}

		public string consult_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Consult_cvr]);
			}
		}

		public string consult_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Consult_cpa]);
			}
		}

		public string other_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Other_cvr]);
			}
		}

		public string other_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Other_cpa]);
			}
		}

		public string scheme_cvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Scheme_cvr]);
			}
		}

		public string scheme_cpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Scheme_cpa]);
			}
		}

		public string sevendaycvr
		{
			get
			{
				// The seven-day rate and cost pair is formatted like the other cvr and cpa pairs.
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.SevenDayCvr]);
			}
		}

		public string sevendaycpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.SevenDayCpa]);
			}
		}

		public string sevendaydeepcvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.SevenDayDeepCvr]);
			}
		}

		public string sevendaydeepcpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.SevenDayDeepCpa]);
			}
		}

		public string video_effectplaycvr
		{
			get
			{
				// Video effective-play and finished-play rates follow the same cvr and cpa
				// pairing.
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Video_effectPlayCvr]);
			}
		}

		public string video_effectplaycpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Video_effectPlayCpa]);
			}
		}

		public string video_finishplaycvr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.Video_finishPlayCvr]);
			}
		}

		public string video_finishplaycpa
		{
			get
			{
				return DisplayHelper.Double((double?)base[SearchwordReportHour.Video_finishPlayCpa]);
			}
		}

		public string attachcreative_phonectr
		{
			get
			{
				// The two attach-creative click-through rates are both percentages and have no
				// matching cpa getter.
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.AttachCreative_phoneCtr]);
			}
		}

		public string attachcreative_formctr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[SearchwordReportHour.AttachCreative_formCtr]);
			}
		}
	}
}
