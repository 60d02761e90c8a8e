/*
 * Wraps one grid row of creative data so a grid can bind to it through lowercase properties that
 * return strings or numbers. Most properties read one column of the row through the inherited
 * indexer. They use column definitions from editor, list and report-statistics classes and turn
 * the raw cell into display text or a number. Identity comes from the row's DBIndex and Key rather
 * than from cells: accountid and ideaid both feed GetKey. The status text in localstatus joins
 * ErrorManager messages for each stored local status entry with the repeattag message. Missing
 * names show "-", missing ids show 0, and report metrics go to DisplayHelper.Long, Double or
 * DoublePercent according to the kind of figure.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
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
    /// Each instance stands for one creative row. The base ExGridDataItem supplies the indexer,
    /// DBIndex and Key that the properties read. No property stores a value of its own, so every
    /// get recomputes its result from the current cells.
    /// </summary>
    public class SEMSeniorAtlasItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by writing accountid and ideaid as text side by side with
        /// nothing between them. For example, account 1001 with idea 2002 gives "10012002". Both
        /// parts come from DBIndex and Key, not from column cells, so editing column values does
        /// not feed into this key.
        /// </summary>
        public override string GetKey()
        {
            return this.accountid.ToString() + "" + this.ideaid.ToString();
        }

        /// <summary>
        /// Builds multi-line status text for the row: one line for each stored local status entry,
        /// followed by the repeattag message if there is one. The result is an empty string when
        /// the list is null or empty and repeattag is null or empty.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder message = new StringBuilder();
                // The LocalStatus cell is cast to string and parsed by MyJson.Deserialize as a
                // JSON array of LocalStatusModel. The following check treats a null result and an
                // empty list the same way: neither adds a line.
                var localstatus = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)this[SEMSeniorAtlasEditor.LocalStatus]);
                if (localstatus != null && localstatus.Count > 0)
                {
                    // Each entry's ErrorCode is looked up for the 巨量引擎 platform with an empty
                    // third argument. AppendLine ends every message with a newline, so two entries
                    // give two lines in list order.
                    for (int i = 0; i < localstatus.Count; i++)
                    {
                        message.AppendLine(ErrorManager.GetErrorMessage(EPlatform.巨量引擎, localstatus[i].ErrorCode, ""));
                    }
                }
                // repeattag is evaluated here and again on the next line, and each evaluation
                // re-reads the RepeatTag cell. A null result adds nothing, because the zero case
                // in repeattag returns null.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    message.AppendLine(repeattag);
                }
                // Example: two stored entries and a nonzero RepeatTag give three
                // newline-terminated lines, with the two entry messages first and the repeat
                // message last.
                return message.ToString();
            }
        }

        /// <summary>
        /// 位运算 10001 具体请参见VolcengineEditor.RepeatTag说明
        /// </summary>
        public string repeattag
        {
            // A zero in the RepeatTag cell means there is no message and returns null. Any other
            // value is looked up as a code through ErrorManager for the same platform that
            // localstatus uses.
            get
            {
                // The cell is converted to int for the zero test and then to long for the lookup,
                // so the cell's value must support both conversions.
                if ((int)this[SEMSeniorAtlasEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.巨量引擎, (long)this[SEMSeniorAtlasEditor.RepeatTag], "");
                }
                return null;
            }
        }

        /// <summary>
        /// 操作状态 1:修改bid 2:修改日限额 3:修改总限额 4:状态 5:新建 9:复制 10:出价上限出价 14:前置达人匹配 15:创编包审计 17:广告出价（诊断） 18:创意状态（诊断） 19:转化目标（诊断） 20:创意替换（诊断） 21:速推广 22:修改标的定向
        /// </summary>
        public int tag
        {
            // Returns the EditorTag cell converted to int without mapping it. Callers compare it
            // against the operation codes listed in the summary.
            get
            {
                return (int)this[SEMSeniorAtlasEditor.EditorTag];
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            get
            {
                // Taken from the row's DBIndex rather than from a column cell. GetKey places it
                // before the idea id.
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// Display name of the account, read from the fully qualified Account.AccountName column.
        /// </summary>
        public string accountname
        {
            get
            {
                // A null cell value is shown as "-". Any other value is shown through the cell's
                // ToString, which avoids a blank name column.
                if (this[Prilarix.Data.V3.HuiChuan.Account.AccountName].Value != null)
                {
                    return this[Prilarix.Data.V3.HuiChuan.Account.AccountName].ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long planid
        {
            // Plan id as a number for the row, read from the PlanList.PlanId column.
            get
            {
                // The cell is read once into value, so the null test and the conversion see the
                // same cell.
                var value = this[PlanList.PlanId];
                if (value.Value != null)
                {
                    return MyConvert.ToLong(value);
                }
                // A null PlanId cell gives 0, so callers get 0 both for a missing plan cell and
                // for a stored zero.
                return 0;
            }
        }

        /// <summary>
        /// The plan name comes from the PlanEditor.PlanName column, while planid reads
        /// PlanList.PlanId.
        /// </summary>
        public string planname
        {
            get
            {
                // Same placeholder rule as accountname: a null value shows "-", anything else
                // shows the cell's ToString text.
                if (this[PlanEditor.PlanName].Value != null)
                {
                    return this[PlanEditor.PlanName].ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// 广告组ID//AdgroupId
        /// </summary>
        public long groupid
        {
            get
            {
                // Same pattern as planid: the GroupList.GroupId cell is converted with
                // MyConvert.ToLong, and a null value gives 0.
                var value = this[GroupList.GroupId];
                if (value.Value != null)
                {
                    return MyConvert.ToLong(value);
                }
                return 0;
            }
        }

        /// <summary>
        /// The group name comes from the GroupEditor.GroupName column, while groupid reads
        /// GroupList.GroupId.
        /// </summary>
        public string groupname
        {
            get
            {
                // A null GroupName value shows "-", anything else shows the cell's ToString text.
                if (this[GroupEditor.GroupName].Value != null)
                {
                    return this[GroupEditor.GroupName].ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// 广告ID
        /// </summary>
        public long ideaid
        {
            get
            {
                // The idea id is the first element of the row's Key, converted with
                // MyConvert.ToLong. GetKey appends it after accountid, so rows whose Keys differ
                // in the first element get different row keys within one account.
                return MyConvert.ToLong(this.Key[0]);
            }
        }

        /// <summary>
        /// 操作状态 IdeaStatus.DELETE(删除)
        /// </summary>
        public string pause
        {
            get
            {
                // The raw Pause cell is handed to CommonTypeManager.GetPauseDesc, which supplies
                // the display text. No conversion happens here.
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorAtlasEditor.Pause]);
            }
        }

        /// <summary>
        ///展示形式
        /// </summary>
        public string showmode
        {
            get
            {
                // The ShowMode cell is converted to int and then cast to EShowMode, whose ToDesc
                // gives the text. The cell must hold a value convertible to int.
                return ((EShowMode)(int)this[SEMSeniorAtlasEditor.ShowMode]).ToDesc();
            }
        }

        public string state
        {
            get
            {
                // value stays null when the State cell is null, and that case returns "-".
                int? value = null;
                var tempvalue = this[SEMSeniorAtlasEditor.State];
                if (tempvalue.Value != null)
                {
                    value = MyConvert.ToInt(tempvalue);
                }
                // Otherwise the int from MyConvert.ToInt is cast to the aliased EIdeaStatus and
                // described with ToDesc. For example, a cell holding 1 is shown as the description
                // of (EIdeaStatus)1.
                if (value != null)
                {
                    return ((EIdeaStatus)value).ToDesc();
                }
                return "-";
            }
        }

        /// <summary>
        /// (创意否决原因)计划状态下的盟广告审核状态
        /// </summary>
        public string negativereason
        {
            get
            {
                // Returns the cell's ToString text directly. Unlike the name properties, there is
                // no "-" placeholder.
                return this[SEMSeniorAtlasEditor.NegativeReason].ToString();
            }
        }

        /// <summary>
        /// 构件样式 1.单条 2.叠加 3.幻灯片 4.表单 5.基础素材形式 6.沉浸式短视频 7.目标广告视频 8.效果通率小图图文 9.资讯带动互动 10.应用下载大图图文 11.应用下载大图视频 12.根据营销目标推荐的创意样式
        /// </summary>
        public string style
        {
            get
            {
                // The style code is returned as the cell's ToString text. The numbered styles in
                // the summary are not translated into names here.
                return this[SEMSeniorAtlasEditor.Style].ToString();
            }
        }

        /// <summary>
        /// 构件中素更改时间(盟广告构建样式类型 1.原生 2.关键词 3.搜索小词)
        /// </summary>
        public string styletype
        {
            get
            {
                // Returns the StyleType cell's ToString text. The type codes in the summary stay
                // as raw text.
                return this[SEMSeniorAtlasEditor.StyleType].ToString();
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get
            {
                // Title text exactly as the cell's ToString gives it.
                return this[SEMSeniorAtlasEditor.Title].ToString();
            }
        }

        /// <summary>
        /// 描述文案
        /// </summary>
        public string desctext
        {
            get
            {
                // Description text exactly as the cell's ToString gives it.
                return this[SEMSeniorAtlasEditor.Desctext].ToString();
            }
        }

        /// <summary>
        /// 样式关键词，多个通过,号隔开
        /// </summary>
        public string showurl
        {
            get
            {
                // The comma-separated keywords come back as one string. Splitting on "," is left
                // to the caller.
                return this[SEMSeniorAtlasEditor.Showurl].ToString();
            }
        }

        /// <summary>
        /// 目标页
        /// </summary>
        public string targeturl
        {
            get
            {
                // Target page text from the Targeturl cell, returned unchanged.
                return this[SEMSeniorAtlasEditor.Targeturl].ToString();
            }
        }

        /// <summary>
        /// 原生模板图片 实际为第一张图片ID,图片为多张时判断
        /// </summary>
        public string pic1img
        {
            get
            {
                // Only the image id text stored in Pic1img is returned. No image is loaded or
                // resolved here.
                return this[SEMSeniorAtlasEditor.Pic1img].ToString();
            }
        }

        /// <summary>
        /// 图片ID
        /// </summary>
        public string pic2img
        {
            get
            {
                // Same as pic1img, for the Pic2img column.
                return this[SEMSeniorAtlasEditor.Pic2img].ToString();
            }
        }

        public string pic3img
        {
            get
            {
                // Same as pic1img, for the Pic3img column.
                return this[SEMSeniorAtlasEditor.Pic3img].ToString();
            }
        }

        /// <summary>
        /// 曝光量
        /// </summary>
        public string display
        {
            // The report metrics from here on read IdeaReportStatis columns and pass formatting to
            // DisplayHelper. Counts use Long, amounts and per-unit costs use Double, and rates use
            // DoublePercent.
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击量
        /// </summary>
        public string click
        {
            get
            {
                // A count, so it goes through DisplayHelper.Long like display.
                return DisplayHelper.Long(this[IdeaReportStatis.Click]);
            }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string cost
        {
            get
            {
                // Cost is an amount, so it goes through Double rather than Long.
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
                // CTR is a rate, so it uses DoublePercent. Any percent scaling or sign is decided
                // inside DisplayHelper, not here.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]);
            }
        }

        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // Average cost per click is a per-unit amount and uses Double.
                return DisplayHelper.Double(this[IdeaReportStatis.CPC]);
            }
        }

        /// <summary>
        /// 千次展现消费
        /// </summary>
        public string cpm
        {
            get
            {
                // Cost per thousand impressions also uses Double.
                return DisplayHelper.Double(this[IdeaReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 转化数
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // The conversion counts that follow all use DisplayHelper.Long, each reading the
                // IdeaReportStatis column that matches the property name.
                return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 激活转化数
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 下载转化数
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // Download conversion counts are split across DownloadCreate_conversion,
                // Downloaded_conversion and Download_conversion, and each property reads exactly
                // one of these columns.
                return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 下载完成数
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 应用激活数
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 新增注册数
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The Api-suffixed count columns, such as CompleteRegistrationApi_conversion, are
                // kept apart from the plain ones, such as CompleteRegistration_conversion, which
                // is read further down.
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 添加到购物车量
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 销售数
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次日应用打开数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 查看次数
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 应用内搜索量
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 提交表单数
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 点击拨打电话按钮量
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载开始量
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 添加到购物车量
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                // Reads AddToCart_conversion, which is separate from the AddToCartApi_conversion
                // column read by addtocartapi_conversion.
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 添加到心愿单量
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 点击购买量
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 销售量
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 完成注册量
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 点击咨询量
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其它深度转化
        /// </summary>
        public string other_conversion
        {
            get
            {
                // Catch-all count column, formatted with Long like the other counts.
                return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 广告组件/母方案快应用完成数
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // Count from the Scheme_schemeNum column, formatted with Long.
                return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 打开创意预览页电话点击数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // The attachcreative counts read AttachCreative_phoneClick and
                // AttachCreative_formSubmit. Their matching rates come at the end of the class.
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 打开创意预览页表单提交数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 7日内消耗
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // The seven-day consumption column goes through DisplayHelper.Long, so it is
                // formatted with the count formatter, not with Double like cost.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 7日内转化数
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 7日状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // This state column goes through DisplayHelper.Long, so it is shown as a number,
                // not as a described status like state.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 7日内深度转化数
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 24日状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                // Same numeric formatting as sevendaycoststate, for the DayCostState column.
                return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 创意消耗
        /// </summary>
        public string acceptamount
        {
            get
            {
                // An amount, so it uses Double.
                return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 创意状态
        /// </summary>
        public string paidstate
        {
            get
            {
                // Shown as a number through DisplayHelper.Long, not through an enum description
                // like state.
                return DisplayHelper.Long(this[IdeaReportStatis.PaidState]);
            }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public string amount
        {
            get
            {
                // Amount column formatted with Double.
                return DisplayHelper.Double(this[IdeaReportStatis.Amount]);
            }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string paidrate
        {
            get
            {
                // PaidRate is formatted by Double, like an amount, not by DoublePercent as the
                // _cvr rates are.
                return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频播放数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // The video counts that follow all use Long, from total plays through the 25, 50,
                // 75, 90 and 100 percent play counts.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 视频效果播放（2s）数
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 视频25%播放数
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 视频50%播放数
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 视频75%播放数
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 视频90%播放数
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 视频100%播放数
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放时长（7s）播放率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // A rate, so it uses DoublePercent even though the video counts around it use
                // Long.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 激活转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here each conversion type has a pair: a _cvr rate formatted with
                // DoublePercent and a _cpa cost formatted with Double, each reading the
                // IdeaReportStatis column of the same name.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 激活转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // The cost half of the binding pair uses Double.
                return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // Rate half of the deep binding pair.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 下载创建转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The download pairs repeat the split seen in the counts: DownloadCreate,
                // Downloaded and Download each have their own _cvr and _cpa columns.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 下载有效获取成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 应用安装完成转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 应用安装完成转化成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 应用激活转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 应用激活转化成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 新增注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // The Api-suffixed pairs read columns separate from the plain
                // CompleteRegistration, AddToCart and Purchase pairs further down.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 新增注册转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 添加到购物车转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 添加到购物车转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 销售转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 销售转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日应用打开率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                // Rate half of the retained pair. retained_cpa below is its cost half.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日应用打开成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 查看转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 查看转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 应用内搜索转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 应用内搜索转化成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 提交表单转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 提交表单转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 拨打电话率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 下载开始率
        /// </summary>
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 下载开始成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]);
            }
        }

        public string addtocart_cvr
        {
            get
            {
                // Plain add-to-cart rate, read from AddToCart_cvr rather than AddToCartApi_cvr.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]);
            }
        }

        public string addtocart_cpa
        {
            get
            {
                // Plain add-to-cart cost, read from AddToCart_cpa and formatted with Double.
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]);
            }
        }

        public string addtowishlist_cvr
        {
            get
            {
                // Wishlist rate through DoublePercent.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }

        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }

        public string initiatecheckout_cvr
        {
            get
            {
                // Checkout rate through DoublePercent. initiatecheckout_cpa below gives the
                // matching cost.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }

        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }

        public string purchase_cvr
        {
            get
            {
                // Plain purchase rate, separate from purchaseapi_cvr.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]);
            }
        }

        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]);
            }
        }

        public string completeregistration_cvr
        {
            get
            {
                // Plain registration rate, separate from completeregistrationapi_cvr.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }

        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }

        public string consult_cvr
        {
            get
            {
                // Consult rate through DoublePercent. consult_cpa below gives the cost.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]);
            }
        }

        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]);
            }
        }

        public string other_cvr
        {
            get
            {
                // Rate for the catch-all conversion column. other_cpa below gives its cost.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]);
            }
        }

        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 广告组件/母方案快应用完成率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // Scheme rate through DoublePercent, paired with scheme_cpa through Double.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 广告组件/母方案快应用完成成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7日内转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day figures also come as rate and cost pairs: SevenDayCvr with
                // SevenDayCpa, and SevenDayDeepCvr with SevenDayDeepCpa.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 7日内转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 7日内深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // Seven-day deep rate, formatted as a percent rate.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 7日内深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 视频效果播放（2s）播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Rate half of the two-second effective play pair.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 视频效果播放（2s）播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 视频完成播放率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // Finished-play rate. video_finishplaycpa below gives its cost.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 视频完成播放成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 打开创意预览页电话点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Phone click rate for the attachcreative group, the rate counterpart of
                // attachcreative_phoneclick.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 打开创意预览页表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // Form submit rate for the attachcreative group, the rate counterpart of
                // attachcreative_formsubmit, also formatted with DoublePercent.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
