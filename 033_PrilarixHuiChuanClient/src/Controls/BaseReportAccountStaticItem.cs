/*
 * Turns one row of account-level report data into the text shown in a data grid. Each row is keyed
 * by platform and account id, both taken from the base item's DBIndex. The figure properties each
 * read one column through the base indexer, cast it to a nullable long or double, and pass it to a
 * DisplayHelper formatter picked by the kind of value: Long for counts, Double for amounts and
 * unit costs, DoublePercent for ratios such as CTR and most _cvr fields. A block of count columns
 * near the end is filled only when the platform id is 0.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Property names are lower-case and return already formatted strings. Each getter reads the
    /// row fresh on every access and stores nothing, so changing the underlying row changes what
    /// the next read returns.
    /// </summary>
    public class BaseReportAccountStaticItem : Prilarix.ExControl.ExGridDataItem
    {
    
        /// <summary>
        /// Builds the row key by joining platform id and account id with a hyphen. For example,
        /// platid 0 and accountid 12345 give "0-12345". The same account on two platforms therefore
        /// gets two distinct keys, while two rows sharing both ids collide. The int-to-string step
        /// follows C# string concatenation, so no explicit formatting is applied.
        /// </summary>
        public override string GetKey()
        {
            return platid + "-" + accountid; 
        }
        /// <summary>
        /// Platform id of the row, read from the base class's DBIndex on every access. The guarded
        /// getters further down compare it with 0 to decide whether to show a value or "-".
        /// </summary>
        public int platid
        {
            get
            {
                return this.DBIndex.Plat;
            }
        }
        /// <summary>
        /// Account id of the row, read from DBIndex. Together with platid it forms the key returned
        /// by GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// Account name from the account table's AccountName column, with "-" in its place when the
        /// column holds null.
        /// </summary>
        public string accountname
        {
            get
            {
                // A direct cast rather than "as", so a null field gives null and is handled below.
                var name = (string)this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
             

                // A present name, including an empty one, is returned as is. Only null falls
                // through to the placeholder.
                if (name != null)
                    return name.ToString();

                // Same placeholder text that the guarded conversion columns return for rows
                // outside platform 0, so missing values look the same across the grid.
                return "-";

            }
        }

        /// <summary>
        /// Constant label, the same for every row and independent of the row's data. Account
        /// statistics here are not split by device.
        /// </summary>
        public string device
        {
            get
            {
                return "全部设备";
            }
        }
        


        /// <summary>
        /// Day label shared by all rows. It comes from a static method on BaseReport_AccountStatic,
        /// so it reflects that class's state at the moment the grid reads it, not anything stored
        /// in this row.
        /// </summary>
        public string day
        {
            get
            {
                return BaseReport_AccountStatic.GetDayText();
            }
        }

        /// <summary>
        /// Display count. As in every figure getter, the indexer value is cast to long?, so a null
        /// field stays null and DisplayHelper.Long decides how to show it.
        /// </summary>
        public string display
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Display]);
            }
        }

        /// <summary>
        /// Click count, formatted the same way as display.
        /// </summary>
        public string click
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Click]);
            }
        }

        /// <summary>
        /// Spend goes through DisplayHelper.Double because it is a fractional amount rather than a
        /// count.
        /// </summary>
        public string cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Cost]);
            }
        }

        /// <summary>
        /// Click-through rate. This is the first getter that uses DoublePercent, which the ratio
        /// columns share. The stored value is passed on unchanged, and any scaling is left to the
        /// formatter.
        /// </summary>
        public string ctr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CTR]);
            }
        }

        /// <summary>
        /// Cost per click, a unit cost, so it uses Double like cost rather than the percent
        /// formatter.
        /// </summary>
        public string cpc
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CPC]);
            }
        }

        /// <summary>
        /// Cost per thousand impressions, another unit cost shown with Double.
        /// </summary>
        public string cpm
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CPM]);
            }
        }

        /// <summary>
        /// From here the getters expose the per-event conversion counts in the row, each cast to
        /// long? and shown with DisplayHelper.Long. None of them checks the platform, unlike the
        /// block that starts at deepconv.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// Binding conversion count. Its rate and unit cost appear further down as bindingcvr and
        /// bindingcpa.
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// Each event count below has a matching _cvr (rate) and _cpa (unit cost) getter later in
        /// the class. Keeping the three column names aligned is what lets the grid show them as a
        /// set.
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DownloadCreate_conversion]);
            }
        }

        public string downloaded_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Downloaded_conversion]);
            }
        }

        public string activate_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Activate_conversion]);
            }
        }

        public string completeregistrationapi_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// The "Api" variants read their own columns and are separate from the similarly named
        /// addtocart, purchase and completeregistration counts further down. Mixing the two would
        /// swap figures between grid columns.
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToCartApi_conversion]);
            }
        }

        public string purchaseapi_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.PurchaseApi_conversion]);
            }
        }

        public string retained_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Retained_conversion]);
            }
        }

        public string viewcontent_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ViewContent_conversion]);
            }
        }

        public string search_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Search_conversion]);
            }
        }

        public string formsubmit_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.FormSubmit_conversion]);
            }
        }

        public string phone_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Phone_conversion]);
            }
        }

        public string download_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// Non-API add-to-cart count, distinct from addtocartapi_conversion above.
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToCart_conversion]);
            }
        }

        public string addtowishlist_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToWishlist_conversion]);
            }
        }

        public string initiatecheckout_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.InitiateCheckout_conversion]);
            }
        }

        public string purchase_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Purchase_conversion]);
            }
        }

        public string completeregistration_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CompleteRegistration_conversion]);
            }
        }

        public string consult_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// Catch-all conversion count read from its own Other_conversion column. It is not computed
        /// from the other counts.
        /// </summary>
        public string other_conversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// Scheme count. The property name joins the column's two parts in lower case, the naming
        /// rule used throughout the class.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// Phone-click and form-submit counts for attached creatives. Their ratios appear later as
        /// attachcreative_phonectr and attachcreative_formctr.
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AttachCreative_phoneClick]);
            }
        }

        public string attachcreative_formsubmit
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// Seven-day consumption is read as long? and shown with Long, so the column must hold a
        /// whole number. A stored double would not pass the cast.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayConsume]);
            }
        }

        public string sevendayconversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// Cost-state columns are formatted as plain integers with Long, both for the seven-day and
        /// the single-day variant.
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayCostState]);
            }
        }

        public string sevendaydeepconversion
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// Day cost state, formatted like the seven-day variant above.
        /// </summary>
        public string daycoststate
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DayCostState]);
            }
        }

        /// <summary>
        /// Accepted amount, a money value, so it is cast to double? and shown with Double.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// Paid state is read as a count with Long, not as an amount.
        /// </summary>
        public string paidstate
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.PaidState]);
            }
        }

        public string amount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Amount]);
            }
        }

        /// <summary>
        /// Paid rate goes through Double, not DoublePercent, so it appears in the same style as the
        /// amounts rather than the ratio columns.
        /// </summary>
        public string paidrate
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.PaidRate]);
            }
        }

        /// <summary>
        /// Video play counts. The p25 to p100 getters below read one column per playback milestone,
        /// and each stays independent of the others.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_playNum]);
            }
        }

        public string video_effectplaynum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// Plays that reached the 25% milestone. The p50, p75, p90 and p100 getters follow the same
        /// pattern with their own columns.
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_p25PlayNum]);
            }
        }

        public string video_p50playnum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_p50PlayNum]);
            }
        }

        public string video_p75playnum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_p75PlayNum]);
            }
        }

        public string video_p90playnum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_p90PlayNum]);
            }
        }

        public string video_p100playnum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// Although named like a rate, this value is passed to Double rather than DoublePercent, so
        /// it shows in the unit-cost style.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// Start of the rate and unit-cost pairs. Each _cvr getter uses DoublePercent and the _cpa
        /// getter after it uses Double, both reading columns named after the same event as the
        /// counts above.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// Cost per binding conversion, the unit-cost half of the pair.
        /// </summary>
        public string bindingcpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.BindingCpa]);
            }
        }

        public string deepbindingcvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DeepBindingCvr]);
            }
        }

        public string deepbindingcpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// Rate and unit-cost pairs for the funnel stages use the same column prefixes as the
        /// counts above: DownloadCreate, Downloaded, Activate and so on.
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DownloadCreate_cvr]);
            }
        }

        public string downloadcreate_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DownloadCreate_cpa]);
            }
        }

        public string downloaded_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Downloaded_cvr]);
            }
        }

        public string downloaded_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Downloaded_cpa]);
            }
        }

        public string activate_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Activate_cvr]);
            }
        }

        public string activate_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Activate_cpa]);
            }
        }

        public string completeregistrationapi_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CompleteRegistrationApi_cvr]);
            }
        }

        public string completeregistrationapi_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// API add-to-cart pair, kept apart from the non-API addtocart_cvr and addtocart_cpa
        /// further down.
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToCartApi_cvr]);
            }
        }

        public string addtocartapi_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToCartApi_cpa]);
            }
        }

        public string purchaseapi_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.PurchaseApi_cvr]);
            }
        }

        public string purchaseapi_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.PurchaseApi_cpa]);
            }
        }

        public string retained_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Retained_cvr]);
            }
        }

        public string retained_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Retained_cpa]);
            }
        }

        public string viewcontent_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ViewContent_cvr]);
            }
        }

        public string viewcontent_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// Search conversion rate. The pairs continue one event at a time in the same order as the
        /// counts.
        /// </summary>
        public string search_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Search_cvr]);
            }
        }

        public string search_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Search_cpa]);
            }
        }

        public string formsubmit_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.FormSubmit_cvr]);
            }
        }

        public string formsubmit_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.FormSubmit_cpa]);
            }
        }

        public string phone_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Phone_cvr]);
            }
        }

        public string phone_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Phone_cpa]);
            }
        }

        public string download_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Download_cvr]);
            }
        }

        public string download_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// Non-API add-to-cart rate and unit cost, matching addtocart_conversion.
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToCart_cvr]);
            }
        }

        public string addtocart_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToCart_cpa]);
            }
        }

        public string addtowishlist_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToWishlist_cvr]);
            }
        }

        public string addtowishlist_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AddToWishlist_cpa]);
            }
        }

        public string initiatecheckout_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.InitiateCheckout_cvr]);
            }
        }

        public string initiatecheckout_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.InitiateCheckout_cpa]);
            }
        }

        public string purchase_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Purchase_cvr]);
            }
        }

        public string purchase_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Purchase_cpa]);
            }
        }

        public string completeregistration_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CompleteRegistration_cvr]);
            }
        }

        public string completeregistration_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CompleteRegistration_cpa]);
            }
        }

        public string consult_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Consult_cvr]);
            }
        }

        public string consult_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// Rate for the catch-all "other" conversions, read from its own column like the rest.
        /// </summary>
        public string other_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Other_cvr]);
            }
        }

        public string other_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// Scheme rate and unit cost pair with scheme_schemenum above.
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Scheme_cvr]);
            }
        }

        public string scheme_cpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// Seven-day rate and unit cost, followed by the deep-conversion pair. They match
        /// sevendayconversion and sevendaydeepconversion.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayCvr]);
            }
        }

        public string sevendaycpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayCpa]);
            }
        }

        public string sevendaydeepcvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayDeepCvr]);
            }
        }

        public string sevendaydeepcpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// Effective-play and finish-play pairs for video. Unlike video_viewtimecvr, both _cvr
        /// getters here use DoublePercent.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_effectPlayCvr]);
            }
        }

        public string video_effectplaycpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_effectPlayCpa]);
            }
        }

        public string video_finishplaycvr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_finishPlayCvr]);
            }
        }

        public string video_finishplaycpa
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// Attached-creative ratios are shown as percentages and pair with the two attachcreative
        /// counts.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AttachCreative_phoneCtr]);
            }
        }

        public string attachcreative_formctr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// Conversion count and its unit cost. These are unguarded and are shown for rows of any
        /// platform.
        /// </summary>
        public string conv
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Conv]);
            }
        }

        public string convcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ConvCost]);
            }
        }

        /// <summary>
        /// Dialogue, guest and fleave each come as a Long count followed by a Double cost column,
        /// all unguarded.
        /// </summary>
        public string dialogue
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Dialogue]);
            }
        }

        public string dialoguecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DialogueCost]);
            }
        }

        public string guest
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Guest]);
            }
        }

        public string guestcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.GuestCost]);
            }
        }

        public string fleave
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Fleave]);
            }
        }

        public string fleavecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.FleaveCost]);
            }
        }

        /// <summary>
        /// Three ratio columns, all shown with DoublePercent and read straight from their own
        /// columns without further calculation.
        /// </summary>
        public string itr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ITR]);
            }
        }

        public string wsr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.WSR]);
            }
        }

        public string car
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CAR]);
            }
        }

        /// <summary>
        /// First of the platform-gated counts. When platid is 0 the column is formatted with Long;
        /// for any other platform the getter returns "-" without reading the row. For example, a
        /// row with platid 0 and DeepConv 7 shows whatever Long makes of 7, while a row with platid
        /// 3 shows "-" whatever is stored.
        /// </summary>
        public string deepconv
        {
            get
            {
                // The check runs on every read, through DBIndex, before the column is touched.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DeepConv]);
                }
                return "-";
            }
        }

        /// <summary>
        /// The cost partner has no platform check, so for a row outside platform 0 it can show a
        /// value while deepconv beside it shows "-".
        /// </summary>
        public string deepconvcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DeepConvCost]);
            }
        }

        /// <summary>
        /// Gated count like deepconv. No cost getter follows it.
        /// </summary>
        public string invalidconv
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.InvalidConv]);
                }
                return "-";
            }
        }
        /// <summary>
        /// kfconv1 to kfconv6 each pair a count gated on platid 0 with an unguarded Double cost
        /// getter.
        /// </summary>
        public string kfconv1
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv1]);
                }
                return "-";
            }
        }

        /// <summary>
        /// Unit cost for kfconv1, formatted for every platform.
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv1Cost]);
            }
        }

        public string kfconv2
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv2]);
                }
                return "-";
            }
        }

        public string kfconv2cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv2Cost]);
            }
        }

        public string kfconv3
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv3]);
                }
                return "-";
            }
        }

        public string kfconv3cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv3Cost]);
            }
        }

        /// <summary>
        /// Same gated count and unguarded cost pattern, continuing with the fourth column of the
        /// series.
        /// </summary>
        public string kfconv4
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv4]);
                }
                return "-";
            }
        }

        public string kfconv4cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv4Cost]);
            }
        }

        public string kfconv5
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv5]);
                }
                return "-";
            }
        }

        public string kfconv5cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv5Cost]);
            }
        }

        /// <summary>
        /// Last of the numbered kfconv columns. Its cost getter follows.
        /// </summary>
        public string kfconv6
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv6]);
                }
                return "-";
            }
        }

        public string kfconv6cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.KfConv6Cost]);
            }
        }
        
        /// <summary>
        /// The Wx group of counts (click, button click, copy, open, scan) follows the same rule: a
        /// value only on platform 0, "-" elsewhere, and a cost getter formatted for all rows.
        /// </summary>
        public string clickwx
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ClickWx]);
                }
                return "-";
            }
        }

        public string clickwxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ClickWxCost]);
            }
        }

        public string clickbtnwx
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ClickBtnWx]);
                }
                return "-";
            }
        }

        public string clickbtnwxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ClickBtnWxCost]);
            }
        }

        public string copywx
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CopyWx]);
                }
                return "-";
            }
        }

        public string copywxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CopyWxCost]);
            }
        }

        public string openwx
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.OpenWx]);
                }
                return "-";
            }
        }

        public string openwxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.OpenWxCost]);
            }
        }

        /// <summary>
        /// Scan count, gated like the rest of the Wx group.
        /// </summary>
        public string scanwx
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ScanWx]);
                }
                return "-";
            }
        }

        public string scanwxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ScanWxCost]);
            }
        }

        /// <summary>
        /// Further gated event counts, each followed by its cost: submit, phone, download,
        /// register, login and dialoguezx.
        /// </summary>
        public string submit
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Submit]);
                }
                return "-";
            }
        }

        public string submitcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SubmitCost]);
            }
        }

        /// <summary>
        /// This gated phone count reads the Phone column, not Phone_conversion, which
        /// phone_conversion above exposes without a gate.
        /// </summary>
        public string phone
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Phone]);
                }
                return "-";
            }
        }

        public string phonecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.PhoneCost]);
            }
        }

        /// <summary>
        /// Gated download count from the Download column, separate from download_conversion higher
        /// up.
        /// </summary>
        public string download
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Download]);
                }
                return "-";
            }
        }

        public string downloadcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DownloadCost]);
            }
        }

        public string register
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Register]);
                }
                return "-";
            }
        }

        public string registercost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.RegisterCost]);
            }
        }

        public string login
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Login]);
                }
                return "-";
            }
        }

        public string logincost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.LoginCost]);
            }
        }

        /// <summary>
        /// Gated dialogue count from the DialogueZx column, separate from the unguarded dialogue
        /// count above.
        /// </summary>
        public string dialoguezx
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DialogueZx]);
                }
                return "-";
            }
        }

        public string dialoguezxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.DialogueZxCost]);
            }
        }

        /// <summary>
        /// Cart, order, payment, signup and activity continue the gated pattern.
        /// </summary>
        public string cart
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Cart]);
                }
                return "-";
            }
        }

        public string cartcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.CartCost]);
            }
        }

        /// <summary>
        /// The property is named forder but reads the Order column. Grid bindings must use forder,
        /// while the cost getter keeps the name ordercost.
        /// </summary>
        public string forder
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Order]);
                }
                return "-";
            }
        }

        public string ordercost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.OrderCost]);
            }
        }

        /// <summary>
        /// Payment count, gated on platform 0, followed by its cost.
        /// </summary>
        public string payment
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Payment]);
                }
                return "-";
            }
        }

        public string paymentcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.PaymentCost]);
            }
        }

        public string signup
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Signup]);
                }
                return "-";
            }
        }

        public string signupcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.SignupCost]);
            }
        }

        /// <summary>
        /// Activity count, the last of the named gated events before the numbered tconv columns.
        /// </summary>
        public string activity
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.Activity]);
                }
                return "-";
            }
        }

        public string activitycost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.ActivityCost]);
            }
        }

        /// <summary>
        /// tconv1 to tconv3 follow the kfconv pattern: a gated count and an unguarded Double cost
        /// for each number.
        /// </summary>
        public string tconv1
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.TConv1]);
                }
                return "-";
            }
        }
        /// <summary>
        /// Unit cost for tconv1, formatted regardless of platform.
        /// </summary>
        public string tconv1cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.TConv1Cost]);
            }
        }

        public string tconv2
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.TConv2]);
                }
                return "-";
            }
        }
        public string tconv2cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.TConv2Cost]);
            }
        }

        public string tconv3
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.TConv3]);
                }
                return "-";
            }
        }
        /// <summary>
        /// Last getter in the class. Like every cost partner in the gated block it reads its column
        /// for any platform, so it is never replaced by "-".
        /// </summary>
        public string tconv3cost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.TConv3Cost]);
            }
        }
    }
}
