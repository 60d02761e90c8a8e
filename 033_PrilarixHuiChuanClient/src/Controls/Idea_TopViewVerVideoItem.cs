/*
 * Presents one row of a data grid as read-only display properties, each pulling a raw column value
 * from the base item's indexer by a column key and turning it into text or a number. The column
 * keys come from account, plan, group, idea, editor, material and report-statistics definitions.
 * Text columns fall back to an empty string, id columns to 0, and coded columns are cast to an
 * enum and shown through ToDesc. Report metrics go through DisplayHelper, and the local status
 * text combines a JSON error list with a repeat tag. The only state kept beyond the base item is a
 * cached image path, and GetKey joins the account id and idea id into the row key.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Every property is computed again on each get and nothing is written back to the row. A grid
    /// that reads a column several times repeats the conversion each time, so localstatus
    /// deserializes its JSON again on every read.
    /// </summary>
    public class Idea_TopViewVerVideoItem : ExGridDataItem
    {
        /// <summary>
        /// Taken from DBIndex.ID rather than from a row column. GetKey and b1_img both rely on it,
        /// so it must be set before either is used.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// This is the pattern for the plain text columns below: a null value becomes string.Empty
        /// so grid cells never receive null, and any other boxed value is shown through its
        /// ToString.
        /// </summary>
        public string accountname
        {
            get
            {
                object o = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (o != null)
                {
                    return o.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// A missing value gives 0, so 0 stands both for "no plan id" and for a stored 0. Otherwise
        /// MyConvert.ToLong converts whatever boxed type the column holds.
        /// </summary>
        public long planid
        {
            get
            {
                object o = this[PlanList.PlanId];
                if (o != null)
                {
                    return MyConvert.ToLong(o);
                }
                return 0;
            }
        }
        public string planname
        {
            get
            {
                object o = this[PlanEditor.PlanName];
                if (o != null)
                {
                    return o.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Works in two steps: a null column leaves t null and gives an empty string, otherwise the
        /// int code is cast to EObjectiveType. An enum cast does not check that the code is
        /// defined, so an unknown code still reaches ToDesc.
        /// </summary>
        public string objectivetype
        {
            get
            {
                int? t = null;
                object o = this[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType];
                if (o != null)
                {
                    t = MyConvert.ToInt(o);
                }
                if (t != null)
                {
                    return ((EObjectiveType)t).ToDesc();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Follows the same rule as planid, returning 0 on null, but reads the group table's id
        /// column.
        /// </summary>
        public long groupid
        {
            get
            {
                object o = this[Prilarix.Data.V3.HuiChuan.Group.GroupId];
                if (o != null)
                {
                    return MyConvert.ToLong(o);
                }
                return 0;
            }
        }
        public string subtitle
        {
            get
            {
                object o = this[Prilarix.Data.V3.HuiChuan.Idea.SubTitle];
                if (o != null)
                {
                    return o.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Read from the editor column set, with the usual empty-string fallback.
        /// </summary>
        public string source
        {
            get
            {
                object o = this[IdeaTopViewVerVideoEditor.Source];
                if (o != null)
                {
                    return o.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Unlike its neighbours there is no fallback here. The unboxing cast needs the value to be
        /// a boxed int: null throws NullReferenceException and a boxed long or string throws
        /// InvalidCastException.
        /// </summary>
        public int editortag
        {
            get
            {
                return (int)this[IdeaTopViewVerVideoEditor.EditorTag];
            }
        }
        /// <summary>
        /// Follows the same boxed-int requirement as editortag, with no default for a missing
        /// value.
        /// </summary>
        public int commoneditortag
        {
            get
            {
                return (int)this[IdeaTopViewVerVideoEditor.CommonEditorTag];
            }
        }
        /// <summary>
        /// Builds multi-line status text: one line per error code in the JSON list, then one line
        /// for the repeat tag if there is one.
        /// </summary>
        public string localstatus
        {
            get
            {
                var result = new StringBuilder();
                // The cast needs the column to hold a string or null. Any other boxed type throws
                // InvalidCastException before deserialization.
                var json = (string)this[IdeaTopViewVerVideoEditor.LocalStatus];
                var ls = MyJson.Deserialize<List<LocalStatusModel>>(json);
                // A null or empty list adds no error lines, so the result is then either just the
                // repeat-tag line or an empty string. For example, two entries and a nonzero
                // repeat tag give three lines.
                if (ls != null && ls.Count > 0)
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        // Each entry's ErrorCode is resolved to a message for the baidu platform.
                        // AppendLine puts a newline after every message, so any non-empty result
                        // ends with a newline.
                        result.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.baidu, ls[i].ErrorCode));
                    }
                }
                // Reads the property once into a local so ErrorManager is consulted only once for
                // the tag on this path.
                var repeattag = this.repeattag;
                if (!string.IsNullOrEmpty(repeattag))
                {
                    result.AppendLine(repeattag);
                }
                return result.ToString();
            }
        }
        /// <summary>
        /// A tag of 0 means no repeat and returns null rather than an empty string, which is why
        /// localstatus checks it with IsNullOrEmpty. The column must hold a boxed int for the cast
        /// to succeed.
        /// </summary>
        public string repeattag
        {
            get
            {
                var tag = (int)this[IdeaTopViewVerVideoEditor.RepeatTag];
                if (tag != 0)
                {
                    return ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.baidu, tag);
                }
                return null;
            }
        }
        /// <summary>
        /// The name comes from the group editor's column while groupid reads the group table's
        /// column. The two are separate keys in the row.
        /// </summary>
        public string groupname
        {
            get
            {
                object o = this[GroupEditor.GroupName];
                if (o != null)
                {
                    return o.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Uses the first component of the item's Key, not a row column. Together with accountid it
        /// forms the value returned by GetKey.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong(this.Key[0]);
            }
        }
        public string title
        {
            get
            {
                object o = this[IdeaList.Title];
                if (o != null)
                {
                    return o.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// This is the only mutable field in the class. It keeps the last full image path that
        /// b1_img resolved and lives across property reads.
        /// </summary>
        private string _tmp_;
        /// <summary>
        /// If the column is non-null, the file is looked up by accountid and the column text. A
        /// failed lookup returns null and leaves _tmp_ as it was, while a hit stores FileFullFile
        /// and returns it. If the column is null, the last stored path is returned: after one hit
        /// for "a.jpg", a later null column still yields that path, and before any hit it yields
        /// null.
        /// </summary>
        public string b1_img
        {
            get
            {
                object o = this[IdeaTopViewVerVideoEditor.B1_img];
                if (o != null)
                {
                    var fi = BIdea.GetImageFileItem(this.accountid, o.ToString());
                    if (fi == null) return null;
                    _tmp_ = fi.FileFullFile;
                }
                return _tmp_;
            }
        }

        /// <summary>
        /// Checking for an empty string as well as null means both a null value and "" come back as
        /// string.Empty.
        /// </summary>
        public string videourl
        {
            get
            {
                object o = this[MaterialMcVideo.VideoUrl];
                if (o != null && !string.IsNullOrEmpty(o.ToString()))
                {
                    return o.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Uses the same null-then-cast steps as objectivetype, with the code cast to EIdeaStyle.
        /// </summary>
        public string style
        {
            get
            {
                int? t = null;
                object o = this[IdeaTopViewVerVideoEditor.Style];
                if (o != null)
                {
                    t = MyConvert.ToInt(o);
                }
                if (t != null)
                {
                    return ((EIdeaStyle)t).ToDesc();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// EIdeaStatus here is the alias at the top of the file for
        /// Prilarix.HuiChuan.Common.EIdeaStatus. The alias decides which enum supplies the
        /// description.
        /// </summary>
        public string state
        {
            get
            {
                int? t = null;
                object o = this[IdeaTopViewVerVideoEditor.State];
                if (o != null)
                {
                    t = MyConvert.ToInt(o);
                }
                if (t != null)
                {
                    return ((EIdeaStatus)t).ToDesc();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// The raw value goes to CommonTypeManager without conversion, so how null or unexpected
        /// types are shown is up to that helper.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[IdeaTopViewVerVideoEditor.Pause]);
            }
        }
        /// <summary>
        /// Reads the group's pause column, not the editor column used by pause. It is true only
        /// when the converted int equals 1, so values such as 0 or 2 give false.
        /// </summary>
        public bool vpause
        {
            get
            {
                return MyConvert.ToInt(this[Prilarix.Data.V3.HuiChuan.Group.Pause]) == 1;
            }
        }
        /// <summary>
        /// The nullable unboxing cast turns a null column into a null long? for DisplayHelper. A
        /// non-null value must be boxed exactly as long, so a boxed int throws
        /// InvalidCastException.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Click]);
            }
        }
        /// <summary>
        /// The double? casts work the same way: null passes through, and the value must be a boxed
        /// double.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Cost]);
            }
        }
        /// <summary>
        /// This ratio uses DoublePercent, while cpc and cpm below use plain Double formatting.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CTR]);
            }
        }
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPM]);
            }
        }

        /// <summary>
        /// From here through other_conversion, every count uses a long? cast and
        /// DisplayHelper.Long, so each column must hold a boxed long or null.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.BindingConversion]);
            }
        }
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Activate_conversion]);
            }
        }
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// These three counts keep the same long? requirement and Long formatting as the conversion
        /// counts above.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// All five seven-day and day values, including the consume and cost-state columns, are
        /// read as long? rather than double?, so their columns must be boxed longs.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DayCostState]);
            }
        }
        /// <summary>
        /// acceptamount, amount and paidrate are read as double?, while paidstate between them is a
        /// long?. paidrate is shown with Double, not DoublePercent.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AcceptAmount]);
            }
        }
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Amount]);
            }
        }
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PaidRate]);
            }
        }
        /// <summary>
        /// The play counts from video_playnum through video_p100playnum all use long? and
        /// DisplayHelper.Long.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// This property uses plain Double formatting, unlike the cvr-suffixed properties after it,
        /// which use DoublePercent.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// From here through video_finishplaycpa, properties come in pairs: the one ending in cvr
        /// uses DoublePercent and the one ending in cpa uses Double, and both need a boxed double
        /// or null.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DeepBindingCpa]);
            }
        }
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Downloaded_cpa]);
            }
        }
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Activate_cpa]);
            }
        }
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Other_cpa]);
            }
        }
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// The seven-day ratios follow the same pairing: cvr shown as a percentage, cpa as a plain
        /// double.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// The video ratios keep the cvr/cpa pairing, with the same double? cast requirement.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// Both ctr-suffixed attachment ratios use DoublePercent, matching ctr near the top of the
        /// metrics.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_formCtr]);
            }
        }
        /// <summary>
        /// Joins the two ids with a bar, so account 12 and idea 345 give "12|345". Because ideaid
        /// converts Key[0] each time, the key follows the current Key and DBIndex values.
        /// </summary>
        public override string GetKey()
        {
            return accountid + "|" + ideaid.ToString();
        }
    }
}
