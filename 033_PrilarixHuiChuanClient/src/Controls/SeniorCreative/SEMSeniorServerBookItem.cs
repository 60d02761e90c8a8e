/*
 * Turns one row of the senior creative server book grid into display strings. Most properties read
 * a column through the base indexer, using keys from SEMSeniorServerBookEditor, the account, plan
 * and group tables, and IdeaReportStatis, and format it for the grid. The row's identity comes
 * from two other places: accountid from DBIndex.ID and ideaid from the first entry of Key, and
 * GetKey joins the two. Status text is built in two steps: repeattag turns a numeric tag into an
 * error message, and localstatus adds that message after the messages decoded from a JSON list of
 * error codes. No getter writes back to the row, so reading properties in any order gives the same
 * results.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using Prilarix.HuiChuan.Client;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// 服务器管理对象类
    /// </summary>
    public class SEMSeniorServerBookItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key by joining the account id and the idea id with a hyphen. For example,
        /// account 1001 with idea 55 gives "1001-55". The idea id falls back to 0 when Key[0] does
        /// not convert, so such rows under one account would all produce "accountid-0".
        /// </summary>
        public override string GetKey()
        {
            // The account part comes from DBIndex.ID and the idea part comes from Key[0], not from
            // the IdeaId column, so the key follows the row's index rather than its editable data.
            return accountid.ToString() + "-" + ideaid.ToString();
        }

        /// <summary>
        /// Multi-line status text for the grid. It holds one line per stored error code, followed
        /// by the repeat tag message when there is one.
        /// </summary>
        public string localstatus
        {
            get
            {
                // The local variable shadows the property name, so inside this getter
                // "localstatus" means the builder.
                System.Text.StringBuilder localstatus = new System.Text.StringBuilder();
                // The LocalStatus column holds a JSON array of LocalStatusModel, and the explicit
                // string cast requires the indexer result to convert to string. If the array is
                // null or empty, no error lines are added.
                var eds = MyJson.Deserialize<List<LocalStatusModel>>((string)base[SEMSeniorServerBookEditor.LocalStatus]);
                if (eds != null && eds.Count > 0)
                {
                    for (int i = 0; i < eds.Count; i++)
                    {
                        // Each error code is looked up as a baiduseo platform message, and
                        // AppendLine ends every message with Environment.NewLine. Two codes plus a
                        // repeat tag therefore give three lines, each followed by a newline,
                        // including the last one.
                        localstatus.AppendLine(ErrorManager.GetErrorMessage(EPlatform.baiduseo, eds[i].ErrorCode, ""));
                    }
                }
                // repeattag returns null when the tag is 0, so IsNullOrEmpty skips that case as
                // well as a lookup that returned an empty message.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    localstatus.AppendLine(repeattag);
                }
                return localstatus.ToString();
            }
        }
        /// <summary>
        /// Error message for the RepeatTag column, or null when the tag is 0. localstatus relies on
        /// that null to leave the line out.
        /// </summary>
        public string repeattag
        {
            get
            {
                if (base[SEMSeniorServerBookEditor.RepeatTag] != 0)
                {
                    // The tag value itself is passed as the error code, with the same baiduseo
                    // platform and empty third argument that localstatus uses.
                    return ErrorManager.GetErrorMessage(EPlatform.baiduseo, base[SEMSeniorServerBookEditor.RepeatTag], "");
                }
                return null;
            }
        }

        /// <summary>
        /// Raw EditorTag value as an int, with no formatting. This assumes the indexer result
        /// converts to int.
        /// </summary>
        public int tag
        {
            get
            {
                return base[SEMSeniorServerBookEditor.EditorTag];
            }
        }

        /// <summary>
        /// Account id taken from DBIndex.ID rather than from a column. It is the first half of
        /// GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        /// <summary>
        /// When the cell's Value is null, it returns DBNull.Value.ToString() instead of null, so
        /// the grid always receives a string. planname and groupname follow the same pattern.
        /// </summary>
        public string accountname
        {
            get
            {
                var value = base[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (value.Value != null) return value.ToString();
                return DBNull.Value.ToString();
            }
        }

        /// <summary>
        /// The id is read from PlanList while planname is read from PlanEditor. A null Value gives
        /// 0, and a value that does not convert also falls back to 0 through MyConvert.
        /// </summary>
        public long planid
        {
            get
            {
                var value = base[PlanList.PlanId];
                if (value.Value != null) return MyConvert.ToLong(value, 0);
                return 0;
            }
        }

        public string planname
        {
            get
            {
                var value = base[PlanEditor.PlanName];
                if (value.Value != null) return value.ToString();
                return DBNull.Value.ToString();
            }
        }

        /// <summary>
        /// Same null-to-0 pattern as planid, using GroupList for the id while groupname reads
        /// GroupEditor.
        /// </summary>
        public long groupid
        {
            get
            {
                var value = base[GroupList.GroupId];
                if (value.Value != null) return MyConvert.ToLong(value, 0);
                return 0;
            }
        }

        public string groupname
        {
            get
            {
                var value = base[GroupEditor.GroupName];
                if (value.Value != null) return value.ToString();
                return DBNull.Value.ToString();
            }
        }

        /// <summary>
        /// The numeric idea id comes from the first entry of Key with a fallback of 0. It is
        /// separate from the ideaId string property, which reads the IdeaId column.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong(Key[0], 0);
            }
        }

        /// <summary>
        /// Pause text produced by CommonTypeManager from the raw Pause column value.
        /// </summary>
        public string pause
        {
            get
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(base[SEMSeniorServerBookEditor.Pause]);
            }
        }

        /// <summary>
        /// Display description of the ShowMode column. The value is cast straight to int and then
        /// to EShowMode, without the null check that state uses. showMode returns the same column
        /// unformatted.
        /// </summary>
        public string showmode
        {
            get
            {
                return ((EShowMode)(int)base[SEMSeniorServerBookEditor.ShowMode]).ToDesc();
            }
        }

        /// <summary>
        /// A null cell leaves state as null and falls through to the DBNull text. Otherwise the
        /// value becomes an int, with 0 on a failed conversion, and then a description: a cell
        /// holding 3 is shown as ((EIdeaStatus)3).ToDesc().
        /// </summary>
        public string state
        {
            get
            {
                int? state = null;
                var value = base[SEMSeniorServerBookEditor.State];
                if (value.Value != null)
                {
                    state = MyConvert.ToInt(value, 0);
                }
                if (state != null) return ((EIdeaStatus)state).ToDesc();
                return DBNull.Value.ToString();
            }
        }

        public string negativereason
        {
            get
            {
                // This and the text getters below call ToString on the indexer result directly,
                // without the .Value null check used for accountname, planname and groupname.
                return base[SEMSeniorServerBookEditor.NegativeReason].ToString();
            }
        }

        public string ideaId
        {
            get
            {
                return base[SEMSeniorServerBookEditor.IdeaId].ToString();
            }
        }

        /// <summary>
        /// Raw ShowMode value as text, while showmode returns its description. The two names differ
        /// only in letter case.
        /// </summary>
        public string showMode
        {
            get
            {
                return base[SEMSeniorServerBookEditor.ShowMode].ToString();
            }
        }

        public string style
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Style].ToString();
            }
        }

        public string styleType
        {
            get
            {
                return base[SEMSeniorServerBookEditor.StyleType].ToString();
            }
        }

        public string title
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Title].ToString();
            }
        }

        public string showurl
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Showurl].ToString();
            }
        }

        public string targeturl
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Targeturl].ToString();
            }
        }

        public string desctext
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Desctext].ToString();
            }
        }

        /// <summary>
        /// The subpath fields come in three numbered sets, each read separately from its own
        /// column: subpathh1_n, subpathh1_n_1 and subpathurl_n.
        /// </summary>
        public string subpathh1_1
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathh1_1].ToString();
            }
        }

        public string subpathh1_1_1
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathh1_1_1].ToString();
            }
        }

        public string subpathurl_1
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathurl_1].ToString();
            }
        }

        public string subpathh1_2
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathh1_2].ToString();
            }
        }

        public string subpathh1_2_1
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathh1_2_1].ToString();
            }
        }

        public string subpathurl_2
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathurl_2].ToString();
            }
        }

        public string subpathh1_3
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathh1_3].ToString();
            }
        }

        public string subpathh1_3_1
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathh1_3_1].ToString();
            }
        }

        public string subpathurl_3
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Subpathurl_3].ToString();
            }
        }

        public string picimg
        {
            get
            {
                return base[SEMSeniorServerBookEditor.Picimg].ToString();
            }
        }

        /// <summary>
        /// The report columns start here. Counts go through DisplayHelper.Long, amounts and
        /// averages through DisplayHelper.Double, and ratios through DisplayHelper.DoublePercent,
        /// so how a column looks depends on which helper is chosen.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Cost]);
            }
        }

        /// <summary>
        /// CTR is formatted as a percentage, unlike display and click above, which are formatted as
        /// whole counts.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.CPM]);
            }
        }

        /// <summary>
        /// Every conversion count from here to other_conversion is formatted with
        /// DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.DeepBindingConversion]);
            }
        }

        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.BindingConversion]);
            }
        }

        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }

        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Downloaded_conversion]);
            }
        }

        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Activate_conversion]);
            }
        }

        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }

        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }

        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Retained_conversion]);
            }
        }

        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.ViewContent_conversion]);
            }
        }

        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Search_conversion]);
            }
        }

        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.FormSubmit_conversion]);
            }
        }

        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Phone_conversion]);
            }
        }

        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Download_conversion]);
            }
        }

        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.AddToCart_conversion]);
            }
        }

        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }

        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }

        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Purchase_conversion]);
            }
        }

        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }

        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Consult_conversion]);
            }
        }

        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// The scheme and attach-creative counts are also formatted as whole numbers. Their
        /// percentage forms are scheme_cvr and the attachcreative ctr properties further down.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Scheme_schemeNum]);
            }
        }

        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }

        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// The seven-day and day columns here, including the ones named cost state and consume, are
        /// all formatted with DisplayHelper.Long, not Double.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.SevenDayConsume]);
            }
        }

        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.SevenDayConversion]);
            }
        }

        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.SevenDayCostState]);
            }
        }

        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }

        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// acceptamount and amount go through DisplayHelper.Double, while paidstate between them
        /// goes through Long.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.AcceptAmount]);
            }
        }

        public string paidstate
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.PaidState]);
            }
        }

        public string amount
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Amount]);
            }
        }

        /// <summary>
        /// paidrate is formatted with Double, not DoublePercent, so it appears as a plain decimal
        /// rather than with the percentage formatting used for the _cvr columns.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// Video play counts, from total plays through the 25/50/75/90/100 percent milestones, are
        /// formatted as whole numbers.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Video_playNum]);
            }
        }

        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Video_effectPlayNum]);
            }
        }

        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Video_p25PlayNum]);
            }
        }

        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Video_p50PlayNum]);
            }
        }

        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Video_p75PlayNum]);
            }
        }

        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Video_p90PlayNum]);
            }
        }

        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(base[IdeaReportStatis.Video_p100PlayNum]);
            }
        }

        public string video_viewtimecvr
        {
            get
            {
                // The view time rate is the only video column before the cvr/cpa block that is
                // formatted as a percentage.
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// From here to video_finishplaycpa the columns come in pairs: each _cvr getter uses
        /// DoublePercent and each _cpa getter uses Double. When adding a new conversion type, keep
        /// the two helpers paired the same way.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.BindingCvr]);
            }
        }

        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.BindingCpa]);
            }
        }

        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.DeepBindingCvr]);
            }
        }

        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.DeepBindingCpa]);
            }
        }

        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }

        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }

        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Downloaded_cvr]);
            }
        }

        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Downloaded_cpa]);
            }
        }

        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Activate_cvr]);
            }
        }

        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Activate_cpa]);
            }
        }

        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }

        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }

        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }

        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }

        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Retained_cvr]);
            }
        }

        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Retained_cpa]);
            }
        }

        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.ViewContent_cvr]);
            }
        }

        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.ViewContent_cpa]);
            }
        }

        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Search_cvr]);
            }
        }

        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Search_cpa]);
            }
        }

        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.FormSubmit_cvr]);
            }
        }

        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.FormSubmit_cpa]);
            }
        }

        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Phone_cvr]);
            }
        }

        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Phone_cpa]);
            }
        }

        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Download_cvr]);
            }
        }

        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Download_cpa]);
            }
        }

        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.AddToCart_cvr]);
            }
        }

        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.AddToCart_cpa]);
            }
        }

        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }

        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }

        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }

        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }

        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Purchase_cvr]);
            }
        }

        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Purchase_cpa]);
            }
        }

        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }

        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }

        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Consult_cvr]);
            }
        }

        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Consult_cpa]);
            }
        }

        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Other_cvr]);
            }
        }

        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Other_cpa]);
            }
        }

        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Scheme_cvr]);
            }
        }

        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// Seven-day conversion rate and cost per conversion follow the same cvr/cpa pairing as the
        /// columns above.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.SevenDayCvr]);
            }
        }

        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.SevenDayCpa]);
            }
        }

        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }

        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// Video effective-play and finish-play rates follow the cvr/cpa pairing as well.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }

        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }

        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(base[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// Both attach-creative click-through rates are formatted as percentages.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }

        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent(base[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// Formats a value as a two-decimal number followed by "%". It does not multiply by 100, so
        /// 3.456 becomes "3.46%" and a ratio of 0.05 becomes "0.05%". It passes 0d as MyConvert's
        /// fallback, and ToString("F2") uses the current culture's decimal separator.
        /// </summary>
        private string getrat(object value)
        {
            return MyConvert.ToDouble(value, 0d).ToString("F2") + "%";
        }

    }
}
