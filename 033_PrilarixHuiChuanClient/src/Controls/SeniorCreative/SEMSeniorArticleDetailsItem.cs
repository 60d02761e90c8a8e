/*
 * Exposes one grid row describing an ad creative: its account, plan and group, its text, URLs and
 * images, its status and its report metrics. Every property is a read-only getter over the base
 * ExGridDataItem indexer. Each getter looks up a static column key from
 * SEMSeniorArticleDetailsEditor, the plan and group lists and editors, or IdeaReportStatis. No
 * value is cached, so each read recomputes from the row. Coded values are translated for display:
 * enums through ToDesc, error codes through ErrorManager for the Senior platform, and the JSON
 * local status through both. Report metrics are formatted by DisplayHelper. The aliases for
 * EIdeaStatus and EPlatform fix which types those short names mean in this file.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Generic;
using System.Text;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using Prilarix.Control;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// Declares no fields of its own, so changing a displayed value means changing the underlying
    /// row column, not state held in this class.
    /// </summary>
    public class SEMSeniorArticleDetailsItem:Prilarix.ExControl.ExGridDataItem
    {

        /// <summary>
        /// Builds the row key from the account id and the idea id joined by a dot; for example,
        /// account 123 and idea 456 give "123.456". The idea part comes from Key[0] and the account
        /// part from DBIndex.ID, so both must be set before the key is asked for.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "." + ideaid.ToString();
        }

        /// <summary>
        /// 本地错误信息
        /// </summary>
        public string localstatus
        {
            get
            {
                // Produces one line per stored error. The LocalStatus column is read as a JSON
                // string and deserialized into LocalStatusModel entries. Each ErrorCode is then
                // turned into text by ErrorManager for the Senior platform, and any repeat-tag
                // message is appended last. For example, two codes plus a repeat tag give three
                // lines, each ending in a newline. A null or empty list with no repeat tag gives
                // an empty string.
                StringBuilder sb = new StringBuilder();
                // The cast requires the column to hold a string or null; a value of any other type
                // throws InvalidCastException before deserialization starts.
                List<Prilarix.HuiChuan.Common.LocalStatusModel> list = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)this[SEMSeniorArticleDetailsEditor.LocalStatus]);
                if (list!=null&&list.Count>0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        sb.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Senior, list[i].ErrorCode));
                    }
                }
                // repeattag is a computed getter, so reading it here and again on the append
                // performs its lookup twice. When it returns null for the 正常 tag, IsNullOrEmpty
                // skips the append.
                if(!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 重复标记的错误信息（正常时为空）
        /// </summary>
        public string repeattag
        {
            get
            {
                // Reads the RepeatTag column as an EIdeaRepeatTag. The 正常 member means no repeat
                // and yields null. Any other value is passed, as the same column value, to
                // ErrorManager as an error code for the Senior platform, and the message found
                // there is returned.
                if ((EIdeaRepeatTag)(int)this[SEMSeniorArticleDetailsEditor.RepeatTag] != EIdeaRepeatTag.正常)
                    return ErrorManager.GetErrorMessage(EPlatform.Senior, (long)this[SEMSeniorArticleDetailsEditor.RepeatTag]);
                else
                    return null;
            }
        }

        public int tag
        {
            // Unboxes EditorTag directly as int, so the column must hold a boxed int. A null or a
            // value of another numeric type throws instead of being converted, unlike planid,
            // which goes through MyConvert.
            get { return (int)this[SEMSeniorArticleDetailsEditor.EditorTag]; }
        }

        /// <summary>
        /// 账户id
        /// </summary>
        public long accountid
        {
            // Taken from DBIndex.ID on the base item rather than from a row column, which is also
            // the source GetKey uses.
            get { return DBIndex.ID; }
        }
        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            get 
            {
                // A missing name becomes the literal text "Null", so callers always receive a
                // non-null string. planname and groupname use the same fallback.
                object name= this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if(name!=null)
                    return name.ToString();
                return "Null";
            }
        }

        /// <summary>
        /// 计划id
        /// </summary>
        public long planid
        {
            get 
            {
                // A missing id becomes 0 rather than throwing. The id key comes from PlanList
                // while planname reads its key from PlanEditor; both are looked up on this same
                // row.
                object id= this[PlanList.PlanId];
                if (id != null)
                    return MyConvert.ToLong(id);
                return 0;
            }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            get
            {
                object name= this[PlanEditor.PlanName];
                if(name!=null)
                    return name.ToString();
                return "Null";
            }
        }

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long groupid
        {
            get 
            {
                // Follows the same rule as planid: 0 when the GroupList id column is null,
                // otherwise MyConvert.ToLong of the stored value.
                object id= this[GroupList.GroupId];
                if (id != null)
                    return MyConvert.ToLong(id);
                return 0;
            }
        }
        /// <summary>
        /// 推广组名称
        /// </summary>
        public string groupname
        {
            get
            {
                object name= this[GroupEditor.GroupName];
                if(name!=null)
                    return name.ToString();
                return "Null";
            }
        }
        /// <summary>
        /// 创意id
        /// </summary>
        public long ideaid
        {
            // The idea id is the first element of the base item's Key, not a column value, so
            // ideaid and GetKey both depend on Key being populated. The string property ideaId
            // reads the IdeaId column instead.
            get { return MyConvert.ToLong(this.Key[0]); }
        }

        /// <summary>
        /// 暂停推广
        /// </summary>
        public string pause
        {
            get
            {
                // Passes the raw Pause value, whatever its type, to
                // CommonTypeManager.GetPauseDesc, which produces the display text.
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorArticleDetailsEditor.Pause]);
            }
        }
        /// <summary>
        /// 创意样式
        /// </summary>
        public string showmode
        {
            get
            {
                // Unboxes ShowMode as int, so the column must hold a boxed int. The value is cast
                // to EShowMode and shown as its ToDesc text. showMode further down returns the raw
                // value of the same column.
                return ((EShowMode)(int)this[SEMSeniorArticleDetailsEditor.ShowMode]).ToDesc();
            }
        }
        /// <summary>
        /// 创意状态
        /// </summary>
        public string state
        {
            get
            {
                // Uses a nullable int so an absent State shows "Null" rather than a default
                // status. A present value goes through MyConvert.ToInt, is cast to the aliased
                // EIdeaStatus and is described with ToDesc. Any int can be cast to an enum, so
                // values without a named member still reach ToDesc.
                int? state = null;
                object o = this[SEMSeniorArticleDetailsEditor.State];
                if (o != null)
                {
                    state = Prilarix.Common.MyConvert.ToInt(o);
                }
                if (state != null)
                    return ((EIdeaStatus)state.Value).ToDesc();
                else
                    return "Null";
            }
        }
        /// <summary>
        /// 拒审原因
        /// </summary>
        public string negativereason
        {
            // Calls ToString on the column directly, so NegativeReason must be non-null. Every
            // plain text property down to pic2img follows the same rule.
            get { return this[SEMSeniorArticleDetailsEditor.NegativeReason].ToString(); }
        }

        /// <summary>
        /// 创意id
        /// </summary>
        public string ideaId
        {
            // Gives a string view of the IdeaId column for display; row keying uses ideaid
            // instead.
            get { return this[SEMSeniorArticleDetailsEditor.IdeaId].ToString(); }
        }

        /// <summary>
        /// 创意样式
        /// </summary>
        public string showMode
        {
            // Returns the raw text of the ShowMode column; showmode gives the described enum name
            // for the same value.
            get { return this[SEMSeniorArticleDetailsEditor.ShowMode].ToString(); }
        }
        /// <summary>
        /// 样式
        /// </summary>
        public string style
        {
            get { return this[SEMSeniorArticleDetailsEditor.Style].ToString(); }
        }
        /// <summary>
        /// 样式类型
        /// </summary>
        public string styleType
        {
            get { return this[SEMSeniorArticleDetailsEditor.StyleType].ToString(); }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            // Title, description, display URL and landing URL are returned exactly as stored, with
            // no trimming or length checks here.
            get { return this[SEMSeniorArticleDetailsEditor.Title].ToString(); }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string desctext
        {
            get { return this[SEMSeniorArticleDetailsEditor.Desctext].ToString(); }
        }
        /// <summary>
        /// 显示URL
        /// </summary>
        public string showurl
        {
            get { return this[SEMSeniorArticleDetailsEditor.Showurl].ToString(); }
        }
        /// <summary>
        /// 落地页URL
        /// </summary>
        public string targeturl
        {
            get { return this[SEMSeniorArticleDetailsEditor.Targeturl].ToString(); }
        }
        /// <summary>
        /// 扩展标题1
        /// </summary>
        public string subtitleh1_1
        {
            // Extension blocks are numbered _1 and _2. Each block has its own title, description
            // and path URL column, all read with ToString in the same way.
            get { return this[SEMSeniorArticleDetailsEditor.Subtitleh1_1].ToString(); }
        }
        /// <summary>
        /// 扩展描述1
        /// </summary>
        public string subdesch1_1
        {
            get { return this[SEMSeniorArticleDetailsEditor.Subdesch1_1].ToString(); }
        }
        /// <summary>
        /// 扩展显示url1
        /// </summary>
        public string subpathurl_1
        {
            get { return this[SEMSeniorArticleDetailsEditor.Subpathurl_1].ToString(); }
        }
        /// <summary>
        /// 扩展标题2
        /// </summary>
        public string subtitleh1_2
        {
            get { return this[SEMSeniorArticleDetailsEditor.Subtitleh1_2].ToString(); }
        }
        /// <summary>
        /// 扩展描述2
        /// </summary>
        public string subdesch1_2
        {
            get { return this[SEMSeniorArticleDetailsEditor.Subdesch1_2].ToString(); }
        }
        /// <summary>
        /// 扩展显示url2
        /// </summary>
        public string subpathurl_2
        {
            get { return this[SEMSeniorArticleDetailsEditor.Subpathurl_2].ToString(); }
        }
        /// <summary>
        /// 图片1
        /// </summary>
        public string pic1img
        {
            // Image columns are returned as their stored strings, with no processing here.
            get { return this[SEMSeniorArticleDetailsEditor.Pic1img].ToString(); }
        }
        /// <summary>
        /// 图片2
        /// </summary>
        public string pic2img
        {
            get { return this[SEMSeniorArticleDetailsEditor.Pic2img].ToString(); }
        }

        #region 报表

        private string ToPercentText(object obj)
        {
            return Prilarix.Common.MyConvert.ToDouble(obj).ToString("P") + "%";
        }

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            // Report getters pass the raw IdeaReportStatis value to a DisplayHelper formatter.
            // Unlike the text properties they call no ToString themselves, so handling of null or
            // unexpected types is left to the helper.
            get { return DisplayHelper.Long(this[IdeaReportStatis.Display]); }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            // Clicks are a count and use DisplayHelper.Long, like display.
            get { return DisplayHelper.Long(this[IdeaReportStatis.Click]); }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            // Cost is an amount and uses DisplayHelper.Double, the same formatter as cpc and cpm.
            get { return DisplayHelper.Double(this[IdeaReportStatis.Cost]); }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            // CTR is formatted with DoublePercent rather than Double; the _cvr and _ctr columns
            // further down use the same formatter.
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]); }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CPC]); }
        }
        /// <summary>
        /// 平均千次展现消费
        /// </summary>
        public string cpm
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CPM]); }
        }
        /// <summary>
        /// 深度转化量
        /// </summary>
        public string deepbindingconversion
        {
            // The conversion counts from here on are integer totals formatted with
            // DisplayHelper.Long. Each property reads the IdeaReportStatis key with the matching
            // name.
            get { return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]); }
        }
        /// <summary>
        /// 转化量
        /// </summary>
        public string bindingconversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]); }
        }
        /// <summary>
        /// 下载数
        /// </summary>
        public string downloadcreate_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]); }
        }
        /// <summary>
        /// 下载完成数
        /// </summary>
        public string downloaded_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]); }
        }
        /// <summary>
        /// 激活数
        /// </summary>
        public string activate_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]); }
        }
        /// <summary>
        /// 完成注册数
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]); }
        }
        /// <summary>
        /// 加购物车数
        /// </summary>
        public string addtocartapi_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]); }
        }
        /// <summary>
        /// 购买数
        /// </summary>
        public string purchaseapi_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]); }
        }
        /// <summary>
        /// 次留数
        /// </summary>
        public string retained_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]); }
        }

        /// <summary>
        /// These conversion kinds have no Api suffix and read keys separate from the
        /// *Api_conversion columns above. For example, purchase_conversion and
        /// purchaseapi_conversion read two different columns.
        /// </summary>
        public string viewcontent_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]); }
        }
        public string search_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]); }
        }
        public string formsubmit_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]); }
        }
        public string phone_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]); }
        }
        public string download_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]); }
        }
        public string addtocart_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]); }
        }
        public string addtowishlist_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]); }
        }
        public string initiatecheckout_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]); }
        }
        public string purchase_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]); }
        }
        public string completeregistration_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]); }
        }
        public string consult_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]); }
        }
        public string other_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]); }
        }

        /// <summary>
        /// Scheme and attached-creative counts are integer totals, formatted with Long like the
        /// conversions.
        /// </summary>
        public string scheme_schemenum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]); }
        }

        public string attachcreative_phoneclick
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]); }
        }

        /// <summary>
        /// The seven-day and daily columns in this run, from sevendayconsume through daycoststate,
        /// are all formatted with Long.
        /// </summary>
        public string sevendayconsume
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]); }
        }

        public string sevendayconversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]); }
        }

        public string sevendaycoststate
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]); }
        }

        public string sevendaydeepconversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]); }
        }

        public string daycoststate
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]); }
        }

        /// <summary>
        /// acceptamount, amount and paidrate use Double, while paidstate, between them, uses Long.
        /// </summary>
        public string acceptamount
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]); }
        }

        public string paidstate
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.PaidState]); }
        }

        public string amount
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Amount]); }
        }

        public string paidrate
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]); }
        }

        /// <summary>
        /// The video play counts, including the p25 through p100 progress counts, are integer
        /// totals formatted with Long.
        /// </summary>
        public string video_playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]); }
        }

        public string video_p25playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]); }
        }

        public string video_p50playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]); }
        }

        public string video_p75playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]); }
        }

        public string video_p90playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]); }
        }

        public string video_p100playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]); }
        }

        /// <summary>
        /// The video view-time rate is formatted with DoublePercent, like ctr.
        /// </summary>
        public string video_viewtimecvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]); }
        }

        /// <summary>
        /// From here the metrics come in pairs: each _cvr column uses DoublePercent and its
        /// matching _cpa column uses Double. A new pair added here should follow the same split.
        /// </summary>
        public string bindingcvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]); }
        }

        public string bindingcpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]); }
        }

        public string deepbindingcvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]); }
        }

        public string deepbindingcpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]); }
        }

        public string downloadcreate_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]); }
        }

        public string downloadcreate_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]); }
        }

        public string downloaded_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]); }
        }

        public string downloaded_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]); }
        }

        public string activate_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]); }
        }

        public string activate_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]); }
        }

        public string completeregistrationapi_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]); }
        }

        public string completeregistrationapi_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]); }
        }

        public string addtocartapi_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]); }
        }

        public string addtocartapi_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]); }
        }

        public string purchaseapi_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]); }
        }

        public string purchaseapi_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]); }
        }

        public string retained_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]); }
        }

        public string retained_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]); }
        }

        public string viewcontent_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]); }
        }

        public string viewcontent_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]); }
        }

        public string search_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]); }
        }

        public string search_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]); }
        }

        public string formsubmit_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]); }
        }

        public string formsubmit_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]); }
        }

        public string phone_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]); }
        }

        public string phone_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]); }
        }

        public string download_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]); }
        }

        public string download_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]); }
        }

        public string addtocart_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]); }
        }

        public string addtocart_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]); }
        }

        public string addtowishlist_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]); }
        }

        public string addtowishlist_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]); }
        }

        public string initiatecheckout_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]); }
        }

        public string initiatecheckout_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]); }
        }

        public string purchase_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]); }
        }

        public string purchase_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]); }
        }

        public string completeregistration_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]); }
        }

        public string completeregistration_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]); }
        }

        public string consult_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]); }
        }

        public string consult_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]); }
        }

        public string other_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]); }
        }

        public string other_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]); }
        }

        /// <summary>
        /// The scheme, seven-day and video pairs keep the same _cvr/_cpa split as the conversion
        /// pairs above.
        /// </summary>
        public string scheme_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]); }
        }

        public string scheme_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]); }
        }

        public string sevendaycvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]); }
        }

        public string sevendaycpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]); }
        }

        public string sevendaydeepcvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]); }
        }

        public string sevendaydeepcpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]); }
        }

        public string video_effectplaycvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]); }
        }

        public string video_effectplaycpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]); }
        }

        public string video_finishplaycvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]); }
        }

        public string video_finishplaycpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]); }
        }

        /// <summary>
        /// The attached-creative ctr columns use DoublePercent, matching ctr.
        /// </summary>
        public string attachcreative_phonectr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]); }
        }

        public string attachcreative_formctr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]); }
        }

        #endregion
    }
}
