/*
 * Presents one grid row as named properties computed on demand from column values held in the base
 * ExGridDataItem's indexer. No fields are kept, so each getter reads its column, then tests, casts
 * or converts it and formats it, and a change to the stored values shows up the next time a
 * property is read. Identity comes from the base DBIndex and Key, which GetKey joins into one
 * string. Text and id columns fall back to an empty string or zero when absent. Status and error
 * columns become text through ErrorManager, CommonTypeManager and enum ToDesc, and report
 * statistics are formatted by DisplayHelper.
 */
using Prilarix.Common;
using System.Collections.Generic;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System.Text;
using System;
using Prilarix.Control;
using Prilarix.ExControl;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Each column lookup goes through the base indexer with a key from the statically imported
    /// HuiChuan tables, so the row's data lives entirely in the base item and this class only reads
    /// and formats it.
    /// </summary>
    public class SEMSeniorIosAppItem : ExGridDataItem
    {
        /// <summary>
        /// Joins accountid and ideaid with an underscore, e.g. account 12 and idea 345 give
        /// "12_345". The separator keeps pairs such as 1 and 23 apart from 12 and 3, and the same
        /// idea id under two accounts yields two distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return this.accountid.ToString() + "_" + this.ideaid.ToString();
        }

        /// <summary>
        /// Builds a multi-line error text: one line per parsed local status entry, followed by the
        /// repeat tag message if there is one.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder erro = new StringBuilder();
                // The LocalStatus column is cast to string before parsing, so it must hold a
                // string or null; any other boxed type throws InvalidCastException at this cast.
                List<LocalStatusModel> lm = MyJson.Deserialize<List<LocalStatusModel>>((string)this[SEMSeniorIosAppEditor.LocalStatus]);
                // A null or empty list adds no lines, leaving the builder empty unless repeattag
                // supplies one.
                if (lm != null && lm.Count > 0)
                {
                    for (int i = 0; i < lm.Count; i++)
                    {
                        // Each entry's ErrorCode is resolved against the BD platform with an empty
                        // third argument. For example, two entries give two lines, each ending in
                        // Environment.NewLine through AppendLine.
                        erro.AppendLine(ErrorManager.GetErrorMessage(EPlatform.BD, lm[i].ErrorCode, ""));
                    }
                }
                // The repeat message always comes after every per-entry line; a null from
                // repeattag, which is what code 0 yields, adds nothing.
                if (!string.IsNullOrEmpty(this.repeattag))
                {
                    erro.AppendLine(this.repeattag);
                }
                // Returns an empty string rather than null when there are no entries and no repeat
                // code.
                return erro.ToString();
            }
        }

        /// <summary>
        /// A RepeatTag of 0 gives null; any other code is turned into a message through
        /// ErrorManager for the BD platform.
        /// </summary>
        public string repeattag
        {
            get
            {
                object a = this[SEMSeniorIosAppEditor.RepeatTag];
                // Unboxing to int requires RepeatTag to hold a boxed int: null throws
                // NullReferenceException and a boxed long throws InvalidCastException. Because
                // localstatus reads this property, the same requirement applies whenever
                // localstatus is read.
                if ((int)a != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.BD, (int)a, "");
                }
                return null;
            }
        }
        /// <summary>
        /// EditorTag must hold a boxed int for this unboxing, and unlike the text columns there is
        /// no null fallback.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)this[SEMSeniorIosAppEditor.EditorTag];
            }
        }

        /// <summary>
        /// Read from the base DBIndex rather than from a column, so it does not depend on the
        /// Account columns being present; GetKey uses it as the first part of the key.
        /// </summary>
        public long accountid
        {
            get { return this.DBIndex.ID; }
        }

        /// <summary>
        /// A missing account name yields an empty string; any other value is shown by its ToString
        /// text.
        /// </summary>
        public string accountname
        {
            get
            {
                object v = this[Account.AccountName];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// A missing plan id reads as 0. Otherwise MyConvert.ToLong converts the stored object, so
        /// the column is not limited to a boxed long the way the statistics columns are.
        /// </summary>
        public long planid
        {
            get
            {
                object v = this[PlanList.PlanId];
                if (v != null)
                {
                    return MyConvert.ToLong(v);
                }
                return 0;
            }
        }

        /// <summary>
        /// The name is read from the PlanEditor table while planid uses PlanList, so the two are
        /// separate column keys and one can be present without the other.
        /// </summary>
        public string planname
        {
            get
            {
                object v = this[PlanEditor.PlanName];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as planid: a null GroupList id becomes 0, and anything else goes through
        /// MyConvert.ToLong.
        /// </summary>
        public long groupid
        {
            get
            {
                object v = this[GroupList.GroupId];
                if (v != null)
                {
                    return MyConvert.ToLong(v);
                }
                return 0;
            }
        }

        /// <summary>
        /// The group name comes from GroupEditor, separate from groupid's GroupList key, and falls
        /// back to an empty string.
        /// </summary>
        public string groupname
        {
            get
            {
                object v = this[GroupEditor.GroupName];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Taken from the first element of the base Key rather than a column, so Key must have at
        /// least one element. GetKey places this value after accountid.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong(this.Key[0]);
            }
        }

        /// <summary>
        /// The raw Pause value, null included, is passed unchanged to
        /// CommonTypeManager.GetPauseDesc, which produces the text.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorIosAppEditor.Pause]);
            }
        }

        /// <summary>
        /// ShowMode must be a boxed int, since there is no null check before unboxing. The int is
        /// then cast to EShowMode, and a C# enum cast accepts values that have no named member
        /// without throwing before ToDesc is called.
        /// </summary>
        public string showmode
        {
            get
            {
                return ((EShowMode)(int)this[SEMSeniorIosAppEditor.ShowMode]).ToDesc();
            }
        }

        /// <summary>
        /// Unlike showmode, a missing State column is allowed and gives an empty string. A present
        /// value goes through MyConvert.ToInt, so the stored type is not limited to a boxed int,
        /// and the result is cast to EIdeaStatus for ToDesc.
        /// </summary>
        public string state
        {
            get
            {
                int? v = null;
                object statetemp = this[SEMSeniorIosAppEditor.State];
                if (statetemp != null)
                {
                    v = MyConvert.ToInt(statetemp);
                }
                if (v != null)
                {
                    return ((EIdeaStatus)v.Value).ToDesc();
                }
                return "";
            }
        }

        /// <summary>
        /// The text getters from title through materiallibrelations share one rule: null becomes an
        /// empty string and any other object is rendered by its ToString, so a stored number
        /// appears in its default text form.
        /// </summary>
        public string title
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Title];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        public string showurl
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Showurl];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        public string targeturl
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Targeturl];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        public string appdesc
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Appdesc];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// The app id is returned as text, unlike planid and groupid, which are converted to long.
        /// </summary>
        public string appid
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Appid];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        public string appname
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Appname];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        public string apppic
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Apppic];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        public string appdownloadurl
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.Appdownloadurl];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Returned as the stored object's ToString text with no parsing, unlike localstatus, which
        /// deserializes its column.
        /// </summary>
        public string materiallibrelations
        {
            get
            {
                object v = this[SEMSeniorIosAppEditor.MaterialLibRelations];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// The report statistics start here. A count getter unboxes its column to long?, so the
        /// cell must hold a boxed long or null. A boxed int or decimal throws InvalidCastException,
        /// while null is passed on to DisplayHelper.Long for formatting.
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
        /// Cost unboxes to double?, so its column must hold a boxed double or null, and it goes
        /// through DisplayHelper.Double rather than the percent formatter.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// CTR is a double? column formatted by DisplayHelper.DoublePercent, the helper that is
        /// also used for the ratio getters further down.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// CPC and CPM use the same double? unboxing and Double formatting as cost.
        /// </summary>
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
        /// Each conversion count from here through other_conversion reads one IdeaReportStatis key
        /// as long? and formats it with DisplayHelper.Long. A count stored under another numeric
        /// type fails at the cast rather than being converted.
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

        /// <summary>
        /// Consult and other conversion counts keep the long? rule of the counts above.
        /// </summary>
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
        /// The scheme count and the two attached-creative counts after it are also long? columns
        /// formatted by Long.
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
        /// <summary>
        /// SevenDayConsume is unboxed as long? and formatted by Long, unlike cost, which uses
        /// double?, so its column must hold a boxed long.
        /// </summary>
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
        /// <summary>
        /// SevenDayCostState, like DayCostState and PaidState below, is read as a long? number and
        /// shown through Long rather than mapped through an enum as state is.
        /// </summary>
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
        /// AcceptAmount, like Amount below, is a double? column formatted by Double.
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
        /// PaidRate goes through Double, not DoublePercent, which ctr and the _cvr getters use.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// The video play counts, including the p25 to p100 ones that follow, are long? columns
        /// formatted by Long.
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
        /// Among the video columns this is the first ratio. It and each _cvr getter below use
        /// DoublePercent, while each _cpa getter uses Double, and both kinds require a double?
        /// column.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here the getters come in adjacent cvr and cpa pairs for each name, starting with
        /// binding and deep binding.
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
        /// <summary>
        /// The download-create, downloaded and activate pairs keep the same split: DoublePercent
        /// for cvr and Double for cpa.
        /// </summary>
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
        /// The retained through other pairs continue the pattern. A null in either column is passed
        /// on as a null double? for the helper to format.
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
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// The scheme pair matches scheme_schemenum above, which is a long? count, while these two
        /// are double? values.
        /// </summary>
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
        /// The seven-day ratios and cost-per values are double?, although the seven-day counts
        /// above are long?, so the two groups rely on different stored types.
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
        /// The effective-play and finish-play video pairs close the cvr and cpa series with the
        /// same formatting split.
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
        /// The two attached-creative ratios end the list. Like ctr, they use DoublePercent with a
        /// double? column, and neither has a matching _cpa getter.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// A null AttachCreative_formCtr still reaches DisplayHelper.DoublePercent as a null
        /// double?, so its display is left to that helper.
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
