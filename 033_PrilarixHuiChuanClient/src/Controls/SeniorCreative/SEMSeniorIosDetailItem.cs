/*
 * Turns one grid row about a creative into display strings, reading each value through the base
 * item's indexer and converting it on every read, with nothing cached. Cells are looked up by
 * column keys from SEMSeniorIosDetailEditor, IdeaReportStatis and the account, plan and group
 * column holders. Names fall back to an empty string, identifiers to zero, enum codes become
 * descriptions through ToDesc, error codes become messages through ErrorManager, and report
 * figures go through DisplayHelper. Row identity comes from the base DBIndex and Key rather than
 * from cells, and GetKey joins the two. localstatus calls repeattag, so both depend on the
 * RepeatTag cell being readable.
 */
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using Prilarix.HuiChuan.Common;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
	using static Prilarix.Data.V3.HuiChuan;
	/// <summary>
	/// Declares no fields of its own: every property reads the base item's cells, DBIndex or Key at
	/// call time, so a change to those shows up on the next read.
	/// </summary>
	public class SEMSeniorIosDetailItem : Prilarix.ExControl.ExGridDataItem
	{
		/// <summary>
		/// Joins accountid and ideaid with an underscore, for example account 1001 and idea 55 give
		/// "1001_55". Neither number is padded, so the separator is what keeps account 1 with idea
		/// 23 ("1_23") apart from account 12 with idea 3 ("12_3").
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			return this.accountid.ToString() + "_" + this.ideaid.ToString();
		}

		/// <summary>
		/// Builds multi-line status text: one message per entry stored as JSON in the LocalStatus
		/// cell, followed by the repeat-tag message when there is one.
		/// </summary>
		public string localstatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				StringBuilder stringBuilder = new StringBuilder();
				// The cell is cast directly to string, so it must hold a string or null; any other
				// boxed type throws InvalidCastException before deserialization.
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)base[SEMSeniorIosDetailEditor.LocalStatus]);
				// A null or empty list adds no lines, leaving only the repeat-tag message, if any.
				if (list != null && list.Count > 0)
				{
					for (int i = 0; i < list.Count; i++)
					{
						// Each ErrorCode is resolved for the Huichuan platform with an empty
						// default text, and AppendLine ends every message with
						// Environment.NewLine. Two entries therefore give "msgA" newline "msgB"
						// newline.
						stringBuilder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Huichuan, list[i].ErrorCode, ""));
					}
				}
				// repeattag returns null for a zero tag, so this check adds nothing in that case
				// instead of an empty line.
				if (!string.IsNullOrEmpty(this.repeattag))
				{
					stringBuilder.AppendLine(this.repeattag);
				}
				// With no entries and no repeat tag this returns the empty string, never null.
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Maps a nonzero RepeatTag cell to an error message for the Huichuan platform with an
		/// empty default text. Zero maps to null, which localstatus skips.
		/// </summary>
		public string repeattag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The cell is unboxed to a value type here, so it must be non-null; unboxing a
				// null reference throws NullReferenceException.
				if ((int)base[SEMSeniorIosDetailEditor.RepeatTag] != 0)
				{
					return ErrorManager.GetErrorMessage(EPlatform.Huichuan, (long)base[SEMSeniorIosDetailEditor.RepeatTag], "");
				}
				return null;
			}
		}

		/// <summary>
		/// Raw EditorTag value unboxed as int. The cell must hold a boxed int and cannot be null.
		/// </summary>
		public int tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)base[SEMSeniorIosDetailEditor.EditorTag];
			}
		}

		/// <summary>
		/// Comes from the row's DBIndex rather than from a cell, and forms the first half of
		/// GetKey.
		/// </summary>
		public long accountid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DBIndex.ID;
			}
		}

		/// <summary>
		/// A missing AccountName cell yields an empty string rather than null, so callers can
		/// concatenate or compare without a null check. planname and groupname follow the same
		/// rule.
		/// </summary>
		public string accountname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[Account.AccountName];
				if (obj != null)
				{
					return obj.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// A null cell returns 0 directly; any other value goes through MyConvert.ToLong with 0
		/// passed as the fallback argument.
		/// </summary>
		public long planid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[PlanList.PlanId];
				if (obj != null)
				{
					return MyConvert.ToLong(obj, 0L);
				}
				return 0L;
			}
		}

		/// <summary>
		/// Null becomes an empty string; otherwise the cell's own ToString text is returned.
		/// </summary>
		public string planname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[PlanEditor.PlanName];
				if (obj != null)
				{
					return obj.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// Same conversion as planid, applied to the GroupId cell, with 0 for a null cell.
		/// </summary>
		public long groupid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[GroupList.GroupId];
				if (obj != null)
				{
					return MyConvert.ToLong(obj, 0L);
				}
				return 0L;
			}
		}

		/// <summary>
		/// Null becomes an empty string, matching accountname and planname.
		/// </summary>
		public string groupname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[GroupEditor.GroupName];
				if (obj != null)
				{
					return obj.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// Read from the first element of the row key, not from a cell, and forms the second half
		/// of GetKey. C# names are case-sensitive, so ideaId further down is a separate member that
		/// returns the IdeaId cell as text.
		/// </summary>
		public long ideaid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MyConvert.ToLong(base.Key[0], 0L);
			}
		}

		/// <summary>
		/// Passes the raw Pause cell, null included, to CommonTypeManager.GetPauseDesc, which
		/// produces the text.
		/// </summary>
		public string pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CommonTypeManager.GetPauseDesc(base[SEMSeniorIosDetailEditor.Pause]);
			}
		}

		/// <summary>
		/// Unboxes ShowMode as int, casts it to EShowMode and returns its description; showMode
		/// further down returns the same cell's raw text instead. The cell must hold a boxed int.
		/// An int with no matching enum member still casts, because C# enum casts are unchecked.
		/// </summary>
		public string showmode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CommonEnumExtensions.ToDesc((EShowMode)(int)base[SEMSeniorIosDetailEditor.ShowMode]);
			}
		}

		/// <summary>
		/// A null State cell yields an empty string. Otherwise the value goes through
		/// MyConvert.ToInt with 0 as fallback, is cast to EIdeaStatus and described with ToDesc.
		/// </summary>
		public string state
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[SEMSeniorIosDetailEditor.State];
				// num is null only when the cell itself is null, so the later null test repeats
				// the earlier branch.
				int? num;
				if (obj != null)
				{
					num = new int?(MyConvert.ToInt(obj, 0));
				}
				else
				{
					num = null;
				}
				if (num != null)
				{
					return CommonEnumExtensions.ToDesc((EIdeaStatus)num.Value);
				}
				return "";
			}
		}

		/// <summary>
		/// Like the text accessors that follow, this calls ToString on the cell with no null
		/// fallback, so the cell must be non-null. accountname, by contrast, maps null to an empty
		/// string.
		/// </summary>
		public string negativereason
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.NegativeReason].ToString();
			}
		}

		/// <summary>
		/// Text of the IdeaId cell. It can differ from ideaid, which comes from Key[0] and is used
		/// in GetKey.
		/// </summary>
		public string ideaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.IdeaId].ToString();
			}
		}

		/// <summary>
		/// Raw text of the ShowMode cell, for example "2" where showmode would return the
		/// description of EShowMode value 2.
		/// </summary>
		public string showMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.ShowMode].ToString();
			}
		}

		/// <summary>
		/// style and styleType each return the raw text of a separate cell; neither is mapped to an
		/// enum here.
		/// </summary>
		public string style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Style].ToString();
			}
		}

		public string styleType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.StyleType].ToString();
			}
		}

		/// <summary>
		/// Title text exactly as stored in the cell, with no trimming or length check.
		/// </summary>
		public string title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Title].ToString();
			}
		}

		/// <summary>
		/// showurl and targeturl are returned as stored, with no parsing or encoding.
		/// </summary>
		public string showurl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Showurl].ToString();
			}
		}

		public string targeturl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Targeturl].ToString();
			}
		}

		/// <summary>
		/// The six picture accessors pic1img to pic6img each read their own numbered cell. An
		/// unused slot must still hold a non-null value, such as an empty string, for ToString to
		/// succeed.
		/// </summary>
		public string pic1img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Pic1img].ToString();
			}
		}

		public string pic2img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Pic2img].ToString();
			}
		}

		public string pic3img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Pic3img].ToString();
			}
		}

		public string pic4img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Pic4img].ToString();
			}
		}

		public string pic5img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Pic5img].ToString();
			}
		}

		public string pic6img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Pic6img].ToString();
			}
		}

		/// <summary>
		/// The app fields from appdesc through appdownloadurl follow the same raw-text rule and
		/// need non-null cells.
		/// </summary>
		public string appdesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Appdesc].ToString();
			}
		}

		public string apptag1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Apptag1].ToString();
			}
		}

		public string apptag2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Apptag2].ToString();
			}
		}

		public string applongdesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Applongdesc].ToString();
			}
		}

		public string appid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Appid].ToString();
			}
		}

		public string appname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Appname].ToString();
			}
		}

		public string apppic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Apppic].ToString();
			}
		}

		public string appdownloadurl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.Appdownloadurl].ToString();
			}
		}

		/// <summary>
		/// Returned as stored text without parsing, unlike LocalStatus, which localstatus
		/// deserializes from JSON.
		/// </summary>
		public string materiallibrelations
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base[SEMSeniorIosDetailEditor.MaterialLibRelations].ToString();
			}
		}

		/// <summary>
		/// Report figures start here. The (long?) cast accepts a null cell or a boxed long; a boxed
		/// int or any other type throws InvalidCastException, because unboxing needs an exact type
		/// match. DisplayHelper.Long formats the result.
		/// </summary>
		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Display]);
			}
		}

		/// <summary>
		/// Same long? rule as display. Clicks are counts, so they are formatted with
		/// DisplayHelper.Long.
		/// </summary>
		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Click]);
			}
		}

		/// <summary>
		/// Money-style figures are cast to double? and formatted by DisplayHelper.Double, so the
		/// cell must hold a boxed double or null.
		/// </summary>
		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Cost]);
			}
		}

		/// <summary>
		/// Rates use DisplayHelper.DoublePercent instead, so the stored double is shown as a
		/// percentage.
		/// </summary>
		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CTR]);
			}
		}

		/// <summary>
		/// cpc and cpm share cost's double? rule and plain double formatting.
		/// </summary>
		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CPC]);
			}
		}

		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CPM]);
			}
		}

		/// <summary>
		/// The conversion counters from here through other_conversion all read long? and format
		/// with DisplayHelper.Long. Each needs a boxed long or null in its cell.
		/// </summary>
		public string deepbindingconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.DeepBindingConversion]);
			}
		}

		public string bindingconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.BindingConversion]);
			}
		}

		public string downloadcreate_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.DownloadCreate_conversion]);
			}
		}

		public string downloaded_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Downloaded_conversion]);
			}
		}

		public string activate_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Activate_conversion]);
			}
		}

		/// <summary>
		/// The Api conversion counters are read from their own columns, separate from the counters
		/// of the same kind further down.
		/// </summary>
		public string completeregistrationapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.CompleteRegistrationApi_conversion]);
			}
		}

		public string addtocartapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AddToCartApi_conversion]);
			}
		}

		public string purchaseapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.PurchaseApi_conversion]);
			}
		}

		public string retained_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Retained_conversion]);
			}
		}

		public string viewcontent_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.ViewContent_conversion]);
			}
		}

		public string search_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Search_conversion]);
			}
		}

		public string formsubmit_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.FormSubmit_conversion]);
			}
		}

		public string phone_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Phone_conversion]);
			}
		}

		public string download_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Download_conversion]);
			}
		}

		public string addtocart_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AddToCart_conversion]);
			}
		}

		public string addtowishlist_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AddToWishlist_conversion]);
			}
		}

		public string initiatecheckout_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.InitiateCheckout_conversion]);
			}
		}

		public string purchase_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Purchase_conversion]);
			}
		}

		public string completeregistration_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.CompleteRegistration_conversion]);
			}
		}

		public string consult_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Consult_conversion]);
			}
		}

		public string other_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Other_conversion]);
			}
		}

		/// <summary>
		/// Scheme counts share the long? rule of the conversion counters.
		/// </summary>
		public string scheme_schemenum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Scheme_schemeNum]);
			}
		}

		/// <summary>
		/// The two attachcreative counts also read long?; their rate counterparts appear at the end
		/// of the class.
		/// </summary>
		public string attachcreative_phoneclick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AttachCreative_phoneClick]);
			}
		}

		public string attachcreative_formsubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.AttachCreative_formSubmit]);
			}
		}

		/// <summary>
		/// Read as long? and formatted with DisplayHelper.Long, so the cell must hold a boxed long,
		/// not a double.
		/// </summary>
		public string sevendayconsume
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayConsume]);
			}
		}

		public string sevendayconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayConversion]);
			}
		}

		/// <summary>
		/// sevendaycoststate and daycoststate are read as long?, so their cells must hold boxed
		/// longs.
		/// </summary>
		public string sevendaycoststate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayCostState]);
			}
		}

		public string sevendaydeepconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayDeepConversion]);
			}
		}

		public string daycoststate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.DayCostState]);
			}
		}

		/// <summary>
		/// Read as double? and formatted with DisplayHelper.Double, like amount below.
		/// </summary>
		public string acceptamount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AcceptAmount]);
			}
		}

		/// <summary>
		/// paidstate is read as long?, while amount and paidrate next to it are read as double?.
		/// </summary>
		public string paidstate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.PaidState]);
			}
		}

		public string amount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Amount]);
			}
		}

		/// <summary>
		/// Read as double? but formatted with DisplayHelper.Double rather than DoublePercent, so it
		/// is not shown as a percentage like the _cvr members.
		/// </summary>
		public string paidrate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.PaidRate]);
			}
		}

		/// <summary>
		/// Video play counts, including the effective and quartile counts that follow, use the
		/// long? rule and DisplayHelper.Long.
		/// </summary>
		public string video_playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_playNum]);
			}
		}

		public string video_effectplaynum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_effectPlayNum]);
			}
		}

		public string video_p25playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p25PlayNum]);
			}
		}

		public string video_p50playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p50PlayNum]);
			}
		}

		public string video_p75playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p75PlayNum]);
			}
		}

		public string video_p90playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p90PlayNum]);
			}
		}

		public string video_p100playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[IdeaReportStatis.Video_p100PlayNum]);
			}
		}

		/// <summary>
		/// This video rate is a double? shown through DisplayHelper.DoublePercent.
		/// </summary>
		public string video_viewtimecvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_viewTimeCvr]);
			}
		}

		/// <summary>
		/// From here each conversion type appears as a pair. The _cvr member uses DoublePercent and
		/// the _cpa member uses Double, and both cells must hold a boxed double or null.
		/// </summary>
		public string bindingcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.BindingCvr]);
			}
		}

		public string bindingcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.BindingCpa]);
			}
		}

		public string deepbindingcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.DeepBindingCvr]);
			}
		}

		public string deepbindingcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.DeepBindingCpa]);
			}
		}

		/// <summary>
		/// The download, activation and Api pairs below use the same double? rules, one pair per
		/// conversion counter above.
		/// </summary>
		public string downloadcreate_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.DownloadCreate_cvr]);
			}
		}

		public string downloadcreate_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.DownloadCreate_cpa]);
			}
		}

		public string downloaded_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Downloaded_cvr]);
			}
		}

		public string downloaded_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Downloaded_cpa]);
			}
		}

		public string activate_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Activate_cvr]);
			}
		}

		public string activate_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Activate_cpa]);
			}
		}

		public string completeregistrationapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CompleteRegistrationApi_cvr]);
			}
		}

		public string completeregistrationapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CompleteRegistrationApi_cpa]);
			}
		}

		public string addtocartapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AddToCartApi_cvr]);
			}
		}

		public string addtocartapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AddToCartApi_cpa]);
			}
		}

		public string purchaseapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.PurchaseApi_cvr]);
			}
		}

		public string purchaseapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.PurchaseApi_cpa]);
			}
		}

		public string retained_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Retained_cvr]);
			}
		}

		public string retained_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Retained_cpa]);
			}
		}

		/// <summary>
		/// The view-content, search and form-submit pairs continue the same pattern.
		/// </summary>
		public string viewcontent_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.ViewContent_cvr]);
			}
		}

		public string viewcontent_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.ViewContent_cpa]);
			}
		}

		public string search_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Search_cvr]);
			}
		}

		public string search_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Search_cpa]);
			}
		}

		public string formsubmit_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.FormSubmit_cvr]);
			}
		}

		public string formsubmit_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.FormSubmit_cpa]);
			}
		}

		public string phone_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Phone_cvr]);
			}
		}

		public string phone_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Phone_cpa]);
			}
		}

		/// <summary>
		/// Download, cart, wishlist, checkout and purchase pairs follow the same cvr and cpa
		/// formatting.
		/// </summary>
		public string download_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Download_cvr]);
			}
		}

		public string download_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Download_cpa]);
			}
		}

		public string addtocart_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AddToCart_cvr]);
			}
		}

		public string addtocart_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AddToCart_cpa]);
			}
		}

		public string addtowishlist_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AddToWishlist_cvr]);
			}
		}

		public string addtowishlist_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.AddToWishlist_cpa]);
			}
		}

		public string initiatecheckout_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.InitiateCheckout_cvr]);
			}
		}

		public string initiatecheckout_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.InitiateCheckout_cpa]);
			}
		}

		public string purchase_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Purchase_cvr]);
			}
		}

		public string purchase_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Purchase_cpa]);
			}
		}

		public string completeregistration_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CompleteRegistration_cvr]);
			}
		}

		public string completeregistration_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.CompleteRegistration_cpa]);
			}
		}

		public string consult_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Consult_cvr]);
			}
		}

		public string consult_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Consult_cpa]);
			}
		}

		/// <summary>
		/// The other and scheme pairs close the per-conversion list.
		/// </summary>
		public string other_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Other_cvr]);
			}
		}

		public string other_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Other_cpa]);
			}
		}

		public string scheme_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Scheme_cvr]);
			}
		}

		public string scheme_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Scheme_cpa]);
			}
		}

		/// <summary>
		/// The seven-day rate pairs are double?, while the seven-day counts above were read as
		/// long?.
		/// </summary>
		public string sevendaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.SevenDayCvr]);
			}
		}

		public string sevendaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.SevenDayCpa]);
			}
		}

		public string sevendaydeepcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.SevenDayDeepCvr]);
			}
		}

		public string sevendaydeepcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.SevenDayDeepCpa]);
			}
		}

		/// <summary>
		/// Video effective-play and finish-play pairs follow the same cvr and cpa rule.
		/// </summary>
		public string video_effectplaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_effectPlayCvr]);
			}
		}

		public string video_effectplaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Video_effectPlayCpa]);
			}
		}

		public string video_finishplaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_finishPlayCvr]);
			}
		}

		public string video_finishplaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[IdeaReportStatis.Video_finishPlayCpa]);
			}
		}

		/// <summary>
		/// Both attachcreative rates are double? values shown through DoublePercent.
		/// </summary>
		public string attachcreative_phonectr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AttachCreative_phoneCtr]);
			}
		}

		public string attachcreative_formctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AttachCreative_formCtr]);
			}
		}

		/// <summary>
		/// Does nothing beyond the base constructor. The accessors read whatever the base item
		/// holds, so use them only after its cells, DBIndex and Key are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SEMSeniorIosDetailItem()
		{
		}
	}
}
