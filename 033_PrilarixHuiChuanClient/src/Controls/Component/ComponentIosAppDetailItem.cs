/*
 * Presents one row of an iOS app detail component grid as read-only text. Each property reads one
 * cell through the base ExGridDataItem indexer and turns it into a display string. The column key
 * comes either from ComponentIosAppDetailEditor, for component fields, or from
 * ComponentReportStatis, for report statistics, so one row carries both kinds of data. The row
 * identity joins the account taken from DBIndex with the component id taken from the first Key
 * element. A few getters do more than format: they expand local status codes into error messages,
 * join the bind level with a count of bound ids, or map the status code to an enum description. No
 * getter stores its result, so each read evaluates its cell again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.HuiChuan.Common;
using Prilarix.Common.Extensions;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Row item for the iOS app detail grid; every public property is a getter returning a string,
    /// apart from tag, accountid and componentid.
    /// </summary>
    public class ComponentIosAppDetailItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the account id and the component id with "@", so the same component id under two
        /// accounts still gives two distinct keys. For example, account 12 and component 345 give
        /// "12@345". The account id comes from DBIndex and the component id from Key[0], both
        /// through the getters below.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "@" + componentid.ToString();
        }

        /// <summary>
        /// Expands the serialized list of local status entries into readable error text, one
        /// message per line.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus cell is read through ToString and deserialized as a list of
                // LocalStatusModel. If the result is null or empty the loop is skipped, so the
                // builder stays empty and the getter returns an empty string.
                List<LocalStatusModel> list = this[ComponentIosAppDetailEditor.LocalStatus].ToString().Deserialize<List<LocalStatusModel>>();
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each ErrorCode is resolved for the iOS app platform with an empty third
                        // argument. AppendLine ends every message, the last one included, with a
                        // newline, so two codes give two lines followed by a trailing line break.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.IOSApp, list[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Reads the EditorTag cell through an explicit int cast with no fallback branch, so the
        /// cell must hold a value that this cast accepts.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)this[ComponentIosAppDetailEditor.EditorTag];
            }
        }

        /// <summary>
        /// Taken from the row's DBIndex rather than from a column cell; GetKey uses it as the part
        /// before the "@".
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }
        /// <summary>
        /// Returns an empty string when the AccountName cell is null, so this column always
        /// receives text.
        /// </summary>
        public string accountname
        {
            get
            {
                object value = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// The first element of Key, converted with ToLong; GetKey uses it as the part after the
        /// "@".
        /// </summary>
        public long componentid
        {
            get
            {
                return this.Key[0].ToLong();
            }
        }
        /// <summary>
        /// Pic1img to Pic6img are six separate columns, each read as plain text through ToString
        /// with no null branch.
        /// </summary>
        public string pic1img
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Pic1img].ToString();
            }
        }
        public string pic2img
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Pic2img].ToString();
            }
        }
        public string pic3img
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Pic3img].ToString();
            }
        }
        public string pic4img
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Pic4img].ToString();
            }
        }
        public string pic5img
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Pic5img].ToString();
            }
        }
        public string pic6img
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Pic6img].ToString();
            }
        }
        /// <summary>
        /// The app name, short description, two tags and long description are all passed through
        /// ToString unchanged.
        /// </summary>
        public string appname
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Appname].ToString();
            }
        }
        public string desc
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Desc].ToString();
            }
        }
        public string tag1
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Tag1].ToString();
            }
        }
        public string tag2
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Tag2].ToString();
            }
        }
        public string longdesc
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Longdesc].ToString();
            }
        }
        /// <summary>
        /// The app id goes through ToLong before ToString, so the column shows the numeric form of
        /// the id rather than the raw cell text.
        /// </summary>
        public string appid
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Appid].ToLong().ToString();
            }
        }
        /// <summary>
        /// The icon picture and download address are returned as raw cell text.
        /// </summary>
        public string apppic
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Apppic].ToString();
            }
        }
        public string appdownloadurl
        {
            get
            {
                return this[ComponentIosAppDetailEditor.Appdownloadurl].ToString();
            }
        }
        /// <summary>
        /// Returned as the raw cell text; the relations are not parsed here.
        /// </summary>
        public string materialLibRelations
        {
            get
            {
                return this[ComponentIosAppDetailEditor.MaterialLibRelations].ToString();
            }
        }
        /// <summary>
        /// Combines the bind level with the number of bound ids taken from componentbindings.
        /// </summary>
        public string componentlevel
        {
            get
            {
                object value;
                value = this[ComponentIosAppDetailEditor.ComponentLevel];
                if (value == null)
                {
                    // A null ComponentLevel cell yields an empty string before any enum conversion
                    // or deserialization happens.
                    return "";
                }
                // The cell is converted with ToInt and cast to EComponentBindLevel. The cast does
                // not check that the number is a defined member.
                EComponentBindLevel componentbinderlevel = (EComponentBindLevel)value.ToInt();
                // The bindings text is deserialized before the level is checked, with an empty
                // list as the fallback. Only the final branch uses its count.
                var list = componentbindings.Deserialize<List<Int64>>(new List<Int64>());
                // The None level shows only its attached text, with no count.
                if (componentbinderlevel == EComponentBindLevel.None)
                {
                    return componentbinderlevel.GetAttachBinderData();
                }
                else if (componentbinderlevel == EComponentBindLevel.Unknown)
                {
                    // The Unknown level is shown as a single dash.
                    return "-";
                }
                else
                {
                    // Every other level shows its attached text followed by the binding count in
                    // parentheses. The format places argument 1 before argument 0, so three bound
                    // ids and a label L give "L(3)".
                    return string.Format("{1}({0})", list.Count, componentbinderlevel.GetAttachBinderData());
                }
            }
        }

        /// <summary>
        /// Raw serialized bindings text, or an empty string for a null cell. componentlevel
        /// deserializes this text into a list of Int64 values to count the entries.
        /// </summary>
        public string componentbindings
        {
            get
            {
                object value = this[ComponentIosAppDetailEditor.ComponentBindings];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Maps the numeric status cell to the description of its EComponentStatus member.
        /// </summary>
        public string status
        {
            get
            {
                int? value = null;
                DataReaderValue def = this[ComponentIosAppDetailEditor.Status];
                // A null Value and a DBNull Value both count as missing. In either case value
                // stays unset and the getter returns an empty string.
                if (def.Value != null && !def.Value.Equals(DBNull.Value))
                {
                    // The cell is parsed from its string form with ToInt rather than cast
                    // directly.
                    value = def.ToString().ToInt();
                }
                if (value.HasValue)
                {
                    // The integer is cast to EComponentStatus and shown through ToDesc. As with
                    // any enum cast, a number outside the defined members is not rejected here.
                    return ((EComponentStatus)(value.Value)).ToDesc();
                }
                return "";
            }
        }
        public string pause
        {
            get
            {
                // The raw Pause cell, not a converted value, is handed to
                // CommonTypeManager.GetPauseDesc, which produces the shown text.
                return CommonTypeManager.GetPauseDesc(this[ComponentIosAppDetailEditor.Pause]);
            }
        }

        /// <summary>
        /// Report statistics start here and read ComponentReportStatis columns. Counts such as
        /// display and click go through DisplayHelper.Long, cost, CPC and CPM through
        /// DisplayHelper.Double, and CTR through DisplayHelper.DoublePercent.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Cost]);
            }
        }
        /// <summary>
        /// Click-through rate is a ratio, so it uses the percent formatter rather than Double.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// Formats a value with exactly two decimals and appends the character 元. For example,
        /// 3.456 becomes "3.46元" and 5 becomes "5.00元". No format provider is passed, so the
        /// decimal separator follows the current culture.
        /// </summary>
        private string CalcMoney(object value)
        {
            return value.ToDouble().ToString("0.00") + "元";
        }

        /// <summary>
        /// Conversion counts follow, one getter per event type, each formatted through
        /// DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DeepBindingConversion]);
            }
        }

        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.BindingConversion]);
            }
        }
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Downloaded_conversion]);
            }
        }

        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// The Api-suffixed conversions read columns separate from their plain counterparts below.
        /// For example, AddToCartApi_conversion and AddToCart_conversion are two distinct cells.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Retained_conversion]);
            }
        }

        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.ViewContent_conversion]);
            }
        }

        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Search_conversion]);
            }
        }

        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.FormSubmit_conversion]);
            }
        }
        /// <summary>
        /// Phone, download, cart, wishlist, checkout, purchase, registration, consult and other
        /// conversions continue the same Long pattern.
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Phone_conversion]);
            }
        }

        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Download_conversion]);
            }
        }

        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCart_conversion]);
            }
        }

        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Consult_conversion]);
            }
        }

        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Other_conversion]);
            }
        }


        /// <summary>
        /// The scheme count and the two attach-creative counts for phone clicks and form submits
        /// are also formatted through Long.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// The seven-day and day figures, including SevenDayConsume and both cost-state columns,
        /// pass through DisplayHelper.Long, so they display the same way as the counts.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// AcceptAmount, Amount and PaidRate use DisplayHelper.Double, while PaidState between them
        /// uses Long.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AcceptAmount]);
            }
        }
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Amount]);
            }
        }
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// Video play counts come next: total plays, effective plays, and one column per playback
        /// checkpoint from p25 to p100, each formatted through Long.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// The view-time rate is a ratio and goes through DoublePercent, unlike the play counts
        /// above it.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here most events appear as a pair. The _cvr getter formats a rate with
        /// DoublePercent, and the matching _cpa getter formats a value with Double.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DeepBindingCvr]);
            }
        }

        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// The download-create, downloaded and activate pairs follow the same cvr-then-cpa order.
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Downloaded_cvr]);
            }
        }

        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Downloaded_cpa]);
            }
        }

        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Activate_cvr]);
            }
        }

        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// The Api-suffixed pairs read their own rate and cost columns, separate from the plain
        /// event pairs further down.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// Retained, view-content, search and form-submit pairs keep the DoublePercent and Double
        /// split.
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Retained_cvr]);
            }
        }

        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Retained_cpa]);
            }
        }

        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.ViewContent_cvr]);
            }
        }

        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.ViewContent_cpa]);
            }
        }

        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Search_cvr]);
            }
        }

        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Search_cpa]);
            }
        }

        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// Phone, download, cart, wishlist, checkout, purchase, registration, consult and other
        /// pairs repeat the pattern for the plain events.
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Phone_cvr]);
            }
        }

        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Phone_cpa]);
            }
        }

        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Download_cvr]);
            }
        }

        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Download_cpa]);
            }
        }

        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCart_cvr]);
            }
        }

        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCart_cpa]);
            }
        }

        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Purchase_cvr]);
            }
        }

        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Consult_cvr]);
            }
        }

        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Consult_cpa]);
            }
        }

        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Other_cvr]);
            }
        }

        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Other_cpa]);
            }
        }


        /// <summary>
        /// The scheme pair uses the same split of percent rate and plain value.
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Scheme_cvr]);
            }
        }

        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// The seven-day pairs, for ordinary and deep conversions, keep the same split.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// The video effective-play and finish-play pairs are formatted the same way, with the rate
        /// as a percent and the cost as a plain value.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// Both attach-creative click-through rates use DoublePercent and have no matching cpa
        /// getter, which matches ctr rather than the cvr and cpa pairs.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
