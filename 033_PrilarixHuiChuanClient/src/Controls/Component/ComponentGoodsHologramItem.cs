/*
 * Turns one grid row for a goods hologram component into display strings. Each public property
 * reads a raw cell through the inherited indexer and formats it as text. The cell is keyed by a
 * ComponentGoodsHologramEditor column for component fields such as images, texts, link, status,
 * pause and binding level, or by a ComponentReportStatis column for report metrics. Identity comes
 * from DBIndex.ID for the account and Key[0] for the component, and GetKey joins the two. Report
 * metrics go to a DisplayHelper method by kind: Long for counts, Double for money and costs,
 * DoublePercent for rates. Nothing is cached, so every get reads the current cell again.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 组件——商品全息组件类型
    /// </summary>
    public class ComponentGoodsHologramItem : ExGridDataItem
    {
        /// <summary>
        /// 这里受篇幅的影响，key要控制在255以内
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // Joins the account ID and the component ID with an underscore, so account 12 and
            // component 345 give "12_345". Both parts are longs, so each is at most 20 characters
            // including a minus sign, and the whole key is at most 41 characters. That stays well
            // inside the 255 limit the summary mentions. Both IDs are read on every call, so the
            // key follows any change to DBIndex or Key.
            return accountid + "_" + componentid;
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string localstatus
        {
            get
            {
                // Collects one text line per error entry, in the same order as the entries in the
                // stored JSON list.
                var result = new StringBuilder();
                // The LocalStatus cell holds a JSON array of LocalStatusModel entries, and only
                // ErrorCode of each entry is used below. The cell is cast to string before it is
                // parsed.
                var list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentGoodsHologramEditor.LocalStatus]);
                // A null or empty list skips the loop, so the property then returns an empty
                // string. The other text columns in this class return Common.Common.def in that
                // case instead.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each code is looked up as a HuiChuan platform error through
                        // SDK.ErrorManager. AppendLine adds a line break after every message, the
                        // last one included. Two codes therefore give message A, newline, message
                        // B, newline.
                        result.AppendLine(SDK.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.HuiChuan, list[i].ErrorCode));
                    }
                }
                // The joined messages are returned as one string. The grid cell shows them as
                // several lines when there is more than one error.
                return result.ToString();
            }
        }

        /// <summary>
        /// 商品全息组件选择的标识
        /// </summary>
        public int tag
        {
            get
            {
                // The EditorTag cell is cast straight to int. Unlike accountname, status or
                // componentlevel, there is no branch here that falls back to Common.Common.def.
                return (int)this[ComponentGoodsHologramEditor.EditorTag];
            }
        }

        /// <summary>
        /// 账号ID
        /// </summary>
        public long accountid => DBIndex.ID;

        /// <summary>
        /// 账号名称
        /// </summary>
        public string accountname
        {
            get
            {
                // Reads the AccountName cell wrapper. Its Value is tested below rather than the
                // wrapper itself.
                var value = this[Account.AccountName];
                // Only a non-null Value is turned into text through the wrapper's ToString.
                if (value.Value != null)
                {
                    return value.ToString();
                }
                // A null Value yields Common.Common.def, the shared placeholder that the other
                // fallback branches in this class return as well.
                return Common.Common.def;
            }
        }

        /// <summary>
        /// 组件Id
        /// </summary>
        public long componentid => Prilarix.Common.MyConvert.ToLong(Key[0]);

        /// <summary>
        /// 图片地址
        /// </summary>
        public string image_url_picture_1 => this[ComponentGoodsHologramEditor.Image_url_picture_1].ToString();

        /// <summary>
        /// 图片编号
        /// </summary>
        public string image_id_picture_1 => this[ComponentGoodsHologramEditor.Image_id_picture_1].ToString();

        /// <summary>
        /// 标题
        /// </summary>
        public string text_text_1 => this[ComponentGoodsHologramEditor.Text_text_1].ToString();

        /// <summary>
        /// 摘要
        /// </summary>
        public string text_text_2 => this[ComponentGoodsHologramEditor.Text_text_2].ToString();

        /// <summary>
        /// 助记程度
        /// </summary>
        public string text_text_3 => this[ComponentGoodsHologramEditor.Text_text_3].ToString();

        /// <summary>
        /// 价格A
        /// </summary>
        public string text_text_4 => this[ComponentGoodsHologramEditor.Text_text_4].ToString();

        /// <summary>
        /// 价格B
        /// </summary>
        public string text_text_5 => this[ComponentGoodsHologramEditor.Text_text_5].ToString();

        /// <summary>
        /// 跳转链接地址
        /// </summary>
        public string url_link_1 => this[ComponentGoodsHologramEditor.Url_link_1].ToString();

        /// <summary>
        /// 推广级别
        /// </summary>
        public string componentlevel
        {
            get
            {
                // Reads the stored binding level of the component. It decides which of the
                // branches below builds the text.
                var value = this[ComponentGoodsHologramEditor.ComponentLevel];
                // Without a stored level, the bindings are not parsed and only the placeholder is
                // shown.
                if (value.Value == null)
                {
                    return Common.Common.def;
                }
                // MyConvert.ToInt turns the cell into the numeric value of EComponentBindLevel. An
                // enum cast never checks that the number is a defined member, so a number outside
                // the enum also reaches the checks below.
                var level = (EComponentBindLevel)MyConvert.ToInt(value);
                // componentbindings is parsed as a JSON array of longs, with a new empty
                // List<long> passed as the second argument. When the bindings cell is null,
                // componentbindings returns Common.Common.def, and that text is what gets parsed
                // here.
                var bindings = MyJson.Deserialize(componentbindings, new List<long>());
                // The BookOwner level is shown only as its attached binder text, with no count of
                // bindings.
                if (level == EComponentBindLevel.BookOwner)
                {
                    return level.GetAttachBinderData();
                }
                // The Unknown level maps to the fixed unknown-level keyword text, also without a
                // count.
                if (level == EComponentBindLevel.Unknown)
                {
                    return keyword.推广级别_未知;
                }
                // Every other level, including any undefined number, goes through the format
                // keyword. The binding count is argument 0 and the level's attached binder text is
                // argument 1. Three IDs in the bindings array put 3 into slot 0.
                return string.Format(keyword.推广级别_格式,
                bindings.Count, level.GetAttachBinderData());
            }
        }

        /// <summary>
        /// 添加的主体列表
        /// </summary>
        public string componentbindings
        {
            get
            {
                // The raw bindings cell is a JSON text, and componentlevel parses it to count the
                // bound entries.
                var value = this[ComponentGoodsHologramEditor.ComponentBindings];
                // A non-null Value is returned as its text unchanged, with no parsing or trimming
                // here.
                if (value.Value != null)
                {
                    return value.ToString();
                }
                // A missing value returns the placeholder, which componentlevel then hands to
                // MyJson.Deserialize.
                return Common.Common.def;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string status
        {
            get
            {
                // result stays null unless the cell holds a real value, and a null result is what
                // sends the empty case to the placeholder.
                int? result = null;
                // Reads the Status cell of the editor columns, not a report column.
                var value = this[ComponentGoodsHologramEditor.Status];
                // Both a null Value and DBNull.Value count as missing, because a cell filled from
                // a database row can carry either one.
                if (value.Value != null && !value.Value.Equals(DBNull.Value))
                {
                    // The wrapper is cast to string and then converted to a number, so a stored
                    // "1" becomes 1.
                    result = MyConvert.ToInt((string)value);
                }
                // Only a converted value reaches the enum lookup, so an empty cell never gets an
                // enum description.
                if (result.HasValue)
                {
                    // ToDesc gives the description text of the enum member. A number that is not a
                    // defined member is still cast, because enum casts do not check.
                    return ((EComponentStatus)result.Value).ToDesc();
                }
                // The placeholder is returned for both null and DBNull cells.
                return Common.Common.def;
            }
        }

        /// <summary>
        /// 推广状态
        /// </summary>
        public string pause
        {
            get
            {
                // The raw Pause cell is passed on unconverted, and
                // SDK.CommonTypeManager.GetPauseDesc decides the text, including the case of an
                // empty cell.
                return SDK.CommonTypeManager.GetPauseDesc(this[ComponentGoodsHologramEditor.Pause]);
            }
        }

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                // Display is a count, so it goes through DisplayHelper.Long. This and every report
                // column below pass the raw cell unconverted and make no placeholder check in this
                // class, so DisplayHelper decides how empty cells look.
                return DisplayHelper.Long(this[ComponentReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Click is a count shown through DisplayHelper.Long, the same path as display.
                return DisplayHelper.Long(this[ComponentReportStatis.Click]);
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Cost uses DisplayHelper.Double, the helper this class uses for money and
                // per-unit costs such as cpc, cpm and every *_cpa column.
                return DisplayHelper.Double(this[ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// CTR点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // CTR is a rate and goes through DisplayHelper.DoublePercent. Every *_cvr and *ctr
                // column in this class uses the same helper.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CTR]);
            }
        }

        /// <summary>
        /// CPC平均点击单价
        /// </summary>
        public string cpc
        {
            get
            {
                // CPC is read from its own report column, not computed from cost and click in this
                // class.
                return DisplayHelper.Double(this[ComponentReportStatis.CPC]);
            }
        }

        /// <summary>
        /// cpm千次展现
        /// </summary>
        public string cpm
        {
            get
            {
                // CPM is also read as stored and shown through DisplayHelper.Double, with no
                // division by display here.
                return DisplayHelper.Double(this[ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度转化次数
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // The conversion counts from here through other_conversion all follow one pattern:
                // one ComponentReportStatis column passed to DisplayHelper.Long. A new count
                // metric needs a column constant and a property of this shape.
                return DisplayHelper.Long(this[ComponentReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 绑定转化次数
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 下载开始转化次数
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // The download start and download finished counts each read their own column.
                // Neither is derived from the other.
                return DisplayHelper.Long(this[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 下载完成转化次数
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活转化次数
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 完成注册转化次数
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The *Api_conversion columns, for registration, add to cart and purchase, are
                // separate columns from completeregistration_conversion, addtocart_conversion and
                // purchase_conversion further down. Each property reads only its own column.
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 添加到购物车转化次数
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // Reads AddToCartApi_conversion, which is a different column from
                // AddToCart_conversion used by addtocart_conversion.
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 购买成功转化次数
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次日转化次数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 查看转化次数
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 搜索转化次数
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 表单提交转化次数
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 咨询表单转化次数
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载应用转化次数
        /// </summary>
        public string download_conversion
        {
            get
            {
                // The download app count is shown through DisplayHelper.Long like the other
                // conversion counts.
                return DisplayHelper.Long(this[ComponentReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 加入购物车转化次数
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 加入收藏转化次数
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 开始结算次数
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                // The initiate checkout count reads its own column, apart from the purchase
                // counts.
                return DisplayHelper.Long(this[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 购买转化次数
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 注册转化次数
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 交流转化次数
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其他网站提交转化次数
        /// </summary>
        public string other_conversion
        {
            get
            {
                // The other website submit count is the last property of the conversion count
                // block, and it follows the same Long pattern.
                return DisplayHelper.Long(this[ComponentReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 计划量
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The scheme count is read as stored and not counted from other rows.
                return DisplayHelper.Long(this[ComponentReportStatis.Scheme_schemeNum]);
            }
        }


        /// <summary>
        /// 电话拨打量
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // The attached creative phone click count and form submit count each read a
                // separate AttachCreative column.
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 表单提交量
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 7日消费金额
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // SevenDayConsume, SevenDayConversion, the seven-day deep conversion and the two
                // cost-state columns all go through DisplayHelper.Long.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 7日广告转化
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 7日计费转化状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // The seven-day cost state is handed to the count helper, so it appears as a
                // number, not as text.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 7日深度转化
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 当日计费转化状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                // The same-day cost state follows the same Long path as the seven-day one.
                return DisplayHelper.Long(this[ComponentReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 账户金额
        /// </summary>
        public string acceptamount
        {
            get
            {
                // AcceptAmount is a money value and uses DisplayHelper.Double.
                return DisplayHelper.Double(this[ComponentReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 是否付费
        /// </summary>
        public string paidstate
        {
            get
            {
                // PaidState is shown through DisplayHelper.Long, so it appears as a number, not as
                // mapped text.
                return DisplayHelper.Long(this[ComponentReportStatis.PaidState]);
            }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public string amount
        {
            get
            {
                // Amount uses DisplayHelper.Double, like the other money columns.
                return DisplayHelper.Double(this[ComponentReportStatis.Amount]);
            }
        }

        /// <summary>
        /// 付费率
        /// </summary>
        public string paidrate
        {
            get
            {
                // PaidRate goes through DisplayHelper.Double, not DoublePercent, so it does not
                // use the percent helper that the *_cvr columns use.
                return DisplayHelper.Double(this[ComponentReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频播放量
        /// </summary>
        public string video_playnum
        {
            get
            {
                // The video play counts each map to one column. Plays are not summed or derived in
                // this class.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 有效视频播放量
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 25%进度视频播放量
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                // Each progress bucket, at 25, 50, 75, 90 and 100 percent, reads its own column.
                // No bucket is computed from another.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 50%进度视频播放量
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 75%进度视频播放量
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 90%进度视频播放量
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 100%进度视频播放量
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 视频完播率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // The video completion rate is shown through DoublePercent like the other rates.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 绑定转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here on the metrics come in pairs: *_cvr through DoublePercent and *_cpa
                // through Double. Each reads its own stored column, so a rate is never worked out
                // from the counts above.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 绑定转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // The binding cost is read as stored, not computed as cost divided by
                // bindingconversion.
                return DisplayHelper.Double(this[ComponentReportStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // The deep binding rate pairs with deepbindingcpa below, using the same rate and
                // cost helpers.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 下载开始转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The download start rate and cost are a separate pair from the download finished
                // pair that follows.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 下载开始转化成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 下载完成转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 下载完成转化成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 激活转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 激活转化成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // The Api registration rate reads CompleteRegistrationApi_cvr, not the
                // CompleteRegistration_cvr that completeregistration_cvr uses.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 添加到购物车转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // The Api add-to-cart rate and cost are distinct from the addtocart_cvr and
                // addtocart_cpa pair further down.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 添加到购物车转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 购买成功转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 购买成功转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日转化成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 查看转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 查看转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 搜索转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 搜索转化成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 表单提交转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 表单提交转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 咨询表单转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 咨询表单转化成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 下载应用转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // The download app rate and cost follow the same cvr and cpa pattern, each with
                // its own column.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 下载应用转化成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车转化率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车转化成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 加入收藏转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 加入收藏转化成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 开始结算转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                // The initiate checkout rate pairs with initiatecheckout_cpa, which is read
                // through Double.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 开始结算转化成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 购买转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 购买转化成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 交流转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // The consult rate and cost are read as stored, like every other pair.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 交流转化成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 其他网站提交转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 其他网站提交转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 计划转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // The scheme rate and cost pair with scheme_schemenum above, but both are read
                // from their own columns.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 计划转化成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate and cost form a separate pair from the seven-day deep pair
                // below.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 7日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // The seven-day deep rate uses DoublePercent, and its cost partner uses Double.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 7日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 视频有效播放量占比
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // The video effective play share is a rate, and its cost partner
                // video_effectplaycpa uses Double.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 视频有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 视频完播量占比
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // The video finish play share and cost are also stored columns, not worked out
                // from video_p100playnum.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 视频完播成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 电话拨打率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // The phone click rate pairs with the attachcreative_phoneclick count but is read
                // from its own column.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The form submit rate is the last report column, and it also goes through
                // DoublePercent.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }


        #region 私有方法



        /// <summary>
        /// 浮点数保留2位，加上 百分号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string getDoubleStringPercent(object value)
        {
            return (MyConvert.ToDouble(value)).ToString("0.00") + "%";
        }

        #endregion

    }
}
