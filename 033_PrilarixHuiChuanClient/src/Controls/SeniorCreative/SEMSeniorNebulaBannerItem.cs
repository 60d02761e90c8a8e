/*
 * Turns one banner creative row of a grid into display text by reading typed columns through the
 * ExGridDataItem indexer and converting each on demand. The row's identity comes from two places:
 * the account id from the database index and the creative id from the first key element, which
 * GetKey joins into the row key. Plan, group and account names fall back to empty text, and plan
 * and group ids fall back to zero, when their column holds no value. localstatus builds a
 * multi-line message from JSON-encoded error codes plus the duplicate message from repeattag.
 * Every report metric is handed to DisplayHelper's Long, Double or DoublePercent formatter.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.HuiChuan.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Control;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// Every property here is a read-only getter that recomputes its text from the current column
    /// values on each read, so a changed column shows up on the next read with no cached value to
    /// reset.
    /// </summary>
    public class SEMSeniorNebulaBannerItem : ExGridDataItem
    {
        /// <summary>
        /// Joins account id and creative id with an underscore, so account 12 with creative 345
        /// gives "12_345"; two rows share a key only if both parts match.
        /// </summary>
        public override string GetKey()
        {
            // accountid comes from DBIndex and ideaid from Key[0], so the key depends on both the
            // index and the key array being set.
            return accountid.ToString() + "_" + ideaid.ToString();
        }

        /// <summary>
        /// 本地状态
        /// </summary>
        public string localstatus
        {
            // Builds one line per stored local error code, then adds the duplicate message if
            // there is one; an empty string means there is nothing to report for this row.
            get
            {
                StringBuilder sb = new StringBuilder();
                //JSON解析本地校验错误
                var str = (string)this[SEMSeniorNebulaBannerEditor.LocalStatus];
                List<LocalStatusModel> models = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(str);
                // When deserialization gives null or an empty list, no error lines are added and
                // only the repeat tag can add to the result.
                if (models != null && models.Count > 0)
                {
                    // Lines keep the order of the JSON array, so the first stored error is shown
                    // first.
                    for (int i = 0; i < models.Count; ++i)
                    {
                        // Each code is looked up for the Site platform with an empty third
                        // argument, and AppendLine puts each message on its own line; a list with
                        // two codes gives two lines.
                        sb.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(EPlatform.Site, models[i].ErrorCode, ""));
                    }
                }
                // The duplicate message always comes after all listed errors. It is skipped when
                // repeattag returns null or empty text.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                // AppendLine ends every line with a newline, so any non-empty result ends in a
                // line break. Two codes plus a nonzero repeat tag give three lines.
                return sb.ToString();
            }
        }


        /// <summary>
        /// 重复
        /// </summary>
        public string repeattag
        {
            // Feeds the last line of localstatus. It returns null rather than empty text when the
            // row is not flagged.
            get
            {
                // A tag of zero means the row is not marked as a duplicate, and the getter returns
                // null, which localstatus skips.
                if ((int)this[SEMSeniorNebulaBannerEditor.RepeatTag] != 0)
                {
                    // A nonzero tag is itself the error code. It is read again through a long cast
                    // and looked up for the Site platform, like the codes in localstatus.
                    return QuaveNor.ErrorManager.GetErrorMessage(EPlatform.Site, (long)this[SEMSeniorNebulaBannerEditor.RepeatTag], "");
                }
                return null;
            }
        }

        /// <summary>
        /// 本地标记，相同标记修改同一系列
        /// </summary>
        public int tag
        {
            // Rows that hold the same tag value are treated as one series when edited, so this
            // number groups rows across the grid.
            get
            {
                // Read with a direct int cast and no check on Value, unlike the name and id
                // getters below, which test Value before converting.
                return (int)this[SEMSeniorNebulaBannerEditor.EditorTag];
            }
        }

        /// <summary>
        /// 账户Id
        /// </summary>
        public long accountid
        {
            get
            {
                // The account id comes from the row's database index, not from a column, so it
                // does not depend on any account column being loaded.
                return this.DBIndex.ID;
            }
        }


        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                // The account name column comes from the shared Account definition, not from the
                // banner editor columns.
                var obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // If the column is unset, the getter returns empty text, so it never returns null.
                if (obj.Value != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }


        /// <summary>
        /// 计划Id
        /// </summary>
        public long planid
        {
            get
            {
                // The plan id is read from the plan list columns, while the plan name below comes
                // from the plan editor columns.
                var obj = this[PlanList.PlanId];
                // An unset plan id column gives 0, the same number passed as the MyToLong default.
                if (obj.Value != null)
                {
                    return obj.MyToLong(0);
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
                // The plan name falls back to empty text when unset, like accountname, so this
                // getter never returns null.
                var obj = this[PlanEditor.PlanName];
                if (obj.Value != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 组Id
        /// </summary>
        public long groupid
        {
            get
            {
                // The group id follows the same pattern as planid: it reads from the group list
                // columns and gives 0 when unset.
                var obj = this[GroupList.GroupId];
                if (obj.Value != null)
                {
                    return obj.MyToLong(0);
                }
                return 0;
            }
        }

        /// <summary>
        /// 组名称
        /// </summary>
        public string groupname
        {
            get
            {
                // The group name is read from the group editor columns and gives empty text when
                // unset.
                var obj = this[GroupEditor.GroupName];
                if (obj.Value != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 创意Id
        /// </summary>
        public long ideaid
        {
            get
            {
                // The creative id is the first element of the row key, converted with a default of
                // 0. GetKey uses this value, so the key and this column stay in step.
                return this.Key[0].MyToLong(0);
            }
        }


        /// <summary>
        /// 暂停
        /// </summary>
        public string pause
        {
            get
            {
                // Pause text comes from CommonTypeManager, which receives the raw column object
                // with no prior null check.
                return QuaveNor.CommonTypeManager.GetPauseDesc(this[SEMSeniorNebulaBannerEditor.Pause]);
            }
        }

        /// <summary>
        /// 展示模式
        /// </summary>
        public string showmode
        {
            get
            {
                // Casts the stored number to EShowMode and returns its description. showMode
                // further down returns the same column as raw text instead.
                return ((EShowMode)(int)(this[SEMSeniorNebulaBannerEditor.ShowMode])).ToDesc();
            }
        }

        /// <summary>
        /// 实时创意审核状态
        /// </summary>
        public string state
        {
            get
            {
                // state stays null when the column is unset, so a missing status shows as empty
                // text instead of the description of whichever status has value 0.
                int? state = null;
                var stateobj = this[SEMSeniorNebulaBannerEditor.State];
                if (stateobj.Value != null)
                {
                    // A present value is converted with a default of 0, so only a set column
                    // reaches the enum conversion.
                    state = stateobj.MyToInt(0);
                }
                // Only a present value is cast to EIdeaStatus; a stored 2, for example, gives the
                // description of the enum member whose value is 2.
                if (state != null)
                {
                    return ((EIdeaStatus)state).ToDesc();
                }
                return "";
            }
        }

        /// <summary>
        /// 审核失败原因
        /// </summary>
        public string negativereason
        {
            get
            {
                // This and the plain text fields that follow call ToString on the column object
                // with no Value check, so what an unset column shows depends on that object's
                // ToString.
                return this[SEMSeniorNebulaBannerEditor.NegativeReason].ToString();
            }
        }

        /// <summary>
        /// 创意ID
        /// </summary>
        public string ideaId
        {
            get
            {
                // Unlike ideaid, this returns the creative id from an editor column as text, not
                // from the row key.
                return this[SEMSeniorNebulaBannerEditor.IdeaId].ToString();
            }
        }

        /// <summary>
        /// 创意样式
        /// </summary>
        public string showMode
        {
            get
            {
                // Same column as showmode, but returned as its raw stored text rather than the
                // EShowMode description.
                return this[SEMSeniorNebulaBannerEditor.ShowMode].ToString();
            }
        }

        /// <summary>
        /// 推广样式
        /// </summary>
        public string style
        {
            get
            {
                // The promotion style, size and title fields are passed through unchanged for
                // display or editing.
                return this[SEMSeniorNebulaBannerEditor.Style].ToString();
            }
        }

        /// <summary>
        /// 图片尺寸
        /// </summary>
        public string styleType
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.StyleType].ToString();
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Title].ToString();
            }
        }

        /// <summary>
        /// 展现域名
        /// </summary>
        public string showurl
        {
            get
            {
                // Display and target domains are returned as stored, with no checks on format or
                // protocol.
                return this[SEMSeniorNebulaBannerEditor.Showurl].ToString();
            }
        }

        /// <summary>
        /// 目标域名
        /// </summary>
        public string targeturl
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Targeturl].ToString();
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string desctext
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Desctext].ToString();
            }
        }

        /// <summary>
        /// 副路径1的名称
        /// </summary>
        public string subpathh1_1
        {
            get
            {
                // The three sub-path name and link pairs use matching suffixes _1, _2 and _3. Each
                // name pairs with the link that has the same number.
                return this[SEMSeniorNebulaBannerEditor.Subpathh1_1].ToString();
            }
        }

        /// <summary>
        /// 副路径1的链接
        /// </summary>
        public string subpathurl_1
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Subpathurl_1].ToString();
            }
        }

        /// <summary>
        /// 副路径2的名称
        /// </summary>
        public string subpathh1_2
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Subpathh1_2].ToString();
            }
        }

        /// <summary>
        /// 副路径2的链接
        /// </summary>
        public string subpathurl_2
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Subpathurl_2].ToString();
            }
        }

        /// <summary>
        /// 副路径3的名称
        /// </summary>
        public string subpathh1_3
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Subpathh1_3].ToString();
            }
        }

        /// <summary>
        /// 副路径3的链接
        /// </summary>
        public string subpathurl_3
        {
            get
            {
                return this[SEMSeniorNebulaBannerEditor.Subpathurl_3].ToString();
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        public string picimg
        {
            get
            {
                // The picture field is returned as its stored text; this getter does not load or
                // check any image.
                return this[SEMSeniorNebulaBannerEditor.Picimg].ToString();
            }
        }

		/// <summary>
		/// 展现
		/// </summary>
		public string display
        {
            get
            {
                // Count metrics are read through a long? cast, so a missing metric reaches
                // DisplayHelper.Long as null and that helper decides how to show it.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Clicks follow the same long? path as display. Every count below uses this
                // pattern with a different IdeaReportStatis column.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Money values use the Double formatter through a double? cast, unlike counts,
                // which use Long.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // The CTR value is handed over unchanged. Any scaling or percent sign is added
                // inside DoublePercent, and the other rate columns follow the same path.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // Average click price and cost per thousand displays are both amounts, so they use
                // Double rather than the percent formatter.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
            }
        }
        /// <summary>
        /// 千次展现消费
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
            }
        }
        /// <summary>
        /// 深度转化量
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // The deep and plain conversion counts are separate columns, and each is formatted
                // as a whole number.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]);
            }
        }
        /// <summary>
        /// 转化量
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]);
            }
        }
        /// <summary>
        /// 下载量
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }
        /// <summary>
        /// 下载完成量
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]);
            }
        }
        /// <summary>
        /// 激活量
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// 注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The Api-suffixed counts read different columns from the similarly named counts
                // further down; for example, AddToCartApi_conversion here and AddToCart_conversion
                // later are separate values.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        /// <summary>
        /// 添加到购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }
        /// <summary>
        /// 购买量
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }
        /// <summary>
        /// 激活
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]);
            }
        }
        /// <summary>
        /// 浏览内容
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]);
            }
        }
        /// <summary>
        /// 发起注册
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]);
            }
        }
        /// <summary>
        /// 有效询单
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }
        /// <summary>
        /// 拨打电话
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]);
            }
        }
        /// <summary>
        /// 下载APP
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]);
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                // A separate column from addtocartapi_conversion, even though the two labels
                // describe a similar action.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]);
            }
        }
        /// <summary>
        /// 添加到心愿单
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }
        /// <summary>
        /// 开始结算
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }
        /// <summary>
        /// 购买
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 注册
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                // Reads CompleteRegistration_conversion, a column separate from
                // CompleteRegistrationApi_conversion above.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }
        /// <summary>
        /// 咨询
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]);
            }
        }
        /// <summary>
        /// 其他
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// 预约试驾
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The scheme count, phone clicks and form submits are whole numbers and use the
                // Long formatter.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// 拨打电话
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// 表单提交
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// 七日消费
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // This seven-day spend figure goes through the long? cast and the Long formatter,
                // unlike cost, which uses double? and Double.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 七转化
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 七日花费状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // State columns such as this one and daycoststate are shown as plain numbers
                // through Long, not as enum descriptions.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 七日深度转化量
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 日预算状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                // The daily budget state is also shown as its stored number.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// 验收金额
        /// </summary>
        public string acceptamount
        {
            get
            {
                // The accepted amount is a money value and uses Double.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// 广告是否已付费
        /// </summary>
        public string paidstate
        {
            get
            {
                // The paid state is shown as a number through Long rather than as a yes or no
                // label.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
            }
        }
        /// <summary>
        /// 付费金额
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]);
            }
        }
        /// <summary>
        /// 付费比例
        /// </summary>
        public string paidrate
        {
            get
            {
                // The paid rate is formatted with Double, not DoublePercent, so it is not scaled
                // or shown with a percent sign the way the cvr columns are.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// 视频播放量
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Video play counts, including each progress checkpoint from 25% to 100%, are
                // whole numbers and use Long.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
            }
        }
        /// <summary>
        /// 有效视频播放量
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// 视频 25%进度播放量
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }
        /// <summary>
        /// 视频 50%进度播放量
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }
        /// <summary>
        /// 视频 75%进度播放量
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }
        /// <summary>
        /// 视频 90%进度播放量
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }
        /// <summary>
        /// 视频 100%进度播放量
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// 视频播放转化率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // The video view conversion rate is a rate, so it uses DoublePercent.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// 绑定转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here on, each conversion type comes as a pair: a rate shown with
                // DoublePercent and a cost per action shown with Double. The binding pair is the
                // first.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// 转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // The binding CPA is a cost value, so it uses Double even though it sits next to a
                // rate.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// 下载量转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The download-create pair mirrors the binding pair: the cvr column goes to
                // DoublePercent and the cpa column goes to Double.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }
        /// <summary>
        /// 下载量转化成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }
        /// <summary>
        /// 下载完成量转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]);
            }
        }
        /// <summary>
        /// 下载完成量成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// 激活量转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]);
            }
        }
        /// <summary>
        /// 激活量成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// 注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // The Api registration pair reads its own cvr and cpa columns, separate from the
                // completeregistration pair further down.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        /// <summary>
        /// 注册成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        /// <summary>
        /// 加购转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }
        /// <summary>
        /// 加购转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }
        /// <summary>
        /// 购买量转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }
        /// <summary>
        /// 购买量成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// 激活转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]);
            }
        }
        /// <summary>
        /// 激活成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]);
            }
        }
        /// <summary>
        /// 浏览内容转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// 浏览内容成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// 发起注册转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                // The search pair follows the rate and cost split: DoublePercent for cvr and
                // Double for cpa.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]);
            }
        }
        /// <summary>
        /// 发起注册转化成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]);
            }
        }
        /// <summary>
        /// 有效询单转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }
        /// <summary>
        /// 有效询单成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// 拨打电话转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]);
            }
        }
        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]);
            }
        }
        /// <summary>
        /// 下载APP转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]);
            }
        }
        /// <summary>
        /// 下载APP成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]);
            }
        }
        /// <summary>
        /// 加入购物车转化率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                // The add-to-cart rate reads AddToCart_cvr, a column separate from
                // AddToCartApi_cvr above.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]);
            }
        }
        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]);
            }
        }
        /// <summary>
        /// 添加到心愿单转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }
        /// <summary>
        /// 添加到心愿单成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// 开始结算转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }
        /// <summary>
        /// 开始结算成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }
        /// <summary>
        /// 购买转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]);
            }
        }
        /// <summary>
        /// 购买成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 注册转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // Reads CompleteRegistration_cvr, separate from CompleteRegistrationApi_cvr,
                // although both use the same registration label.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }
        /// <summary>
        /// 注册成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// 咨询转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]);
            }
        }
        /// <summary>
        /// 咨询成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// 其他转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]);
            }
        }
        /// <summary>
        /// 其他成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// 预约试驾转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // The scheme rate and cost pair goes with the scheme_schemenum count above and
                // follows the same formatter split.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]);
            }
        }
        /// <summary>
        /// 预约试驾成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// 七日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // Seven-day rates use DoublePercent, while seven-day costs use Double, matching
                // the daily pairs above.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 七日转化量成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// 七日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 七日深度转化量成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// 有效播放转化率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Effective video play and finished play each have their own rate and cost
                // columns, formatted like the other pairs.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// 完成播放转化率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 完成播放成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// 拨打电话按钮点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Button click rates for the attached creative are rates, so they use
                // DoublePercent like ctr.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// 表单提交按钮点击率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The form button click rate reads AttachCreative_formCtr. It pairs with the
                // attachcreative_formsubmit count above and uses the same percent formatter as the
                // phone rate.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
