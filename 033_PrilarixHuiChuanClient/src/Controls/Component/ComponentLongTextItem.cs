/*
 * Wraps one grid row of long-text components as read-only properties that turn raw cells into
 * display text. Each getter reads a column through the ExGridDataItem indexer, keyed by a column
 * constant from one of several editor or report classes. The row's identity comes from two places:
 * the account id is base.DBIndex.ID and the idea id is the first element of base.Key. GetKey joins
 * these two ids. Text cells fall back to the string returned by
 * hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576) when null, id cells fall back to 0, and the many
 * report-statistic columns are passed straight to DisplayHelper formatters.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using static Prilarix.Data.V3.HuiChuan;
using GHNq0XPexM8iHBgsEQ;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
	/// <summary>
	/// Row item for the long-text component grid: it carries no fields of its own, so every value
	/// is read from the inherited cell store each time a getter runs, and nothing is cached between
	/// calls.
	/// </summary>
	public class ComponentLongTextItem : ExGridDataItem
	{
		/// <summary>
		/// Builds the row's key so two rows match only when both their account id and their idea id
		/// match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			// The key is accountid, then the separator from RCI7UiLdhuU(9192), then ideaid. For
			// account 100 and idea 7 it is "100", the separator, then "7". Both parts are read on
			// every call, so the key follows any change to DBIndex or Key.
			return accountid.ToString() + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + ideaid.ToString();
		}

		/// <summary>
		/// Turns the JSON list of local status entries in the LocalStatus cell into readable error
		/// text, one line per entry.
		/// </summary>
		public string localstatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Lines are built with AppendLine, so each message ends with a newline, including
				// the last one.
				StringBuilder stringBuilder = new StringBuilder();
				// The cell is cast to string before it is deserialized, so it must hold a string
				// or null. A cell that yields a null list, or a list with no entries, gives an
				// empty result.
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)base[ComponentLongLabelEditor.LocalStatus]);
				if (list != null && list.Count > 0)
				{
					// Entries keep their JSON order. For a list whose entries have ErrorCode 5 and
					// then 9, the result is message(5), newline, message(9), newline.
					for (int i = 0; i < list.Count; i++)
					{
						// Each message is looked up per platform: EPlatform.BelnoDex is passed,
						// with an empty string as the third argument to GetErrorMessage.
						stringBuilder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.BelnoDex, list[i].ErrorCode, ""));
					}
				}
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Editor tag of the row, taken from the EditorTag cell with no null check.
		/// </summary>
		public int tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A direct unboxing cast: the cell must hold a boxed int, because unboxing a null
				// or a value of another type throws instead of giving a default.
				return (int)base[ComponentLongLabelEditor.EditorTag];
			}
		}

		/// <summary>
		/// Account id comes from the row's DBIndex and not from a column, so it is set even when
		/// the account cells are empty.
		/// </summary>
		public long accountid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DBIndex.ID;
			}
		}

		public string accountname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Account name is read from the shared HuiChuan.Account column constant and not
				// from the component editor's own set of columns.
				object obj = base[Prilarix.Data.V3.HuiChuan.Account.AccountName];
				if (obj != null)
				{
					return obj.ToString();
				}
				// A null cell gives the common fallback text from RCI7UiLdhuU(19576), the same
				// value used by the other text getters here.
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		/// <summary>
		/// Component id as a number: a null cell gives 0 without calling the converter. Otherwise
		/// MyConvert.ToLong is given 0L as its default.
		/// </summary>
		public long componentid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[ComponentLongLabelEditor.ComponentID];
				if (obj != null)
				{
					return MyConvert.ToLong(obj, 0L);
				}
				return 0L;
			}
		}

		/// <summary>
		/// Plan id, read from the PlanList column with the same null-to-0 rule as componentid.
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
		/// Plan name, read from the PlanEditor column. A null cell gives the fallback text.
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
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		/// <summary>
		/// Objective type, turned from its stored number into the enum's description text.
		/// </summary>
		public string objectivetype
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The nullable starts empty and only gets a value when the cell is non-null. This
				// makes HasValue true exactly when a cell exists.
				EObjType? eObjType = null;
				object obj = base[GroupEditor.ObjectiveType];
				if (obj != null)
				{
					// The cell is turned into an int with 0 as the default and then cast to the
					// enum. A cell that converts to 3 becomes (EObjType)3, which ToDesc then
					// describes.
					eObjType = (EObjType?)MyConvert.ToInt(obj, 0);
				}
				if (eObjType.HasValue)
				{
					return CommonEnumExtensions.ToDesc(eObjType.Value);
				}
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		/// <summary>
		/// Group id from the GroupList column. A null cell gives 0, as the other id getters do.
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
		/// Group name from the GroupEditor column, with the same fallback text as the other names.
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
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		/// <summary>
		/// Idea id is the first element of the row's Key, converted with 0L as the default. GetKey
		/// depends on it, so Key must hold at least one element before the key is built.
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
		/// Label1, Text1 and TargetUrl1 each read their own editor column and share the null
		/// fallback text.
		/// </summary>
		public string label1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[ComponentLongLabelEditor.Label1];
				if (obj != null)
				{
					return obj.ToString();
				}
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		public string text1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[ComponentLongLabelEditor.Text1];
				if (obj != null)
				{
					return obj.ToString();
				}
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		public string targeturl1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[ComponentLongLabelEditor.TargetUrl1];
				if (obj != null)
				{
					return obj.ToString();
				}
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		/// <summary>
		/// Describes the level the component is bound at, and for most levels how many targets it
		/// is bound to.
		/// </summary>
		public string componentlevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[ComponentLongLabelEditor.ComponentLevel];
				// A missing level cell returns the fallback text early, before the bindings are
				// read at all.
				if (obj == null)
				{
					return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
				}
				// The level is converted with 0 as the default and cast to EComponentBindLevel
				// before any branch runs.
				EComponentBindLevel eComponentBindLevel = (EComponentBindLevel)MyConvert.ToInt(obj, 0);
				// componentbindings is read as a JSON array of longs, with an empty list passed as
				// the default. Its count is used only in the last branch.
				List<long> list = MyJson.Deserialize(componentbindings, new List<long>());
				// The Account level returns only the level's attached binder text, with no count.
				if (eComponentBindLevel == EComponentBindLevel.Account)
				{
					return eComponentBindLevel.GetAttachBinderData();
				}
				if (eComponentBindLevel == EComponentBindLevel.None)
				{
					// The None level returns the fixed text from RCI7UiLdhuU(155764).
					return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155764);
				}
				// Every other level fills the format from RCI7UiLdhuU(155786): argument 0 is the
				// number of bound ids and argument 1 is the level's binder text. For the bindings
				// "[11,12,13]" the count passed is 3.
				return string.Format(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155786), list.Count, eComponentBindLevel.GetAttachBinderData());
			}
		}

		/// <summary>
		/// Raw bindings text, which componentlevel parses. A null cell gives the fallback text, and
		/// that text is what the parse then receives.
		/// </summary>
		public string componentbindings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = base[ComponentLongLabelEditor.ComponentBindings];
				if (obj != null)
				{
					return obj.ToString();
				}
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		/// <summary>
		/// Component status as description text. Unlike the other getters it keeps the indexer
		/// result as a DataReaderValue so it can inspect the wrapped Value.
		/// </summary>
		public string status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				EComponentStatus? eComponentStatus = null;
				DataReaderValue dataReaderValue = base[ComponentLongLabelEditor.Status];
				// Both a null Value and DBNull.Value count as missing. Either one leaves the
				// nullable empty, so the fallback text is returned.
				if (dataReaderValue.Value != null && !dataReaderValue.Value.Equals(System.DBNull.Value))
				{
					// The value is converted to string first, then to int with 0 as the default,
					// and cast to EComponentStatus.
					eComponentStatus = (EComponentStatus?)MyConvert.ToInt((string)dataReaderValue, 0);
				}
				if (eComponentStatus.HasValue)
				{
					return CommonEnumExtensions.ToDesc(eComponentStatus.Value);
				}
				return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
			}
		}

		/// <summary>
		/// Pause text for the component comes from CommonTypeManager.GetPauseDesc, which receives
		/// the raw cell.
		/// </summary>
		public string pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CommonTypeManager.GetPauseDesc(base[ComponentLongLabelEditor.Pause]);
			}
		}

		/// <summary>
		/// Boolean pause flag, read from the GroupEditor Pause column and not from the component's
		/// own Pause column used by the pause getter.
		/// </summary>
		public bool vpause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Only a value that converts to 1 counts as paused. A value of 0, 2, or one that
				// falls back to 0 gives false.
				return MyConvert.ToInt(base[GroupEditor.Pause], 0) == 1;
			}
		}

		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Report columns from here on hand the raw cell to DisplayHelper with no null
				// check here, so empty cells are left to the helper to handle. Count columns such
				// as this one use Long.
				return DisplayHelper.Long(base[IdeaReportStatis.Display]);
			}
		}

		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Click]);
			}
		}

		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Cost uses Double, as do the cpc, cpm, amount and _cpa columns below.
				return DisplayHelper.Double(base[IdeaReportStatis.Cost]);
			}
		}

		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Rate columns such as ctr and the _cvr columns use DoublePercent, which applies
				// percent formatting to the raw value.
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.CTR]);
			}
		}

		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.CPC]);
			}
		}

		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.CPM]);
			}
		}

		public string deepbindingconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The conversion counts from here to other_conversion all use Long, each one
				// reading its own IdeaReportStatis column.
				return DisplayHelper.Long(base[IdeaReportStatis.DeepBindingConversion]);
			}
		}

		public string bindingconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.BindingConversion]);
			}
		}

		public string downloadcreate_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.DownloadCreate_conversion]);
			}
		}

		public string downloaded_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Downloaded_conversion]);
			}
		}

		public string activate_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Activate_conversion]);
			}
		}

		public string completeregistrationapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.CompleteRegistrationApi_conversion]);
			}
		}

		public string addtocartapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.AddToCartApi_conversion]);
			}
		}

		public string purchaseapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.PurchaseApi_conversion]);
			}
		}

		public string retained_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Retained_conversion]);
			}
		}

		public string viewcontent_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.ViewContent_conversion]);
			}
		}

		public string search_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Search_conversion]);
			}
		}

		public string formsubmit_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.FormSubmit_conversion]);
			}
		}

		public string phone_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Phone_conversion]);
			}
		}

		public string download_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Download_conversion]);
			}
		}

		public string addtocart_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.AddToCart_conversion]);
			}
		}

		public string addtowishlist_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.AddToWishlist_conversion]);
			}
		}

		public string initiatecheckout_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.InitiateCheckout_conversion]);
			}
		}

		public string purchase_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Purchase_conversion]);
			}
		}

		public string completeregistration_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.CompleteRegistration_conversion]);
			}
		}

		public string consult_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Consult_conversion]);
			}
		}

		public string other_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Other_conversion]);
			}
		}

		public string scheme_schemenum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Scheme counts and the attached-creative phone and form counts are also formatted
				// with Long.
				return DisplayHelper.Long(base[IdeaReportStatis.Scheme_schemeNum]);
			}
		}

		public string attachcreative_phoneclick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.AttachCreative_phoneClick]);
			}
		}

		public string attachcreative_formsubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.AttachCreative_formSubmit]);
			}
		}

		public string sevendayconsume
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The seven-day and day fields, including the two cost-state columns, are all
				// formatted with Long, not Double.
				return DisplayHelper.Long(base[IdeaReportStatis.SevenDayConsume]);
			}
		}

		public string sevendayconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.SevenDayConversion]);
			}
		}

		public string sevendaycoststate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.SevenDayCostState]);
			}
		}

		public string sevendaydeepconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.SevenDayDeepConversion]);
			}
		}

		public string daycoststate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.DayCostState]);
			}
		}

		public string acceptamount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Accepted amount uses Double like cost, while paidstate just below goes through
				// Long.
				return DisplayHelper.Double(base[IdeaReportStatis.AcceptAmount]);
			}
		}

		public string paidstate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.PaidState]);
			}
		}

		public string amount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Amount]);
			}
		}

		public string paidrate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Paid rate goes through Double and not DoublePercent, so it is not given percent
				// formatting the way the _cvr rates are.
				return DisplayHelper.Double(base[IdeaReportStatis.PaidRate]);
			}
		}

		public string video_playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The video play counts, from total plays through the p25 to p100 play counts, use
				// Long.
				return DisplayHelper.Long(base[IdeaReportStatis.Video_playNum]);
			}
		}

		public string video_effectplaynum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Video_effectPlayNum]);
			}
		}

		public string video_p25playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Video_p25PlayNum]);
			}
		}

		public string video_p50playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Video_p50PlayNum]);
			}
		}

		public string video_p75playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Video_p75PlayNum]);
			}
		}

		public string video_p90playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Video_p90PlayNum]);
			}
		}

		public string video_p100playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(base[IdeaReportStatis.Video_p100PlayNum]);
			}
		}

		public string video_viewtimecvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The video view-time rate is a percentage, so it uses DoublePercent.
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Video_viewTimeCvr]);
			}
		}

		public string bindingcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// From here the columns come in pairs for each conversion type: the _cvr rate uses
				// DoublePercent and the matching _cpa value uses Double.
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.BindingCvr]);
			}
		}

		public string bindingcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.BindingCpa]);
			}
		}

		public string deepbindingcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.DeepBindingCvr]);
			}
		}

		public string deepbindingcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.DeepBindingCpa]);
			}
		}

		public string downloadcreate_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.DownloadCreate_cvr]);
			}
		}

		public string downloadcreate_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.DownloadCreate_cpa]);
			}
		}

		public string downloaded_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Downloaded_cvr]);
			}
		}

		public string downloaded_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Downloaded_cpa]);
			}
		}

		public string activate_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Activate_cvr]);
			}
		}

		public string activate_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Activate_cpa]);
			}
		}

		public string completeregistrationapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.CompleteRegistrationApi_cvr]);
			}
		}

		public string completeregistrationapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.CompleteRegistrationApi_cpa]);
			}
		}

		public string addtocartapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.AddToCartApi_cvr]);
			}
		}

		public string addtocartapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.AddToCartApi_cpa]);
			}
		}

		public string purchaseapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.PurchaseApi_cvr]);
			}
		}

		public string purchaseapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.PurchaseApi_cpa]);
			}
		}

		public string retained_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Retained_cvr]);
			}
		}

		public string retained_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Retained_cpa]);
			}
		}

		public string viewcontent_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.ViewContent_cvr]);
			}
		}

		public string viewcontent_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.ViewContent_cpa]);
			}
		}

		public string search_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Search_cvr]);
			}
		}

		public string search_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Search_cpa]);
			}
		}

		public string formsubmit_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.FormSubmit_cvr]);
			}
		}

		public string formsubmit_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.FormSubmit_cpa]);
			}
		}

		public string phone_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Phone_cvr]);
			}
		}

		public string phone_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Phone_cpa]);
			}
		}

		public string download_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Download_cvr]);
			}
		}

		public string download_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Download_cpa]);
			}
		}

		public string addtocart_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.AddToCart_cvr]);
			}
		}

		public string addtocart_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.AddToCart_cpa]);
			}
		}

		public string addtowishlist_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.AddToWishlist_cvr]);
			}
		}

		public string addtowishlist_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.AddToWishlist_cpa]);
			}
		}

		public string initiatecheckout_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.InitiateCheckout_cvr]);
			}
		}

		public string initiatecheckout_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.InitiateCheckout_cpa]);
			}
		}

		public string purchase_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Purchase_cvr]);
			}
		}

		public string purchase_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Purchase_cpa]);
			}
		}

		public string completeregistration_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.CompleteRegistration_cvr]);
			}
		}

		public string completeregistration_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.CompleteRegistration_cpa]);
			}
		}

		public string consult_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Consult_cvr]);
			}
		}

		public string consult_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Consult_cpa]);
			}
		}

		public string other_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Other_cvr]);
			}
		}

		public string other_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Other_cpa]);
			}
		}

		public string scheme_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Scheme_cvr]);
			}
		}

		public string scheme_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Scheme_cpa]);
			}
		}

		public string sevendaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The seven-day rate pairs follow the same pattern: the cvr rates use
				// DoublePercent and the cpa values use Double.
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.SevenDayCvr]);
			}
		}

		public string sevendaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.SevenDayCpa]);
			}
		}

		public string sevendaydeepcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.SevenDayDeepCvr]);
			}
		}

		public string sevendaydeepcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.SevenDayDeepCpa]);
			}
		}

		public string video_effectplaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Video effect-play and finish-play pairs: the cvr rate uses DoublePercent and the
				// cpa value uses Double.
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Video_effectPlayCvr]);
			}
		}

		public string video_effectplaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Video_effectPlayCpa]);
			}
		}

		public string video_finishplaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.Video_finishPlayCvr]);
			}
		}

		public string video_finishplaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(base[IdeaReportStatis.Video_finishPlayCpa]);
			}
		}

		public string attachcreative_phonectr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Attached-creative phone and form click rates both use DoublePercent.
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.AttachCreative_phoneCtr]);
			}
		}

		public string attachcreative_formctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(base[IdeaReportStatis.AttachCreative_formCtr]);
			}
		}

		/// <summary>
		/// The constructor sets nothing, so every value depends on the base item's cells, Key and
		/// DBIndex being filled before the getters are read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentLongTextItem()
		{
		}
	}
}
