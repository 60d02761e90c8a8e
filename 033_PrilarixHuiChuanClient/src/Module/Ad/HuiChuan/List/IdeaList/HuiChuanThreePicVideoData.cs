using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.HuiChuan.Client.Module.Ad.HuiChuan.List.IdeaList
{
    /// <summary>
    /// One grid row for a three-picture or video creative. Every property reads the row's cells on
    /// each access, so values follow the underlying data without any refresh step.
    /// </summary>
    internal class HuiChuanThreePicVideoData : ExGridDataItem
    {
        /// <summary>
        /// Report figures for this row are read through the creative report columns, cast to the
        /// table type that declares the named figure columns below.
        /// </summary>
        private static Prilarix.Data.V3.Huichuan.TableReportConvertStatis ReportStatis
        {
            get
            {
                return (Prilarix.Data.V3.Huichuan.TableReportConvertStatis)Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis;
            }
        }

        /// <summary>
        /// Row identity used by the grid; it must stay stable while the row is shown.
        /// </summary>
        public override string GetKey()
        {
            // The key joins account id and creative id with a fixed separator, so the same
            // creative id under two accounts still gives two distinct keys.
            return this.accountid.ToString() + RCI7UiLdhuU(9192) + ideaid.ToString();
        }
        public long accountid
        {
            get
            {
                // The account id comes from the row's database index rather than from a cell
                // value.
                return base.DBIndex.ID;
            }
        }
        
        public string accountname
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (value.Value != null) return value.ToString();
                return RCI7UiLdhuU(19576);
            }
        }
        public long planid
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.PlanList.PlanId];
                // A cell that cannot convert gives 0, the same result as a missing cell, so 0
                // means no usable id.
                if (value.Value != null) return MyConvert.ToLong(value, 0);
                return 0;
            }
        }
        public string planname
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName];
                if (value.Value != null) return value.ToString();
                return RCI7UiLdhuU(19576);
            }
        }
        public string objectivetype
        {
            get
            {
                // The nullable holds the enum only when the cell has a value, so a missing cell
                // shows the placeholder text instead of the description of value 0.
                EObjectiveType? value = null;
                var raw = this[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType];
                // A cell that is present but does not convert becomes value 0, which is still
                // described as an enum member, not shown as the placeholder.
                if (raw.Value != null) value = (EObjectiveType)MyConvert.ToInt(raw, 0);

                if (value != null) return ((EObjectiveType)value).ToDesc();
                return RCI7UiLdhuU(19576);
            }
        }
        public long groupid
        {
            get
            {
                // As with planid, 0 stands for both a missing and an unconvertible value.
                var value = this[Prilarix.Data.V3.HuiChuan.Group.GroupId];
                if (value.Value != null) return MyConvert.ToLong(value, 0);
                return 0;
            }
        }
        public string subtitle
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.Idea.SubTitle];
                if (value.Value != null) return value.ToString();
                return RCI7UiLdhuU(19576);
            }
        }
        public string source
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.Source];
                if (value.Value != null) return value.ToString();
                return RCI7UiLdhuU(19576);
            }
        }
        public int editortag
        {
            get
            {
                // Unboxed straight to int, so the cell must already hold a boxed int; there is no
                // fallback value.
                return (int)this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.EditorTag];
            }
        }
        public int commoneditortag
        {
            get
            {
                // Same rule as editortag: a boxed int is required.
                return (int)this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.CommonEditorTag];
            }
        }
        /// <summary>
        /// Builds the validation text shown for this row: one message per stored local error, then
        /// the duplicate message. Every read re-parses the stored JSON, so nothing is cached
        /// between reads.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                var ex = this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.LocalStatus];
                // The cell is cast to string before parsing, so it must hold a string or null; any
                // other boxed type throws here, before the null check below.
                var models = MyJson.Deserialize<List<LocalStatusModel>>((string)ex); ;
                // A null result and an empty list are treated alike: no platform error lines are
                // added and only the duplicate message, if any, ends up in the text.
                if (models != null && models.Count > 0)
                {
                    for(int i = 0; i < models.Count;i ++)
                    {
                        // Each stored error code becomes one line of text through the platform
                        // error table, in list order. The empty string is passed as the third
                        // argument for every code.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.JwHc, models[i].ErrorCode, ""));
                    }
                }
                // The duplicate message is read through repeattag, so it always comes after the
                // platform error lines and is added only when that property returns non-empty
                // text.
                if (!string.IsNullOrEmpty(this.repeattag))
                {
                    sb.AppendLine(this.repeattag);
                }
                // AppendLine ends every entry with a newline, so the text is either empty or ends
                // in a line break; a cell with two errors and a duplicate shows three lines.
                return sb.ToString();
            }
        }
        /// <summary>
        /// Zero means no duplicate was found; any other value is itself the error code to show.
        /// </summary>
        public string repeattag
        {
            get
            {
                // The tag is unboxed as int, so the cell must hold a boxed int; a long or a null
                // would throw instead of being read as zero.
                if ((int)this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.RepeatTag] != 0)
                {
                    // The int is widened to long only because the error lookup takes a long code;
                    // a tag of 7 is looked up as 7L.
                    return ErrorManager.GetErrorMessage(EPlatform.JwHc, (long)(int)this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.RepeatTag], "");
                }
                // Returning null rather than empty text lets callers test with IsNullOrEmpty, as
                // localstatus does.
                return null;
            }
        }
        public string groupname
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName];
                if (value.Value != null) return value.ToString();
                return RCI7UiLdhuU(19576);
            }
        }
        public long ideaid
        {
            get
            {
                // The creative id is the first part of the row key; a value that does not convert
                // gives 0.
                return MyConvert.ToLong((object)this.Key[0], 0);
            }
        }
        public string title
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.IdeaList.Title];
                if (value.Value != null) return value.ToString();
                return RCI7UiLdhuU(19576);
            }
        }
        /// <summary>
        /// This field keeps the last resolved path across reads, so it is only filled once the cell
        /// has held an image key that resolved to a file item.
        /// </summary>
        string pic1ImgPath;
        /// <summary>
        /// Path of the first preview image, for the grid's picture column.
        /// </summary>
        public string pic1img
        {
            get
            {
                var value = this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.Pic1Img];
                // When the cell is null, the previous cached path is returned unchanged rather
                // than null.
                if (value.Value != null)
                {
                    // The image lookup is scoped to this row's account, so the same key under
                    // another account can give a different file.
                    var iv = BIdea.GetImageFileItem(this.accountid, value.ToString());
                    // A key that does not resolve returns null at once and leaves the cached path
                    // as it was.
                    if (iv == null) return null;
                    pic1ImgPath = iv.FileFullFile;
                }
                return pic1ImgPath;
            }
        }
        public string style
        {
            get
            {
                // Same pattern as objectivetype: a missing cell shows the placeholder, and an
                // unconvertible one is described as value 0.
                EIdeaStyle? value = null;
                var raw = this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.Style];
                if (raw.Value != null) value = (EIdeaStyle)MyConvert.ToInt(raw, 0);

                if (value != null) return ((EIdeaStyle)value).ToDesc();
                return RCI7UiLdhuU(19576);
            }
        }
        public string state
        {
            get
            {
                // Same pattern: only a null cell gives the placeholder text.
                EIdeaStatus? value = null;
                var raw = this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.State];
                if (raw.Value != null) value = (EIdeaStatus)MyConvert.ToInt(raw, 0);

                if (value != null) return ((EIdeaStatus)value).ToDesc();
                return RCI7UiLdhuU(19576);
            }
        }
        public string pause
        {
            get
            {
                // The raw pause cell is passed as is; turning it into text, including the null
                // case, is left to the shared helper.
                return CommonTypeManager.GetPauseDesc(this[Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.Pause]); ;
            }
        }
        public bool IsGroupPaused()
        {
            // Only the value 1 counts as paused; a missing or unconvertible cell converts to 0 and
            // reads as not paused.
            return MyConvert.ToInt(this[Prilarix.Data.V3.HuiChuan.Group.Pause], 0) == 1;
        }

        public string display
        {
            get
            {
                // Count figures are unboxed as long?, so the cell must hold a long or null; a null
                // is passed on to the display helper rather than turned into 0.
                return DisplayHelper.Long((long?)this[ReportStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Click]);
            }
        }
        public string cost
        {
            get
            {
                // Money and average figures are unboxed as double?; a boxed long here would throw,
                // so the column type must match this cast.
                return DisplayHelper.Double((double?)this[ReportStatis.Cost]);
            }
        }
        public string ctr
        {
            get
            {
                // Rate figures go through the percent formatter, while cost per action figures
                // below use the plain double formatter.
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.CTR]);
            }
        }
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.CPM]);
            }
        }
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.BindingConversion]);
            }
        }
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Activate_conversion]);
            }
        }
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Other_conversion]);
            }
        }
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.AttachCreative_formSubmit]);
            }
        }
        public string sevendayconsume
        {
            get
            {
                // Shown with the count formatter, so the cell must hold a long even though the
                // name suggests a spend value.
                return DisplayHelper.Long((long?)this[ReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.DayCostState]);
            }
        }
        public string acceptamount
        {
            get
            {
                // Unboxed as double?, unlike the other state and count figures near it.
                return DisplayHelper.Double((double?)this[ReportStatis.AcceptAmount]);
            }
        }
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Amount]);
            }
        }
        public string paidrate
        {
            get
            {
                // This rate uses the plain double formatter, not the percent one used by the cvr
                // figures.
                return DisplayHelper.Double((double?)this[ReportStatis.PaidRate]);
            }
        }
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ReportStatis.Video_p100PlayNum]);
            }
        }
        public string video_viewtimecvr
        {
            get
            {
                // Uses the plain double formatter, unlike the other video rate figures, which use
                // the percent one.
                return DisplayHelper.Double((double?)this[ReportStatis.Video_viewTimeCvr]);
            }
        }
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.DeepBindingCpa]);
            }
        }
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Downloaded_cpa]);
            }
        }
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Activate_cpa]);
            }
        }
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Other_cpa]);
            }
        }
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Scheme_cpa]);
            }
        }
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.SevenDayDeepCpa]);
            }
        }
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ReportStatis.Video_finishPlayCpa]);
            }
        }
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
