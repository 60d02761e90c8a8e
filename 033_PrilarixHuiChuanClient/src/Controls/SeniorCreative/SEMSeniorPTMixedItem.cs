/*
 * Exposes one grid row of a creative as display strings, pulling each cell on demand through the
 * inherited indexer from several column sets: account, plan and group names, the creative's editor
 * fields, local status codes and report statistics. No value is cached, so every property get
 * reads and formats its cell again. GetKey builds the row identity from the account index and the
 * first key part, and localstatus joins the messages for stored error codes with the repeat-tag
 * message. The EIdeaStatus and EPlatform aliases fix which enum the state cell is cast to and
 * which platform the error lookups use.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// 图文混创创意数据项
    /// </summary>
    public class SEMSeniorPTMixedItem : ExGridDataItem
    {
        /// <summary>
        /// Row identity for the grid, built from the account index ID and the idea ID taken from
        /// the first key component, so the same idea ID under two accounts still gives two distinct
        /// keys.
        /// </summary>
        public override string GetKey()
        {
            // For example, account 1001 and idea 55 give "1001&55"; the "&" keeps pairs like
            // 10/155 and 101/55 from producing the same text.
            return accountid.ToString() + "&" + ideaid;
        }

        #region 本地方法
        /// <summary>
        /// Multi-line status text for the row: one message per local error code stored in the
        /// LocalStatus cell, followed by the repeat-tag message if there is one. The cell is parsed
        /// again on every read.
        /// </summary>
        public string localstatus
        {
            get
            {
                #region 拼接子内容
                // Each message goes through AppendLine, so every message sits on its own line and
                // a non-empty result ends with a line break.
                var text = new StringBuilder();

                // The LocalStatus cell holds a JSON array of LocalStatusModel; the local variable
                // hides the property name only inside this getter. A null result or an empty list
                // adds nothing here.
                var localstatus = MyJson.Deserialize<List<LocalStatusModel>>((string)this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus]);
                if (localstatus != null && localstatus.Count > 0)
                {
                    // Messages keep the order of the stored array, so the first stored error code
                    // is the first line shown.
                    for (var i = 0; i < localstatus.Count; i++)
                    {
                        // Each code is looked up through QuaveNor.ErrorManager for
                        // EPlatform.XiaoluShowCenter; repeattag below uses SDK.ErrorManager with
                        // the same platform, and the two lookups are kept as written.
                        text.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(EPlatform.XiaoluShowCenter, localstatus[i].ErrorCode));
                    }
                }

                #region 重复项

                // repeattag re-reads its cell and returns null when the tag is zero, so this check
                // adds a line only when a non-zero tag yields non-empty message text.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    text.AppendLine(repeattag);
                }

                #endregion

                #endregion

                // Returns an empty string, not null, when there are no error codes and no repeat
                // tag.
                return text.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Message for the repeat tag stored on the row, or null when the tag is zero; localstatus
        /// relies on that null to skip the line.
        /// </summary>
        public string repeattag
        {
            get
            {
                // The same cell is read twice, cast to int for the zero test and to long for the
                // lookup, so both casts must accept the value stored in RepeatTag.
                if ((int)this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.RepeatTag] != 0)
                {
                    return SDK.ErrorManager.GetErrorMessage(EPlatform.XiaoluShowCenter, (long)this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.RepeatTag]);
                }

                // Null rather than an empty string stands for "no repeat tag" here.
                return null;
            }
        }

        /// <summary>
        /// Raw editor tag value with no formatting or null handling; the cast assumes the cell
        /// always carries an int.
        /// </summary>
        public int tag
        {
            get { return (int)this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag]; }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public Int64 accountid
        {
            // Comes from the row's DBIndex, not from a column, and is the first half of GetKey.
            get { return DBIndex.ID; }
        }

        /// <summary>  
        /// 账户
        /// </summary>  
        public string accountname
        {
            // Checks val.Value, not val itself, and shows "-" when no account name is stored.
            get { var val = this[Prilarix.Data.V3.HuiChuan.Account.AccountName]; return val.Value == null ? "-" : val.ToString(); }
        }

        /// <summary>  
        /// 推广计划ID
        /// </summary>  
        public Int64 planid
        {
            // Gives 0 instead of "-" when no plan ID is stored, since the property is numeric;
            // otherwise MyConvert.ToLong converts the cell.
            get { var val = this[Prilarix.Data.V3.HuiChuan.PlanList.PlanId]; return val.Value == null ? 0 : MyConvert.ToLong(val); }
        }

        /// <summary>  
        /// 推广计划
        /// </summary>  
        public string planname
        {
            // Same "-" placeholder rule as accountname, read from the plan editor's name column.
            get { var val = this[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName]; return val.Value == null ? "-" : val.ToString(); }
        }

        /// <summary>  
        /// 推广组ID
        /// </summary>  
        public Int64 groupid
        {
            // Same 0 fallback as planid, read from the group list column.
            get { var val = this[Prilarix.Data.V3.HuiChuan.GroupList.GroupId]; return val.Value == null ? 0 : MyConvert.ToLong(val); }
        }

        /// <summary>  
        /// 推广组
        /// </summary>  
        public string groupname
        {
            // Same "-" placeholder rule, read from the group editor's name column.
            get { var val = this[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName]; return val.Value == null ? "-" : val.ToString(); }
        }

        /// <summary>  
        /// 创意ID
        /// </summary>  
        public Int64 ideaid
        {
            // Numeric idea ID taken from the first key component, which GetKey also uses; the
            // string property ideaId below reads the IdeaId column instead.
            get { return MyConvert.ToLong(Key[0]); }
        }

        /// <summary>  
        /// 推广状态  
        /// </summary>  
        public string pause
        {
            // Passes the whole Pause cell to GetPauseDesc, which chooses the displayed text; no
            // null check is done here.
            get { return SDK.CommonTypeManager.GetPauseDesc(this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Pause]); }
        }

        /// <summary>
        /// 展示形式
        /// </summary>  
        public string showmode
        {
            // Casts the ShowMode cell to int and then to EShowMode to get its ToDesc text;
            // showMode further down returns the same cell's raw ToString instead.
            get { return ((EShowMode)(int)this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.ShowMode]).ToDesc(); }
        }

        /// <summary>
        /// 创意状态
        /// </summary>  
        public string state
        {
            get
            {
                // Kept nullable so that a missing state shows "-" and is not confused with the
                // enum member whose value is 0.
                int? state = null;
                var originalstate = this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.State];
                if (originalstate.Value != null)
                {
                    state = MyConvert.ToInt(originalstate);
                }

                // A stored state of 3, for example, is cast to EIdeaStatus and shown by that
                // member's ToDesc text; a null cell gives "-".
                return state.HasValue ? ((EIdeaStatus)state.Value).ToDesc() : "-";
            }
        }

        /// <summary>  
        /// 创意消极原因  
        /// </summary>  
        public string negativereason
        {
            // Returns the cell's ToString directly, with no "-" placeholder, unlike the account,
            // plan and group names.
            get { return this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.NegativeReason].ToString(); }
        }

        /// <summary>  
        /// 创意ID
        /// </summary>  
        public string ideaId
        {
            // String form of the IdeaId column, kept apart from the numeric ideaid that comes from
            // the key.
            get { return this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId].ToString(); }
        }

        /// <summary>
        /// 展示形式
        /// </summary>  
        public string showMode
        {
            // Raw text of the same ShowMode cell that showmode turns into a description.
            get { return this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.ShowMode].ToString(); }
        }

        /// <summary>
        /// 创意样式
        /// </summary>  
        public string style
        {
            // This and the content properties that follow (style type, title, three description
            // texts, URLs and picture ID) return the editor cell's ToString unchanged, with no
            // placeholder for empty values.
            get { return this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Style].ToString(); }
        }

        /// <summary>
        /// 图文样式Id
        /// </summary>  
        public string styleType
        {
            get { return this[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.StyleType].ToString(); }
        }

        /// <summary>
        /// 创意sku
        /// </summary>  
        public string title
        {
            get { return this[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Title].ToString(); }
        }

        /// <summary>
        /// 图片标题
        /// </summary>  
        public string desc1text
        {
            get { return this[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Desc1text].ToString(); }
        }

        /// <summary>
        /// 创意描述(层叠样式)
        /// </summary>  
        public string desc2text
        {
            get { return this[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Desc2text].ToString(); }
        }

        /// <summary>
        /// 图片描述
        /// </summary>  
        public string desc3text
        {
            get { return this[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Desc3text].ToString(); }
        }

        /// <summary>
        /// 展示域名链接
        /// </summary>  
        public string showurl
        {
            // The display URL and the target URL are separate editor columns and are shown exactly
            // as stored.
            get { return this[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Showurl].ToString(); }
        }

        /// <summary>
        /// 创意链接
        /// </summary>  
        public string targeturl
        {
            get { return this[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Targeturl].ToString(); }
        }

        /// <summary>
        /// 图片ID
        /// </summary>  
        public string picimg
        {
            // The picture column is shown as stored text, not converted to a number.
            get { return this[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Picimg].ToString(); }
        }

        /// <summary>  
        /// 展现
        /// </summary>  
        public string display
        {
            // Count metrics from IdeaReportStatis are cast to long? and formatted by
            // DisplayHelper.Long; the nullable cast lets a row with no report data reach the
            // formatter without a cast to a non-nullable type.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Display]); }
        }

        /// <summary>  
        /// 点击
        /// </summary>  
        public string click
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Click]); }
        }

        /// <summary>  
        /// 花费
        /// </summary>  
        public string cost
        {
            // Money metrics use double? and DisplayHelper.Double, in contrast to the Long
            // formatter used for counts.
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Cost]); }
        }

        /// <summary>  
        /// 点击率
        /// </summary>  
        public string ctr
        {
            // Ratio metrics use DisplayHelper.DoublePercent; the cvr properties below follow the
            // same rule.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.CTR]); }
        }

        /// <summary>  
        /// 平均点击价格
        /// </summary>  
        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.CPC]); }
        }

        /// <summary>  
        /// 平均千次展现费用
        /// </summary>  
        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.CPM]); }
        }

        /// <summary>  
        /// 深度绑定转化数
        /// </summary>  
        public string deepbindingconversion
        {
            // Conversion counts, like the per-event _conversion properties that follow, are
            // formatted as whole numbers through DisplayHelper.Long.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.DeepBindingConversion]); }
        }

        /// <summary>  
        /// 绑定转化数
        /// </summary>  
        public string bindingconversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.BindingConversion]); }
        }

        /// <summary>  
        /// 流量获取_开始下载
        /// </summary>
        public string downloadcreate_conversion
        {
            // Each event count with the _conversion suffix from here on has a matching _cvr rate
            // and _cpa cost property further down, read from matching IdeaReportStatis columns.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_conversion]); }
        }

        /// <summary>  
        /// 流量获取_下载完成
        /// </summary>
        public string downloaded_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Downloaded_conversion]); }
        }

        /// <summary>  
        /// 流量获取_激活注册
        /// </summary>
        public string activate_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Activate_conversion]); }
        }

        /// <summary>  
        /// 流量获取_完成注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            // The Api-suffixed columns (CompleteRegistrationApi, AddToCartApi, PurchaseApi) are
            // separate from the plain CompleteRegistration, AddToCart and Purchase columns, even
            // where the summaries read the same.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion]); }
        }

        /// <summary>  
        /// 流量获取_加入购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_conversion]); }
        }

        /// <summary>  
        /// 流量获取_购买
        /// </summary>
        public string purchaseapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_conversion]); }
        }

        /// <summary>  
        /// 流量获取_次日留存
        /// </summary>
        public string retained_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Retained_conversion]); }
        }

        /// <summary>  
        /// 流量获取_浏览
        /// </summary>
        public string viewcontent_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.ViewContent_conversion]); }
        }

        /// <summary>  
        /// 流量获取_搜索
        /// </summary>
        public string search_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Search_conversion]); }
        }

        /// <summary>  
        /// 流量获取_表单提交
        /// </summary>
        public string formsubmit_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_conversion]); }
        }

        /// <summary>  
        /// 流量获取_拨打电话
        /// </summary>
        public string phone_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Phone_conversion]); }
        }

        /// <summary>  
        /// 流量获取_下载
        /// </summary>
        public string download_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Download_conversion]); }
        }

        /// <summary>  
        /// 流量获取_加入购物车
        /// </summary>
        public string addtocart_conversion
        {
            // Reads AddToCart_conversion, a different column from the AddToCartApi_conversion
            // shown by addtocartapi_conversion.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToCart_conversion]); }
        }

        /// <summary>  
        /// 流量获取_收藏
        /// </summary>
        public string addtowishlist_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_conversion]); }
        }

        /// <summary>  
        /// 流量获取_进入购物车
        /// </summary>
        public string initiatecheckout_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_conversion]); }
        }

        /// <summary>  
        /// 流量获取_购买
        /// </summary>
        public string purchase_conversion
        {
            // Reads Purchase_conversion, separate from PurchaseApi_conversion.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Purchase_conversion]); }
        }

        /// <summary>  
        /// 流量获取_完成注册
        /// </summary>
        public string completeregistration_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_conversion]); }
        }


        /// <summary>  
        /// 流量获取_点击客服咨询
        /// </summary>
        public string consult_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Consult_conversion]); }
        }
        /// <summary>  
        /// 流量获取_其他
        /// </summary>
        public string other_conversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Other_conversion]); }
        }

        /// <summary> 
        /// 流量获取_action数
        ///</summary>  　　
        public string scheme_schemenum
        {
            // Scheme action count, formatted through Long like the other event counts.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Scheme_schemeNum]); }
        }

        /// <summary>  
        /// 流量获取_附加创意_拨打电话
        /// </summary>
        public string attachcreative_phoneclick
        {
            // Phone and form counts for attached creatives come from their own AttachCreative
            // columns, not from phone_conversion or formsubmit_conversion.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneClick]); }
        }

        /// <summary>  
        /// 流量获取_附加创意_表单提交 
        /// </summary>
        public string attachcreative_formsubmit
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formSubmit]); }
        }

        /// <summary>  
        /// 7日消耗
        /// </summary>  
        public string sevendayconsume
        {
            // The seven-day consumption cell goes through DisplayHelper.Long, not the Double
            // formatter used for cost.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayConsume]); }
        }

        /// <summary>  
        /// 7日转化
        /// </summary>  
        public string sevendayconversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayConversion]); }
        }

        /// <summary>
        /// 7日OCPC成本状态
        /// </summary>  
        public string sevendaycoststate
        {
            // The seven-day cost state is formatted as a number through Long, so the grid shows
            // the stored code and no text label.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayCostState]); }
        }

        /// <summary>  
        /// 7日深度转化
        /// </summary>  
        public string sevendaydeepconversion
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepConversion]); }
        }

        /// <summary> 
        /// 跳转页面才是真正的OCPC状态
        /// <para>OCPC成本状态-->1积累中2成本稳定3超成本5维护中</para>
        ///</summary> 
        public string daycoststate
        {
            // Also formatted through Long, so the grid shows the state codes listed in the summary
            // as plain numbers.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.DayCostState]); }
        }

        /// <summary>  
        /// CPA成本
        /// </summary>  
        public string acceptamount
        {
            // CPA cost is a money value and uses DisplayHelper.Double.
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AcceptAmount]); }
        }

        /// <summary>  
        /// 转化稳定性
        /// </summary>  
        public string paidstate
        {
            // Paid state is passed through Long, so it is shown as a numeric code.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.PaidState]); }
        }

        /// <summary>  
        /// 金额(转化金额)
        /// </summary>  
        public string amount
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Amount]); }
        }

        /// <summary>  
        /// 稳定性百分比
        /// </summary>  
        public string paidrate
        {
            // Formatted with DisplayHelper.Double, not DoublePercent, the formatter the other rate
            // columns use.
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.PaidRate]); }
        }

        /// <summary>  
        /// 视频播放数
        /// </summary>  
        public string video_playnum
        {
            // Video play counts, both total and effective, use DisplayHelper.Long.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_playNum]); }
        }

        /// <summary>  
        /// 有效视频播放数
        /// </summary>  
        public string video_effectplaynum
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayNum]); }
        }

        /// <summary>  
        /// 视频播放25%数
        /// </summary>
        public string video_p25playnum
        {
            // The five progress counts (25, 50, 75, 90 and 100 percent) each read their own column
            // and are all formatted by Long.
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_p25PlayNum]); }
        }

        /// <summary>  
        /// 视频播放50%数
        /// </summary>
        public string video_p50playnum
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_p50PlayNum]); }
        }

        /// <summary>  
        /// 视频播放75%数
        /// </summary>
        public string video_p75playnum
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_p75PlayNum]); }
        }

        /// <summary>  
        /// 视频播放90%数
        /// </summary>
        public string video_p90playnum
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_p90PlayNum]); }
        }

        /// <summary>  
        /// 视频播放100%数
        /// </summary>
        public string video_p100playnum
        {
            get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_p100PlayNum]); }
        }

        /// <summary>  
        /// 视频播放平均时长
        /// </summary>  
        public string video_viewtimecvr
        {
            // Formatted through DoublePercent, the same formatter as the rate columns.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_viewTimeCvr]); }
        }

        /// <summary>  
        /// 绑定转化率
        /// </summary>
        public string bindingcvr
        {
            // Rates and costs come in pairs from here on: each _cvr or Cvr property goes through
            // DoublePercent and each matching _cpa or Cpa property through Double.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.BindingCvr]); }
        }

        /// <summary>  
        /// 绑定转化成本
        /// </summary>  
        public string bindingcpa
        {
            // Binding cost pairs with bindingcvr above.
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.BindingCpa]); }
        }

        /// <summary>  
        /// 深度绑定转化率
        /// </summary>
        public string deepbindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCvr]); }
        }

        /// <summary>  
        /// 深度绑定转化成本
        /// </summary>  
        public string deepbindingcpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCpa]); }
        }

        /// <summary>  
        /// 开始下载CVR
        /// </summary>
        public string downloadcreate_cvr
        {
            // Download-start rate, paired with downloadcreate_cpa below and with the
            // downloadcreate_conversion count above.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cvr]); }
        }

        /// <summary>  
        /// 开始下载CPA
        /// </summary>
        public string downloadcreate_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cpa]); }
        }

        /// <summary>  
        /// 下载完成CVR
        /// </summary>
        public string downloaded_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cvr]); }
        }

        /// <summary>  
        /// 下载完成CPA
        /// </summary>
        public string downloaded_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cpa]); }
        }

        /// <summary>  
        /// 激活注册CVR
        /// </summary>
        public string activate_cvr
        {
            // Activation rate and cost read the Activate_cvr and Activate_cpa columns.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Activate_cvr]); }
        }

        /// <summary>  
        /// 激活注册CPA
        /// </summary>
        public string activate_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Activate_cpa]); }
        }

        /// <summary>  
        /// 完成注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            // Api-variant rate and cost pairs, separate from the non-Api pairs that come later.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr]); }
        }

        /// <summary>  
        /// 完成注册转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa]); }
        }

        /// <summary>  
        /// 加入购物车转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cvr]); }
        }

        /// <summary>  
        /// 加入购物车转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cpa]); }
        }

        /// <summary>  
        /// 购买转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cvr]); }
        }

        /// <summary>  
        /// 购买转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cpa]); }
        }

        /// <summary>  
        /// 次日留存转化率
        /// </summary>
        public string retained_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Retained_cvr]); }
        }

        /// <summary>  
        /// 次日留存转化成本
        /// </summary>
        public string retained_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Retained_cpa]); }
        }

        /// <summary>  
        /// 浏览转化率
        /// </summary>
        public string viewcontent_cvr
        {
            // The browse, search, form, phone and download pairs that follow each mirror one
            // _conversion count above.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cvr]); }
        }

        /// <summary>  
        /// 浏览转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cpa]); }
        }

        /// <summary>  
        /// 搜索转化率
        /// </summary>
        public string search_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Search_cvr]); }
        }

        /// <summary>  
        /// 搜索转化成本
        /// </summary>
        public string search_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Search_cpa]); }
        }

        /// <summary>  
        /// 表单提交转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cvr]); }
        }

        /// <summary>  
        /// 表单提交转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cpa]); }
        }

        /// <summary>  
        /// 拨打电话转化率
        /// </summary>
        public string phone_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Phone_cvr]); }
        }

        /// <summary>  
        /// 拨打电话转化成本
        /// </summary>
        public string phone_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Phone_cpa]); }
        }

        /// <summary>  
        /// 下载转化率
        /// </summary>
        public string download_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Download_cvr]); }
        }

        /// <summary>  
        /// 下载转化成本
        /// </summary>
        public string download_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Download_cpa]); }
        }
        /// <summary>  
        /// 加入购物车转化率
        /// </summary>
        public string addtocart_cvr
        {
            // Non-Api add-to-cart pair, separate from addtocartapi_cvr and addtocartapi_cpa.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cvr]); }
        }

        /// <summary>  
        /// 加入购物车转化成本
        /// </summary>
        public string addtocart_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cpa]); }
        }

        /// <summary>  
        /// 收藏转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cvr]); }
        }

        /// <summary>  
        /// 收藏转化成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cpa]); }
        }
        /// <summary>  
        /// 进入购物车转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cvr]); }
        }

        /// <summary>  
        /// 进入购物车转化成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cpa]); }
        }

        /// <summary>  
        /// 购买转化率
        /// </summary>
        public string purchase_cvr
        {
            // Non-Api purchase pair, separate from purchaseapi_cvr and purchaseapi_cpa.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Purchase_cvr]); }
        }

        /// <summary>  
        /// 购买转化成本
        /// </summary>
        public string purchase_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Purchase_cpa]); }
        }


        /// <summary>  
        /// 完成注册转化率
        /// </summary>
        public string completeregistration_cvr
        {
            // Non-Api registration pair, separate from the CompleteRegistrationApi columns.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cvr]); }
        }

        /// <summary>  
        /// 完成注册转化成本
        /// </summary>
        public string completeregistration_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cpa]); }
        }

        /// <summary>  
        /// 点击客服转化率
        /// </summary>
        public string consult_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Consult_cvr]); }
        }

        /// <summary>  
        /// 点击客服转化成本
        /// </summary>
        public string consult_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Consult_cpa]); }
        }

        /// <summary>  
        /// 其他转化率
        /// </summary>
        public string other_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Other_cvr]); }
        }

        /// <summary>  
        /// 其他转化成本
        /// </summary>
        public string other_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Other_cpa]); }
        }

        /// <summary>  
        /// action率
        /// </summary>
        public string scheme_cvr
        {
            // Scheme action rate, paired with scheme_cpa and with the scheme_schemenum count.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Scheme_cvr]); }
        }

        /// <summary> 
        /// action成本
        ///</summary>  　　
        public string scheme_cpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Scheme_cpa]); }
        }

        /// <summary>  
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            // Seven-day rate and cost pairs, including the deep variants below, follow the same
            // DoublePercent and Double split.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayCvr]); }
        }

        /// <summary>  
        /// 7日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayCpa]); }
        }

        /// <summary>  
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCvr]); }
        }

        /// <summary>  
        /// 7日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCpa]); }
        }

        /// <summary>  
        /// 视频播放率
        /// </summary>
        public string video_effectplaycvr
        {
            // The effective-play and finish-play video pairs use the same formatter split as the
            // conversion pairs.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCvr]); }
        }

        /// <summary>  
        /// 视频播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCpa]); }
        }

        /// <summary>  
        /// 视频完播率
        /// </summary>  
        public string video_finishplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCvr]); }
        }

        /// <summary>  
        /// 视频完播成本
        /// </summary>  
        public string video_finishplaycpa
        {
            get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCpa]); }
        }

        /// <summary>  
        /// 流量获取_附加创意_拨打电话率
        /// </summary>
        public string attachcreative_phonectr
        {
            // Attached-creative phone rate, formatted as a percentage and paired with the
            // attachcreative_phoneclick count.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr]); }
        }

        /// <summary>  
        /// 流量获取_附加创意_表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            // Attached-creative form rate, paired with the attachcreative_formsubmit count.
            get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formCtr]); }
        }
    }
}
