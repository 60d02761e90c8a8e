using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Grid row for one component under one account. It holds no fields of its own. Every value is
    /// read from the base row storage each time a getter runs, so the text shown always reflects
    /// the current column values.
    /// </summary>
    public class ComponentLongChainItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from the account ID and the component ID joined by an underscore. For
        /// example, DBIndex.ID 123 and Key[0] "456" give "123_456". It depends on componentid, so
        /// Key must already be filled in when this is called; a Key[0] that does not convert to a
        /// number gives "123_0".
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + componentid;
        }

        /// <summary>
        /// Lists the local error messages for this row, one per line. The LocalStatus column holds
        /// a JSON array of LocalStatusModel entries. Each entry's ErrorCode is turned into text by
        /// ErrorManager for the HuiChuan platform, with an empty string passed as the last
        /// argument.
        /// </summary>
        public string localstatus
        {
            get
            {
                var ret = new StringBuilder();
                // The column value is cast to string before deserializing. A null result or an
                // empty array skips the loop and leads to an empty string.
                var status = MyJson.Deserialize<List<LocalStatusModel>>((string)base[ComponentLongChainEditor.LocalStatus]);
                if (status != null && status.Count > 0)
                {
                    for (var i = 0; i < status.Count; i++)
                    {
                        // AppendLine also adds a line break after the last message. Two error
                        // codes therefore give "msg1\r\nmsg2\r\n" on Windows, not a string joined
                        // only between the entries.
                        ret.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, status[i].ErrorCode, ""));
                    }
                }
                // Returns an empty string when there are no status entries, so the grid cell stays
                // blank rather than showing a placeholder.
                return ret.ToString();
            }
        }

        /// <summary>
        /// Editor tag of the row, read from the EditorTag column by a direct cast to int with no
        /// fallback value, so that column is expected to hold an int.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)base[ComponentLongChainEditor.EditorTag];
            }
        }

        /// <summary>
        /// Account ID taken from DBIndex rather than from a column. It forms the first half of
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
        /// Account name read from the Account.AccountName column of the HuiChuan data set. A null
        /// value becomes an empty string, and any other value goes through ToString.
        /// </summary>
        public string accountname
        {
            get
            {
                object v = base[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (v != null) return v.ToString();
                return "";
            }
        }

        /// <summary>
        /// Component ID parsed from the first element of Key by MyConvert.ToLong, with 0 as the
        /// fallback. For example, "789" gives 789, while a value that cannot be converted gives 0.
        /// </summary>
        public long componentid
        {
            get
            {
                return MyConvert.ToLong(Key[0], 0L);
            }
        }

        /// <summary>
        /// Component text. ToString is called directly on the column value, so unlike accountname
        /// there is no mapping of a null value to an empty string.
        /// </summary>
        public string text
        {
            get
            {
                return base[ComponentLongChainEditor.Text].ToString();
            }
        }

        /// <summary>
        /// Click URL of the component, read the same way as text by calling ToString directly on
        /// the column value.
        /// </summary>
        public string click_url
        {
            get
            {
                return base[ComponentLongChainEditor.Click_url].ToString();
            }
        }

        /// <summary>
        /// Describes which level the component is bound at, and for most levels how many creatives
        /// it is bound to. A null ComponentLevel column gives an empty string before any conversion
        /// or JSON parsing happens.
        /// </summary>
        public string componentlevel
        {
            get
            {
                object v = base[ComponentLongChainEditor.ComponentLevel];
                if (v == null) return "";
                // The stored value is converted to int, with 0 as the fallback, and then cast to
                // EComponentBindLevel. A value that is not an enum member still passes the cast
                // and falls through to the count branch.
                var binderType = (EComponentBindLevel)MyConvert.ToInt(v, 0);
                // Parses the componentbindings JSON as a list of long IDs, defaulting to an empty
                // list. This runs before the level checks, so the parse also happens for the
                // package and unknown levels that never use the result.
                var componentBindings = MyJson.Deserialize<List<long>>(componentbindings, new List<long>() { });
                if (binderType == EComponentBindLevel.packagelevel)
                {
                    // Package-level binding shows only the level's attached label text, with no
                    // count.
                    return binderType.GetAttachBinderData();
                }
                if (binderType == EComponentBindLevel.unknow)
                {
                    // The unknown level returns this fixed label instead of using the enum's
                    // attached text.
                    return "未知";
                }
                // Every other level shows the number of bound IDs, then the level label, then the
                // fixed suffix. For example, bindings "[11,22,33]" give 3, so the result is "3个"
                // followed by the label and "创意". Empty or unparsable bindings give "0个…".
                return $"{componentBindings.Count}个{binderType.GetAttachBinderData()}创意";
            }
        }

        /// <summary>
        /// Raw ComponentBindings column as text. componentlevel parses this string as a JSON array
        /// of IDs. A null column value becomes an empty string, which gives the empty-list default
        /// there.
        /// </summary>
        public string componentbindings
        {
            get
            {
                object v = base[ComponentLongChainEditor.ComponentBindings];
                if (v != null) return v.ToString();
                return "";
            }
        }

        /// <summary>
        /// Component status description. A missing value or a database null gives an empty string.
        /// Otherwise the stored value is read as text and converted to an int code.
        /// </summary>
        public string status
        {
            get
            {
                int? v = null;
                var tembase = base[ComponentLongChainEditor.Status];
                // Both a null Value and DBNull.Value count as "no status". Without this check the
                // string cast below would run on a database null.
                if (tembase.Value != null && !tembase.Value.Equals(DBNull.Value))
                {
                    // MyConvert.ToInt falls back to 0 when the text is not a number. A status
                    // value such as "abc" therefore still produces the description of status code
                    // 0, not an empty string.
                    v = MyConvert.ToInt((string)tembase, 0);
                }

                if (v != null)
                {
                    // The int code is cast to EComponentStatus and described through ToDesc. A
                    // code with no matching enum member is still passed to ToDesc.
                    return ((EComponentStatus)v.Value).ToDesc();
                }
                return "";
            }
        }

        /// <summary>
        /// Pause state text. The raw column value is handed unchanged to
        /// CommonTypeManager.GetPauseDesc, which decides how null or unexpected values are shown.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(base[ComponentLongChainEditor.Pause]);
            }
        }

        /// <summary>
        /// Report statistic columns start here. Each count is cast to long? and formatted by
        /// DisplayHelper.Long. The cast requires the stored value to be a boxed long or null; a
        /// boxed int or double in these columns would make the cast fail.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Click]);
            }
        }

        /// <summary>
        /// Cost is a money amount, so it is cast to double? and formatted by DisplayHelper.Double
        /// rather than as a count or a percentage.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// CTR is a rate, so it uses DisplayHelper.DoublePercent. This is the same pattern used
        /// below for every *_cvr and *ctr property, while cpc and cpm are plain Double values.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// Conversion counts. From here to other_conversion every property reads one
        /// ComponentReportStatis count column as long? and formats it with DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.DeepBindingConversion]);
            }
        }

        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// The downloadcreate, downloaded and activate conversions each have matching _cvr and _cpa
        /// properties further down that use the same column naming.
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Downloaded_conversion]);
            }
        }

        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// The properties ending in api_conversion read separate columns from their counterparts
        /// without "api", such as addtocart_conversion and purchase_conversion below. The two sets
        /// are not merged here.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }

        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Retained_conversion]);
            }
        }

        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.ViewContent_conversion]);
            }
        }

        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Search_conversion]);
            }
        }

        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.FormSubmit_conversion]);
            }
        }

        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Phone_conversion]);
            }
        }

        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Download_conversion]);
            }
        }

        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.AddToCart_conversion]);
            }
        }

        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Purchase_conversion]);
            }
        }

        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Consult_conversion]);
            }
        }

        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// Scheme count, formatted as a long. Its rate and cost pair is scheme_cvr and scheme_cpa
        /// further down.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// Phone clicks and form submissions on attached creatives are counts. The matching rates,
        /// attachcreative_phonectr and attachcreative_formctr, are at the end of the class.
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }

        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// Seven-day figures. Even the consume and cost-state columns are read as long? and
        /// formatted with Long, so these columns must hold whole numbers of type long, not doubles.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.SevenDayConsume]);
            }
        }

        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.SevenDayConversion]);
            }
        }

        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.SevenDayCostState]);
            }
        }

        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// Day cost state is also read as a long count, like the seven-day cost state above.
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// Accept amount is a money value and is formatted with Double.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// Paid state is a count read as long?, while amount and paidrate after it are read as
        /// double?.
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.PaidState]);
            }
        }

        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Amount]);
            }
        }

        /// <summary>
        /// Paid rate is read as double? but formatted with Double, not DoublePercent, so it is
        /// shown as a plain number rather than as a percentage like the other rates.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// Video play counts. Playnum, effectplaynum and each quartile count p25 through p100 are
        /// separate long? columns, each formatted with Long.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Video_playNum]);
            }
        }

        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Video_effectPlayNum]);
            }
        }

        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Video_p25PlayNum]);
            }
        }

        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Video_p50PlayNum]);
            }
        }

        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Video_p75PlayNum]);
            }
        }

        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Video_p90PlayNum]);
            }
        }

        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[ComponentReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// View-time CVR is a ratio and therefore uses DoublePercent, unlike the play counts above
        /// it.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// Paired conversion metrics. From here to scheme_cpa each *_cvr reads a rate formatted
        /// with DoublePercent, and the *_cpa next to it reads a per-conversion cost formatted with
        /// Double.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.BindingCvr]);
            }
        }

        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.BindingCpa]);
            }
        }

        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.DeepBindingCvr]);
            }
        }

        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.DeepBindingCpa]);
            }
        }

        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Downloaded_cvr]);
            }
        }

        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Downloaded_cpa]);
            }
        }

        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Activate_cvr]);
            }
        }

        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// API-reported registration, add-to-cart and purchase pairs follow the same cvr/cpa
        /// pattern as their non-API counterparts below, each reading its own column.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }

        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Retained_cvr]);
            }
        }

        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Retained_cpa]);
            }
        }

        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.ViewContent_cvr]);
            }
        }

        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.ViewContent_cpa]);
            }
        }

        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Search_cvr]);
            }
        }

        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Search_cpa]);
            }
        }

        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.FormSubmit_cpa]);
            }
        }

        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Phone_cvr]);
            }
        }

        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Phone_cpa]);
            }
        }

        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Download_cvr]);
            }
        }

        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Download_cpa]);
            }
        }

        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.AddToCart_cvr]);
            }
        }

        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.AddToCart_cpa]);
            }
        }

        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Purchase_cvr]);
            }
        }

        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Purchase_cpa]);
            }
        }

        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Consult_cvr]);
            }
        }

        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Consult_cpa]);
            }
        }

        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Other_cvr]);
            }
        }

        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// Scheme rate and cost pair, matching the scheme_schemenum count above.
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Scheme_cvr]);
            }
        }

        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// Seven-day conversion rate and cost. The deep variants follow right after, with the same
        /// split of DoublePercent for the rate and Double for the cost.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.SevenDayCvr]);
            }
        }

        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.SevenDayCpa]);
            }
        }

        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }

        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// Video effective-play and finish-play rates and costs, each rate with DoublePercent and
        /// each cost with Double.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }

        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }

        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }

        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// Click-through rate of the phone action on attached creatives, shown as a percentage.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// Click-through rate of the form action on attached creatives, shown as a percentage. It
        /// pairs with the attachcreative_formsubmit count.
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
