/*
 * Turns one row of ad idea (creative) data into display text for a grid, inside a control that
 * inherits its row storage from ExGridDataItem. Every property reads one column through the
 * inherited indexer and turns it into a string, number or flag. Descriptive columns fall back to
 * "-" and identifier columns fall back to 0 when the cell is empty. Report metrics come from the
 * shared IdeaReportStatis column table and are formatted by DisplayHelper as whole counts,
 * decimals or percentages. Only the first picture path is stored between reads, and it is looked
 * up through BIdea using the row's account id. The alias makes EIdeaStatus bind to the
 * QuaveNor.Feed.Lanmenia type even if another imported namespace declares a type with the same
 * name.
 */
using EIdeaStatus = QuaveNor.Feed.Lanmenia.EIdeaStatus;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3.Huichuan;

using Prilarix.Common;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using QuaveNor.Feed.Lanmenia;
using QuaveNor;
using System.Windows.Markup;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Bll;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class IdeaItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from the account id and the idea id so that ideas are unique across
        /// accounts. For example, account 1001 with idea 55 gives "1001_55".
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + ideaid.ToString(); 
        }

        /// <summary>
        /// Column set for the idea report, read on each access from the shared Data.V3.HuiChuan
        /// object. Every metric property below indexes the row with one of its columns.
        /// </summary>
        private static TableReportStatis IdeaStatis
        {
            get { return Data.V3.HuiChuan.IdeaReportStatis; }
        }

        /// <summary>
        /// The account id comes from the row's DBIndex, not from a column cell.
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }

        public string accountname
        {
            get
            {
                // The indexer returns a cell object, and only its Value tells whether data is
                // present. ToString is called on the cell itself.
                var accountname = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (accountname.Value != null)
                    return accountname.ToString();
                return "-";
            }
        }

        public long planid
        {
            get
            {
                // An empty cell returns 0 without calling MyConvert. A cell that cannot be
                // converted also ends as 0 through the ToLong default.
                var objplanid = this[Prilarix.Data.V3.HuiChuan.Plan.PlanId];
                if (objplanid.Value != null)
                    return MyConvert.ToLong(objplanid, 0);
                return 0;
            }
        }


        public string planname
        {
            get
            {
                var planname = this[Prilarix.Data.V3.HuiChuan.PlanList.PlanName];
                if (planname.Value != null)
                    return planname.ToString();
                return "-";
            }
        }

        public string objectivetype
        {
            get
            {

                // The nullable is set only when the cell holds a value, so an empty cell shows
                // "-". A value that fails integer conversion becomes enum value 0 and shows that
                // member's description, not "-".
                EObjectiveType? objectivetype = null;
                var objectivetypeobj = this[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType];
                if (objectivetypeobj.Value != null)
                    objectivetype = (EObjectiveType)MyConvert.ToInt(objectivetypeobj, 0);
                if (objectivetype.HasValue)
                    return objectivetype.Value.ToDesc();
                return "-";
            }
        }

        public long groupid
        {
            get
            {
                // Same rule as planid: an empty or non-numeric group id gives 0.
                var objgroupid = this[Prilarix.Data.V3.HuiChuan.Group.GroupId];
                if (objgroupid.Value != null)
                    return MyConvert.ToLong(objgroupid, 0);
                return 0;
            }
        }

        public string subtitle
        {
            get
            {
                var subtitle = this[Prilarix.Data.V3.HuiChuan.Idea.SubTitle];
                if (subtitle.Value != null)
                    return subtitle.ToString();
                return "-";
            }
        }

        public string source
        {
            get
            {
                var source = this[Prilarix.Data.V3.HuiChuan.Idea.Source];
                if (source.Value != null)
                    return source.ToString();
                return "-";
            }
        }

      

        public string groupname
        {
            get
            {
                // The group name comes from the GroupList column table, while the group id above
                // comes from Group.
                var groupname = this[Prilarix.Data.V3.HuiChuan.GroupList.GroupName];
                if (groupname.Value != null)
                    return groupname.ToString();
                return "-";
            }
        }

        /// <summary>
        /// The idea id is the first element of the row's Key. MyConvert turns a missing or
        /// non-numeric key part into 0, and GetKey then ends in "_0".
        /// </summary>
        public long ideaid { get { return MyConvert.ToLong(this.Key[0], 0); } }
        
        public string title
        {
            get
            {
                var title = this[Prilarix.Data.V3.HuiChuan.IdeaList.Title];
                if (title.Value != null)
                    return title.ToString();
                return "-";
            }
        }

        /// <summary>
        /// Holds the resolved full path of the first picture after a successful lookup, so later
        /// reads skip the BIdea call.
        /// </summary>
        private  string  pic1imgCache ;
        public string pic1img
        {
            get
            {
                // A non-null cache returns at once, so a path found earlier is kept even if the
                // cell changes afterwards.
                if (null!=pic1imgCache)
				{
				    return pic1imgCache;
				}
                var picfilename = this[Prilarix.Data.V3.HuiChuan.Idea.Pic1Img];
                if (picfilename.Value != null)
                {
                    var pic1img = picfilename.ToString();

                    // Resolves the stored file name to an image file item for this account. When
                    // no item is found, null is returned and nothing is cached, so the next read
                    // tries the lookup again.
                    var result = BIdea.GetImageFileItem(accountid, pic1img);
                    if (result == null)
                        return null;
                    // The assignment and the return happen in one expression, so the first
                    // successful lookup both fills the cache and returns the path.
                    return pic1imgCache= result.FileFullFile;
                }
                // This is reached only when the cell is empty, and the cache is still null here
                // because of the check above. The getter therefore returns null, not "-".
                return pic1imgCache ;

            }
        }


        public string videourl
        {
            get
            {
                var videofilename = this[Prilarix.Data.V3.HuiChuan.MaterialMcVideo.VideoUrl];
                // Unlike the other text columns, an empty string is treated like a missing value
                // here, so both show "-".
                if (videofilename.Value != null && !string.IsNullOrEmpty(videofilename.ToString()))
                {
                    return videofilename.ToString();
                }
                return "-";
            }
        }

        public string style
        {
            get
            {
                // Same pattern as objectivetype: "-" only for an empty cell. A non-numeric value
                // becomes enum value 0.
                EIdeaStyle? style=null;
                var styleobj = this[Prilarix.Data.V3.HuiChuan.Idea.Style];
                if (styleobj.Value != null)
                    style=(EIdeaStyle)MyConvert .ToInt (styleobj,0);
                if (style.HasValue)
                    return style.Value.ToDesc();
                return "-";
            }
        }

        public string state
        {
            get
            {
                 // EIdeaStatus resolves through the alias at the top of the file. An empty cell
                 // shows "-".
                 EIdeaStatus? state=null;
                var stateobj = this[Prilarix.Data.V3.HuiChuan.Idea.State];
                if (stateobj.Value != null)
                    state = (EIdeaStatus)MyConvert .ToInt (stateobj,0);
                if (state.HasValue)
                    return state.Value.ToDesc();
                return "-";
            }
        }

        public string pause
        {
            get
            {
                var pause = this[Prilarix.Data.V3.HuiChuan.Idea.Pause];
                // The raw cell, even when empty, goes straight to CommonTypeManager, which
                // produces the text for this column.
                return CommonTypeManager.GetPauseDesc(pause);
            }
        }

        public bool vpause
        {
            get
            {
                // Reads the pause flag from the Group column table, not from Idea.Pause as the
                // text property above does. Only an integer value of 1 gives true. Empty or
                // non-numeric cells convert to 0 and give false.
                var pause = MyConvert.ToInt(this[Prilarix.Data.V3.HuiChuan.Group.Pause], 0);
                return pause == 1;
            }
        }

        /// <summary>
        /// Count metrics are converted to a nullable long and formatted by DisplayHelper.Long, so
        /// an empty cell is passed on as null rather than 0.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Display]); }
        }

        public string click
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Click]); }
        }

        /// <summary>
        /// Money values are converted to a nullable double and formatted with DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Cost]); }
        }


        /// <summary>
        /// Ratio columns go through DisplayHelper.DoublePercent instead of Double, so they are
        /// shown as percentages.
        /// </summary>
        public string ctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.CTR]); }
        }


        /// <summary>
        /// Cost per click and cost per thousand impressions are money amounts, so they use Double,
        /// not the percent formatter.
        /// </summary>
        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.CPC]); }
        }

        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.CPM]); }
        }

        /// <summary>
        /// Each conversion column below is a count read from its own IdeaReportStatis column and
        /// formatted as a long. They differ only in the column they read.
        /// </summary>
        public string deepbindingconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.DeepBindingConversion]); }
        }

        public string bindingconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.BindingConversion]); }
        }

        public string downloadcreate_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.DownloadCreate_conversion]); }
        }

        public string downloaded_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Downloaded_conversion]); }
        }

        public string activate_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Activate_conversion]); }
        }

        /// <summary>
        /// The columns with Api in their names read separate columns from the similarly named ones
        /// further down, for example AddToCartApi_conversion and AddToCart_conversion.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.CompleteRegistrationApi_conversion]); }
        }


        public string addtocartapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.AddToCartApi_conversion]); }
        }

        public string purchaseapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.PurchaseApi_conversion]); }
        }

        public string retained_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Retained_conversion]); }
        }

        public string viewcontent_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.ViewContent_conversion]); }
        }

        public string search_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Search_conversion]); }
        }


        public string formsubmit_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.FormSubmit_conversion]); }
        }

        public string phone_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Phone_conversion]); }
        }

        public string download_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Download_conversion]); }
        }

        public string addtocart_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.AddToCart_conversion]); }
        }

        public string addtowishlist_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.AddToWishlist_conversion]); }
        }

        public string initiatecheckout_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.InitiateCheckout_conversion]); }
        }

        public string purchase_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Purchase_conversion]); }
        }

        public string completeregistration_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.CompleteRegistration_conversion]); }
        }

        public string consult_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Consult_conversion]); }
        }

        public string other_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Other_conversion]); }
        }

        /// <summary>
        /// This count and the two attached-creative counts below come from their own
        /// IdeaReportStatis columns and use the same long formatting.
        /// </summary>
        public string scheme_schemenum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Scheme_schemeNum]); }
        }

        public string attachcreative_phoneclick
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.AttachCreative_formSubmit]); }
        }


        /// <summary>
        /// The seven-day consume column is formatted as a whole number with Long, not with the
        /// Double formatter used for cost and amount.
        /// </summary>
        public string sevendayconsume
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.SevenDayConsume]); }
        }


        public string sevendayconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.SevenDayConversion]); }
        }

        /// <summary>
        /// The cost-state columns here and at daycoststate are read as counts and shown with Long
        /// formatting.
        /// </summary>
        public string sevendaycoststate
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.SevenDayCostState]); }
        }


        public string sevendaydeepconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.SevenDayDeepConversion]); }
        }

        public string daycoststate
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.DayCostState]); }
        }

        /// <summary>
        /// The accepted amount is a decimal value and keeps its fractional part through
        /// DisplayHelper.Double.
        /// </summary>
        public string acceptamount
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.AcceptAmount]); }
        }


        /// <summary>
        /// The paid state is formatted as a count, while amount and paidrate below are decimals.
        /// </summary>
        public string paidstate
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.PaidState]); }
        }

        public string amount
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Amount]); }
        }

        /// <summary>
        /// The paid rate uses Double, not DoublePercent, so it is shown as a plain decimal, unlike
        /// the cvr and ctr columns.
        /// </summary>
        public string paidrate
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.PaidRate]); }
        }


        /// <summary>
        /// Video play counts, including each completion bucket from 25 to 100 percent, are separate
        /// columns formatted as longs.
        /// </summary>
        public string video_playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Video_effectPlayNum]); }
        }


        public string video_p25playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Video_p25PlayNum]); }
        }

        public string video_p50playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Video_p50PlayNum]); }
        }

        public string video_p75playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Video_p75PlayNum]); }
        }

        public string video_p90playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Video_p90PlayNum]); }
        }

        public string video_p100playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaStatis.Video_p100PlayNum]); }
        }

        /// <summary>
        /// The view-time conversion rate is a ratio and goes through DoublePercent like the other
        /// cvr columns.
        /// </summary>
        public string video_viewtimecvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Video_viewTimeCvr]); }
        }

        /// <summary>
        /// From here on, the properties come in pairs for each conversion type: the cvr column is
        /// shown as a percentage and the cpa column as a decimal cost.
        /// </summary>
        public string bindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.BindingCvr]); }
        }

        public string bindingcpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.BindingCpa]); }
        }


        public string deepbindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.DeepBindingCvr]); }
        }

        public string deepbindingcpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.DeepBindingCpa]); }
        }


        public string downloadcreate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.DownloadCreate_cvr]); }
        }

        public string downloadcreate_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.DownloadCreate_cpa]); }
        }


        public string downloaded_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Downloaded_cvr]); }
        }

        public string downloaded_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Downloaded_cpa]); }
        }


        public string activate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Activate_cvr]); }
        }

        public string activate_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Activate_cpa]); }
        }

        /// <summary>
        /// The Api pairs follow the same rule: cvr through DoublePercent and cpa through Double,
        /// each read from its own column.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.CompleteRegistrationApi_cvr]); }
        }

        public string completeregistrationapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.CompleteRegistrationApi_cpa]); }
        }

        public string addtocartapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.AddToCartApi_cvr]); }
        }

        public string addtocartapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.AddToCartApi_cpa]); }
        }

        public string purchaseapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.PurchaseApi_cvr]); }
        }

        public string purchaseapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.PurchaseApi_cpa]); }
        }

        public string retained_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Retained_cvr]); }
        }

        public string retained_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Retained_cpa]); }
        }

        public string viewcontent_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.ViewContent_cvr]); }
        }

        public string viewcontent_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.ViewContent_cpa]); }
        }

        public string search_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Search_cvr]); }
        }

        public string search_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Search_cpa]); }
        }

        /// <summary>
        /// Form submit, phone and download pairs keep the same percent and decimal split.
        /// </summary>
        public string formsubmit_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.FormSubmit_cvr]); }
        }

        public string formsubmit_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.FormSubmit_cpa]); }
        }

        public string phone_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Phone_cvr]); }
        }

        public string phone_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Phone_cpa]); }
        }

        public string download_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Download_cvr]); }
        }

        public string download_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Download_cpa]); }
        }

        public string addtocart_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.AddToCart_cvr]); }
        }

        public string addtocart_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.AddToCart_cpa]); }
        }

        public string addtowishlist_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.AddToWishlist_cvr]); }
        }

        public string addtowishlist_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.AddToWishlist_cpa]); }
        }

        public string initiatecheckout_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.InitiateCheckout_cvr]); }
        }

        public string initiatecheckout_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.InitiateCheckout_cpa]); }
        }

        public string purchase_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Purchase_cvr]); }
        }

        public string purchase_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Purchase_cpa]); }
        }

        public string completeregistration_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.CompleteRegistration_cvr]); }
        }

        public string completeregistration_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.CompleteRegistration_cpa]); }
        }

        public string consult_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Consult_cvr]); }
        }

        public string consult_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Consult_cpa]); }
        }

        public string other_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Other_cvr]); }
        }

        public string other_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Other_cpa]); }
        }

        /// <summary>
        /// Scheme cvr and cpa use the same pairing, reading the Scheme_ columns.
        /// </summary>
        public string scheme_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Scheme_cvr]); }
        }

        public string scheme_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Scheme_cpa]); }
        }

        /// <summary>
        /// The seven-day pairs read separate seven-day columns and use the same cvr-as-percent and
        /// cpa-as-decimal formatting.
        /// </summary>
        public string sevendaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.SevenDayCvr]); }
        }

        public string sevendaycpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.SevenDayCpa]); }
        }

        public string sevendaydeepcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.SevenDayDeepCvr]); }
        }

        public string sevendaydeepcpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.SevenDayDeepCpa]); }
        }

        /// <summary>
        /// The video effect-play and finish-play pairs follow the same rule, so a rate value of
        /// 0.05 is shown by DoublePercent as a percentage, not as the raw decimal.
        /// </summary>
        public string video_effectplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Video_effectPlayCvr]); }
        }

        public string video_effectplaycpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Video_effectPlayCpa]); }
        }

        public string video_finishplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.Video_finishPlayCvr]); }
        }

        public string video_finishplaycpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaStatis.Video_finishPlayCpa]); }
        }

        /// <summary>
        /// The attached-creative click-through rates are ratios, so both are shown with
        /// DoublePercent.
        /// </summary>
        public string attachcreative_phonectr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.AttachCreative_phoneCtr]); }
        }

        /// <summary>
        /// The last column follows the same rule as the one above: a nullable double read from the
        /// report column and shown as a percentage.
        /// </summary>
        public string attachcreative_formctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaStatis.AttachCreative_formCtr]); }
        }
    }
}
