/*
 * Turns one row of raw column values into display-ready properties for a grid of ideas with tag
 * content: title, description, URLs and two tag sets, each with a heading, text and click URL. It
 * also shows the idea's account, plan and group, a local status text and a long list of report
 * statistics. SEMTagAbstractItem derives from ExControl.ExGridDataItem and keeps no fields of its
 * own. Every property is a getter that reads a column through the inherited indexer, keyed by
 * descriptors from SEMTagAbstractEditor, PlanList, GroupList, Account, Group and IdeaReportStatis.
 * Text columns become empty strings when absent, ID columns become 0, coded columns are mapped to
 * descriptions, and statistics pass through DisplayHelper. Error codes from a serialized status
 * list and from a duplicate-tag column are translated by ErrorManager for the BelnoDex platform
 * and joined into one multi-line text.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// A read-only row view: no property has a setter and nothing is cached. Each read goes back to
    /// the indexer, and localstatus parses its JSON again, so the next read reflects any change to
    /// the underlying row data without a refresh step in this class.
    /// </summary>
    public class SEMTagAbstractItem : ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity string from accountid followed by ideaid. Two rows with the
        /// same account and the same first Key element produce the same key. Example: DBIndex.ID
        /// 1001 and Key[0] holding 55 give "1001-55".
        /// </summary>
        public override string GetKey()
        {
            // The left operand is already a string, so the '-' char is appended as text rather
            // than added to a number. The order is fixed: account first, idea second.
            return accountid.ToString() + '-' + ideaid.ToString();
        }

        /// <summary>
        /// 本地状态显示
        /// </summary>
        public string localstatus
        {
            get
            {
                // Collects one line per message; the getter's result is built fresh on every read.
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                // The local status column holds a JSON array of LocalStatusModel entries. It is
                // read through base[...] and deserialized on each get. A null result and an empty
                // list both skip the loop below.
                var LocalStatus = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(base[SEMTagAbstractEditor.LocalStatus]);
                if (LocalStatus != null && LocalStatus.Count > 0)
                {
                    for (int i = 0; i < LocalStatus.Count; i++)
                    {
                        // Each entry contributes exactly one line: its ErrorCode is translated for
                        // the BelnoDex platform. Lines keep the order of the JSON array, and
                        // repeated codes produce repeated lines.
                        stringBuilder.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.BelnoDex, LocalStatus[i].ErrorCode));
                    }
                }
                // The duplicate-tag message, when present, always comes after all local status
                // lines. repeattag returns null for code 0, and IsNullOrEmpty treats that as
                // absent.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    stringBuilder.AppendLine(repeattag);
                }
                // AppendLine adds Environment.NewLine after each message, so a non-empty result
                // ends with a line break. With no entries and no duplicate tag, the result is an
                // empty string rather than null. Example: two JSON entries plus a nonzero
                // duplicate-tag code give three lines.
                return stringBuilder.ToString();
            }
        }

        public string repeattag
        {
            get
            {
                // A value of zero means there is no duplicate-tag error. Any other value is
                // treated as an error code and turned into text for the BelnoDex platform.
                if (this[SEMTagAbstractEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.BelnoDex, this[SEMTagAbstractEditor.RepeatTag]);
                }
                // Null, not an empty string, signals that there is no duplicate. localstatus
                // depends on IsNullOrEmpty to leave it out.
                return null;
            }
        }

        /// <summary>
        /// Exposes the editor tag column as a plain int. Unlike the text getters, it applies no
        /// null fallback.
        /// </summary>
        public int tag
        {
            get
            {
                // The indexer result is returned directly and converted to int by the return type.
                return this[SEMTagAbstractEditor.EditorTag];
            }
        }

        /// <summary>
        /// 账号ID
        /// </summary>
        public long accountid
        {
            get
            {
                // The account ID comes from DBIndex.ID rather than through the column indexer like
                // the other fields. GetKey uses it as the first part of the row key.
                return DBIndex.ID;
            }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                // This pattern is shared by every text getter in the class: a null column value
                // becomes "", and any other value is shown through its ToString(). These getters
                // therefore never return null.
                object name = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid
        {
            get
            {
                // ID pattern, shared with groupid: a missing value short-circuits to 0 without
                // calling MyConvert.
                object id = this[PlanList.PlanId];
                if (id != null)
                {
                    // A present value is converted with 0 passed as the fallback argument.
                    return MyConvert.ToLong(id, 0);
                }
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
                // Same null-to-"" rule as accountname, reading the PlanList name column.
                object name = this[PlanList.PlanName];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 单元ID
        /// </summary>
        public long groupid
        {
            get
            {
                // Same null-to-0 rule as planid, reading the GroupList ID column.
                object id = this[GroupList.GroupId];
                if (id != null)
                {
                    return MyConvert.ToLong(id, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        public string groupname
        {
            get
            {
                // Same null-to-"" rule as the other names, reading the GroupList name column.
                object name = this[GroupList.GroupName];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }

        }


        /// <summary>
        /// 创意ID
        /// </summary>
        public long ideaid
        {
            get
            {
                // The idea ID is the first element of the row's Key, not a column value. It is
                // converted with 0 as the fallback argument, and GetKey pairs it with accountid.
                return MyConvert.ToLong(this.Key[0], 0);
            }
        }

        /// <summary>
        /// 推广状态
        /// </summary>
        public string pause
        {
            get
            {
                // The raw pause column is handed unchanged to CommonTypeManager, which produces
                // the text. Nothing is validated here.
                return CommonTypeManager.GetPauseDesc(this[SEMTagAbstractEditor.Pause]);
            }
        }

        /// <summary>
        /// 分类
        /// </summary>
        public string showmode
        {
            get
            {
                // Double cast: the indexer result is first converted to int and then reinterpreted
                // as EShowMode. Any integer, including one that matches no named member, reaches
                // ToDesc.
                return ((EShowMode)(int)this[SEMTagAbstractEditor.ShowMode]).ToDesc();
            }
        }

        /// <summary>
        /// 备案状态
        /// </summary>
        public string state
        {
            get
            {
                // status stays null only when the column has no value; in that case the getter
                // returns "" at the end.
                int? status = null;
                // Unlike the other getters, this one reads .Value from the indexer result before
                // testing for null.
                object data = this[SEMTagAbstractEditor.State].Value;
                if (data != null)
                {
                    // Any non-null value is converted with 0 as the fallback argument, so from
                    // here on status is non-null and the description branch below is taken.
                    status = MyConvert.ToInt(data, 0);
                }
                if (status != null)
                {
                    // Example: a stored 2 becomes (EIdeaStatus)2 and yields its ToDesc text. The
                    // cast also accepts integers outside the named members.
                    return ((EIdeaStatus)status).ToDesc();
                }
                // Reached only when the column held no value at all.
                return "";
            }
        }

        /// <summary>
        /// 单元状态
        /// </summary>
        public bool vpause
        {
            get
            {
                // Only a value that converts to exactly 1 counts as paused; 0, 2 or any other
                // number gives false. This getter reads the Group pause column, not the
                // SEMTagAbstractEditor pause column used by the pause property.
                return MyConvert.ToInt(this[Prilarix.Data.V3.HuiChuan.Group.Pause]) == 1;
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get
            {
                // Title, description and both URLs below follow the same null-to-"" rule, each
                // reading its own SEMTagAbstractEditor column.
                object name = this[SEMTagAbstractEditor.Title];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string desctext
        {
            get
            {
                object name = this[SEMTagAbstractEditor.DescText];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 展示URL
        /// </summary>
        public string showurl
        {
            get
            {
                // The display URL and the click URL are separate columns; each is converted
                // independently.
                object name = this[SEMTagAbstractEditor.ShowUrl];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 点击URL
        /// </summary>
        public string targeturl
        {
            get
            {
                object name = this[SEMTagAbstractEditor.TargetUrl];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Tag1标题
        /// </summary>
        public string tag1h1
        {
            get
            {
                // The tag fields form two parallel sets: tag1h1, text1, targeturl1 and tag2h1,
                // text2, targeturl2. Each field reads its own SEMTagAbstractEditor column with the
                // null-to-"" rule.
                object name = this[SEMTagAbstractEditor.Tag1H1];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Tag1描述
        /// </summary>
        public string text1
        {
            get
            {
                // Text of the first tag, paired with tag1h1 above.
                object name = this[SEMTagAbstractEditor.Text1];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Tag1点击URL
        /// </summary>
        public string targeturl1
        {
            get
            {
                // Click URL of the first tag, separate from the idea-level targeturl.
                object name = this[SEMTagAbstractEditor.TargetUrl1];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// This starts the second tag set. It has no summary comments but mirrors the first set
        /// field for field, using the Tag2H1, Text2 and TargetUrl2 columns.
        /// </summary>
        public string tag2h1
        {
            get
            {
                object name = this[SEMTagAbstractEditor.Tag2H1];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        public string text2
        {
            get
            {
                object name = this[SEMTagAbstractEditor.Text2];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        public string targeturl2
        {
            get
            {
                object name = this[SEMTagAbstractEditor.TargetUrl2];
                if (name != null)
                {
                    return name.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        #region 统计数据

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                // Statistics region. Each getter passes the raw IdeaReportStatis column straight
                // to one DisplayHelper formatter, with no null check here. Long is used for
                // counts, Double for money-like values such as cost and the *_cpa figures, and
                // DoublePercent for rates such as CTR and the *_cvr figures.
                return DisplayHelper.Long(this[IdeaReportStatis.Display]);
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Clicks are a count, formatted with Long like display.
                return DisplayHelper.Long(this[IdeaReportStatis.Click]);
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Cost uses DisplayHelper.Double, the same formatter used by cpc, cpm,
                // acceptamount, amount and every *_cpa getter.
                return DisplayHelper.Double(this[IdeaReportStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // CTR goes through DoublePercent. The stored value is passed as it is, with no
                // scaling in this class.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]);
            }
        }

        /// <summary>
        /// 每次点击平均花费
        /// </summary>
        public string cpc
        {
            get
            {
                // Average cost per click, formatted with Double.
                return DisplayHelper.Double(this[IdeaReportStatis.CPC]);
            }
        }

        /// <summary>
        /// 千次展现花费
        /// </summary>
        public string cpm
        {
            get
            {
                // Cost per thousand displays, formatted with Double.
                return DisplayHelper.Double(this[IdeaReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度转化
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // Conversion counts from here on all use DisplayHelper.Long.
                return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 绑定转化
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 创建下载转化
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 下载完成转化
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活转化
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// 完成注册转化
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The *api_conversion getters read separate columns from their namesakes further
                // down, such as CompleteRegistration_conversion. This holds even where the
                // summaries match, so the two sets cannot be merged.
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 添加购物车转化
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 购买转化
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // PurchaseApi_conversion, distinct from the Purchase_conversion column read by
                // purchase_conversion.
                return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次日留存转化
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 浏览页面转化
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 搜索转化
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 表单提交转化
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 电话拨打转化
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载应用转化
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 添加购物车转化
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                // AddToCart_conversion, distinct from the AddToCartApi_conversion column despite
                // the identical summary.
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 添加到心愿单转化
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 发起结算转化
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 购买转化
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                // Same summary as purchaseapi_conversion, but this getter reads the
                // Purchase_conversion column.
                return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 完成注册转化
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 咨询提交转化
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其他转化
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 落地页转化
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // Landing-page conversions are counted through the Scheme_schemeNum column and
                // formatted with Long.
                return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 附加创意电话按钮点击次数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // Clicks on the attached creative's phone button, a count formatted with Long.
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 附加创意表单按钮提交次数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 7日消费
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // Seven-day consumption is formatted with Long rather than Double, unlike cost and
                // amount, so it is shown as a whole-number count.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 7日转化
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 7日成本状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // The state columns sevendaycoststate, daycoststate and paidstate are formatted as
                // numbers through DisplayHelper.Long. No enum description is applied, unlike state
                // and showmode.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 7日深度转化
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 点击成本状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 计费消耗
        /// </summary>
        public string acceptamount
        {
            get
            {
                // acceptamount and amount below are formatted with Double, like cost.
                return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 付费状态
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.PaidState]);
            }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Amount]);
            }
        }

        /// <summary>
        /// 付费率
        /// </summary>
        public string paidrate
        {
            get
            {
                // paidrate is formatted with Double, not DoublePercent, unlike the other rates in
                // this region.
                return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频播放量
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Video play counts, including the 25%, 50%, 75%, 90% and 100% progress counts
                // below, all use Long.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 有效播放量
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 视频播放25%进度播放量
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放50%进度播放量
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放75%进度播放量
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放90%进度播放量
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放100%进度播放量
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放10秒转化率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // The 10-second view rate uses DoublePercent like the other *_cvr getters.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 绑定转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here each conversion kind comes as a pair: the *_cvr rate is formatted with
                // DoublePercent and the *_cpa cost with Double.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 绑定转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // Binding conversion cost, the Double half of the bindingcvr pair.
                return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 创建下载转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 创建下载转化成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 下载完成转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 下载完成转化成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 激活转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 激活转化成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 添加购物车转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // The api and non-api add-to-cart pairs again read distinct columns:
                // AddToCartApi_cvr and AddToCartApi_cpa here, AddToCart_cvr and AddToCart_cpa
                // further down.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 添加购物车转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 购买转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 购买转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日留存转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日留存转化成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 浏览页面转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// 浏览页面转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 搜索转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 搜索转化成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 表单提交转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 表单提交转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 电话拨打转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 电话拨打转化成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 下载应用转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 下载应用转化成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 添加购物车转化率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 添加购物车转化成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 添加到心愿单转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 添加到心愿单转化成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 发起结算转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 发起结算转化成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 购买转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // Purchase_cvr, distinct from PurchaseApi_cvr read by purchaseapi_cvr.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 购买转化成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 咨询提交转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]);
            }
        }
        /// <summary>
        /// 咨询提交转化成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 其他转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 其他转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 落地页转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // Landing-page rate and cost, paired like the other conversion kinds.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 落地页转化成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate and cost pairs follow the same DoublePercent/Double split.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 7日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 7日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Effective-play rate and cost for video, paired the same way.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 视频播放100%进度率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // Completed-play rate and cost for video, paired the same way.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 视频播放100%进度成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 附加创意电话按钮点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // The attached creative's phone and form rates use DoublePercent, matching ctr.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 附加创意表单按钮提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
        #endregion

        private string FormatToValue(object obj)
        {
            // ToString(format) uses the current culture, so the decimal separator follows the
            // machine's settings. For example, a comma-decimal culture turns 12.34 into "12,3%".
            return $"{MyConvert.ToDouble(obj, 0).ToString("#0.0")}%";
        }
    }
}
