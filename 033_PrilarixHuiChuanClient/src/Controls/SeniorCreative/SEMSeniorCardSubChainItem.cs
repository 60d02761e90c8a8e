/*
 * Exposes one grid row of creative data as read-only properties. Each getter pulls a raw value out
 * of the base item's indexer by a column constant and converts it for display. Identity comes from
 * outside the columns: the account id is DBIndex.ID, the idea id is the first element of base.Key,
 * and GetKey joins the two into the row key. Descriptive columns are returned as text or mapped
 * through enum descriptions and ErrorManager messages, and localstatus combines a JSON list of
 * error codes with the repeattag message. Report columns are unboxed as nullable long or double
 * and handed to DisplayHelper, with every cvr and ctr column going through its percent formatter.
 * Nothing is cached, so every read queries the indexer again and reflects the row's current
 * values.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.SDKV3;
using Prilarix.Login.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Derives from ExGridDataItem, whose indexer and Key supply every value read here. The class
    /// declares no fields and no setters, so changing what a column shows means changing its
    /// getter, not storing anything.
    /// </summary>
    public class SEMSeniorCardSubChainItem : ExGridDataItem
    {
        /// <summary>
        /// This attribute appears on GetKey and on every getter in the class and tells the JIT not
        /// to inline the method; it has no effect on any returned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public override string GetKey()
         {
            // Joins the account id and idea id with an underscore, so account 1001 with idea 55
            // yields "1001_55". The separator keeps account 1 with idea 23 ("1_23") apart from
            // account 12 with idea 3 ("12_3"). Two rows get the same key only if both parts match.
            return accountid.ToString() + "_" + ideaid.ToString();
         }

        #region 基本信息

        /// <summary>
        /// Multi-line status text: one ErrorManager message per entry of the locally stored status
        /// list, then the repeat-tag message if there is one. With two stored codes and a nonzero
        /// repeat tag the result has three lines. With none of these it is the empty string.
        /// </summary>
        public string localstatus
         {
             [MethodImpl(MethodImplOptions.NoInlining)]
             get
             {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column is cast to string before deserializing, so any non-string
                // value throws InvalidCastException here; a null value passes the cast and reaches
                // MyJson.Deserialize as null.
                List<LocalStatusModel> local = MyJson.Deserialize<List<LocalStatusModel>>((string)this[SEMSeniorCardSubChainEditor.LocalStatus]);
                // The null and count checks let an absent or empty list contribute nothing instead
                // of failing in the loop.
                if (local != null && local.Count > 0)
                {
                    for (int i = 0; i < local.Count; i++)
                    {
                        // Each stored ErrorCode is turned into text by ErrorManager for the
                        // EPlatform.百度 value with an empty third argument. AppendLine adds
                        // Environment.NewLine after every message, so the lines stay in list
                        // order.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.百度, local[i].ErrorCode, ""));
                    }
                }
                // repeattag is a computed getter, so this check and the append below each read the
                // RepeatTag column and call ErrorManager, two lookups for one line of output.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                // When anything was appended, the returned text keeps the trailing line break from
                // the last AppendLine.
                return sb.ToString();
             }
         }

        public string repeattag
         {
             [MethodImpl(MethodImplOptions.NoInlining)]
             get
             {
                 // The RepeatTag column is unboxed as int, so it must hold a boxed int; null would
                 // throw rather than count as zero. A zero tag yields null, which localstatus
                 // treats as nothing to append.
                 if ((int)this[SEMSeniorCardSubChainEditor.RepeatTag] != 0)
                     return ErrorManager.GetErrorMessage(EPlatform.百度,(long)this[SEMSeniorCardSubChainEditor.RepeatTag], "");
                 else
                     return null;
             }
         }

        /// <summary>
        /// Unlike the id and name getters below, tag unboxes EditorTag directly with no null
        /// fallback, so that column must always hold a boxed int.
        /// </summary>
        public int tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int)this[SEMSeniorCardSubChainEditor.EditorTag];
            }
        }

        /// <summary>
        /// The account id is not read from any column but from DBIndex.ID, and it forms the first
        /// half of the key built by GetKey.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DBIndex.ID;
            }
        }

        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null AccountName yields an empty string instead of throwing; planname and
                // groupname use the same fallback.
                object v = this[Account.AccountName];
                if (v != null)
                {
                    return v.ToString();
                }
                return "";
            }
        }

        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The plan id comes from the PlanList column set while planname reads a PlanEditor
                // constant, so the indexer must resolve keys from both. A null value returns 0
                // without calling MyConvert, which also receives 0 as its second argument.
                object v = this[PlanList.PlanId];
                if (v != null)
                {
                    return MyConvert.ToLong(v, 0);
                }
                return 0;
            }
        }

        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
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

        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same pattern as planid: the id is read through a GroupList constant and the name
                // through a GroupEditor constant, and a null id gives 0.
                object v = this[GroupList.GroupId];
                if (v != null)
                {
                    return MyConvert.ToLong(v, 0);
                }
                return 0;
            }
        }

        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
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

        public long ideaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The idea id is the first element of the base item's Key, converted with
                // MyConvert.ToLong and 0 as its second argument. It is separate from ideaId below,
                // which reads the IdeaId column as text.
                return MyConvert.ToLong(base.Key[0], 0);
            }
        }

        public string pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The raw Pause value is handed to CommonTypeManager.GetPauseDesc unchanged, so
                // how a null or unexpected value is shown is decided there.
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorCardSubChainEditor.Pause]);
            }
        }

        public string showmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // ShowMode is unboxed to int and cast to EShowMode before ToDesc, so the column
                // must hold a boxed int. showMode further down returns the same column's raw
                // ToString instead.
                return ((EShowMode)(int)this[SEMSeniorCardSubChainEditor.ShowMode]).ToDesc();
            }
        }

        public string state
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A nullable int separates a missing State, which yields an empty string, from any
                // present value. A present value is converted with MyConvert.ToInt and then cast
                // to EIdeaStatus and described; only null skips the enum.
                int? state = null;
                object v = this[SEMSeniorCardSubChainEditor.State];
                if (v != null)
                {
                    state = MyConvert.ToInt(v, 0);
                }
                if (state.HasValue)
                {
                    return ((EIdeaStatus)state.Value).ToDesc();
                }
                return "";
            }
        }

        public string negativereason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // From here to the end of this region every getter calls ToString on the indexer
                // result with no null check. The column must therefore hold a value: null throws
                // NullReferenceException instead of giving the empty string that accountname
                // returns.
                return this[SEMSeniorCardSubChainEditor.NegativeReason].ToString();
            }
        }

        /// <summary>
        /// ideaId and ideaid differ only in letter case. C# keeps them as two members, so a caller
        /// must use the exact casing to get this column text rather than the number derived from
        /// Key.
        /// </summary>
        public string ideaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.IdeaId].ToString();
            }
        }

        /// <summary>
        /// Returns the ShowMode column as raw text, for example "1" for a boxed 1, whereas showmode
        /// above turns the same value into its EShowMode description.
        /// </summary>
        public string showMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.ShowMode].ToString();
            }
        }

        /// <summary>
        /// style and styleType read two separate editor columns, Style and StyleType, and pass each
        /// through as text without mapping it to a description.
        /// </summary>
        public string style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Style].ToString();
            }
        }

        public string styleType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.StyleType].ToString();
            }
        }

        /// <summary>
        /// title, showurl and targeturl each read the editor column with the matching name and
        /// return it unchanged as text.
        /// </summary>
        public string title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Title].ToString();
            }
        }

        public string showurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Showurl].ToString();
            }
        }

        public string targeturl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Targeturl].ToString();
            }
        }

        /// <summary>
        /// The sub-chain getters are declared in two blocks of five, the first ending with
        /// subpathurl_1 and the second with subpathurl_2. Each reads the editor column whose name
        /// matches it apart from capitalization; for example subpathtext2_1 reads Subpathtext2_1.
        /// </summary>
        public string subtitleh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subtitleh1_1].ToString();
            }
        }

        public string subpathtext1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpathtext1_1].ToString();
            }
        }

        public string subpathtext1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpathtext1_2].ToString();
            }
        }

        /// <summary>
        /// Returned as plain text, not formatted through DisplayHelper like the report columns
        /// further down.
        /// </summary>
        public string subpriceh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpriceh1_1].ToString();
            }
        }

        public string subpathurl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpathurl_1].ToString();
            }
        }

        public string subtitleh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subtitleh1_2].ToString();
            }
        }

        public string subpathtext2_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpathtext2_1].ToString();
            }
        }

        public string subpathtext2_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpathtext2_2].ToString();
            }
        }

        public string subpriceh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpriceh1_2].ToString();
            }
        }

        public string subpathurl_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Subpathurl_2].ToString();
            }
        }

        /// <summary>
        /// pic1img and pic2img return the stored column values as text, in whatever form they are
        /// stored.
        /// </summary>
        public string pic1img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Pic1img].ToString();
            }
        }

        public string pic2img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.Pic2img].ToString();
            }
        }

        public string h1tag1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.H1Tag1].ToString();
            }
        }

        public string h1tag2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.H1Tag2].ToString();
            }
        }
        /// <summary>
        /// h2tag2 is declared before h2tag1; declaration order has no effect on lookup by name, and
        /// each getter reads the editor column with its own number.
        /// </summary>
        public string h2tag2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.H2Tag2].ToString();
            }
        }

        public string h2tag1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[SEMSeniorCardSubChainEditor.H2Tag1].ToString();
            }
        }

        #endregion

        #region 报表简洁版

        /// <summary>
        /// Report counts cast to long?, which accepts only null or a boxed long; a boxed int or
        /// double in the column throws InvalidCastException. The nullable result, null included,
        /// goes to DisplayHelper.Long for formatting.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
            }
        }

        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
            }
        }

        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Cast to double?, so the Cost column must hold null or a boxed double; a boxed
                // long throws rather than converting.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
            }
        }

        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // CTR goes through DisplayHelper.DoublePercent, as does every cvr and ctr column
                // in this class, while plain amounts such as cpc and cpm use DisplayHelper.Double.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
            }
        }

        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
            }
        }

        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
            }
        }

        public string deepbindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Every conversion count from here through other_conversion is read as long? and
                // shown with DisplayHelper.Long. The API-suffixed ones, such as
                // completeregistrationapi_conversion, read their own columns, separate from their
                // plain counterparts.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]);
            }
        }

        public string bindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]);
            }
        }

        public string downloadcreate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }

        public string downloaded_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]);
            }
        }

        public string activate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]);
            }
        }

        public string completeregistrationapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        public string addtocartapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }

        public string purchaseapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }

        public string retained_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]);
            }
        }

        public string viewcontent_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]);
            }
        }

        public string search_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]);
            }
        }

        public string formsubmit_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }

        public string phone_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]);
            }
        }

        public string download_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]);
            }
        }

        public string addtocart_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]);
            }
        }

        public string addtowishlist_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }

        public string initiatecheckout_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }

        public string purchase_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]);
            }
        }

        public string completeregistration_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }

        public string consult_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]);
            }
        }

        public string other_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]);
            }
        }

        public string scheme_schemenum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // scheme_schemenum and the two attachcreative counts that follow are also long?
                // columns formatted as whole numbers.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }

        public string attachcreative_phoneclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }

        public string attachcreative_formsubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }

        public string sevendayconsume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // sevendayconsume is read as long? and formatted with Long, unlike cost, which is
                // double?. The SevenDayConsume column must therefore hold a boxed long.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
            }
        }

        public string sevendayconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
            }
        }

        public string sevendaycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // sevendaycoststate, daycoststate and paidstate are read as long? and formatted as
                // numbers, not mapped to descriptions the way state is.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
            }
        }

        public string sevendaydeepconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }

        public string daycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
            }
        }

        public string acceptamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // acceptamount, amount and paidrate are read as double? and formatted with
                // DisplayHelper.Double. paidrate goes through Double rather than DoublePercent, so
                // it is shown like an amount, not like the cvr columns.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
            }
        }

        public string paidstate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
            }
        }

        public string amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]);
            }
        }

        public string paidrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
            }
        }

        #region 播放相关

        /// <summary>
        /// Video play counts are long? values shown with DisplayHelper.Long, each reading the
        /// IdeaReportStatis column of the same name.
        /// </summary>
        public string video_playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
            }
        }

        public string video_effectplaynum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }

        public string video_p25playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }

        public string video_p50playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }

        public string video_p75playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }

        public string video_p90playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }

        public string video_p100playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }

        public string video_viewtimecvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The only rate in the simple video group; it takes a double? and uses
                // DoublePercent, while the play counts above use Long.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        #endregion

        #endregion

        #region 报表复杂版

        /// <summary>
        /// From here each conversion type appears as a cvr and cpa pair. The cvr getter formats its
        /// double? with DoublePercent and the cpa getter formats its double? with Double; both
        /// casts need null or a boxed double in the column.
        /// </summary>
        public string bindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]);
            }
        }

        public string bindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]);
            }
        }

        public string deepbindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// The deep-binding pair follows the binding pair and reads its own DeepBindingCvr and
        /// DeepBindingCpa columns.
        /// </summary>
        public string deepbindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]);
            }
        }

        public string downloadcreate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }

        public string downloadcreate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }

        public string downloaded_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]);
            }
        }

        public string downloaded_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]);
            }
        }

        public string activate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]);
            }
        }

        public string activate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// The API variants have their own cvr and cpa columns, separate from the plain
        /// completeregistration, addtocart and purchase pairs further down.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        public string completeregistrationapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        public string addtocartapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }

        public string addtocartapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }

        public string purchaseapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }

        public string purchaseapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }

        public string retained_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]);
            }
        }

        public string retained_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]);
            }
        }

        public string viewcontent_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]);
            }
        }

        public string viewcontent_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]);
            }
        }

        public string search_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]);
            }
        }

        public string search_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]);
            }
        }

        public string formsubmit_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }

        public string formsubmit_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }

        public string phone_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]);
            }
        }

        public string phone_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]);
            }
        }

        public string download_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]);
            }
        }

        public string download_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]);
            }
        }

        public string addtocart_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]);
            }
        }

        public string addtocart_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]);
            }
        }

        public string addtowishlist_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }

        public string addtowishlist_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }

        public string initiatecheckout_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }

        public string initiatecheckout_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }

        public string purchase_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]);
            }
        }

        public string purchase_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]);
            }
        }

        public string completeregistration_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }

        public string completeregistration_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }

        public string consult_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]);
            }
        }

        public string consult_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]);
            }
        }

        public string other_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]);
            }
        }

        public string other_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// scheme_cvr and scheme_cpa are the rate and cost counterparts of the scheme_schemenum
        /// count in the simple region.
        /// </summary>
        public string scheme_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]);
            }
        }

        public string scheme_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// The seven-day rates follow the same split, percent for cvr and Double for cpa, whereas
        /// the seven-day counts in the simple region were read as long?.
        /// </summary>
        public string sevendaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
            }
        }

        public string sevendaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
            }
        }

        public string sevendaydeepcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }

        public string sevendaydeepcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }

        #region 播放相关

        /// <summary>
        /// Video effect and finish rates use the same pairing: double? cvr values through
        /// DoublePercent and double? cpa values through Double.
        /// </summary>
        public string video_effectplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }

        public string video_effectplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }

        public string video_finishplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }

        public string video_finishplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }

        #endregion

        /// <summary>
        /// attachcreative_phonectr and attachcreative_formctr are double? values formatted as
        /// percentages. They are the rate counterparts of the attachcreative counts read as long?
        /// earlier.
        /// </summary>
        public string attachcreative_phonectr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }

        public string attachcreative_formctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }

        #endregion
    }
}
