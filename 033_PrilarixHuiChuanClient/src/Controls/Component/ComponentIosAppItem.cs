/*
 * Wraps one database row for an iOS-app component and exposes its fields as lowercase string
 * properties named after the database columns. The row's identity is the account ID from the base
 * class's DBIndex plus the first element of Key, and GetKey joins the two. Descriptive fields are
 * read raw or turned into text: status through EComponentStatus, pause through CommonTypeManager,
 * the binding level together with a count of bound IDs, and local error codes through
 * ErrorManager. Several of these fall back to "-" when the value is absent. Report statistics are
 * read by ComponentReportStatis keys and formatted by DisplayHelper. There is no state beyond the
 * base row, and every getter recomputes its text on each read, so localstatus and componentlevel
 * parse their JSON again on every access.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.HuiChuan.Common;
using Prilarix.Control;
using TableReportStatis = Prilarix.Data.V3.Huichuan.TableReportStatis;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using static Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 每条数据的定义。
    /// </summary>
    public class ComponentIosAppItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from accountid and componentid joined by an underscore, so account
        /// 1024 with component 77 gives "1024_77". Both parts are longs, and the separator keeps
        /// pairs such as (1, 23) and (12, 3) from producing the same key "123". Changing either
        /// property changes every key this item reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            return accountid + "_" + componentid;
        }

        #region 属性命名首字母小写，对应于数据库字段名

        public string localstatus
        {
            // NoInlining on this accessor and on every other one in the class stops the JIT from
            // inlining the getter. Each property read therefore stays a separate method call,
            // which appears as its own frame in stack traces and profilers. New properties added
            // here follow the same pattern.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The stored local status is parsed as a JSON array of LocalStatusModel, and each
                // entry's ErrorCode is looked up through ErrorManager for the IosApp platform.
                // AppendLine puts a line break after every message, including the last one, so two
                // entries give two lines with a trailing newline.
                StringBuilder errors = new StringBuilder();
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(this[ComponentIosAppEditor.LocalStatus]);
                // A null deserialization result or an empty array skips the loop. The property
                // then returns an empty string, not the "-" placeholder that accountname and
                // status use for missing values.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        errors.AppendLine(ErrorManager.GetErrorMessage(EPlatform.IosApp, list[i].ErrorCode));
                    }
                }
                return errors.ToString();
            }
        }

        public int tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The indexer's value is converted to int by an explicit cast, so the stored tag
                // must be convertible to int for the read to succeed. Unlike most members here,
                // the result is a number and is not formatted as text.
                return (int)this[ComponentIosAppEditor.EditorTag];
            }
        }

        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The account ID comes from the base class's DBIndex rather than from a column
                // read by this item. It is the first half of the key built by GetKey.
                return DBIndex.ID;
            }
        }
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null account name is shown as "-", which keeps the cell from being empty in
                // that case. Any non-null value is shown through its ToString().
                object result = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (result != null)
                {
                    return result.ToString();
                }
                return "-";
            }
        }
        public long componentid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The component ID is the first element of Key, converted with MyConvert.ToLong.
                // It is the second half of GetKey, so any change to how Key is filled changes
                // every row key.
                return MyConvert.ToLong(Key[0]);
            }
        }
        public string appname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // appname, desc, tag1, tag2, apppic, appdownloadurl and materialLibRelations all
                // return the stored value's ToString() unchanged. None of them has the "-"
                // fallback that accountname and componentbindings apply to a null value.
                return this[ComponentIosAppEditor.Appname].ToString();
            }
        }
        public string desc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[ComponentIosAppEditor.Desc].ToString();
            }
        }
        public string tag1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[ComponentIosAppEditor.Tag1].ToString();
            }
        }
        public string tag2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[ComponentIosAppEditor.Tag2].ToString();
            }
        }
        public string appid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The stored text is round-tripped through MyConvert.ToLong and back to a string.
                // What is shown is therefore the long value's own ToString() form, not the raw
                // text stored in the row.
                return MyConvert.ToLong((string)this[ComponentIosAppEditor.Appid]).ToString();
            }
        }
        public string apppic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[ComponentIosAppEditor.Apppic].ToString();
            }
        }
        public string appdownloadurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[ComponentIosAppEditor.Appdownloadurl].ToString();
            }
        }
        public string materialLibRelations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[ComponentIosAppEditor.MaterialLibRelations].ToString();
            }
        }
        public string componentlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Describes how the component is bound. A null level gives "-", unknown gives the
                // fixed text 层级未知, and componentLevel gives the level's attached text alone. Any
                // other level prefixes that text with the number of bound IDs in parentheses.
                object temp = this[ComponentIosAppEditor.ComponentLevel];
                if (temp == null)
                {
                    return "-";
                }
                // The stored value is converted with MyConvert.ToInt and cast to
                // EComponentBindLevel. A C# enum cast does not check that the number is a defined
                // member, so any number outside the two named cases reaches the final else branch.
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(temp);
                // The bindings are parsed from componentbindings as a JSON array of long IDs, with
                // a new empty list passed as the second argument. The parse runs on every read,
                // even for the two branches that never use the count.
                List<long> componentBindings = MyJson.Deserialize<List<long>>(componentbindings, new List<long>());
                if (level == EComponentBindLevel.componentLevel)
                {
                    return level.GetAttachBinderData();
                }
                else if (level == EComponentBindLevel.unknown)
                {
                    return "层级未知";
                }
                else
                {
                    // Suppose componentbindings holds "[101,102,103]" and the level is neither
                    // componentLevel nor unknown. The count is then 3, and the result is "(3个)"
                    // followed by the level's attached text.
                    return string.Format("({0}个){1}", componentBindings.Count, level.GetAttachBinderData());
                }
            }
        }
        public string componentbindings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the raw stored text of the bound IDs, or "-" when the value is null.
                // componentlevel parses this same string, so its format decides the count shown
                // there.
                object temp = this[ComponentIosAppEditor.ComponentBindings];
                if (temp != null)
                {
                    return temp.ToString();
                }
                return "-";
            }
        }
        public string status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? _status = null;
                // The indexer's value is held as a DataReaderValue so that the wrapped Value can
                // be checked before any conversion is attempted.
                DataReaderValue oValue = this[ComponentIosAppEditor.Status];


                // Database nulls arrive as DBNull.Value, which is a non-null object, so both null
                // and DBNull are tested here. Without the DBNull test, an empty column would go on
                // to the string conversion and parse below.
                if (oValue.Value != null && !oValue.Value.Equals(DBNull.Value))
                {
                    // The value is read as a string through DataReaderValue's conversion and then
                    // parsed with MyConvert.ToInt. For example, a stored "2" sets _status to 2,
                    // which is then cast to EComponentStatus and described through ToDesc.
                    _status = MyConvert.ToInt((string)oValue);
                }

                // _status stays null only when the column was null or DBNull, and that case
                // returns "-".
                if (_status != null)
                {
                    return ((EComponentStatus)_status).ToDesc();
                }
                return "-";
            }
        }
        public string pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The raw value is passed to CommonTypeManager.GetPauseDesc, which decides the
                // text shown for the pause state.
                return CommonTypeManager.GetPauseDesc(this[ComponentIosAppEditor.Pause]);
            }
        }
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // From here on, each property reads one report statistic by its
                // ComponentReportStatis key and formats it with DisplayHelper. Long is used for
                // counts such as display, click and the _conversion fields, Double for cost-style
                // values, and DoublePercent for ratios.
                return DisplayHelper.Long(this[ComponentReportStatis.Display]);
            }
        }
        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Click]);
            }
        }
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // cost goes through Double, unlike display and click, which go through Long. The
                // helper chosen for each property alone decides how that column is formatted.
                return DisplayHelper.Double(this[ComponentReportStatis.Cost]);
            }
        }
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // ctr is the first ratio in the class and uses DoublePercent. Every ratio property
                // below whose name ends in cvr or ctr uses the same helper.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CTR]);
            }
        }
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // cpc and cpm are per-unit cost figures and, like cost, are formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.CPC]);
            }
        }
        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CPM]);
            }
        }
        public string deepbindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // deepbindingconversion and bindingconversion are counts and go through Long.
                // Their ratio and cost figures appear later as deepbindingcvr, deepbindingcpa,
                // bindingcvr and bindingcpa.
                return DisplayHelper.Long(this[ComponentReportStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.BindingConversion]);
            }
        }

        public string downloadcreate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The _conversion properties from here through other_conversion each read one
                // conversion count and format it with Long. Each one has a matching _cvr and _cpa
                // pair further down, listed in the same order.
                return DisplayHelper.Long(this[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Activate_conversion]);
            }
        }
        public string completeregistrationapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Search_conversion]);
            }
        }

        public string formsubmit_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // formsubmit_conversion and phone_conversion are counts kept separately from
                // attachcreative_formsubmit and attachcreative_phoneclick, which are read from
                // their own keys further down.
                return DisplayHelper.Long(this[ComponentReportStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // other_conversion closes the run of _conversion counts. Its ratio and cost are
                // other_cvr and other_cpa.
                return DisplayHelper.Long(this[ComponentReportStatis.Other_conversion]);
            }
        }
        public string scheme_schemenum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // scheme_schemenum is a count formatted with Long. The later scheme_cvr and
                // scheme_cpa pair belongs to this count, since scheme has no _conversion property.
                return DisplayHelper.Long(this[ComponentReportStatis.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // attachcreative_phoneclick and attachcreative_formsubmit are counts formatted
                // with Long. Their ratios, attachcreative_phonectr and attachcreative_formctr at
                // the end of the class, use DoublePercent.
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }
        public string sevendayconsume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The seven-day counts, sevendaycoststate, daycoststate and paidstate are all
                // formatted with Long, the same helper the conversion counts use.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DayCostState]);
            }
        }
        public string acceptamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // acceptamount and amount are formatted with Double. paidrate below also goes
                // through Double rather than DoublePercent, so it is formatted like these amounts
                // and not like the cvr ratios.
                return DisplayHelper.Double(this[ComponentReportStatis.AcceptAmount]);
            }
        }
        public string paidstate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PaidState]);
            }
        }
        public string amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Amount]);
            }
        }
        public string paidrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PaidRate]);
            }
        }
        public string video_playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The video play counts, including the p25 through p100 counts, are formatted with
                // Long. video_viewtimecvr after them is the only video field in this run that uses
                // DoublePercent.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p100PlayNum]);
            }
        }
        public string video_viewtimecvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }
        public string bindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // bindingcvr and deepbindingcvr use DoublePercent, while bindingcpa and
                // deepbindingcpa use Double. Each ratio is followed by its cost, in the same
                // pattern used below.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DeepBindingCpa]);
            }
        }

        public string downloadcreate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Each conversion type from here on has a _cvr ratio formatted with DoublePercent,
                // followed by a _cpa figure formatted with Double. The order matches the
                // _conversion counts above, and scheme is added at the end.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Downloaded_cpa]);
            }
        }

        public string activate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Activate_cpa]);
            }
        }
        public string completeregistrationapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Search_cpa]);
            }
        }


        /// <summary>
        /// formsubmit_cvr and formsubmit_cpa pair with formsubmit_conversion, not with
        /// attachcreative_formsubmit. That other count has only attachcreative_formctr as a ratio.
        /// </summary>
        public string formsubmit_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// scheme_cvr and scheme_cpa belong to scheme_schemenum and follow the same DoublePercent
        /// and Double rule as the other pairs.
        /// </summary>
        public string scheme_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Scheme_cpa]);
            }
        }
        public string sevendaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The seven-day ratio and cost pairs, and the deep pairs after them, keep the same
                // rule: a cvr goes through DoublePercent and a cpa goes through Double.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }
        public string video_effectplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The video effect-play and finish-play pairs follow the same split. There is no
                // finish-play count property in this class to pair with.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }
        public string attachcreative_phonectr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // attachcreative_phonectr and attachcreative_formctr are ratios formatted with
                // DoublePercent, the same helper ctr uses.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string MoneyFormat(object val)
        {
            return MyConvert.ToDouble(val).ToString("n") + "元";
        }
        #endregion
    }
}
