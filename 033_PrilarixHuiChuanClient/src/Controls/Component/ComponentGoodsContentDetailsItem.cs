/*
 * Presents one row of a goods-content component grid: identity, editable component fields and
 * report statistics are all read through the inherited indexer and turned into strings for
 * display. The row key joins the account id, taken from DBIndex, with the component id, taken from
 * the first element of Key, so both must be set before GetKey or either id property is read. Plain
 * text fields pass through ToString, while upload status, bind level, status and pause are decoded
 * from JSON, enums or helper lookups. The report columns compute nothing themselves; each hands a
 * stored statistic to a DisplayHelper method. Nothing is cached, so every property read goes back
 * to the indexer.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Every public property here is a get-only value computed on demand from the row's stored
    /// fields. One object mixes fields named on ComponentGoodsContentDetailsEditor with fields
    /// named on ComponentReportStatis.
    /// </summary>
    public class ComponentGoodsContentDetailsItem : ExGridDataItem
	{
        /// <summary>
        /// Builds the row's identity as account id, an underscore, then component id. For example,
        /// account 1001 and component 55 give "1001_55", so two rows share a key only when both ids
        /// match.
        /// </summary>
        public override string GetKey()
        {
            // The underscore keeps pairs distinct when the digits would otherwise run together: 1
            // and 23 give "1_23" and 12 and 3 give "12_3", rather than both giving "123".
            return accountid.ToString() + "_" + componentid.ToString();
        }

        /// <summary>
        /// 上传状态
        /// </summary>
        public string localstatus
		{
			get
			{
                // Collects one line per upload status entry; if there are no entries the builder
                // stays empty and the property yields an empty string.
                StringBuilder strdetail = new StringBuilder();
                // The LocalStatus field holds a JSON array of LocalStatusModel objects, and it is
                // deserialized afresh on every read of this property.
                List<LocalStatusModel> localStatuslist = MyJson.Deserialize<List<LocalStatusModel>>(this[ComponentGoodsContentDetailsEditor.LocalStatus]);
                // A null result and an empty array both skip the loop and fall through to the
                // empty string.
                if (localStatuslist != null && localStatuslist.Count > 0)
                {
                    for (int i = 0; i < localStatuslist.Count; i++)
                    {
                        // Each entry's ErrorCode is turned into a message for the Huichuan
                        // platform, with an empty string as the last argument. AppendLine puts a
                        // line break after every message, including the last, so two entries
                        // produce two lines followed by a trailing newline.
                        strdetail.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Huichuan, localStatuslist[i].ErrorCode, ""));
                    }
                }
                // Messages keep the order of the JSON array.
                return strdetail.ToString();
			}
		}

        /// <summary>
        /// Tag
        /// </summary>
        public int tag
        {
            get
            {
                // The stored tag value goes through an explicit int cast, so the field must hold
                // something that cast accepts; no MyConvert helper is used here.
                return (int)this[ComponentGoodsContentDetailsEditor.EditorTag];
            }
        }

        /// <summary>
		/// 商家账户ID
		/// </summary>
		public long accountid
		{
			get
			{
                // The account id comes from the row's DBIndex rather than from a stored column,
                // and GetKey uses it as the first half of the key.
                return this.DBIndex.ID;
            }
		}

		/// <summary>
		/// 商家账号
		/// </summary>
		public string accountname
		{
			get
			{
				// The account name field belongs to HuiChuan.Account rather than to the component
				// editor, so this row carries account data alongside component data.
				object objaccountname = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
				if (objaccountname != null)
				{
					return objaccountname.ToString();
				}
				// A missing account name shows as an empty string rather than null.
				return "";
			}
		}

        /// <summary>
        /// 组件ID
        /// </summary>
        public long componentid
        {
            get
            {
                // The component id is the first element of Key, converted with MyConvert.ToLong.
                // GetKey uses it as the second half of the row key.
                return MyConvert.ToLong(this.Key[0]);
            }
        }

        /// <summary>
        /// 按钮 1文字
        /// </summary>
        public string text_text_1
        {
            get
            {
                // Button texts and links are returned as the stored value's ToString, with no
                // decoding or substitution.
                return this[ComponentGoodsContentDetailsEditor.Text_text_1].ToString();
            }
        }


        /// <summary>
        /// 按钮 2文字
        /// </summary>
        public string text_text_2
        {
            get
            {
                // This follows the same pattern as the first button text. The four text, two link
                // and four image properties differ only in which editor field they read.
                return this[ComponentGoodsContentDetailsEditor.Text_text_2].ToString();
            }
        }

        /// <summary>
        /// 按钮 1链接
        /// </summary>
        public string url_link_1
        {
            get
            {
                return this[ComponentGoodsContentDetailsEditor.Url_link_1].ToString();
            }
        }


        /// <summary>
        /// 按钮 3文字
        /// </summary>
        public string text_text_3
        {
            get
            {
                return this[ComponentGoodsContentDetailsEditor.Text_text_3].ToString();
            }
        }

        /// <summary>
        /// 按钮 4文字
        /// </summary>
        public string text_text_4
        {
            get
            {
                // Buttons 3 and 4 have text properties but no link properties; only buttons 1 and
                // 2 have url_link members here.
                return this[ComponentGoodsContentDetailsEditor.Text_text_4].ToString();
            }
        }

        /// <summary>
        /// 按钮 2链接
        /// </summary>
        public string url_link_2
        {
            get
            {
                return this[ComponentGoodsContentDetailsEditor.Url_link_2].ToString();
            }
        }


        /// <summary>
        /// 图片1 url
        /// </summary>
        public string image_url_picture_1
        {
            get
            {
                // Image fields come in url and id pairs for each of two pictures. The two members
                // of a pair are read from separate fields, and nothing here checks that they
                // belong together.
                return this[ComponentGoodsContentDetailsEditor.Image_url_picture_1].ToString();
            }
        }


        /// <summary>
        /// 图片1 ID
        /// </summary>
        public string image_id_picture_1
        {
            get
            {
                return this[ComponentGoodsContentDetailsEditor.Image_id_picture_1].ToString();
            }
        }


        /// <summary>
        /// 图片2 url
        /// </summary>
        public string image_url_picture_2
        {
            get
            {
                return this[ComponentGoodsContentDetailsEditor.Image_url_picture_2].ToString();
            }
        }


        /// <summary>
        /// 图片2 ID
        /// </summary>
        public string image_id_picture_2
        {
            get
            {
                return this[ComponentGoodsContentDetailsEditor.Image_id_picture_2].ToString();
            }
        }

        /// <summary>
        /// 绑定层级
        /// </summary>
		public string componentlevel
        {
            get
            {
                object objvalue = this[ComponentGoodsContentDetailsEditor.ComponentLevel];
                // Only a null value short-circuits to an empty cell. Any other value goes on to
                // MyConvert.ToInt and the enum cast.
                if (objvalue == null) return "";

                // Casting an int to EComponentBindLevel does no range check, so a number outside
                // the enum's members still yields an enum value and reaches the final branch.
                EComponentBindLevel item = (EComponentBindLevel)MyConvert.ToInt(objvalue);                
                // The bound ids are parsed from the componentbindings JSON before the branch,
                // although only the last branch uses their count. For example, "[11,12,13]" gives
                // three ids.
                List<long> ids = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());
                // There are three outcomes. 账户 returns just the label from GetAttachBinderData,
                // and 空 returns Constant.UnknowShow. Every other level returns the id count, the
                // character 个 and the label, so three bound ids at such a level read as "3个"
                // followed by that level's label.
                if (item == EComponentBindLevel.账户)
                {
                    return item.GetAttachBinderData();
                }
                else if (item == EComponentBindLevel.空)
                    return Constant.UnknowShow;
                else return $"{ids.Count}个{item.GetAttachBinderData()}";
            }
        }

        public string componentbindings
        {
            get
            {
                // Returns the raw JSON text of the bound ids, which componentlevel parses. An
                // absent value becomes an empty string, so callers always get text rather than
                // null.
                object objvalue = this[ComponentGoodsContentDetailsEditor.ComponentBindings];
                if (objvalue != null)
                {
                    return objvalue.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
		public string status
        {
            get
            {
                // The nullable type lets a missing status be told apart from a status whose number
                // is zero.
                int? itemstatus = null;
                var objstatus = this[ComponentGoodsContentDetailsEditor.Status];
                // The inner Value is checked for both null and DBNull, since an empty field can
                // hold either one.
                if (objstatus.Value != null && !objstatus.Value.Equals(DBNull.Value))
                {
                    // The wrapper is cast to string before MyConvert.ToInt, so the stored status
                    // is treated as text; for example, "1" becomes 1.
                    itemstatus = MyConvert.ToInt((string)objstatus);//status可能为空
                }
                if (itemstatus != null)
                {
                    // The number is cast to EComponentStatus and that member's description is
                    // shown. For example, a stored "1" displays the description of the member
                    // whose value is 1.
                    return ((EComponentStatus)itemstatus.Value).ToDesc();
                }
                // A missing status gives an empty cell.
                return "";
            }
        }

        public string pause
        {
            get
            {
                // Pause text is left entirely to CommonTypeManager.GetPauseDesc, which receives
                // the raw field value, so an empty field is handled however that helper handles
                // it.
                return CommonTypeManager.GetPauseDesc(this[ComponentGoodsContentDetailsEditor.Pause]);
            }
        }

        /// <summary>
        /// 曝光量
        /// </summary>
        public string display
        {
            get
            {
                // From here to the end, every column reads a ComponentReportStatis field and only
                // formats it, using DisplayHelper.Long, DisplayHelper.Double or
                // DisplayHelper.DoublePercent depending on the column.
                return DisplayHelper.Long(this[ComponentReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击量
        /// </summary>
        public string click
        {
            get
            {
                // Click count, formatted like display. The ctr and cpc columns further down read
                // their own stored fields rather than dividing this value.
                return DisplayHelper.Long(this[ComponentReportStatis.Click]);
            }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string cost
        {
            get
            {
                // Spend is formatted with DisplayHelper.Double, the same helper used for the
                // per-unit cost columns below.
                return DisplayHelper.Double(this[ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率(CTR) 点击量/曝光量
        /// </summary>
        public string ctr
        {
            get
            {
                // The rate is read from the stored CTR field, not computed from click and display.
                // It therefore shows whatever the statistics source stored, and no division
                // happens here even when exposures are zero.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CTR]);
            }
        }

        /// <summary>
        /// 平均点击成本 消耗/点击量
        /// </summary>
        public string cpc
        {
            get
            {
                // Stored CPC, formatted as an amount. The cost-over-clicks formula in the summary
                // is not evaluated here, so a row with zero clicks involves no division.
                return DisplayHelper.Double(this[ComponentReportStatis.CPC]);
            }
        }

        /// <summary>
        /// 平均千次曝光消耗 消耗/曝光量*1000
        /// </summary>
        public string cpm
        {
            get
            {
                // Stored CPM, read and formatted like cpc. The per-thousand scaling in the summary
                // is already part of the stored value, not applied in this getter.
                return DisplayHelper.Double(this[ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度转化量
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // Deep conversion count. Its rate and cost appear later as deepbindingcvr and
                // deepbindingcpa, each read from its own field.
                return DisplayHelper.Long(this[ComponentReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 转化量
        /// </summary>
        public string bindingconversion
        {
            get
            {
                // Conversion count. bindingcvr and bindingcpa further down are its stored rate and
                // cost.
                return DisplayHelper.Long(this[ComponentReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 落地页创建表单提交按钮点击数
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // From here, each *_conversion column from downloadcreate through other is a count
                // for one conversion type. Each has a matching *_cvr and *_cpa pair further down.
                return DisplayHelper.Long(this[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 表单重复提交次数
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活次数
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 下单数
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 落地页创建表单公开组件配置提交按钮点击数
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // Reads AddToCartApi_conversion, which is a separate field from the
                // AddToCart_conversion read by addtocart_conversion further down.
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 支付数
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }


        /// <summary>
        /// 次日表单提交数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 次日表单重复提交数
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                // Like retained_conversion, this is a next-day count read as stored.
                return DisplayHelper.Long(this[ComponentReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 表单提交按钮点击数
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 表单提交成功数
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.FormSubmit_conversion]);
            }
        }


        /// <summary>
        /// 落地页下载-拨号
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载数
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 有效表单提交数
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 收藏数
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 咨询数
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 订单数
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 注册数
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 意向提交数
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 自定义转化数
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 创意加载次数
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // Scheme load count. scheme_cvr and scheme_cpa further down carry its rate and
                // cost.
                return DisplayHelper.Long(this[ComponentReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 组合拨打
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // Combined-creative phone clicks. attachcreative_phonectr near the end holds the
                // matching click rate.
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 组合表单
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                // Combined-creative form submissions, paired with attachcreative_formctr at the
                // end.
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }


        /// <summary>
        /// 7日总花费
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // This seven-day spend and the seven-day counts below all pass through
                // DisplayHelper.Long. sevendaycvr, sevendaycpa and the deep variants further down
                // use the percent and amount helpers instead.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 7日转化数
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 跳转状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // State values such as this one and daycoststate are formatted as plain numbers
                // with DisplayHelper.Long, not decoded into text.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 7日深度转化单数
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 当日跳转状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 结算广告主金额
        /// </summary>
        public string acceptamount
        {
            get
            {
                // Settled amount, formatted as an amount with DisplayHelper.Double.
                return DisplayHelper.Double(this[ComponentReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 是否付费类转化
        /// </summary>
        public string paidstate
        {
            get
            {
                // The paid flag is shown as its raw number through DisplayHelper.Long.
                return DisplayHelper.Long(this[ComponentReportStatis.PaidState]);
            }
        }

        /// <summary>
        /// 转化金额
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Amount]);
            }
        }

        /// <summary>
        /// 付费转化率
        /// </summary>
        public string paidrate
        {
            get
            {
                // paidrate goes through DisplayHelper.Double, so it gets the amount formatting
                // rather than the percentage formatting the *_cvr columns use.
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
                // The total plays, effective plays and the 25, 50, 75, 90 and 100 percent
                // milestones are each separate stored fields, and no column here derives one from
                // another.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 视频有效播放
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 视频播放25%
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放50%
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放75%
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放90%
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放100%
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 播放完成率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // Completion rate is read from its own stored field and formatted as a percentage,
                // not derived from video_p100playnum over video_playnum.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here, each conversion type gets a rate through DisplayHelper.DoublePercent
                // and a cost through DisplayHelper.Double, both read as stored.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // Cost per conversion as stored, with no division done in this getter.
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
        /// 落地页创建表单提交按钮点击转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 落地页创建表单提交按钮点击转化成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 表单重复提交转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 表单重复提交转化成本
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
        /// 下单转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 下单转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// This pair has no summary. It reads the AddToCartApi rate and, just below, the
        /// AddToCartApi cost, matching addtocartapi_conversion.
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 支付转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 支付转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日表单提交转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日表单提交转化成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 次日表单重复提交转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 次日表单重复提交转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 表单提交按钮点击率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 表单提交按钮点击成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 提单转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 提单转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 下载-拨号转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 下载-拨号转化成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 下载转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 下载转化成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 有效表单提交按钮点击率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 有效表单提交按钮点击成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 收藏转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 收藏转化成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 咨询转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 咨询转化成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 订单转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 订单转化成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 注册转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 注册转化成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 意向提交转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 意向提交转化成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 自定义转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 自定义转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 创意加载次数转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // The scheme rate and cost pair with scheme_schemenum.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 创意加载次数转化成本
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
                // The seven-day rate and cost match sevendayconversion, and the deep variants
                // below match sevendaydeepconversion.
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
        /// 视频有效播放转化率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Video effective-play and finish-play rates and costs are stored fields; none is
                // computed from the play counts above.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 视频有效播放转化成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 视频播放完成转化率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 视频播放完成转化成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 组合拨打电话点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Combined-creative click rates close the list. Phone and form each show a stored
                // rate through DisplayHelper.DoublePercent, with no matching cost column.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 组合表单点击率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // Form click rate for combined creatives, the counterpart of
                // attachcreative_formsubmit.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
