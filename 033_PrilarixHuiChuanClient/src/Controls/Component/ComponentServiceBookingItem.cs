/*
 * Turns one grid row about a booked service component into display strings, one read-only property
 * per column. Each getter reads its value through the base item's indexer. The keys come from two
 * column sets: the editor columns (texts, link, binding level, bindings, status, pause, local
 * status, colour tag) and the report-statistics columns. One item therefore carries both a
 * component's settings and its performance figures. Counts are formatted with DisplayHelper.Long,
 * money with DisplayHelper.Double and rates with DisplayHelper.DoublePercent. The row key combines
 * the account ID from DBIndex with the component ID from the first key part. componentlevel reads
 * componentbindings to count the bound targets.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    using Control = Prilarix.Control;
    /// <summary>
    /// Grid item whose lowercase properties are the values the grid shows. No property stores
    /// anything; every getter re-reads its column on each call, so the shown text follows the
    /// underlying row without any refresh step in this class.
    /// </summary>
    public class ComponentServiceBookingItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the key as account ID, an underscore, then component ID. For account 12 and a
        /// first key part of "345", the result is "12_345". The account prefix gives the same
        /// component ID under two accounts two different keys. A key part that doesn't convert
        /// makes componentid 0, so such rows in one account would all get "12_0".
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + componentid.ToString();
        }

        /// <summary>
        /// 本地状态描述
        /// </summary>
        public string localstatus
        {
            get
            {
                // Collects one line per stored status entry. AppendLine ends every message with
                // Environment.NewLine, so even a single entry yields text with a trailing line
                // break.
                StringBuilder reason = new StringBuilder();
                // The LocalStatus column holds a JSON array of status models; only each model's
                // ErrorCode is used below.
                List<HuiChuan.Common.LocalStatusModel> results = Prilarix.Common.MyJson.Deserialize<List<HuiChuan.Common.LocalStatusModel>>(this[Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus]);
                // A null or empty list skips the loop, so this property returns an empty string
                // rather than the "--" placeholder the other text properties use.
                if (results != null && results.Count > 0)
                {
                    for (int i = 0; i < results.Count; i++)
                    {
                        // Every code is resolved against the Baidu platform's error messages, with
                        // an empty third argument. The lines keep the order of the JSON array, so
                        // codes A then B give "messageA" and "messageB" on successive lines.
                        reason.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, results[i].ErrorCode, ""));
                    }
                }

                return reason.ToString();
            }
        }

        /// <summary>
        /// 数据项颜色标记
        /// </summary>
        public int tag
        {
            get
            {
                // Returns the raw EditorTag column and relies on the indexer's value converting to
                // int. Unlike accountname, no null check is made first.
                return this[Data.V3.HuiChuan.ComponentServiceBookingEditor.EditorTag];
            }
        }

        public long accountid
        {
            get
            {
                // The account ID comes from the item's DBIndex rather than from a column, so it is
                // present even when the account name column is empty.
                return DBIndex.ID;
            }
        }
        public string accountname
        {
            get
            {
                // A missing account name shows as "--", the placeholder this class uses for absent
                // values.
                object o = this[Data.V3.HuiChuan.Account.AccountName];
                return o != null ? o.ToString() : "--";
            }
        }

        public long componentid
        {
            get
            {
                // The first key part is the component ID. MyConvert.ToLong falls back to 0 when it
                // can't convert, and GetKey then uses that 0.
                return MyConvert.ToLong(this.Key[0], 0);
            }
        }

        public string text_text_1
        {
            get
            {
                // ToString is called directly on the indexer result, so there is no "--"
                // substitution here as there is in accountname and componentbindings.
                return this[Data.V3.HuiChuan.ComponentServiceBookingEditor.Text_text_1].ToString();
            }
        }

        public string text_text_2
        {
            get
            {
                // Same direct ToString as text_text_1, reading the second text column.
                return this[Data.V3.HuiChuan.ComponentServiceBookingEditor.Text_text_2].ToString();
            }
        }

        public string url_link_1
        {
            get
            {
                // The link column is shown as its raw string form, again without a placeholder.
                return this[Data.V3.HuiChuan.ComponentServiceBookingEditor.Url_link_1].ToString();
            }
        }

        public string componentlevel
        {
            get
            {
                object o = this[Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel];
                // No stored level means there is nothing to describe, so "--" is returned before
                // the bindings are parsed.
                if (o == null)
                    return "--";

                // The level column holds the enum's integer value. MyConvert.ToInt converts the
                // raw value to that integer before the cast, and the branches below compare
                // against the cast result.
                HuiChuan.Common.EComponentBindLevel bindLevel = (HuiChuan.Common.EComponentBindLevel)Prilarix.Common.MyConvert.ToInt(o);
                // componentbindings supplies a JSON array of IDs, or "--" when its column is
                // empty. The empty list passed as the default keeps bindIds usable for the Count
                // in the last branch, which is the only place bindIds is read.
                List<long> bindIds = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());
                if (bindLevel == HuiChuan.Common.EComponentBindLevel.Project)
                {
                    // A project-level binding shows only the label attached to the enum value,
                    // with no count, because it isn't tied to specific IDs here.
                    return bindLevel.GetAttachBinderData();
                }
                else if (bindLevel == HuiChuan.Common.EComponentBindLevel.Component)
                {
                    // A component-level binding shows a fixed label and no count either.
                    return "组件绑定";
                }

                // Every other level is shown as a targeted binding: the number of bound IDs
                // followed by the level's attached label. Three IDs and a label L give "定向 3L". An
                // empty list gives "定向 0L".
                return string.Format("定向 {0}{1}", bindIds.Count, bindLevel.GetAttachBinderData());
            }
        }


        public string componentbindings
        {
            get
            {
                // Raw JSON text of the bound IDs. When the column is absent it becomes "--", and
                // componentlevel then hands that text to the JSON parser together with its
                // empty-list default.
                object o = this[Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings];
                return o != null ? o.ToString() : "--";
            }
        }


        public string status
        {
            get
            {
                // A nullable int separates a missing status from a stored status of 0, which would
                // otherwise be described as enum value 0.
                int? status = null;
                Data.V3.DataReaderValue v = this[Data.V3.HuiChuan.ComponentServiceBookingEditor.Status];
                // Both a null value and a database DBNull count as missing. Only a real value
                // reaches the conversion.
                if (v.Value != null && !v.Value.Equals(DBNull.Value))
                {
                    // The converter is given the reader value itself, not v.Value; the check above
                    // has already ruled out empty content.
                    status = MyConvert.ToInt(v);
                }

                // A present status is cast to EComponentStatus and shown through ToDesc. A missing
                // one shows "--", matching the other placeholders.
                if (status.HasValue)
                    return HuiChuan.Common.CommonEnumExtensions.ToDesc((HuiChuan.Common.EComponentStatus)status.Value);
                else
                    return "--";
            }
        }

        public string pause
        {
            get
            {
                // The pause column is passed raw to the SDK helper, which does all formatting and
                // any empty-value handling for this column.
                return SDK.CommonTypeManager.GetPauseDesc(this[Data.V3.HuiChuan.ComponentServiceBookingEditor.Pause]);
            }
        }

        /// <summary>
        /// 展现次数
        /// </summary>
        public string display
        {
            get
            {
                // Every property from here to the end formats one report-statistics column. The
                // helper decides the style: Long for counts, Double for money and averages,
                // DoublePercent for rates. Switching a column's display style means switching its
                // helper.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击次数
        /// </summary>
        public string click
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Click]);
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Spend is a decimal amount, so it uses Double rather than the Long used by the
                // count columns around it.
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // The click-through rate is passed unscaled; DoublePercent does the percentage
                // display, so the column must already hold a ratio in the form that helper
                // expects.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.CTR]);
            }
        }

        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // An average price per click, shown with Double like cost.
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.CPC]);
            }
        }

        /// <summary>
        /// 平均展现价格
        /// </summary>
        public string cpm
        {
            get
            {
                // An average price per display, in the same Double style as cpc.
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 前N次激活转化数
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // A count of conversions within the first N activations, shown as a whole number.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 激活转化数
        /// </summary>
        public string bindingconversion
        {
            get
            {
                // Its summary matches activate_conversion's, but this reads the separate
                // BindingConversion column. bindingcvr and bindingcpa below derive from the same
                // name.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 下载转化数
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // Its summary matches download_conversion's, but this reads
                // DownloadCreate_conversion, a different column from Download_conversion.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 安装转化数
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                // Install conversions; downloaded_cvr and downloaded_cpa below read the matching
                // rate and cost columns.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活转化数
        /// </summary>
        public string activate_conversion
        {
            get
            {
                // Despite the same summary as bindingconversion, this reads the
                // Activate_conversion column.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 注册转化数
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The ...Api_conversion columns (registration, add-to-cart, purchase) are separate
                // from the same-named columns without "Api" further down, such as
                // completeregistration_conversion.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 加购转化数
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // Reads AddToCartApi_conversion, not the AddToCart_conversion column used by
                // addtocart_conversion.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 购买转化数
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // Reads PurchaseApi_conversion; purchase_conversion below reads the separate
                // Purchase_conversion column.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次留转化数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 内容页浏览转化数
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 付费咨询转化数
        /// </summary>
        public string search_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 留资转化数
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 拨打电话转化数
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载转化数
        /// </summary>
        public string download_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Download_conversion]);
            }
        }


        /// <summary>
        /// 加购转化数
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                // Reads AddToCart_conversion, distinct from the AddToCartApi_conversion column
                // behind addtocartapi_conversion, even though both share a summary.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 购物车转化数
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                // The value comes from the AddToWishlist_conversion column and is formatted as a
                // count.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 到达结算页转化数
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 购买量
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                // Reads Purchase_conversion, separate from PurchaseApi_conversion above.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 注册量
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                // Reads CompleteRegistration_conversion, separate from the Api variant above.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 在线咨询量
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其它转化量
        /// </summary>
        public string other_conversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Other_conversion]);
            }
        }

        public string scheme_schemenum
        {
            get
            {
                // The scheme count is formatted as a whole number; scheme_cvr and scheme_cpa
                // further down read its rate and cost.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Scheme_schemeNum]);
            }
        }

        public string attachcreative_phoneclick
        {
            get
            {
                // A count of phone clicks on the attached creative. attachcreative_phonectr near
                // the end shows the matching rate.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }

        public string attachcreative_formsubmit
        {
            get
            {
                // A count of form submits on the attached creative. attachcreative_formctr shows
                // the matching rate.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 7日总消耗
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // Seven-day spend goes through Long, so it is shown in the count style, without
                // the Double formatting that cost uses.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 7日总转化量
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 消费结算方式
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // A settlement-state value is shown as its raw number through Long. Unlike status,
                // nothing here maps it to a description.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 前N次转化总转化量
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 当日消费结算方式
        /// </summary>
        public string daycoststate
        {
            get
            {
                // Same raw-number display as sevendaycoststate, for the current day.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.DayCostState]);
            }
        }

        public string acceptamount
        {
            get
            {
                // An amount, shown with Double like cost.
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.AcceptAmount]);
            }
        }

        public string paidstate
        {
            get
            {
                // A raw state number, formatted as a count like the cost-state columns above.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.PaidState]);
            }
        }

        public string amount
        {
            get
            {
                // A money amount, shown with Double.
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Amount]);
            }
        }

        public string paidrate
        {
            get
            {
                // This rate goes through Double, not DoublePercent, so it isn't shown as a
                // percentage the way the _cvr rates are.
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 总播放量
        /// </summary>
        public string video_playnum
        {
            get
            {
                // The video play columns, from total plays down to the 100% completion bucket, are
                // all counts and all use Long.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 有效播放量
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                // Effective plays; video_effectplaycvr and video_effectplaycpa near the end read
                // the matching rate and cost.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 25%播完量
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 50%播完量
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 75%播完量
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 90%播完量
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 100%播完量
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                // Plays watched to the end. The finish rate and cost are read from their own
                // columns further down, not computed from this count.
                return Control.DisplayHelper.Long(this[Data.V3.HuiChuan.ComponentReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放上报播放时长/视频总时长进行比率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // A ratio of reported play time to video length, shown as a percentage through
                // DoublePercent.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Video_viewTimeCvr]);
            }
        }

        public string bindingcvr
        {
            get
            {
                // From here the columns mostly come in pairs: a _cvr rate through DoublePercent
                // and a _cpa cost through Double. Each pair shares a prefix with one of the
                // conversion counts above. Every value is read from its own column, not computed
                // here.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.BindingCvr]);
            }
        }

        public string bindingcpa
        {
            get
            {
                // Cost per binding conversion, a money figure.
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.BindingCpa]);
            }
        }

        public string deepbindingcvr
        {
            get
            {
                // Rate for the deep-binding conversions counted by deepbindingconversion.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.DeepBindingCvr]);
            }
        }

        public string deepbindingcpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 下载点击转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The rate for DownloadCreate, which is kept apart from the Download_ rate and
                // cost near the end of the class.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 下载点击成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 下载转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 下载成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 安装激活率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                // Install-to-activation rate, read from Activate_cvr.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 安装激活成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 注册成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 加购转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // Rate for the Api add-to-cart column. addtocart_cvr further down reads a separate
                // column.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 加购转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 购买转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                // Rate for the Api purchase column, distinct from purchase_cvr.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 购买转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次留转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次留转化成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 内容页浏览转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 内容页浏览转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 付费咨询转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 付费咨询转化成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 留资转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 留资转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 拨打电话转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 拨打电话转化成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 下载转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // Reads Download_cvr; downloadcreate_cvr above reads a different column with a
                // similar summary.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 下载转化成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 加购转化率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                // Reads AddToCart_cvr, separate from AddToCartApi_cvr, which is read by
                // addtocartapi_cvr.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 加购转化成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 购物车转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 购物车转化成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 到达结算页转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 到达结算页转化成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 购买转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // Reads Purchase_cvr, separate from the Api purchase rate above.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 购买转化成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 注册转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // Reads CompleteRegistration_cvr, separate from the Api registration rate above.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 注册转化成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 在线咨询转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 在线咨询转化成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 其它转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 其它转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Other_cpa]);
            }
        }

        public string scheme_cvr
        {
            get
            {
                // The scheme rate and cost follow the same percent and Double split as the other
                // pairs.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Scheme_cvr]);
            }
        }

        public string scheme_cpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // Seven-day conversion rate as a percentage. sevendaycpa pairs with it as a Double
                // cost.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 7日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // Seven-day deep conversion rate, paired with sevendaydeepcpa below.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 7日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Effective-play rate, related by its column prefix to the video_effectplaynum
                // count above.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 完播率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // Finish rate, read from its own column rather than computed from the play buckets
                // above.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 完播成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.HuiChuan.ComponentReportStatis.Video_finishPlayCpa]);
            }
        }

        public string attachcreative_phonectr
        {
            get
            {
                // Phone click-through rate on the attached creative, shown as a percentage and
                // paired with the attachcreative_phoneclick count.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }

        public string attachcreative_formctr
        {
            get
            {
                // Form click-through rate on the attached creative, paired with the
                // attachcreative_formsubmit count.
                return Control.DisplayHelper.DoublePercent(this[Data.V3.HuiChuan.ComponentReportStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// Formats a value that is already in units of ten thousand. It doesn't divide; it only
        /// rounds to one decimal with "F1" and appends 万. So 12.34 gives "12.3万" and 12345 gives
        /// "12345.0万". A value that doesn't convert becomes "0.0万", and the decimal separator
        /// follows the current culture.
        /// </summary>
        private string FormatWanCount(object o)
        {
            return MyConvert.ToDouble(o, 0).ToString("F1") + "万";
        }
    }
}
