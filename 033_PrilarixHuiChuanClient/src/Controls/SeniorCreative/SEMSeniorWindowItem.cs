/*
 * Turns one row of a senior-creative grid into values for display. Each property reads a column
 * through the base indexer, using a column constant from SEMSeniorWindowEditor, PlanList,
 * PlanEditor, GroupList, GroupEditor, Account or IdeaReportStatis, and converts the raw cell to
 * text or a number. GetKey builds the row identity by joining accountid, which comes from
 * DBIndex.ID, with ideaid, which comes from the first element of the base Key. localstatus merges
 * the JSON-encoded local status errors with the repeattag message, and both are looked up through
 * ErrorManager for the HuichuanOld platform. Report metrics unbox each cell to a nullable type and
 * pass it to DisplayHelper.Long, Double or DoublePercent, and every getter reads its value again
 * on each call.
 */
namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
    using Prilarix.Common;
    using Prilarix.Control;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.ExControl;
    using Prilarix.HuiChuan.Common;
    using QuaveNor;
    using System;
    using System.Collections.Generic;
    using System.Runtime;
    using EPlatform = Prilarix.Common.EPlatform;

    /// <summary>
    /// The class declares no fields and no setters. Every value is worked out on read from the base
    /// indexer, DBIndex or Key, so a change to what a column holds changes each property built on
    /// that column.
    /// </summary>
    public class SEMSeniorWindowItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the account id, a pipe and the idea id: accountid 12 with a first key element of
        /// 345 gives "12|345". ideaid passes 0 as the MyConvert fallback, so within one account
        /// every row whose key element converts to 0 gets the same key, "12|0".
        /// </summary>
        public override string GetKey() { return (accountid + "|" + ideaid); }
        /// <summary>
        /// Builds a multi-line message with one line per LocalStatusModel decoded from the
        /// LocalStatus JSON text, followed by the repeat-tag message if there is one. Every
        /// appended line ends with a line terminator, so two errors plus a repeat tag give three
        /// terminated lines. With no entries and no tag the result is an empty string.
        /// </summary>
        public string localstatus
        {
            get
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // The (string) cast needs the LocalStatus cell to hold a string or null; any other
                // boxed type throws InvalidCastException before deserialization runs.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)base[SEMSeniorWindowEditor.LocalStatus]);
                // A null or empty list skips the loop, which leaves the builder empty so that only
                // the repeat-tag step can add text.
                if ((list != null) && (list.Count > 0))
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each ErrorCode is looked up for the HuichuanOld platform with an empty
                        // string as the third argument, and the resulting text is appended in list
                        // order as its own line.
                        builder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuichuanOld, list[i].ErrorCode, ""));
                    }
                }
                // repeattag returns null for a zero RepeatTag, so this check stops a missing tag
                // from adding a blank line; a lookup that returns an empty string is skipped in
                // the same way.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    builder.AppendLine(repeattag);
                }
                return builder.ToString();
            }
        }
        /// <summary>
        /// A nonzero RepeatTag cell is passed to ErrorManager as an error code for the HuichuanOld
        /// platform with an empty third argument. Zero means there is no repeat tag and returns
        /// null, and localstatus depends on that to leave the line out.
        /// </summary>
        public string repeattag
        {
            get
            {
                if (((int)base[SEMSeniorWindowEditor.RepeatTag]) != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.HuichuanOld, (long)base[SEMSeniorWindowEditor.RepeatTag], "");
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the EditorTag cell unboxed as int with no null check, so the cell must hold a
        /// boxed int; null or any other boxed type throws.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)base[SEMSeniorWindowEditor.EditorTag];
            }

        }
        /// <summary>
        /// The account id comes from DBIndex.ID, not from any column of the row, and it forms the
        /// first half of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }

        }
        /// <summary>
        /// Reads AccountName from the Account column set. A null cell gives an empty string, not an
        /// exception, unlike the creative text properties further down.
        /// </summary>
        public string accountname
        {
            get
            {
                object obj2 = base[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (obj2 != null)
                {
                    return obj2.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// A null PlanId cell returns 0 without calling MyConvert; otherwise MyConvert.ToLong runs
        /// with 0 as the fallback. A plan id that converts to 0 therefore looks the same as a
        /// missing one.
        /// </summary>
        public long planid
        {
            get
            {
                object obj2 = base[PlanList.PlanId];
                if (obj2 != null)
                {
                    return MyConvert.ToLong(obj2, 0L);
                }
                return 0L;
            }
        }
        /// <summary>
        /// Uses the same null-to-empty rule as accountname, reading the PlanName column of
        /// PlanEditor.
        /// </summary>
        public string planname
        {
            get
            {
                object obj2 = base[PlanEditor.PlanName];
                if (obj2 != null)
                {
                    return obj2.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Follows the same rule as planid: a null GroupId cell and a cell that converts to 0 both
        /// return 0.
        /// </summary>
        public long groupid
        {
            get
            {
                object obj2 = base[GroupList.GroupId];
                if (obj2 != null)
                {
                    return MyConvert.ToLong(obj2, 0L);
                }
                return 0L;
            }
        }
        /// <summary>
        /// A null GroupName cell gives an empty string; any other value is returned through
        /// ToString.
        /// </summary>
        public string groupname
        {
            get
            {
                object obj2 = base[GroupEditor.GroupName];
                if (obj2 != null)
                {
                    return obj2.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// The idea id comes from the first element of the base Key, not from the IdeaId column
        /// that ideaId reads. It converts with 0 as the fallback and forms the second half of
        /// GetKey.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong(base.Key[0], 0L);
            }
        }
        /// <summary>
        /// Passes the raw Pause cell, null included, to CommonTypeManager.GetPauseDesc, which turns
        /// it into the text shown.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(base[SEMSeniorWindowEditor.Pause]);
            }
        }
        /// <summary>
        /// Unboxes the ShowMode cell as int, casts it to EShowMode and returns that value's ToDesc
        /// text. The cell must hold a boxed int, because null or another boxed type throws.
        /// showMode further down returns the raw ToString of the same cell.
        /// </summary>
        public string showmode
        {
            get
            {
                return Prilarix.HuiChuan.Common.CommonEnumExtensions.ToDesc((EShowMode)(int)(base[SEMSeniorWindowEditor.ShowMode]));
            }
        }
        /// <summary>
        /// Returns an empty string for a null State cell. Otherwise MyConvert.ToInt, with 0 as the
        /// fallback, gives the number that is cast to EIdeaStatus and described through ToDesc.
        /// </summary>
        public string state
        {
            get
            {
                // The nullable gets a value only when the cell is non-null, so HasValue amounts to
                // that null test.
                int? nullable = null;
                object obj2 = base[SEMSeniorWindowEditor.State];
                if (obj2 != null)
                {
                    nullable = new int?(MyConvert.ToInt(obj2, 0));
                }
                if (nullable.HasValue)
                {
                    return Prilarix.HuiChuan.Common.CommonEnumExtensions.ToDesc((EIdeaStatus)nullable.Value);
                }
                return "";
            }
        }
        /// <summary>
        /// This property and every creative text property after it up to pic4img call ToString on
        /// the cell with no null check. A null NegativeReason therefore throws
        /// NullReferenceException, unlike the name properties, which return an empty string.
        /// </summary>
        public string negativereason
        {
            get
            {
                return base[SEMSeniorWindowEditor.NegativeReason].ToString();
            }
        }
        /// <summary>
        /// Text form of the IdeaId column. It has a different source from ideaid, which converts
        /// the first key element to a long.
        /// </summary>
        public string ideaId
        {
            get
            {
                return base[SEMSeniorWindowEditor.IdeaId].ToString();
            }
        }
        /// <summary>
        /// Raw ToString of the same ShowMode cell that showmode maps to a description, so a boxed
        /// int 2 shows here as "2", not as its EShowMode text.
        /// </summary>
        public string showMode
        {
            get
            {
                return base[SEMSeniorWindowEditor.ShowMode].ToString();
            }
        }
        /// <summary>
        /// Style and StyleType are returned as raw text and not mapped to any enum description.
        /// </summary>
        public string style
        {
            get
            {
                return base[SEMSeniorWindowEditor.Style].ToString();
            }
        }
        public string styleType
        {
            get
            {
                return base[SEMSeniorWindowEditor.StyleType].ToString();
            }
        }
        /// <summary>
        /// Title text is returned exactly as the cell's ToString gives it.
        /// </summary>
        public string title
        {
            get
            {
                return base[SEMSeniorWindowEditor.Title].ToString();
            }
        }
        /// <summary>
        /// The shown URL and the target URL come from separate columns and are returned unchanged.
        /// </summary>
        public string showurl
        {
            get
            {
                return base[SEMSeniorWindowEditor.Showurl].ToString();
            }
        }
        public string targeturl
        {
            get
            {
                return base[SEMSeniorWindowEditor.Targeturl].ToString();
            }
        }
        /// <summary>
        /// Four numbered slots follow, each made of a subtitle, a description and a path URL. Slot
        /// n reads Subtitleh1_n, Subdesch1_n and Subpathurl_n, so each slot needs all three columns
        /// present and non-null.
        /// </summary>
        public string subtitleh1_1
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subtitleh1_1].ToString();
            }
        }
        public string subdesch1_1
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subdesch1_1].ToString();
            }
        }
        public string subpathurl_1
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subpathurl_1].ToString();
            }
        }
        /// <summary>
        /// The second slot reads the _2 columns under the same ToString rule.
        /// </summary>
        public string subtitleh1_2
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subtitleh1_2].ToString();
            }
        }
        public string subdesch1_2
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subdesch1_2].ToString();
            }
        }
        public string subpathurl_2
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subpathurl_2].ToString();
            }
        }
        /// <summary>
        /// The third slot reads the _3 columns; a null cell in any of them throws on read.
        /// </summary>
        public string subtitleh1_3
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subtitleh1_3].ToString();
            }
        }
        public string subdesch1_3
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subdesch1_3].ToString();
            }
        }
        public string subpathurl_3
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subpathurl_3].ToString();
            }
        }
        /// <summary>
        /// The fourth and last slot reads the _4 columns.
        /// </summary>
        public string subtitleh1_4
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subtitleh1_4].ToString();
            }
        }
        public string subdesch1_4
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subdesch1_4].ToString();
            }
        }
        public string subpathurl_4
        {
            get
            {
                return base[SEMSeniorWindowEditor.Subpathurl_4].ToString();
            }
        }
        /// <summary>
        /// Four picture columns, Pic1img to Pic4img, are each returned as raw text through ToString
        /// with no null check.
        /// </summary>
        public string pic1img
        {
            get
            {
                return base[SEMSeniorWindowEditor.Pic1img].ToString();
            }
        }
        public string pic2img
        {
            get
            {
                return base[SEMSeniorWindowEditor.Pic2img].ToString();
            }
        }
        public string pic3img
        {
            get
            {
                return base[SEMSeniorWindowEditor.Pic3img].ToString();
            }
        }
        public string pic4img
        {
            get
            {
                return base[SEMSeniorWindowEditor.Pic4img].ToString();
            }
        }

        /// <summary>
        /// Report metrics start here. Each unboxes its IdeaReportStatis cell to a nullable type,
        /// which accepts null or a boxed value of exactly that type, so a boxed int in a long?
        /// column throws InvalidCastException. Counts go to DisplayHelper.Long, values such as
        /// cost, CPC and CPM go to Double, and rates go to DoublePercent.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)base[IdeaReportStatis.Display]);
            }

        }
        /// <summary>
        /// The click count is formatted through DisplayHelper.Long, as display is.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)base[IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// Cost is unboxed as double?, so its cell must hold a boxed double or null.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// CTR goes through DoublePercent, the percentage formatter, while cost, CPC and CPM use
        /// plain Double.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// CPC is formatted as a double, as cost is.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.CPC]);
            }
        }
        /// <summary>
        /// CPM uses the same double? unboxing and Double formatting as cost.
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.CPM]);
            }
        }

        /// <summary>
        /// Each conversion count from here through other_conversion unboxes a long? cell and
        /// formats it with DisplayHelper.Long.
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

        /// <summary>
        /// Download-create and downloaded conversions read two separate columns, each a long?
        /// count.
        /// </summary>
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


        /// <summary>
        /// The activation conversion count is read as a long?.
        /// </summary>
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


        /// <summary>
        /// The Api-suffixed counts read columns separate from the plain ones further down; for
        /// example, PurchaseApi_conversion and Purchase_conversion are distinct cells.
        /// </summary>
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


        /// <summary>
        /// The form-submit conversion count is read from its own column, separate from the
        /// attached-creative form submit further down.
        /// </summary>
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


        /// <summary>
        /// Purchase_conversion is the plain counterpart of purchaseapi_conversion and reads a
        /// different column.
        /// </summary>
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


        /// <summary>
        /// Other_conversion is the last plain conversion count and follows the same long? rule.
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[IdeaReportStatis.Other_conversion]);
            }
        }


        /// <summary>
        /// The scheme count is formatted as a long.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)base[IdeaReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// Phone clicks and form submits of attached creatives are each read as a long? count.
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
        /// SevenDayConsume is unboxed as long?, not double? as cost is, so its cell must hold a
        /// boxed long or null.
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

        /// <summary>
        /// State columns such as SevenDayCostState, SevenDayDeepConversionState and DayCostState
        /// are shown as plain numbers through DisplayHelper.Long and are not mapped to
        /// descriptions.
        /// </summary>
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

        public string sevendaydeepconversionstate
        {
            get
            {
                return DisplayHelper.Long((long?)base[IdeaReportStatis.SevenDayDeepConversionState]);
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
        /// AcceptAmount, Amount and PaidRate go through DisplayHelper.Double; PaidRate is not
        /// formatted with DoublePercent, unlike the other rates.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// PaidState is shown as a number, like the other state columns.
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

        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)base[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// The video play counts, from Video_playNum through Video_p100PlayNum, are each a long?
        /// count formatted by DisplayHelper.Long.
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
        /// Video_viewTimeCvr is a rate and goes through DoublePercent over a double? cell.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// From here each conversion type comes as a pair: the _cvr column goes through
        /// DoublePercent and the _cpa column through Double, both over double? cells.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// The _cpa half of the binding pair uses plain Double formatting.
        /// </summary>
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

        /// <summary>
        /// The download-create pair reads DownloadCreate_cvr and DownloadCreate_cpa under the same
        /// split.
        /// </summary>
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

        /// <summary>
        /// The Api purchase pair reads columns separate from the plain purchase pair further down.
        /// </summary>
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
        /// The scheme rate and cost pair is read from Scheme_cvr and Scheme_cpa.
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
        /// The seven-day rate and cost pairs use double? cells, while the seven-day counts above
        /// use long?.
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
        /// The video effective-play and finish-play pairs follow the same cvr and cpa split.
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
        /// The attached-creative phone and form rates both use DoublePercent and have no cpa
        /// property paired with them.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// AttachCreative_formCtr is read and formatted the same way as the phone rate above it.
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
