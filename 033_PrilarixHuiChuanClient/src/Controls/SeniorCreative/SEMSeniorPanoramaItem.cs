/*
 * Wraps one row of a data grid that lists ideas together with their account, plan, group and
 * report figures, and turns each raw cell into display text. Each property reads a cell through
 * the base class indexer, keyed by column constants from the editor, list and report tables, and
 * converts it on every read. Names and ids fall back to empty text or zero when the cell is null,
 * enum codes become descriptions, and report numbers go through DisplayHelper as counts, amounts
 * or percentages. The status text joins error messages parsed from a JSON list with a separate
 * repeat code, and the row key joins the account id and the idea id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Derives from ExGridDataItem and adds only read-only properties with no fields, so nothing is
    /// cached: every getter re-reads and re-formats its cell each time the grid asks, and a changed
    /// cell shows up on the next read.
    /// </summary>
    public class SEMSeniorPanoramaItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity from the account id and the idea id joined by a comma, so
        /// account 12 with idea 345 gives "12,345"; the same idea id under two accounts still gives
        /// two distinct keys, while two rows with the same pair share one key.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "," + ideaid.ToString();
        }

        /// <summary>
        /// Multi-line status text for the row: one line per stored error code, then the repeat
        /// message if there is one, each ended by the line break that AppendLine adds.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus cell is cast to string before parsing, so it must hold text or
                // null; any other boxed type makes the cast throw InvalidCastException before
                // deserialization starts.
                List<LocalStatusModel> lst = MyJson.Deserialize<List<LocalStatusModel>>((string)base[SEMSeniorPanoramaEditor.LocalStatus]);
                // Checking for both null and an empty list means a missing or empty status adds no
                // error lines, so the result is then either empty or just the repeat message.
                if (lst != null && lst.Count > 0)
                {
                    for (int i = 0; i < lst.Count; i++)
                    {
                        // Each code is resolved for the PC platform with an empty fallback text,
                        // in list order, so two codes give two lines in the order they were
                        // stored.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.PC, lst[i].ErrorCode, ""));
                    }
                }
                // repeattag is a computed property, so its getter runs twice here, once for the
                // test and once for the append; a null or empty result adds nothing.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Message for the code stored in the RepeatTag cell, or null when that code is zero, which
        /// makes localstatus skip the line.
        /// </summary>
        public string repeattag
        {
            get
            {
                // The zero test unboxes the cell as int, so the cell must hold a boxed int for the
                // comparison to run; unboxing a null cell throws instead of returning null.
                if ((int)base[SEMSeniorPanoramaEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.PC, (long)base[SEMSeniorPanoramaEditor.RepeatTag], "");
                }
                return null;
            }
        }

        /// <summary>
        /// Raw EditorTag value; the direct unbox means the cell must hold a boxed int, with no
        /// fallback when it is null.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)base[SEMSeniorPanoramaEditor.EditorTag];
            }
        }

        /// <summary>
        /// The account id comes from DBIndex rather than from a grid cell, and it is the first part
        /// of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// The account, plan and group name getters share one rule: a null cell becomes an empty
        /// string and anything else is shown through ToString, so they never return null.
        /// </summary>
        public string accountname
        {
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
        /// Plan id from the plan list column; a null cell returns 0 without calling the conversion,
        /// and a non-null cell is converted with 0 passed as the default.
        /// </summary>
        public long planid
        {
            get
            {
                object obj = base[PlanList.PlanId];
                if (obj != null)
                {
                    return obj.ToLong(0);
                }
                return 0;
            }
        }
        public string planname
        {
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
        /// Group id follows the same rule as planid, using the group list column, so 0 covers both
        /// a null cell and the conversion default.
        /// </summary>
        public long groupid
        {
            get
            {
                object obj = base[GroupList.GroupId];
                if (obj != null)
                {
                    return obj.ToLong(0);
                }
                return 0;
            }
        }
        public string groupname
        {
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
        /// The idea id is taken from the first element of the row Key, not from the IdeaId cell
        /// that ideaId reads, and it is the second part of GetKey.
        /// </summary>
        public long ideaid
        {
            get
            {
                // Casting the element to object lets the object extension ToLong apply to it, with
                // 0 given as the default.
                return ((object)Key[0]).ToLong(0);
            }
        }

        /// <summary>
        /// The raw Pause cell, whatever its type, is handed unconverted to GetPauseDesc, which
        /// chooses the wording.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(base[SEMSeniorPanoramaEditor.Pause]);
            }
        }

        /// <summary>
        /// Description of the show mode; showMode further down returns the same cell as raw text,
        /// and C# treats the two names as distinct members because it is case-sensitive.
        /// </summary>
        public string showmode
        {
            get
            {
                // The cell is unboxed as int and then cast to EShowMode, so it must hold a boxed
                // int; an int with no matching enum member still casts, and what is shown for it
                // is left to ToDesc.
                return ((EShowMode)(int)base[SEMSeniorPanoramaEditor.ShowMode]).ToDesc();
            }
        }

        /// <summary>
        /// Idea status description, or an empty string when the cell is absent.
        /// </summary>
        public string state
        {
            get
            {
                // A nullable holder lets a missing cell be told apart from a stored status of 0;
                // it gets a value only when the cell is non-null.
                int? idea_status = null;
                object obj = base[SEMSeniorPanoramaEditor.State];
                if (obj != null)
                {
                    idea_status = obj.ToInt(0);
                }
                // A non-null cell has been converted with 0 as its default, and the number is cast
                // to EIdeaStatus for its description.
                if (idea_status != null)
                {
                    return ((EIdeaStatus)idea_status.Value).ToDesc();
                }
                return "";
            }
        }

        /// <summary>
        /// This and the following text getters call ToString on the cell directly, so each needs a
        /// non-null cell; a null cell throws NullReferenceException instead of giving an empty
        /// string as accountname does.
        /// </summary>
        public string negativereason
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.NegativeReason].ToString();
            }
        }

        /// <summary>
        /// Text form of the IdeaId cell; unlike ideaid, which returns a number taken from the row
        /// key.
        /// </summary>
        public string ideaId
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.IdeaId].ToString();
            }
        }

        /// <summary>
        /// Raw show mode as text, so a stored 2 shows as "2", while showmode maps the same cell to
        /// a description.
        /// </summary>
        public string showMode
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.ShowMode].ToString();
            }
        }

        public string style
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.Style].ToString();
            }
        }

        public string styleType
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.StyleType].ToString();
            }
        }

        /// <summary>
        /// The title, display URL, target URL, description and picture cells below are passed
        /// through as plain text with no formatting or trimming.
        /// </summary>
        public string title
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.Title].ToString();
            }
        }

        public string showurl
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.Showurl].ToString();
            }
        }

        public string targeturl
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.Targeturl].ToString();
            }
        }

        public string desctext
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.Desctext].ToString();
            }
        }

        public string picimg
        {
            get
            {
                return base[SEMSeniorPanoramaEditor.Picimg].ToString();
            }
        }
        /// <summary>
        /// From here on, each report figure uses one of three DisplayHelper formatters chosen by
        /// the kind of value: Long for counts, Double for amounts and costs, DoublePercent for
        /// rates such as click-through and conversion rates.
        /// </summary>
        public string display
        {
            get
            {
                // The cast to long? accepts null or a boxed long; a boxed int or double in this
                // cell would throw InvalidCastException, so the report data must store counts as
                // long.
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
        /// Cost is read as a double and goes through Double rather than Long, so fractional amounts
        /// are kept for DisplayHelper to format.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// The click-through rate is unboxed as double? and shown with DoublePercent; every later
        /// ctr and cvr column uses the same pairing.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// Cost per click and cost per thousand impressions are money values, so like cost they use
        /// Double.
        /// </summary>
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
        /// The conversion counts from here through other_conversion each map one report column to
        /// one getter, with the Long formatter and the same long? cast rule.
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
        /// Scheme and attached-creative counts use the same Long formatting as the conversion
        /// counts.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)base[IdeaReportStatis.Scheme_schemeNum]);
            }
        }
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
        /// The seven-day and day-level fields below, including those named state, are read as long?
        /// and formatted as counts, not as enum descriptions.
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
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)base[IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// AcceptAmount and Amount are double values and use Double, while PaidState between them
        /// is a long count.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.AcceptAmount]);
            }
        }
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
        /// PaidRate is read as double? and formatted with Double rather than DoublePercent, so it
        /// appears in the same form as the amounts, not as a percentage.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// Video play counts, including the 25, 50, 75, 90 and 100 percent progress columns, are
        /// long counts.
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
        /// The view time conversion rate is read as double? and shown as a percentage.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here the fields come in pairs for each conversion kind: the cvr getter reads a
        /// double? rate and uses DoublePercent, and the cpa getter reads a double? cost and uses
        /// Double.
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
        /// The scheme and seven-day rate and cost pairs follow the same cvr and cpa split as the
        /// conversion pairs above.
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
        /// The video effect play and finish play pairs keep the same split between rate and cost.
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
        /// The attached-creative phone and form rates are click-through rates and, like ctr, are
        /// shown with DoublePercent.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
        /// <summary>
        /// Formats a value as a two-decimal percentage string without scaling it, so once
        /// converted, 0.5 becomes "0.50%"; the input must already be in percent units.
        /// </summary>
        private string DoubleFormat(object val)
        {
            return MyConvert.ToDouble(val, 0).ToString("F2") + "%";
        }

    }

}
