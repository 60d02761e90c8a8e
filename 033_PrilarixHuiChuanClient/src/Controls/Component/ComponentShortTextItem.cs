/*
 * Presents one short-text component record as a grid row, with its account, plan, group, status
 * and statistics columns. Each public lowercase property reads one cell from the inherited
 * indexer, keyed by a column constant from the editor, list or report-statistics types. It turns
 * that cell into a display string or a numeric id. Missing text falls back to the localized
 * "NoData" string, and missing ids fall back to 0. Statistic cells go to DisplayHelper's Long,
 * Double or DoublePercent formatter by kind. Nothing is cached, so each read recomputes from the
 * current cells, and GetKey combines accountid with ideaid to identify the row.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Common;
using Prilarix.ExControl;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Control;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Adds only read-only computed properties and a key override to the base grid item. Every
    /// value comes from the base indexer, DBIndex or Key, so changing a cell changes the next read
    /// of any property built on it. Properties that parse JSON (localstatus, componentlevel)
    /// deserialize again on every access.
    /// </summary>
    public class ComponentShortTextItem : ExGridDataItem
    {
        /// <summary>
        /// Builds a multi-line message from the local status cell, one localized error message per
        /// stored status entry.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The cell is expected to hold a JSON array of LocalStatusModel objects; the
                // explicit string cast feeds that text to MyJson.Deserialize.
                List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentShortLabelEditor.LocalStatus]);

                // A null or empty list yields an empty string, not the "NoData" text the other
                // text properties use, so callers can test for no errors with an empty check.
                if (localStatus != null && localStatus.Count > 0)
                {
                    // Count is read once because the list is not changed inside the loop.
                    int count = localStatus.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Each entry is resolved against the HC platform by its ErrorCode and
                        // appended with a line break, in list order. Duplicate codes produce
                        // repeated lines, and the result always ends with a line break when any
                        // entry exists. For example, two entries give two message lines followed
                        // by a trailing newline.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HC, localStatus[i].ErrorCode));
                    }
                }

                return sb.ToString();
            }
        }
        /// <summary>
        /// Returns the editor tag cell as an int through a direct cast, with none of the null
        /// fallback that the id properties apply.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)this[ComponentShortLabelEditor.EditorTag];
            }
        }
        /// <summary>
        /// Component id of the row, or 0 when the cell is null, so 0 doubles as "no component id".
        /// </summary>
        public long componentid
        {
            get
            {
                object componentId = this[ComponentShortLabelEditor.ComponentID];

                if (componentId != null)
                {
                    // MyConvert.ToLong is used rather than a cast, so the cell can hold any type
                    // that converter accepts.
                    return MyConvert.ToLong(componentId);
                }

                return 0;
            }
        }
        /// <summary>
        /// Taken from the row's DBIndex rather than from a cell, so it is present even when no
        /// account columns were loaded; GetKey depends on it.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// Account name text, or the localized "NoData" string when the cell is null.
        /// </summary>
        public string accountname
        {
            get
            {
                object accountName = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];

                if (accountName != null)
                {
                    return accountName.ToString();
                }

                return I18nSource.Get("NoData");
            }
        }
        /// <summary>
        /// Plan id under the PlanList column key, with 0 when the cell is null, following the same
        /// pattern as componentid.
        /// </summary>
        public long planid
        {
            get
            {
                object planId = this[PlanList.PlanId];

                if (planId != null)
                {
                    return MyConvert.ToLong(planId);
                }

                return 0;
            }
        }

        /// <summary>
        /// Plan name read through the PlanEditor column key, with the "NoData" fallback.
        /// </summary>
        public string planname
        {
            get
            {
                object planName = this[PlanEditor.PlanName];

                if (planName != null)
                {
                    return planName.ToString();
                }

                return I18nSource.Get("NoData");
            }
        }
        /// <summary>
        /// Converts the group objective type cell into the description of the matching EObjType
        /// value.
        /// </summary>
        public string objectivetype
        {
            get
            {
                // Nullable so that an absent cell can be told apart from a stored 0, which is a
                // real value to describe.
                int? type = null;
                object groupObjectiveType = this[GroupEditor.ObjectiveType];

                if (groupObjectiveType != null)
                {
                    type = MyConvert.ToInt(groupObjectiveType);
                }

                // Casting an int to an enum succeeds even when no member has that value. Text for
                // such a value depends on ToDesc. As an example, a stored 2 becomes (EObjType)2
                // and is described by ToDesc.
                if (type != null)
                {
                    return ((EObjType)type).ToDesc();
                }

                return I18nSource.Get("NoData");
            }
        }
        /// <summary>
        /// Group id from the GroupList column key, or 0 when the cell is null.
        /// </summary>
        public long groupid
        {
            get
            {
                object groupId = this[GroupList.GroupId];

                if (groupId != null)
                {
                    return MyConvert.ToLong(groupId);
                }

                return 0;
            }
        }
        /// <summary>
        /// Group name via the GroupEditor column key, with the "NoData" fallback.
        /// </summary>
        public string groupname
        {
            get
            {
                object groupName = this[GroupEditor.GroupName];

                if (groupName != null)
                {
                    return groupName.ToString();
                }

                return I18nSource.Get("NoData");
            }
        }
        /// <summary>
        /// The idea id is the first element of the row key, not a cell value; no null or length
        /// check is made before indexing Key[0].
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong(this.Key[0]);
            }
        }
        /// <summary>
        /// Label text of the component, or "NoData" when the cell is null.
        /// </summary>
        public string label
        {
            get
            {
                object value = this[ComponentShortLabelEditor.Label];

                if (value != null)
                {
                    return value.ToString();
                }

                return I18nSource.Get("NoData");
            }
        }
        /// <summary>
        /// Short text body of the component, with the same "NoData" fallback.
        /// </summary>
        public string text
        {
            get
            {
                object value = this[ComponentShortLabelEditor.Text];

                if (value != null)
                {
                    return value.ToString();
                }

                return I18nSource.Get("NoData");
            }
        }
        /// <summary>
        /// Target URL exactly as stored, with "NoData" when the cell is null; the text is not
        /// checked or parsed.
        /// </summary>
        public string targeturl
        {
            get
            {
                object value = this[ComponentShortLabelEditor.TargetUrl];

                if (value != null)
                {
                    return value.ToString();
                }

                return I18nSource.Get("NoData");
            }
        }

        /// <summary>
        /// Describes at which level the component is bound and, for levels other than Account and
        /// None, how many bindings are selected.
        /// </summary>
        public string componentlevel
        {
            get
            {
                // A null level cell stops here with "NoData", before the bindings are parsed.
                object value = this[ComponentShortLabelEditor.ComponentLevel];

                if (value == null)
                {
                    return I18nSource.Get("NoData");
                }

                // The stored number is converted with MyConvert.ToInt and cast to
                // EComponentBindLevel. Any int is accepted by the cast, and values that match
                // neither Account nor None fall through to the counted format below.
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(value);

                // Bindings come from the componentbindings property as a JSON array of ids, with
                // an empty list passed as the default. Only the final formatted branch uses the
                // count.
                List<long> bindingIDs = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());

                // Account level returns the level's own attach-binder text with no count, since
                // the binding covers the whole account.
                if (level == EComponentBindLevel.Account)
                {
                    return level.GetAttachBinderData();
                }
                else if (level == EComponentBindLevel.None)
                {
                    // None level returns the localized "NoBinding" text regardless of what the
                    // bindings cell holds.
                    return I18nSource.Get("NoBinding");
                }

                // The localized "SelectedBinding" template gets the binding count as argument 0
                // and the level text as argument 1. For example, a bindings cell of [11,12,13]
                // gives a count of 3.
                return string.Format(I18nSource.Get("SelectedBinding"), bindingIDs.Count, level.GetAttachBinderData());
            }
        }
        /// <summary>
        /// Raw bindings cell text, read by componentlevel as JSON. A null cell yields the "NoData"
        /// text instead of JSON, and that text is what componentlevel then passes to the
        /// deserializer.
        /// </summary>
        public string componentbindings
        {
            get
            {
                object value = this[ComponentShortLabelEditor.ComponentBindings];

                if (value != null)
                {
                    return value.ToString();
                }

                return I18nSource.Get("NoData");
            }
        }


        /// <summary>
        /// Converts the component status cell into the description of its EComponentStatus value,
        /// or "NoData" when there is none.
        /// </summary>
        public string status
        {
            get
            {
                int? type = null;
                // var keeps the indexer's own return type, which exposes Value; the other
                // properties assign the indexer result to object and test that instead.
                var groupObjectiveType = this[ComponentShortLabelEditor.Status];

                // Both a null Value and DBNull.Value count as no status, so a database null
                // reaches the "NoData" branch instead of the conversion.
                if (groupObjectiveType.Value != null && !groupObjectiveType.Value.Equals(System.DBNull.Value))
                {
                    // The cell goes through an explicit string conversion before MyConvert.ToInt,
                    // and the resulting int is cast to EComponentStatus below.
                    type = MyConvert.ToInt((string)groupObjectiveType);
                }

                if (type != null)
                {
                    return ((EComponentStatus)type).ToDesc();
                }

                return I18nSource.Get("NoData");
            }
        }
        /// <summary>
        /// The whole pause cell goes to CommonTypeManager.GetPauseDesc, which decides the text,
        /// including what to show for an empty cell.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[ComponentShortLabelEditor.Pause]);
            }
        }
        /// <summary>
        /// Reads the pause flag from the GroupEditor column, not from the component pause column
        /// used by pause, so the two properties can disagree.
        /// </summary>
        public bool vpause
        {
            get
            {
                // Only a converted value of exactly 1 counts as paused. For example, 0 or 2 both
                // give false.
                return MyConvert.ToInt(this[GroupEditor.Pause]) == 1;
            }
        }
        /// <summary>
        /// Statistic count properties pass the cell as a nullable long, so DisplayHelper.Long gets
        /// a type that can express a missing value.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// Money-like statistics such as cost are passed as nullable double to
        /// DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// Ratio statistics such as ctr use DisplayHelper.DoublePercent, so the stored double is
        /// shown in percent form rather than as a plain number.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
            }
        }
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
            }
        }
        /// <summary>
        /// The conversion counts below all share one pattern: one IdeaReportStatis column, cast to
        /// nullable long and formatted by DisplayHelper.Long. A new count column can follow the
        /// same shape.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]);
            }
        }


        /// <summary>
        /// Each *_conversion property shows the event count for one conversion type, with no
        /// calculation here; any derived figures arrive already computed in their own columns.
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]);
            }
        }
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// Scheme, attached creative and seven-day figures are formatted as longs like the
        /// conversion counts, so any fractional part would have to be handled by the cast and the
        /// helper.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// Accept amount is formatted as a double, unlike the neighbouring paid state, which is a
        /// long count.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
            }
        }
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]);
            }
        }
        /// <summary>
        /// Paid rate goes through DisplayHelper.Double, not DoublePercent, so it is shown as a
        /// plain number rather than in the percent form used by the *_cvr columns.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// Video play counts, including the p25 to p100 progress counts below, are nullable long
        /// cells formatted by DisplayHelper.Long.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// View-time CVR is a ratio and so uses the percent formatter, like the other *_cvr
        /// properties.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here the statistics come in pairs: each *_cvr is a nullable double shown by
        /// DoublePercent, and each *_cpa is a nullable double shown by DisplayHelper.Double.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]);
            }
        }
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// Activation CVR and CPA follow the same pair pattern, each reading its own precomputed
        /// column.
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]);
            }
        }
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// Retention ratio and cost use the same percent and plain-double formatters as the other
        /// pairs.
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// Phone conversion CVR and CPA both come from report columns; the row does not divide cost
        /// by count.
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// Registration CVR and CPA read the non-API registration columns, separate from the
        /// completeregistrationapi pair above.
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]);
            }
        }
        /// <summary>
        /// Other-conversion CPA is shown as a plain double, matching every other *_cpa property.
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]);
            }
        }
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// Seven-day CVR and CPA pairs follow the same percent and double split as the per-event
        /// pairs.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// Effective-play and finish-play video ratios use DoublePercent, and their costs use
        /// DisplayHelper.Double.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// Attached creative phone and form CTRs are ratios, so both use the percent formatter.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// Row key used by the grid, built as account id, an underscore, then idea id. For example,
        /// account 1001 with idea 55 gives "1001_55", so the same idea id under two accounts yields
        /// two different keys.
        /// </summary>
        public override string GetKey()
        {
            return this.accountid.ToString() + "_" + this.ideaid.ToString();
        }
    }
}
