/*
 * Exposes one row of a keyword statistics grid as read-only properties that return display
 * strings, each read from the row's data through the inherited indexer. The row's identity comes
 * from the base item: platid and accountid come from DBIndex, and the keyword id comes from the
 * first element of Key, and GetKey joins all three into one composite key. Name columns read
 * keyword, group, plan and account field keys. Every metric column reads a
 * KeywordReportConvertStatis field and passes it to DisplayHelper.Long, DisplayHelper.Double or
 * DisplayHelper.DoublePercent. Nothing is cached, so every property read goes back to the base
 * data, and a block of conversion counts returns an empty string unless platid is 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Declares no fields and no constructor, so every value it shows is derived on demand from the
    /// key, DBIndex and field indexer inherited from ExGridDataItem.
    /// </summary>
    public class BaseReportKeywordStaticItem : ExGridDataItem
    {
        public override string GetKey()
        {
            // Joins platform, account and keyword identity with underscores. For example, platid
            // 0, accountid 12345 and Key[0] "678" give "0_12345_678". Because the platform comes
            // first, the same account and keyword ids on two platforms still yield distinct keys.
            // The first Key element must be a string for the cast, and a null element concatenates
            // as an empty segment, giving "0_12345_".
            return platid.ToString() + "_" + accountid.ToString() + "_" + (string)base.Key[0];
        }

        /// <summary>
        /// 平台id
        /// </summary>
        public int platid
        {
            get
            {
                // Supplies the first segment of GetKey and the value the conversion-count getters
                // further down compare against 0 to decide whether to show their field at all.
                return base.DBIndex.Plat;
            }
        }

        /// <summary>
        /// 账号ID 
        /// </summary>
        public long accountid
        {
            get
            {
                // Supplies the middle segment of GetKey. It is read straight from DBIndex on each
                // access rather than stored, so it follows any change to the base item's index.
                return base.DBIndex.ID;
            }
        }

        /// <summary>
        /// 关键词ID
        /// </summary>
        public long keywordid
        {
            get
            {
                // Parses the same first Key element that forms the last segment of GetKey, so the
                // numeric id and the row key always come from one value. How non-numeric or null
                // text becomes a number is decided inside MyConvert.ToLong.
                return Prilarix.Common.MyConvert.ToLong((string)base.Key[0], 0);
            }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public string keyword
        {
            get
            {
                string str = (string)base[Prilarix.Data.V3.HuiChuan.KeywordList.Keyword];
                // A null field value becomes an empty string, so the grid shows a blank cell
                // rather than null. ToString on a string returns the same text, so a non-null
                // value passes through unchanged.
                if (str != null)
                    return str.ToString();
                return "";
            }
        }

        /// <summary>
        /// 分组ID
        /// </summary>
        public long groupid
        {
            get
            {
                // Unlike the metric columns, this getter unboxes to a plain long, not long?, so
                // any row whose groupid is read must carry the group id field as a long value.
                return (long)base[Prilarix.Data.V3.HuiChuan.GroupList.GroupId];
            }
        }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string groupname
        {
            get
            {
                // Follows the same null-to-empty rule as keyword, applied to the group name field
                // key.
                string str = (string)base[Prilarix.Data.V3.HuiChuan.GroupList.GroupName];
                if (str != null)
                    return str.ToString();
                return "";
            }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid
        {
            get
            {
                // Follows the same requirement as groupid: the cast is non-nullable, so the plan
                // id field must be present as a long whenever this property is read.
                return (long)base[Prilarix.Data.V3.HuiChuan.PlanList.PlanId];
            }
        }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            get
            {
                // Follows the same null-to-empty rule as keyword, here for the plan name field.
                string str = (string)base[Prilarix.Data.V3.HuiChuan.PlanList.PlanName];
                if (str != null)
                    return str.ToString();
                return "";
            }
        }

        /// <summary>
        /// 账号名称
        /// </summary>
        public string accountname
        {
            get
            {
                // Reads an Account field key through the same indexer as the keyword, group and
                // plan fields, so one row object answers for columns of all four along with the
                // statistics fields.
                string str = (string)base[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (str != null)
                    return str.ToString();
                return "";
            }
        }

        public string device
        {
            get
            {
                // Returns a fixed literal instead of reading the row, so every item shows the same
                // device text whatever data it holds.
                return "全部";
            }
        }

        /// <summary>
        /// 数据时间
        /// </summary>
        public string day
        {
            get
            {
                // Calls a static method with no argument from this item, so the value shown does
                // not come from this row's fields. All rows read the same source at the moment of
                // the call.
                return BaseReport_KeywordStatic.dayDay();
            }
        }

        /// <summary>
        /// 展现量
        /// </summary>
        public string display
        {
            get
            {
                // Shows the pattern every count column below repeats: fetch the field, cast to
                // long? so a missing value stays null instead of throwing, and leave null handling
                // and number formatting to DisplayHelper.Long. The cast requires the stored value
                // to be a long or null.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Display]);
            }
        }

        /// <summary>
        /// 点击数
        /// </summary>
        public string click
        {
            get
            {
                // Same count pattern as display, applied to the click field.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Click]);
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Money and cost columns cast to double? and go through DisplayHelper.Double. The
                // stored value must therefore be a double or null, not a long.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // Rate columns go through DisplayHelper.DoublePercent. This getter only casts the
                // stored value, so any percent scaling or sign formatting happens inside the
                // helper.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CTR]);
            }
        }

        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // Shows the stored average click price as is. Nothing here derives it from cost
                // and click; it is read as its own field.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CPC]); 
            }
        }

        /// <summary>
        /// 平均千次展现花费
        /// </summary>
        public string cpm
        {
            get
            {
                // Like cpc, this is read as a stored field rather than computed from cost and
                // display, and is formatted with DisplayHelper.Double.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CPM]); 
            }
        }

         /// <summary>
        /// 深度绑定
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // Starts the run of conversion counts that reads KeywordReportConvertStatis fields
                // ending in _conversion, each cast to long? and formatted by DisplayHelper.Long.
                // The matching _cvr and _cpa columns further down read separate fields and do not
                // recompute from these counts.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DeepBindingConversion]); 
            }
        }

        /// <summary>
        /// 绑定转化
        /// </summary>
        public string bindingconversion
        {
            get
            {
                // Count paired with bindingcvr and bindingcpa below. Each of the three reads its
                // own field.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.BindingConversion]); 
            }
        }

        /// <summary>
        /// 应用创建
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // The field key keeps its mixed case, DownloadCreate_conversion, while the
                // property name is all lower case. The grid-facing name and the data key can
                // differ only in case here.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DownloadCreate_conversion]); 
            }
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                // Count paired with downloaded_cvr and downloaded_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Downloaded_conversion]); 
            }
        }

        /// <summary>
        /// 激活
        /// </summary>
        public string activate_conversion
        {
            get
            {
                // Count paired with activate_cvr and activate_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Activate_conversion]); 
            }
        }

        /// <summary>
        /// 完成注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // Reads the Api variant of the registration field. completeregistration_conversion
                // below carries the same summary text but reads CompleteRegistration_conversion, a
                // separate field.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CompleteRegistrationApi_conversion]); 
            }
        }

        /// <summary>
        /// 关键行为-加入购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // Reads AddToCartApi_conversion. It is separate from the AddToCart_conversion
                // field behind addtocart_conversion and from the Cart field behind the
                // platform-gated cart column, although all three carry cart summaries.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToCartApi_conversion]); 
            }
        }

        /// <summary>
        /// 关键行为-产生购买
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // Reads PurchaseApi_conversion, distinct from the Purchase_conversion field read
                // by purchase_conversion.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.PurchaseApi_conversion]); 
            }
        }

        /// <summary>
        /// 次日留存
        /// </summary>
        public string retained_conversion
        {
            get
            {
                // Count paired with retained_cvr and retained_cpa further down.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Retained_conversion]); 
            }
        }

        /// <summary>
        /// 页面浏览
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                // Count paired with viewcontent_cvr and viewcontent_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ViewContent_conversion]); 
            }
        }

        /// <summary>
        /// 站内搜索
        /// </summary>
        public string search_conversion
        {
            get
            {
                // Count paired with search_cvr and search_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Search_conversion]); 
            }
        }

        /// <summary>
        ///表单提交
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                // Count paired with formsubmit_cvr and formsubmit_cpa. Creative form submissions
                // are kept apart in attachcreative_formsubmit.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.FormSubmit_conversion]); 
            }
        }
        /// <summary>
        /// 电话拨打
        /// </summary>
        public string phone_conversion
        {
            get
            {
                // Reads Phone_conversion, which is not the Phone field behind the platform-gated
                // phone property or the Dialogue field behind dialogue. The three phone-like
                // columns read three different fields.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Phone_conversion]); 
            }
        }


        /// <summary>
        /// 下载
        /// </summary>
        public string download_conversion
        {
            get
            {
                // Unlike the download property further down, which reads the Download field only
                // when platid is 0, this column reads Download_conversion for every platform.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                // Reads AddToCart_conversion, the non-Api counterpart of addtocartapi_conversion.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 加入心愿单
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                // Count paired with addtowishlist_cvr and addtowishlist_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 开始结账
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                // Count paired with initiatecheckout_cvr and initiatecheckout_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 产生购买
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                // Reads Purchase_conversion, the non-Api counterpart of purchaseapi_conversion.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 完成注册
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                // Reads CompleteRegistration_conversion, the counterpart of
                // completeregistrationapi_conversion, which shares its summary text.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 在线咨询
        /// </summary>
        public string consult_conversion
        {
            get
            {
                // Count paired with consult_cvr and consult_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 关键行为-其他
        /// </summary>
        public string other_conversion
        {
            get
            {
                // Closes the _conversion run. It is paired with other_cvr and other_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 预约
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The property is named scheme_schemenum while the field key is Scheme_schemeNum.
                // Its rate and cost partners are scheme_cvr and scheme_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 转化次数-创意手机号
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // Count paired with the rate column attachcreative_phonectr further down. No
                // matching cost column exists in this item.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// 转化次数-创意表单
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                // Count paired with attachcreative_formctr further down, and likewise without a
                // cost column.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 7日转化后消费
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // Although the summary speaks of spending, this field is cast to long? and
                // formatted as a count. The stored value must therefore be a long or null for the
                // cast to succeed.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 7日成交转化
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                // Count paired with sevendaycvr and sevendaycpa further down.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 7日转化后消费
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // Carries the same summary text as sevendayconsume but reads SevenDayCostState, a
                // different field. Like sevendayconsume it is cast to long?.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 7日深度转化
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                // Count paired with sevendaydeepcvr and sevendaydeepcpa.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 当日转化后消费
        /// </summary>
        public string daycoststate
        {
            get
            {
                // Cast to long? like the seven-day state fields above, so the stored value must be
                // a long or null.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DayCostState]);
            }
        }
        /// <summary>
        /// 可交付订单金额
        /// </summary>
        public string acceptamount
        {
            get
            {
                // An amount, so it goes through DisplayHelper.Double and must be stored as a
                // double.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// 已支付成交
        /// </summary>
        public string paidstate
        {
            get
            {
                // Cast to long? and shown as a count, alongside amount and paidrate, which are
                // doubles.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.PaidState]);
            }
        }
        /// <summary>
        /// 总成交金额
        /// </summary>
        public string amount
        {
            get
            {
                // Cast to double? and formatted as a plain number, like acceptamount.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Amount]);
            }
        }
        /// <summary>
        /// 已支付成交占比
        /// </summary>
        public string paidrate
        {
            get
            {
                // Although the summary names a share, this field goes through DisplayHelper.Double
                // rather than DoublePercent. It is shown without the formatting the _cvr columns
                // receive.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.PaidRate]);
            }
        }

        #region 作品播放量指标
        /// <summary>
        /// 视频播放数（秒）
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Opens the video play counts, all cast to long? and formatted with
                // DisplayHelper.Long.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_playNum]);
            }
        }
        /// <summary>
        /// 有效播放数(秒)
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                // Count paired with video_effectplaycvr and video_effectplaycpa in the progress
                // region further down.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 25%作品播放数（秒）
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                // First of the progress-point counts: p25, p50, p75, p90 and p100 each read their
                // own stored field, and nothing here checks that they decrease.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 50%作品播放到数（秒）
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                // Same count pattern at the 50 percent point.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 75%作品播放数（秒）
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                // Same count pattern at the 75 percent point.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 90%作品播放数（秒）
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                // Same count pattern at the 90 percent point.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 全部作品播放数（秒）
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                // Same count pattern at the full-play point. The finish-rate and finish-cost
                // columns read their own fields rather than dividing this count.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// VTR
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // Despite the cvr suffix, this field is formatted by DisplayHelper.Double, not
                // DoublePercent. Changing how rate columns are shown therefore does not reach it.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_viewTimeCvr]);
            }
        }
        #endregion
        /// <summary>
        /// 绑定转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // Starts the rate and cost pairs. Each _cvr getter casts to double? and uses
                // DisplayHelper.DoublePercent, and each _cpa getter casts to double? and uses
                // DisplayHelper.Double. All read stored fields rather than dividing the counts
                // above.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 绑定转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // Cost half of the binding pair. It is a stored value, not cost divided by
                // bindingconversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 深度绑定转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // Rate half of the deep-binding pair, shown through DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 深度绑定转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                // Cost half of the deep-binding pair.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 应用创建转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // Rate for the application-created conversion, matching downloadcreate_conversion
                // above.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 应用创建转化成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                // Cost for the application-created conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 下载完成转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                // Rate paired with downloaded_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 下载完成转化成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                // Cost paired with downloaded_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 激活转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                // Rate paired with activate_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 激活转化成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                // Cost paired with activate_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // Rate for the Api registration field. It is separate from
                // completeregistration_cvr further down.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                // Cost for the Api registration field.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 关键行为-加入购物车转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // Rate for the Api cart field, separate from addtocart_cvr.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 关键行为-加入购物车转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                // Cost for the Api cart field.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 关键行为-产生购买转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                // Rate for the Api purchase field, separate from purchase_cvr.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 关键行为-产生购买转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                // Cost for the Api purchase field.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日留存转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                // Rate paired with retained_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日留存成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                // Cost paired with retained_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 页面浏览转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                // Rate paired with viewcontent_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 页面浏览转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                // Cost paired with viewcontent_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 站内搜索转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                // Rate paired with search_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 站内搜索转化成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                // Cost paired with search_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 表单提交转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                // Rate paired with formsubmit_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 表单提交转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                // Cost paired with formsubmit_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 电话拨打转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                // Rate paired with phone_conversion. The gated phone column has only a cost
                // partner, phonecost.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 电话拨打转化成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                // Cost paired with phone_conversion. It is a different field from PhoneCost behind
                // phonecost.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 下载转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // Rate paired with download_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 下载转化成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                // Cost paired with download_conversion. It is a different field from DownloadCost
                // behind downloadcost.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车转化率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                // Rate paired with addtocart_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车转化成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                // Cost paired with addtocart_conversion. It is separate from CartCost behind
                // cartcost.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 加入收藏转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                // Rate paired with addtowishlist_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 加入收藏转化成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                // Cost paired with addtowishlist_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 开始结账转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                // Rate paired with initiatecheckout_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 开始结账转化成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                // Cost paired with initiatecheckout_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 产生购买转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // Rate paired with purchase_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 产生购买转化成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                // Cost paired with purchase_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // Rate for the non-Api registration field.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                // Cost for the non-Api registration field.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 在线咨询转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // Rate paired with consult_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 在线咨询转化成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                // Cost paired with consult_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Consult_cpa]);

            }
        }

        /// <summary>
        /// 关键行为-其他转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                // Rate paired with other_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 关键行为-其他转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                // Cost paired with other_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 预约转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // Rate paired with scheme_schemenum.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 预约转化成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                // Cost paired with scheme_schemenum.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // Rate paired with sevendayconversion, shown through DoublePercent like the _cvr
                // columns.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 7日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                // Cost paired with sevendayconversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayCpa]);

            }
        }
        /// <summary>
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // Rate paired with sevendaydeepconversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 7日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                // Cost paired with sevendaydeepconversion.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SevenDayDeepCpa]);

            }
        }
        #region 作品播放进度指标
        /// <summary>
        /// 有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Rate paired with video_effectplaynum. Unlike video_viewtimecvr, it is formatted
                // through DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                // Cost paired with video_effectplaynum.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_effectPlayCpa]);

            }
        }

        /// <summary>
        /// 完全播放率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // Rate for complete plays, read from its own field rather than derived from
                // video_p100playnum.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 完全播放成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                // Cost for complete plays, formatted with DisplayHelper.Double.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Video_finishPlayCpa]);

            }
        }

        #endregion
        /// <summary>
        /// 转化率-创意电话拨打
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Rate paired with attachcreative_phoneclick. Its name ends in ctr, but it is
                // formatted exactly like the _cvr columns.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 转化率-创意表单
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // Rate paired with attachcreative_formsubmit, also formatted through
                // DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// 转化次数
        /// </summary>
        public string conv
        {
            get
            {
                // Total conversion count, read as its own field and not summed from the individual
                // _conversion columns above.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Conv]);
            }
        }
        /// <summary>
        /// 转化成本
        /// </summary>
        public string convcost
        {
            get
            {
                // Cost paired with conv, read as a stored double.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ConvCost]);
            }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string dialogue
        {
            get
            {
                // Count read from the Dialogue field, separate from DialogueZx behind dialoguezx
                // and from the phone fields.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Dialogue]);
            }
        }
        /// <summary>
        /// 电话成本
        /// </summary>
        public string dialoguecost
        {
            get
            {
                // Cost paired with dialogue.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DialogueCost]);
            }
        }
        /// <summary>
        /// 留资
        /// </summary>
        public string guest
        {
            get
            {
                // Count paired with guestcost.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Guest]);
            }
        }
        /// <summary>
        /// 留资成本
        /// </summary>
        public string guestcost
        {
            get
            {
                // Cost paired with guest.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.GuestCost]);
            }
        }
        /// <summary>
        /// 离店
        /// </summary>
        public string fleave
        {
            get
            {
                // Count paired with fleavecost.
                return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Fleave]);
            }
        }
        /// <summary>
        /// 离店成本
        /// </summary>
        public string fleavecost
        {
            get
            {
                // Cost paired with fleave.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.FleaveCost]);
            }
        }
        /// <summary>
        /// ITR
        /// </summary>
        public string itr
        {
            get
            {
                // Formatted through DoublePercent like the other rate columns.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ITR]);
            }
        }
        /// <summary>
        /// WSR
        /// </summary>
        public string wsr
        {
            get
            {
                // Formatted through DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.WSR]);
            }
        }
        /// <summary>
        /// CAR
        /// </summary>
        public string car
        {
            get
            {
                // Formatted through DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CAR]);
            }
        }
        /// <summary>
        /// 深度转化
        /// </summary>
        public string deepconv
        {
            get
            {
                // Begins the platform-gated counts. The field is read and formatted only when
                // platid is 0, so for any other platform the row need not carry it and the cell is
                // blank.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DeepConv]);
                }
                // Other platforms get an empty string rather than whatever DisplayHelper.Long
                // would produce for a missing value.
                return "";
            }
        }
        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepconvcost
        {
            get
            {
                // The matching cost column has no platid check. It reads DeepConvCost for every
                // platform, even where deepconv shows blank.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DeepConvCost]);
            }
        }

        /// <summary>
        /// 无效线索
        /// </summary>
        public string invalidconv
        {
            get
            {
                // Same platid gate as deepconv. No invalidconvcost column exists alongside it.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.InvalidConv]);
                }
                return "";
            }
        }
        /// <summary>
        /// kf1转化
        /// </summary>
        public string kfconv1
        {
            get
            {
                // Same gate: platid 0 shows the KfConv1 count, any other platform shows an empty
                // string.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv1]);
                }
                return "";
            }
        }
        /// <summary>
        /// kf1转化成本
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // Reads KfConv1Cost without a platid check, as every cost column in this gated
                // block does.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv1Cost]);
            }
        }
        /// <summary>
        /// kf2转化
        /// </summary>
        public string kfconv2
        {
            get
            {
                // Same gate as kfconv1, applied to the KfConv2 field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv2]);
                }
                return "";
            }
        }
        /// <summary>
        /// kf2转化成本
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                // Ungated cost for KfConv2.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv2Cost]);
            }
        }
        /// <summary>
        /// kf3转化
        /// </summary>
        public string kfconv3
        {
            get
            {
                // Same gate, applied to the KfConv3 field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv3]);
                }
                return "";
            }
        }
        /// <summary>
        /// kf3转化成本
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                // Ungated cost for KfConv3.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv3Cost]);
            }
        }
        /// <summary>
        /// kf4转化
        /// </summary>
        public string kfconv4
        {
            get
            {
                // Same gate, applied to the KfConv4 field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv4]);
                }
                return "";
            }
        }
        /// <summary>
        /// kf4转化成本
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                // Ungated cost for KfConv4.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv4Cost]);
            }
        }
        /// <summary>
        /// kf5转化
        /// </summary>
        public string kfconv5
        {
            get
            {
                // Same gate, applied to the KfConv5 field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv5]);
                }
                return "";
            }
        }
        /// <summary>
        /// kf5转化成本
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                // Ungated cost for KfConv5.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv5Cost]);
            }
        }
        /// <summary>
        /// kf6转化
        /// </summary>
        public string kfconv6
        {
            get
            {
                // Same gate, applied to the KfConv6 field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv6]);
                }
                return "";
            }
        }
        /// <summary>
        /// kf6转化成本
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                // Ungated cost for KfConv6.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv6Cost]);
            }
        }
        /// <summary>
        /// 点击加微
        /// </summary>
        public string clickwx
        {
            get
            {
                // Same platid gate, applied to the ClickWx count.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ClickWx]);
                }
                return "";
            }
        }
        /// <summary>
        /// 点击加微成本
        /// </summary>
        public string clickwxcost
        {
            get
            {
                // Ungated cost paired with clickwx.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ClickWxCost]);
            }
        }
        /// <summary>
        /// 点击按钮加微
        /// </summary>
        public string clickbtnwx
        {
            get
            {
                // Same gate, applied to the ClickBtnWx field, which is separate from ClickWx.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ClickBtnWx]);
                }
                return "";
            }
        }
        /// <summary>
        /// 点击按钮加微成本
        /// </summary>
        public string clickbtnwxcost
        {
            get
            {
                // Ungated cost paired with clickbtnwx.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ClickBtnWxCost]);
            }
        }
        /// <summary>
        /// 复制微信
        /// </summary>
        public string copywx
        {
            get
            {
                // Same gate, applied to the CopyWx field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CopyWx]);
                }
                return "";
            }
        }
        /// <summary>
        /// 复制微信成本
        /// </summary>
        public string copywxcost
        {
            get
            {
                // Ungated cost paired with copywx.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CopyWxCost]);
            }
        }
        /// <summary>
        /// 打开微信
        /// </summary>
        public string openwx
        {
            get
            {
                // Same gate, applied to the OpenWx field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.OpenWx]);
                }
                return "";
            }
        }
        /// <summary>
        /// 打开微信成本
        /// </summary>
        public string openwxcost
        {
            get
            {
                // Ungated cost paired with openwx.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.OpenWxCost]);
            }
        }
        /// <summary>
        /// 扫码加微
        /// </summary>
        public string scanwx
        {
            get
            {
                if (platid == 0)
                {
                    // Same gate, applied to the ScanWx field.
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ScanWx]);
                }
                return "";
            }
        }
        /// <summary>
        /// 扫码加微成本
        /// </summary>
        public string scanwxcost
        {
            get
            {
                // Ungated cost paired with scanwx.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ScanWxCost]);
            }
        }
        /// <summary>
        /// 表单
        /// </summary>
        public string submit
        {
            get
            {
                // Same gate, applied to the Submit field, which is separate from
                // FormSubmit_conversion.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Submit]);
                }
                return "";
            }
        }
        /// <summary>
        /// 表单成本
        /// </summary>
        public string submitcost
        {
            get
            {
                // Ungated cost paired with submit.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SubmitCost]);
            }
        }
        /// <summary>
        /// 电话拨打
        /// </summary>
        public string phone
        {
            get
            {
                // Same gate, applied to the Phone field, which is separate from Phone_conversion
                // and Dialogue.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Phone]);
                }
                return "";
            }
        }
        /// <summary>
        /// 电话拨打成本
        /// </summary>
        public string phonecost
        {
            get
            {
                // Ungated cost paired with phone.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.PhoneCost]);
            }
        }
        /// <summary>
        /// 下载APP
        /// </summary>
        public string download
        {
            get
            {
                // Same gate, applied to the Download field, which is separate from
                // Download_conversion.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Download]);
                }
                return "";
            }
        }
        /// <summary>
        /// 下载APP成本
        /// </summary>
        public string downloadcost
        {
            get
            {
                // Ungated cost paired with download.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DownloadCost]);
            }
        }
        /// <summary>
        /// 注册账号
        /// </summary>
        public string register
        {
            get
            {
                // Same gate, applied to the Register field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Register]);
                }
                return "";
            }
        }
        /// <summary>
        /// 注册账号成本
        /// </summary>
        public string registercost
        {
            get
            {
                // Ungated cost paired with register.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.RegisterCost]);
            }
        }
        /// <summary>
        /// 登陆
        /// </summary>
        public string login
        {
            get
            {
                // Same gate, applied to the Login field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Login]);
                }
                return "";
            }
        }
        /// <summary>
        /// 登陆成本
        /// </summary>
        public string logincost
        {
            get
            {
                // Ungated cost paired with login.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.LoginCost]);
            }
        }
        /// <summary>
        /// 私信咨询
        /// </summary>
        public string dialoguezx
        {
            get
            {
                // Same gate, applied to the DialogueZx field, which is separate from Dialogue.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DialogueZx]);
                }
                return "";
            }
        }
        /// <summary>
        /// 私信咨询成本
        /// </summary>
        public string dialoguezxcost
        {
            get
            {
                // Ungated cost paired with dialoguezx.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.DialogueZxCost]);
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string cart
        {
            get
            {
                // Same gate, applied to the Cart field, which is separate from both cart
                // _conversion fields.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Cart]);
                }
                return "";
            }
        }
        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string cartcost
        {
            get
            {
                // Ungated cost paired with cart.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.CartCost]);
            }
        }
        /// <summary>
        /// 下单
        /// </summary>
        public string forder
        {
            get
            {
                // The property is named forder, but it reads the Order field and pairs with
                // ordercost. A search for an order property will not find this name.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Order]);
                }
                return "";
            }
        }
        /// <summary>
        /// 下单成本
        /// </summary>
        public string ordercost
        {
            get
            {
                // Ungated cost paired with forder.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.OrderCost]);
            }
        }
        /// <summary>
        /// 付款
        /// </summary>
        public string payment
        {
            get
            {
                // Same gate, applied to the Payment field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Payment]);
                }
                return "";
            }
        }
        /// <summary>
        /// 付款成本
        /// </summary>
        public string paymentcost
        {
            get
            {
                // Ungated cost paired with payment.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.PaymentCost]);
            }
        }
        /// <summary>
        /// 报名提交
        /// </summary>
        public string signup
        {
            get
            {
                // Same gate, applied to the Signup field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Signup]);
                }
                return "";
            }
        }
        /// <summary>
        /// 报名提交成本
        /// </summary>
        public string signupcost
        {
            get
            {
                // Ungated cost paired with signup.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.SignupCost]);
            }
        }
        /// <summary>
        /// 活动页
        /// </summary>
        public string activity
        {
            get
            {
                // Same gate, applied to the Activity field.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.Activity]);
                }
                return "";
            }
        }
        /// <summary>
        /// 活动页成本
        /// </summary>
        public string activitycost
        {
            get
            {
                // Ungated cost paired with activity.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.ActivityCost]);
            }
        }
        /// <summary>
        /// 转化1
        /// </summary>
        public string tconv1
        {
            get
            {
                // Same gate, applied to the TConv1 field. The three TConv counts each pair with
                // their own cost column.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.TConv1]);
                }
                return "";
            }
        }
        /// <summary>
        /// 转化1成本
        /// </summary>
        public string tconv1cost
        {
            get
            {
                // Ungated cost paired with tconv1.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.TConv1Cost]);
            }
        }
        /// <summary>
        /// 转化2
        /// </summary>
        public string tconv2
        {
            get
            {
                if (platid == 0)
                {
                    // Same gate, applied to the TConv2 field.
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.TConv2]);
                }
                return "";
            }
        }
        /// <summary>
        /// 转化2成本
        /// </summary>
        public string tconv2cost
        {
            get
            {
                // Ungated cost paired with tconv2.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.TConv2Cost]);
            }
        }
        /// <summary>
        /// 转化3
        /// </summary>
        public string tconv3
        {
            get
            {
                if (platid == 0)
                {
                    // Same gate, applied to the TConv3 field.
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.TConv3]);
                }
                return "";
            }
        }
        /// <summary>
        /// 转化3成本
        /// </summary>
        public string tconv3cost
        {
            get
            {
                // Last column of the item. Like every cost in the gated block, it reads its field
                // for any platform and formats it with DisplayHelper.Double.
                return Prilarix.Control.DisplayHelper.Double((double?)base[Prilarix.Data.V3.HuiChuan.KeywordReportConvertStatis.TConv3Cost]);
            }
        }
    }
}
