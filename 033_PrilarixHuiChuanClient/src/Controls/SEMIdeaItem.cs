/*
 * Presents one creative row of a grid as display-ready properties, reading each value from the
 * row's column indexer by a column constant from the HuiChuan data namespaces. Identity comes from
 * DBIndex (account id and real platform) and from Key[0] (idea id), and GetKey joins the two ids
 * into the row key. Text columns return null when empty and id columns return 0. Enum-coded
 * columns are turned into descriptions through ToDesc, and error codes into messages through
 * ErrorManager for EPlatform.Xiaolu. Report metrics go through DisplayHelper, and many conversion
 * counts are shown only when the real platform id is 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;
using EPlatform = QuaveNor.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Grid item for one creative. Every property is computed on each read from the underlying row,
    /// so nothing is cached and a changed row shows up on the next read.
    /// </summary>
    public class SEMIdeaItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from the account id, an underscore and the idea id, so the same idea
        /// id under two accounts still gives two distinct keys.
        /// </summary>
        public override string GetKey()
        {
            // For example, account 1001 and idea 55 give "1001_55". Both parts come from
            // DBIndex.ID and Key[0] and not from data columns.
            return accountid.ToString() + "_" + ideaid.ToString();
        }

        /// <summary>
        /// Real platform id taken from DBIndex. The count getters further down compare it with 0 to
        /// decide whether to show a value or return null.
        /// </summary>
        public int platid => DBIndex.RealPlat;

        /// <summary>
        /// Combined status text for the row. It has one line per stored local error, followed by
        /// the repeat-tag message if there is one.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column holds a JSON array of LocalStatusModel. The column value
                // is cast to string before it is deserialized, and only ErrorCode is used from
                // each entry.
                List<LocalStatusModel> lss = MyJson.Deserialize<List<LocalStatusModel>>((string)this[HuiChuan.SEMIdeaEditor.LocalStatus]);
                // A null or empty list adds no lines, so the text then depends only on the repeat
                // tag.
                if (lss != null && lss.Count > 0)
                {
                    for (int i = 0; i < lss.Count; i++)
                    {
                        // Each error code is looked up against EPlatform.Xiaolu and written on its
                        // own line, in list order. For example, two entries give two message
                        // lines.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Xiaolu, lss[i].ErrorCode));
                    }
                }
                // repeattag returns null when the tag column is 0, so this check adds the extra
                // line only for a nonzero tag.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                // The result is never null. With no errors and no tag it is an empty string, and
                // each line keeps its trailing newline from AppendLine.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Message for the RepeatTag column, or null when the column reads as 0. The nonzero code
        /// is read as a long and looked up against EPlatform.Xiaolu.
        /// </summary>
        public string repeattag
        {
            get
            {
                if ((int)this[HuiChuan.SEMIdeaEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.Xiaolu, (long)this[HuiChuan.SEMIdeaEditor.RepeatTag]);
                }
                return null;
            }
        }
        /// <summary>
        /// Raw EditorTag column value cast to int, with no lookup or formatting.
        /// </summary>
        public int tag => (int)this[HuiChuan.SEMIdeaEditor.EditorTag];
        
        /// <summary>
        /// Account id comes from DBIndex and not from a column. GetKey also uses it.
        /// </summary>
        public long accountid => DBIndex.ID;

        /// <summary>
        /// Account name column as text, or null when the indexer gives null.
        /// </summary>
        public string accountname
        {
            get
            {
                object value = this[HuiChuan.Account.AccountName];
                if(value!=null)
                {
                    return value.ToString();
                }
                return null;
            }
        }


        /// <summary>
        /// Plan id column converted with MyConvert.ToLong. A null value gives 0, so 0 stands for
        /// "no plan" here.
        /// </summary>
        public long planid
        {
            get
            {
                object value = this[HuiChuan.PlanList.PlanId];
                if (value != null)
                {
                    return MyConvert.ToLong(value);
                }
                return 0;
            }
        }

        /// <summary>
        /// Plan name column as text, or null when absent.
        /// </summary>
        public string planname
        {
            get
            {
                object value = this[HuiChuan.PlanEditor.PlanName];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Objective type description. A null column gives null. Otherwise the value is converted
        /// to int, cast to EObjType and described with ToDesc.
        /// </summary>
        public string objectivetype
        {
            get
            {
                EObjType? e = null;
                object value = this[HuiChuan.GroupEditor.ObjectiveType];
                if (value != null)
                {
                    // In C# an enum cast accepts any int, so a number with no named member still
                    // reaches ToDesc.
                    e = (EObjType)MyConvert.ToInt(value);
                }
                if (e.HasValue)
                {
                    return e.Value.ToDesc();
                }
                return null;
            }
        }

        /// <summary>
        /// Group id column, with 0 when the value is null, the same way planid works.
        /// </summary>
        public long groupid
        {
            get
            {
                object value = this[HuiChuan.GroupList.GroupId];
                if (value != null)
                {
                    return MyConvert.ToLong(value);
                }
                return 0;
            }
        }

        /// <summary>
        /// Group name column as text, or null when absent.
        /// </summary>
        public string groupname
        {
            get
            {
                object value = this[HuiChuan.GroupEditor.GroupName];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Idea id is the first element of the item's Key, converted with MyConvert.ToLong. GetKey
        /// uses it as the second half of the row key.
        /// </summary>
        public long ideaid =>MyConvert.ToLong(this.Key[0]);

        /// <summary>
        /// Creative title column as text, or null when absent.
        /// </summary>
        public string title
        {
            get
            {
                object value = this[HuiChuan.SEMIdeaEditor.Title];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Style label. Only the presence of the Style column value is tested, not its content.
        /// </summary>
        public string style
        {
            get
            {
                // Any value that is not null after the cast to object gives "大字双行". Otherwise the
                // getter returns "普通文字".
                if ((object)this[HuiChuan.SEMIdeaEditor.Style] != null)
                {
                    return "大字双行";
                }
                else
                    return "普通文字";
            }
        }

        /// <summary>
        /// Show mode description, built the same way as objectivetype but with EShowMode. A null
        /// column gives null.
        /// </summary>
        public string showmode
        {
            get
            {
                EShowMode? e = null;
                object value = this[HuiChuan.SEMIdeaEditor.ShowMode];
                if (value != null)
                {
                    e = (EShowMode)MyConvert.ToInt(value);
                }
                if (e.HasValue)
                {
                    return e.Value.ToDesc();
                }
                return null;
            }
        }
        
        /// <summary>
        /// Creative state description. Unlike the other enum columns, this one checks the wrapped
        /// Value for both null and DBNull.
        /// </summary>
        public string state
        {
            get
            {
                EIdeaStatus? e = null;
                DataReaderValue value = this[HuiChuan.SEMIdeaEditor.State];
                // DBNull.Value is not null, so without the second test a database null would reach
                // the conversion below.
                if (value.Value != null && !value.Value.Equals(DBNull.Value))
                {
                    // The value is first cast to string and then converted to int before it
                    // becomes an EIdeaStatus and goes to ToDesc.
                    e = (EIdeaStatus)MyConvert.ToInt((string)value);
                }
                if (e.HasValue)
                {
                    return e.Value.ToDesc();
                }
                return null;
            }
        }

        /// <summary>
        /// Pause text for the creative's own Pause column, produced by
        /// CommonTypeManager.GetPauseDesc from the raw value.
        /// </summary>
        public string pause => CommonTypeManager.GetPauseDesc(this[HuiChuan.SEMIdeaEditor.Pause]);

        /// <summary>
        /// True only when the GroupEditor Pause column converts to exactly 1. This is the
        /// group-level pause column, not the creative one used by pause.
        /// </summary>
        public bool vpause => MyConvert.ToInt(this[HuiChuan.GroupEditor.Pause]) == 1;

        /// <summary>
        /// Display URL as text, or null when absent. targeturl and desctext below follow the same
        /// null-to-null pattern.
        /// </summary>
        public string showurl
        {
            get
            {
                object value = this[HuiChuan.SEMIdeaEditor.Showurl];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Landing URL column as text, or null when absent.
        /// </summary>
        public string targeturl
        {
            get
            {
                object value = this[HuiChuan.SEMIdeaEditor.Targeturl];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Description text column as text, or null when absent.
        /// </summary>
        public string desctext
        {
            get
            {
                object value = this[HuiChuan.SEMIdeaEditor.Desctext];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Report metrics start here. Each one casts an IdeaReportConvertStatis column to long? or
        /// double? and passes it to DisplayHelper. Count columns use Long and money or average
        /// columns use Double.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Click]);
        public string cost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Cost]);
        /// <summary>
        /// Ratio columns such as CTR go to DoublePercent instead of Double, and the same split is
        /// used for every _cvr property below.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.CPM]);
        /// <summary>
        /// Conversion counts in this block have no platform check, unlike deepconv and the counts
        /// after it, so they are formatted whatever platid is.
        /// </summary>
        public string deepbindingconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.DeepBindingConversion]);
        public string bindingconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.BindingConversion]);
        public string downloadcreate_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.DownloadCreate_conversion]);
        public string downloaded_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Downloaded_conversion]);
        public string activate_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Activate_conversion]);
        public string completeregistrationapi_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_conversion]);
        public string addtocartapi_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.AddToCartApi_conversion]);
        public string purchaseapi_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.PurchaseApi_conversion]);
        public string retained_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Retained_conversion]);
        public string viewcontent_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.ViewContent_conversion]);
        public string search_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Search_conversion]);
        public string formsubmit_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.FormSubmit_conversion]);
        public string phone_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Phone_conversion]);
        public string download_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Download_conversion]);
        public string addtocart_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.AddToCart_conversion]);
        public string addtowishlist_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.AddToWishlist_conversion]);
        public string initiatecheckout_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.InitiateCheckout_conversion]);
        public string purchase_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Purchase_conversion]);
        public string completeregistration_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.CompleteRegistration_conversion]);
        public string consult_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Consult_conversion]);
        public string other_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Other_conversion]);
        /// <summary>
        /// These two properties read the Scheme and AttachCreative count columns, also through
        /// DisplayHelper.Long.
        /// </summary>
        public string scheme_schemenum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Scheme_schemeNum]);
        public string attachcreative_phoneclick => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneClick]);
        public string attachcreative_formsubmit => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.AttachCreative_formSubmit]);
        /// <summary>
        /// The seven-day and cost-state columns are cast to long? and formatted with
        /// DisplayHelper.Long, like the counts above.
        /// </summary>
        public string sevendayconsume => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.SevenDayConsume]);
        public string sevendayconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.SevenDayConversion]);
        public string sevendaycoststate => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.SevenDayCostState]);
        public string sevendaydeepconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.SevenDayDeepConversion]);
        public string daycoststate => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.DayCostState]);
        /// <summary>
        /// AcceptAmount, Amount and PaidRate are cast to double? and formatted with
        /// DisplayHelper.Double. PaidRate does not use DoublePercent.
        /// </summary>
        public string acceptamount => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.AcceptAmount]);
        public string paidstate => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.PaidState]);
        public string amount => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Amount]);
        public string paidrate => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.PaidRate]);
        /// <summary>
        /// Video play counts are formatted as longs. Only Video_viewTimeCvr in this group goes
        /// through DoublePercent.
        /// </summary>
        public string video_playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Video_playNum]);
        public string video_effectplaynum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Video_effectPlayNum]);
        public string video_p25playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Video_p25PlayNum]);
        public string video_p50playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Video_p50PlayNum]);
        public string video_p75playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Video_p75PlayNum]);
        public string video_p90playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Video_p90PlayNum]);
        public string video_p100playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Video_p100PlayNum]);
        public string video_viewtimecvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Video_viewTimeCvr]);
        /// <summary>
        /// Each conversion type has a _cvr and a _cpa pair. The cvr side is cast to double? for
        /// DoublePercent and the cpa side is cast to double? for Double. A new pair should follow
        /// the same pairing.
        /// </summary>
        public string bindingcvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.BindingCvr]);
        public string bindingcpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.BindingCpa]);
        public string deepbindingcvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.DeepBindingCvr]);
        public string deepbindingcpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.DeepBindingCpa]);
        public string downloadcreate_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.DownloadCreate_cvr]);
        public string downloadcreate_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.DownloadCreate_cpa]);
        public string downloaded_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Downloaded_cvr]);
        public string downloaded_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Downloaded_cpa]);
        public string activate_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Activate_cvr]);
        public string activate_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Activate_cpa]);
        public string completeregistrationapi_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cvr]);
        public string completeregistrationapi_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cpa]);
        public string addtocartapi_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.AddToCartApi_cvr]);
        public string addtocartapi_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.AddToCartApi_cpa]);
        public string purchaseapi_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.PurchaseApi_cvr]);
        public string purchaseapi_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.PurchaseApi_cpa]);
        public string retained_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Retained_cvr]);
        public string retained_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Retained_cpa]);
        public string viewcontent_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.ViewContent_cvr]);
        public string viewcontent_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.ViewContent_cpa]);
        public string search_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Search_cvr]);
        public string search_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Search_cpa]);
        public string formsubmit_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.FormSubmit_cvr]);
        public string formsubmit_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.FormSubmit_cpa]);
        public string phone_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Phone_cvr]);
        public string phone_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Phone_cpa]);
        public string download_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Download_cvr]);
        public string download_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Download_cpa]);
        public string addtocart_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.AddToCart_cvr]);
        public string addtocart_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.AddToCart_cpa]);
        public string addtowishlist_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.AddToWishlist_cvr]);
        public string addtowishlist_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.AddToWishlist_cpa]);
        public string initiatecheckout_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cvr]);
        public string initiatecheckout_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cpa]);
        public string purchase_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Purchase_cvr]);
        public string purchase_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Purchase_cpa]);
        public string completeregistration_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cvr]);
        public string completeregistration_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cpa]);
        public string consult_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Consult_cvr]);
        public string consult_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Consult_cpa]);
        public string other_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Other_cvr]);
        public string other_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Other_cpa]);
        public string scheme_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Scheme_cvr]);
        public string scheme_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Scheme_cpa]);
        /// <summary>
        /// The seven-day and video cvr/cpa pairs use the same percent-versus-double split as the
        /// pairs above.
        /// </summary>
        public string sevendaycvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.SevenDayCvr]);
        public string sevendaycpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.SevenDayCpa]);
        public string sevendaydeepcvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.SevenDayDeepCvr]);
        public string sevendaydeepcpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.SevenDayDeepCpa]);
        public string video_effectplaycvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Video_effectPlayCvr]);
        public string video_effectplaycpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Video_effectPlayCpa]);
        public string video_finishplaycvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.Video_finishPlayCvr]);
        public string video_finishplaycpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.Video_finishPlayCpa]);
        /// <summary>
        /// The two AttachCreative ratio columns are both formatted as percentages.
        /// </summary>
        public string attachcreative_phonectr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneCtr]);
        public string attachcreative_formctr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.AttachCreative_formCtr]);
        /// <summary>
        /// Conv, dialogue, guest and fleave counts each sit next to a cost column. Counts go
        /// through Long and costs through Double, with no platform check.
        /// </summary>
        public string conv => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Conv]);
        public string convcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.ConvCost]);
        public string dialogue => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Dialogue]);
        public string dialoguecost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.DialogueCost]);
        public string guest => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Guest]);
        public string guestcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.GuestCost]);
        public string fleave => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Fleave]);
        public string fleavecost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.FleaveCost]);
        /// <summary>
        /// ITR, WSR and CAR are formatted as percentages.
        /// </summary>
        public string itr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.ITR]);
        public string wsr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.WSR]);
        public string car => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportConvertStatis.CAR]);
        /// <summary>
        /// This is the first count that depends on the platform. It is formatted only when platid
        /// is 0, and any other real platform gets null instead of formatted text.
        /// </summary>
        public string deepconv
        {
            get
            {
                // For example, with RealPlat 2 this getter returns null, while deepconvcost on the
                // next line still returns formatted text.
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.DeepConv]);
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// The cost columns that go with the gated counts are not gated. They are always formatted
        /// with DisplayHelper.Double.
        /// </summary>
        public string deepconvcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.DeepConvCost]);
        /// <summary>
        /// Invalid conversions, formatted only when platid is 0, and null otherwise.
        /// </summary>
        public string invalidconv
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.InvalidConv]);
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// The kfconv1 to kfconv6 counts and their costs read columns from
        /// AccountReportConvertStatis, not IdeaReportConvertStatis. As with the other gated counts,
        /// only the count is gated on platid being 0.
        /// </summary>
        public string kfconv1
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.AccountReportConvertStatis.KfConv1]);
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Cost for the first kf column, formatted with Double on every platform.
        /// </summary>
        public string kfconv1cost => DisplayHelper.Double((double?)this[HuiChuan.AccountReportConvertStatis.KfConv1Cost]);
        public string kfconv2
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.AccountReportConvertStatis.KfConv2]);
                }
                else
                    return null;
            }
        }
        public string kfconv2cost => DisplayHelper.Double((double?)this[HuiChuan.AccountReportConvertStatis.KfConv2Cost]);
        public string kfconv3
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.AccountReportConvertStatis.KfConv3]);
                }
                else
                    return null;
            }
        }
        public string kfconv3cost => DisplayHelper.Double((double?)this[HuiChuan.AccountReportConvertStatis.KfConv3Cost]);
        public string kfconv4
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.AccountReportConvertStatis.KfConv4]);
                }
                else
                    return null;
            }
        }
        public string kfconv4cost => DisplayHelper.Double((double?)this[HuiChuan.AccountReportConvertStatis.KfConv4Cost]);
        public string kfconv5
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.AccountReportConvertStatis.KfConv5]);
                }
                else
                    return null;
            }
        }
        public string kfconv5cost => DisplayHelper.Double((double?)this[HuiChuan.AccountReportConvertStatis.KfConv5Cost]);
        public string kfconv6
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.AccountReportConvertStatis.KfConv6]);
                }
                else
                    return null;
            }
        }
        public string kfconv6cost => DisplayHelper.Double((double?)this[HuiChuan.AccountReportConvertStatis.KfConv6Cost]);
        /// <summary>
        /// The WeChat interaction counts (click, button click, copy, open, scan) are each formatted
        /// only when platid is 0, and each has an ungated cost next to it.
        /// </summary>
        public string clickwx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.ClickWx]);
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Cost pair for clickwx, always formatted.
        /// </summary>
        public string clickwxcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.ClickWxCost]);
        public string clickbtnwx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.ClickBtnWx]);
                }
                else
                    return null;
            }
        }
        public string clickbtnwxcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.ClickBtnWxCost]);
        public string copywx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.CopyWx]);
                }
                else
                    return null;
            }
        }
        public string copywxcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.CopyWxCost]);
        public string openwx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.OpenWx]);
                }
                else
                    return null;
            }
        }
        public string openwxcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.OpenWxCost]);
        public string scanwx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.ScanWx]);
                }
                else
                    return null;
            }
        }
        public string scanwxcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.ScanWxCost]);
        /// <summary>
        /// Submit, phone, download, register and login counts follow the same rule: the count is
        /// shown only for platid 0 and the matching cost is shown always.
        /// </summary>
        public string submit
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Submit]);
                }
                else
                    return null;
            }
        }
        public string submitcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.SubmitCost]);
        public string phone
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Phone]);
                }
                else
                    return null;
            }
        }
        public string phonecost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.PhoneCost]);
        public string download
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Download]);
                }
                else
                    return null;
            }
        }
        public string downloadcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.DownloadCost]);
        public string register
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Register]);
                }
                else
                    return null;
            }
        }
        public string registercost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.RegisterCost]);
        public string login
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Login]);
                }
                else
                    return null;
            }
        }
        public string logincost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.LoginCost]);
        /// <summary>
        /// Dialogue and cart counts are gated on platid 0, and their costs are not.
        /// </summary>
        public string dialoguezx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.DialogueZx]);
                }
                else
                    return null;
            }
        }
        public string dialoguezxcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.DialogueZxCost]);
        public string cart
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Cart]);
                }
                else
                    return null;
            }
        }
        public string cartcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.CartCost]);
        /// <summary>
        /// The property name differs from its column here. It reads the Order column and applies
        /// the same platid 0 check.
        /// </summary>
        public string forder
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Order]);
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Cost for the Order column, always formatted.
        /// </summary>
        public string ordercost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.OrderCost]);
        /// <summary>
        /// Payment, signup and activity counts are shown only for platid 0, and their costs always.
        /// </summary>
        public string payment
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Payment]);
                }
                else
                    return null;
            }
        }
        public string paymentcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.PaymentCost]);
        public string signup
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Signup]);
                }
                else
                    return null;
            }
        }
        public string signupcost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.SignupCost]);
        public string activity
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.Activity]);
                }
                else
                    return null;
            }
        }
        public string activitycost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.ActivityCost]);
        /// <summary>
        /// The tconv1 to tconv3 counts are gated on platid 0 like the other counts, and each has an
        /// ungated double cost.
        /// </summary>
        public string tconv1
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.TConv1]);
                }
                else
                    return null;
            }
        }
        public string tconv1cost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.TConv1Cost]);
        public string tconv2
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.TConv2]);
                }
                else
                    return null;
            }
        }
        public string tconv2cost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.TConv2Cost]);
        public string tconv3
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[HuiChuan.IdeaReportConvertStatis.TConv3]);
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Last cost pair. Like the other costs, it has no platform check and is always passed to
        /// DisplayHelper.Double.
        /// </summary>
        public string tconv3cost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportConvertStatis.TConv3Cost]);
    }
}
