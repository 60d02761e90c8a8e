/*
 * Turns one row of the idea grid into read-only display values. Each property reads a cell from
 * the base item's indexer through a column descriptor and converts or formats it. The row's
 * identity comes from the account id in DBIndex and the idea id in the first element of Key, which
 * GetKey joins. Editor cells come from the SEMSeniorGoodsHologramEditor, Account, PlanList,
 * PlanEditor, GroupList and GroupEditor descriptors, and the Report region reads IdeaReportStatis
 * cells through DisplayHelper. The class keeps no fields of its own, so every read goes back to
 * the indexer and shows whatever the row holds at that moment.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;


namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Values reach this class only through the inherited indexer, DBIndex and Key. The getters
    /// below convert or format those values and never write them back.
    /// </summary>
    public class SEMSeniorGoodsHologramItem : ExGridDataItem
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method, so each call keeps its own stack
        /// frame. Every accessor in the class carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Joins the account id and the idea id with a hyphen, so account 1001 and idea 42 give
            // "1001-42". Both parts are read live, so the key changes if DBIndex or Key changes.
            return accountid.ToString() + "-" + ideaid.ToString();
        }

        #region editor

        /// <summary>
        /// Builds a multi-line message from two sources. First come the error codes in the
        /// LocalStatus cell, which is decoded from JSON text. Then comes the message from
        /// repeattag, if there is one.
        /// </summary>
        public string localstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus cell is cast to string before it is decoded. A non-null cell of
                // any other type makes this cast throw InvalidCastException.
                List<LocalStatusModel> statuss = MyJson.Deserialize<List<LocalStatusModel>>((string)this[SEMSeniorGoodsHologramEditor.LocalStatus]);
                // A null or empty list adds no status lines, so the result may be only the
                // repeat-tag line or an empty string.
                if (statuss != null && statuss.Count > 0)
                {
                    for (int i = 0; i < statuss.Count; i++)
                    {
                        // Each list entry adds one line, looked up by its ErrorCode for the MU
                        // platform with an empty third argument. The lines keep the list's order:
                        // codes A then B give A's message above B's.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.MU, statuss[i].ErrorCode, ""));
                    }
                }
                // repeattag is read here and again on the next line, and each read looks the
                // message up again from the cell.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                // AppendLine ends every line with a newline. Two status codes plus a repeat tag
                // therefore give three lines and a trailing line break.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns null when the RepeatTag cell is zero, and localstatus then adds no extra line.
        /// Any other value is passed on as an error code for the MU platform.
        /// </summary>
        public string repeattag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The zero test unboxes the cell as int, so a null cell throws here instead of
                // returning null.
                if ((int)this[SEMSeniorGoodsHologramEditor.RepeatTag] != 0)
                    return ErrorManager.GetErrorMessage(EPlatform.MU, (long)this[SEMSeniorGoodsHologramEditor.RepeatTag], "");
                return null;
            }
        }

        /// <summary>
        /// Returns the raw EditorTag value. The cell must hold a boxed int, because unboxing null
        /// throws NullReferenceException and unboxing any other type throws InvalidCastException.
        /// </summary>
        public int tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int)this[SEMSeniorGoodsHologramEditor.EditorTag];
            }
        }

        /// <summary>
        /// Comes from the row's DBIndex, not from a grid cell. GetKey builds the first half of the
        /// row key from it.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// A null cell gives an empty string instead of null. planname and groupname follow the
        /// same pattern.
        /// </summary>
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object o = this[Account.AccountName];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Reads the id from the PlanList descriptor, while planname reads the PlanEditor
        /// descriptor. Both go through the same indexer.
        /// </summary>
        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null cell gives 0. Any other value is converted by MyConvert.ToLong, with 0 as
                // its second argument.
                object o = this[PlanList.PlanId];
                if (o != null)
                {
                    return MyConvert.ToLong(o, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// Text of the PlanEditor name cell. A null cell gives an empty string.
        /// </summary>
        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object o = this[PlanEditor.PlanName];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Same null-to-zero rule as planid, but reads the GroupList descriptor.
        /// </summary>
        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object o = this[GroupList.GroupId];
                if (o != null)
                {
                    return MyConvert.ToLong(o, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// Reads the GroupEditor descriptor, while groupid reads GroupList.
        /// </summary>
        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object o = this[GroupEditor.GroupName];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Comes from the first element of Key, converted with MyConvert.ToLong and 0 as its second
        /// argument. It does not read the IdeaId cell that ideaId returns as text, and GetKey uses
        /// this value.
        /// </summary>
        public long ideaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MyConvert.ToLong(this.Key[0], 0);
            }
        }

        /// <summary>
        /// Passes the raw Pause cell, null included, to CommonTypeManager.GetPauseDesc, which
        /// chooses the text shown.
        /// </summary>
        public string pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorGoodsHologramEditor.Pause]);
            }
        }

        /// <summary>
        /// Unboxes the ShowMode cell as int, casts it to EShowMode and returns that value's
        /// description. showMode returns the same cell as raw text. A C# enum cast does not check
        /// range, so an int with no matching member still reaches ToDesc.
        /// </summary>
        public string showmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((EShowMode)(int)this[SEMSeniorGoodsHologramEditor.ShowMode]).ToDesc();
            }
        }

        /// <summary>
        /// Returns the EIdeaStatus description of the State cell, or an empty string when the cell
        /// is null.
        /// </summary>
        public string state
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The nullable int records whether the cell was present. A present cell always
                // sets it, so the next test fails only for a null cell.
                int? state = null;
                object o = this[SEMSeniorGoodsHologramEditor.State];
                if (o != null)
                {
                    // MyConvert.ToInt converts the cell, with 0 as its second argument. This lets
                    // cells of types other than a boxed int be read, unlike the direct unboxing in
                    // showmode.
                    state = MyConvert.ToInt(o, 0);
                }
                if (state != null)
                {
                    // This cast is unchecked, like the one in showmode, so any int value becomes
                    // an EIdeaStatus before ToDesc is called.
                    return ((EIdeaStatus)(state.Value)).ToDesc();
                }
                return "";
            }
        }

        /// <summary>
        /// Calls ToString on the cell directly. A null cell throws NullReferenceException here,
        /// where accountname would return an empty string.
        /// </summary>
        public string negativereason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorGoodsHologramEditor.NegativeReason].ToString();
            }
        }




        /// <summary>
        /// The properties from here to the region end return raw cell text, with no formatting and
        /// no null guard. ideaId reads the IdeaId cell, while ideaid reads Key.
        /// </summary>
        public string ideaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.IdeaId].ToString(); }
        }

        /// <summary>
        /// Raw text of the same ShowMode cell that showmode turns into a description. The two names
        /// differ only in case, so any binding must use the exact spelling.
        /// </summary>
        public string showMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.ShowMode].ToString(); }
        }

        /// <summary>
        /// Style and styleType are separate cells, and each is returned as its own raw text.
        /// </summary>
        public string style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Style].ToString(); }
        }

        public string styleType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.StyleType].ToString(); }
        }

        /// <summary>
        /// Returns the title cell's text unchanged. An empty cell gives an empty string only if the
        /// stored object is an empty string.
        /// </summary>
        public string title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Title].ToString(); }
        }

        /// <summary>
        /// The URL is returned as stored. Nothing here checks its format.
        /// </summary>
        public string showurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Showurl].ToString(); }
        }

        /// <summary>
        /// Like showurl, the target URL is returned without any check.
        /// </summary>
        public string targeturl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Targeturl].ToString(); }
        }

        /// <summary>
        /// The price heading text is returned as raw cell text with no number formatting, unlike
        /// the Report region.
        /// </summary>
        public string priceh1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Priceh1].ToString(); }
        }

        /// <summary>
        /// Attribute2 and Attribute3 each expose an h1 cell and a subpathtext cell, read as four
        /// separate properties.
        /// </summary>
        public string attribute2h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Attribute2h1].ToString(); }
        }

        public string attribute2subpathtext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Attribute2subpathtext].ToString(); }
        }

        /// <summary>
        /// Same raw-text pattern as the Attribute2 pair, for the third attribute.
        /// </summary>
        public string attribute3h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Attribute3h1].ToString(); }
        }

        public string attribute3subpathtext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Attribute3subpathtext].ToString(); }
        }

        /// <summary>
        /// Raw text of the Subpathurl_1 column, which is read the same way as the other URLs.
        /// </summary>
        public string subpathurl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Subpathurl_1].ToString(); }
        }

        /// <summary>
        /// Raw text of the Picimg cell. Nothing here loads or checks an image.
        /// </summary>
        public string picimg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorGoodsHologramEditor.Picimg].ToString(); }
        }


        #endregion

        #region Report

        /// <summary>
        /// Report counts are unboxed as nullable long, so a null cell passes null to
        /// DisplayHelper.Long. A cell holding any other type, such as a boxed int, makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]); }
        }

        /// <summary>
        /// Same nullable long path as display.
        /// </summary>
        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]); }
        }

        /// <summary>
        /// Money values are unboxed as nullable double and formatted by DisplayHelper.Double. The
        /// cell must hold a boxed double or null.
        /// </summary>
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]); }
        }

        /// <summary>
        /// Ratios go through DoublePercent instead of Double. This click ratio and every cvr
        /// property below take that path.
        /// </summary>
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]); }
        }

        /// <summary>
        /// Per-click and per-thousand costs use the plain Double formatter, like cost.
        /// </summary>
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]); }
        }

        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]); }
        }

        /// <summary>
        /// Each conversion count from here to other_conversion is unboxed as nullable long and
        /// formatted by DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]); }
        }

        public string bindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]); }
        }

        public string downloadcreate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]); }
        }

        public string downloaded_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]); }
        }

        public string activate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]); }
        }

        /// <summary>
        /// The Api-suffixed counts read their own IdeaReportStatis columns, separate from the plain
        /// ones such as completeregistration_conversion further down.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]); }
        }

        public string addtocartapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]); }
        }

        public string purchaseapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]); }
        }

        public string retained_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]); }
        }

        public string viewcontent_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]); }
        }

        public string search_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]); }
        }

        public string formsubmit_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]); }
        }

        public string phone_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]); }
        }

        public string download_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]); }
        }

        public string addtocart_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]); }
        }

        public string addtowishlist_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]); }
        }

        public string initiatecheckout_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]); }
        }

        public string purchase_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]); }
        }

        public string completeregistration_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]); }
        }

        public string consult_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]); }
        }

        public string other_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]); }
        }

        /// <summary>
        /// The scheme count uses the long path, like the conversion counts above it.
        /// </summary>
        public string scheme_schemenum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]); }
        }

        /// <summary>
        /// Counts for the attached phone and form use the long path, while their ratios near the
        /// end use DoublePercent.
        /// </summary>
        public string attachcreative_phoneclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]); }
        }

        /// <summary>
        /// This value is unboxed as nullable long, unlike cost, so the cell must hold a boxed long
        /// or null.
        /// </summary>
        public string sevendayconsume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]); }
        }

        public string sevendayconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]); }
        }

        /// <summary>
        /// This state column, like daycoststate and paidstate, goes through the same Long formatter
        /// as the counts.
        /// </summary>
        public string sevendaycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]); }
        }

        public string sevendaydeepconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]); }
        }

        public string daycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]); }
        }

        /// <summary>
        /// The accepted amount is unboxed as nullable double and shown with the plain Double
        /// formatter.
        /// </summary>
        public string acceptamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]); }
        }

        public string paidstate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]); }
        }

        public string amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]); }
        }

        /// <summary>
        /// This property uses DisplayHelper.Double, not DoublePercent, so its text is formatted
        /// like amount rather than like the cvr columns.
        /// </summary>
        public string paidrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]); }
        }


        /// <summary>
        /// Each video play count, including the p25 to p100 columns, is unboxed as nullable long
        /// and formatted by DisplayHelper.Long.
        /// </summary>
        public string video_playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]); }
        }

        public string video_p25playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]); }
        }

        public string video_p50playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]); }
        }

        public string video_p75playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]); }
        }

        public string video_p90playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]); }
        }

        public string video_p100playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]); }
        }

        /// <summary>
        /// This video ratio uses DoublePercent, like ctr, while the play counts above use Long.
        /// </summary>
        public string video_viewtimecvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]); }
        }

        /// <summary>
        /// From here on, each conversion type appears as a cvr and cpa pair, both unboxed as
        /// nullable double. The cvr member goes through DoublePercent and the cpa member through
        /// Double.
        /// </summary>
        public string bindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]); }
        }

        /// <summary>
        /// The cpa half of the binding pair, formatted by DisplayHelper.Double.
        /// </summary>
        public string bindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]); }
        }

        public string deepbindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]); }
        }

        public string deepbindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]); }
        }

        /// <summary>
        /// Each download pair follows the cvr and cpa split described above.
        /// </summary>
        public string downloadcreate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]); }
        }

        public string downloadcreate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]); }
        }

        public string downloaded_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]); }
        }

        public string downloaded_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]); }
        }


        /// <summary>
        /// The activate ratio, formatted by DoublePercent.
        /// </summary>
        public string activate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]); }
        }

        /// <summary>
        /// The activate cost per action, formatted by Double.
        /// </summary>
        public string activate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]); }
        }

        /// <summary>
        /// The Api-suffixed pairs read their own columns, separate from the plain pairs such as
        /// completeregistration_cvr further down.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]); }
        }

        public string completeregistrationapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]); }
        }

        public string addtocartapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]); }
        }

        public string addtocartapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]); }
        }

        public string purchaseapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]); }
        }

        public string purchaseapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]); }
        }

        public string retained_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]); }
        }

        public string retained_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]); }
        }

        public string viewcontent_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]); }
        }

        public string viewcontent_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]); }
        }

        /// <summary>
        /// The search pair uses the same cvr-percent and cpa-double split.
        /// </summary>
        public string search_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]); }
        }

        public string search_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]); }
        }

        public string formsubmit_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]); }
        }

        public string formsubmit_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]); }
        }

        /// <summary>
        /// The phone pair uses the same split.
        /// </summary>
        public string phone_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]); }
        }

        public string phone_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]); }
        }

        public string download_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]); }
        }

        public string download_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]); }
        }

        /// <summary>
        /// Both the cart and wishlist pairs follow the same double-based formatting.
        /// </summary>
        public string addtocart_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]); }
        }

        public string addtocart_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]); }
        }

        public string addtowishlist_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]); }
        }

        public string addtowishlist_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]); }
        }

        public string initiatecheckout_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]); }
        }

        public string initiatecheckout_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]); }
        }

        /// <summary>
        /// The purchase pair, formatted by DoublePercent and Double.
        /// </summary>
        public string purchase_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]); }
        }

        public string purchase_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]); }
        }

        public string completeregistration_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]); }
        }

        public string completeregistration_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]); }
        }

        public string consult_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]); }
        }

        public string consult_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]); }
        }

        /// <summary>
        /// The other-conversion ratio, formatted by DoublePercent.
        /// </summary>
        public string other_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]); }
        }


        /// <summary>
        /// The cpa member of the other-conversion pair, formatted by Double.
        /// </summary>
        public string other_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]); }
        }

        /// <summary>
        /// The scheme ratio uses DoublePercent, while scheme_schemenum above reads its count as a
        /// long.
        /// </summary>
        public string scheme_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]); }
        }

        public string scheme_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]); }
        }

        /// <summary>
        /// The seven-day ratio and cost pair uses DoublePercent and Double, while the seven-day
        /// count columns use Long.
        /// </summary>
        public string sevendaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]); }
        }

        public string sevendaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]); }
        }

        /// <summary>
        /// The deep seven-day pair uses the same percent and double split.
        /// </summary>
        public string sevendaydeepcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]); }
        }

        public string sevendaydeepcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]); }
        }

        /// <summary>
        /// The effective-play and finish-play pairs format their cvr and cpa values like the
        /// conversion pairs.
        /// </summary>
        public string video_effectplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]); }
        }

        public string video_effectplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]); }
        }

        public string video_finishplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]); }
        }

        public string video_finishplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]); }
        }

        /// <summary>
        /// Ratios for the attached phone and form use DoublePercent, while their counts earlier in
        /// the region use Long.
        /// </summary>
        public string attachcreative_phonectr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]); }
        }

        public string attachcreative_formctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]); }
        }


        #endregion
    }
}
