/*
 * Turns one grid row for a goods-window component into display strings, and every value is read
 * through the base grid item's column indexer. The row's identity comes from two places: the
 * database index supplies the account and the first key element supplies the component, and GetKey
 * joins them into one string. Editor fields such as titles, links, images, binding level and
 * status come from ComponentGoodsWindowEditor columns, the account name comes from the Account
 * table, and report figures come from ComponentReportStatis columns. Text fields are returned as
 * stored, coded fields are mapped to descriptions, and statistics are formatted by DisplayHelper.
 * The class keeps no fields of its own, so each getter rebuilds its string on every read.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Collections.Generic;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Common.Extensions;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentWindowItem
    /// </summary>
    public class ComponentGoodsWindowItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key as the account ID, a pipe, then the component ID, so account 1001
        /// with component 55 gives "1001|55". Both parts are derived on every call: accountid from
        /// DBIndex.ID and componentid from Key[0]. Because the account comes first, the same
        /// component ID under two accounts still yields two distinct keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Both IDs are longs, so the key is a run of digits, the pipe, then another run of
            // digits.
            return accountid.ToString() + "|" + this.componentid.ToString();
        }

        /// <summary>
        /// 本地状态
        /// </summary>
        public string localstatus
        {
            // Converts the JSON list stored in the LocalStatus column into readable error text,
            // with one line per entry. Each ErrorCode is resolved through ErrorManager under
            // EPlatform.QuanZhi, so the wording comes from that platform's messages.
            get
            {
                StringBuilder sb = new StringBuilder();
                // The column value is cast to string before parsing. If deserialization yields
                // null or an empty list, the loop is skipped and the getter returns an empty
                // string, not the "--" placeholder used by other fields.
                List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>((string)this[HuiChuanTables.ComponentGoodsWindowEditor.LocalStatus]);
                if (localStatusList != null && localStatusList.Count > 0)
                {
                    // AppendLine adds a newline after every message, so two codes produce two
                    // lines and the result always ends with a line break when any entry exists.
                    for (int i = 0; i < localStatusList.Count; i++)
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.QuanZhi, localStatusList[i].ErrorCode));
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// 创意标签，1:组件；2:落地页
        /// </summary>
        public int tag
        {
            // Reads the creative tag as an int by a direct cast of the indexer result. Unlike
            // accountname, componentlevel and status, no null branch or "--" placeholder is
            // applied here.
            get
            {
                return (int)this[HuiChuanTables.ComponentGoodsWindowEditor.EditorTag];
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            // The account ID comes from the row's DBIndex, not from a data column, and it forms
            // the first half of GetKey.
            get
            {
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            // Reads the name from the Account table columns joined into this row, not from the
            // editor table used by most other fields.
            get
            {
                object accountname = this[HuiChuanTables.Account.AccountName];
                // Any non-null value is stringified, and a null falls back to "--", the
                // placeholder shared by several getters here.
                if (accountname != null) return accountname.ToString();

                return "--";
            }
        }

        /// <summary>
        /// 组件ID
        /// </summary>
        public long componentid
        {
            // The component ID is the first element of the base item's Key, converted with
            // MyConvert.ToLong, and it forms the second half of GetKey.
            get
            {
                return MyConvert.ToLong(this.Key[0]);
            }
        }

        /// <summary>
        /// 组件1标题1
        /// </summary>
        public string text_text_1
        {
            // The four component groups follow one pattern: for group n, text_text_(2n-1) and
            // text_text_(2n) are its two titles and url_link_n is its link. Group 2, for example,
            // is text_text_3, text_text_4 and url_link_2. Every one of these getters calls
            // ToString on the indexer result directly, with no "--" fallback.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_1].ToString();
            }
        }

        /// <summary>
        /// 组件1标题2
        /// </summary>
        public string text_text_2
        {
            // Second title of group 1, read with the same direct ToString as the first title.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_2].ToString();
            }
        }

        /// <summary>
        /// 组件1链接1
        /// </summary>
        public string url_link_1
        {
            // Link columns come back as raw text. Nothing here checks, trims or encodes the URL.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Url_link_1].ToString();
            }
        }

        /// <summary>
        /// 组件2标题1
        /// </summary>
        public string text_text_3
        {
            // Group 2 begins here and reuses the group 1 pattern on the next pair of title
            // columns.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_3].ToString();
            }
        }

        /// <summary>
        /// 组件2标题2
        /// </summary>
        public string text_text_4
        {
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_4].ToString();
            }
        }

        /// <summary>
        /// 组件2链接1
        /// </summary>
        public string url_link_2
        {
            // The link for group 2 is read from its own column, not from any title column.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Url_link_2].ToString();
            }
        }

        /// <summary>
        /// 组件3标题1
        /// </summary>
        public string text_text_5
        {
            // Group 3 titles follow; they are text_text_5 and text_text_6.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_5].ToString();
            }
        }

        /// <summary>
        /// 组件3标题2
        /// </summary>
        public string text_text_6
        {
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_6].ToString();
            }
        }

        /// <summary>
        /// 组件3链接1
        /// </summary>
        public string url_link_3
        {
            // The link for group 3 is Url_link_3 and is returned unchanged.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Url_link_3].ToString();
            }
        }

        /// <summary>
        /// 组件4标题1
        /// </summary>
        public string text_text_7
        {
            // Group 4 titles follow; they are text_text_7 and text_text_8.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_7].ToString();
            }
        }

        /// <summary>
        /// 组件4标题2
        /// </summary>
        public string text_text_8
        {
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Text_text_8].ToString();
            }
        }

        /// <summary>
        /// 组件4链接1
        /// </summary>
        public string url_link_4
        {
            // Url_link_4 closes the four link columns.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Url_link_4].ToString();
            }
        }

        /// <summary>
        /// 组件图片素材1
        /// </summary>
        public string image_url_picture_1
        {
            // Each picture slot from 1 to 4 has a URL column and an ID column, and they are read
            // independently. Nothing here checks that a slot's URL and ID agree or that both are
            // filled.
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_url_picture_1].ToString();
            }
        }

        /// <summary>
        /// 组件图片素材1ID
        /// </summary>
        public string image_id_picture_1
        {
            get
            {
                // The image ID is returned as text through ToString and is not converted to a
                // number.
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_id_picture_1].ToString();
            }
        }

        /// <summary>
        /// 组件图片素材2
        /// </summary>
        public string image_url_picture_2
        {
            get
            {
                // Picture slot 2 uses the same URL and ID pairing as slot 1.
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_url_picture_2].ToString();
            }
        }

        /// <summary>
        /// 组件图片素材2ID
        /// </summary>
        public string image_id_picture_2
        {
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_id_picture_2].ToString();
            }
        }         

        /// <summary>
        /// 组件图片素材3
        /// </summary>
        public string image_url_picture_3
        {
            get
            {
                // Picture slot 3 has the same URL and ID pair layout as the slots before it.
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_url_picture_3].ToString();
            }
        }

        /// <summary>
        /// 组件图片素材3ID
        /// </summary>
        public string image_id_picture_3
        {
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_id_picture_3].ToString();
            }
        }        

        /// <summary>
        /// 组件图片素材4
        /// </summary>
        public string image_url_picture_4
        {
            get
            {
                // Picture slot 4 is the last image slot read by this row.
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_url_picture_4].ToString();
            }
        }

        /// <summary>
        /// 组件图片素材4ID
        /// </summary>
        public string image_id_picture_4
        {
            get
            {
                return this[HuiChuanTables.ComponentGoodsWindowEditor.Image_id_picture_4].ToString();
            }
        }

        /// <summary>
        /// 组件阶级1组件
        /// </summary>
        public string componentlevel
        {
            // Describes how the component is bound by combining the ComponentLevel column with the
            // number of IDs listed in componentbindings.
            get
            {
                object clevel = this[HuiChuanTables.ComponentGoodsWindowEditor.ComponentLevel];
                // A missing level returns "--" before any conversion or JSON parsing takes place.
                if (clevel == null) return "--";
                // The stored value goes through MyConvert.ToInt and is then cast to
                // EComponentBindLevel. Any value other than All or Single reaches the final
                // formatting branch.
                EComponentBindLevel componentbindlevel = (EComponentBindLevel)MyConvert.ToInt(clevel);
                // Parses the componentbindings text as a JSON array of longs, passing an empty
                // list as the default. This parse runs before the level checks, even though only
                // the last branch reads Count.
                List<long> componentbindList = MyJson.Deserialize<List<long>>(componentbindings, new List<long>());
                // For All, only the level's attached label is shown, with no count.
                if (componentbindlevel == EComponentBindLevel.All) return componentbindlevel.GetAttachBinderData();//全部组件都绑定    
                // For Single, "未关联" is shown whatever componentbindings holds.
                if (componentbindlevel == EComponentBindLevel.Single) return "未关联";
                // Any other level shows the count followed by the label. For example, bindings
                // "[11,22,33]" with label L give "3个L绑定", and an empty array gives "0个L绑定".
                return string.Format("{0}个{1}绑定", componentbindList.Count, componentbindlevel.GetAttachBinderData());
            }
        }

        /// <summary>
        /// 本级组件ID
        /// </summary>
        public string componentbindings
        {
            // Returns the bound-ID JSON as stored, or "--" when the column is null. componentlevel
            // parses this same string, so when the column is empty the "--" placeholder is what
            // reaches its JSON call.
            get
            {
                object text = this[HuiChuanTables.ComponentGoodsWindowEditor.ComponentBindings];
                if (text != null) return text.ToString();

                return "--";
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string status
        {
            // Maps the component status code to its description text.
            get
            {
                // rslt stays null unless a usable value is found, so a missing status falls
                // through to "--".
                int? rslt = null;
                var v = this[HuiChuanTables.ComponentGoodsWindowEditor.Status];
                // Both a null Value and DBNull.Value count as empty, because a database-backed row
                // can carry either for a blank field.
                if (v.Value != null && !v.Value.Equals(System.DBNull.Value))
                {
                    // The value is cast to string and parsed with MyConvert.ToInt, so a stored "1"
                    // becomes 1 before the enum cast.
                    rslt = MyConvert.ToInt((string)v);
                }
                if (rslt != null)
                {
                    // The int is cast to EComponentStatus and ToDesc supplies the text shown in
                    // the grid.
                    return ((EComponentStatus)rslt.Value).ToDesc();
                }

                return "--";
            }
        }

        /// <summary>
        /// 账户状态
        /// </summary>
        public string pause
        {
            // The pause column is handed unconverted to CommonTypeManager.GetPauseDesc, which
            // decides both the wording and the handling of empty values.
            get
            {
                return CommonTypeManager.GetPauseDesc(this[HuiChuanTables.ComponentGoodsWindowEditor.Pause]);
            }
        }

        /// <summary>
        /// 展示数
        /// </summary>
        public string display
        {
            // From here to the end, every figure comes from ComponentReportStatis. Counts use
            // DisplayHelper.Long, money and averages use DisplayHelper.Double, and rates use
            // DisplayHelper.DoublePercent, so moving a column to a different helper changes how it
            // renders.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击数
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Click]);
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            // Cost is a money value, so it uses the Double formatter rather than the Long one used
            // for counts.
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            // CTR is passed to DoublePercent as stored. Any scaling or percent sign is added
            // inside that helper, not here.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.CTR]);
            }
        }

        /// <summary>
        /// 点击均价
        /// </summary>
        public string cpc
        {
            // Average cost per click uses the Double formatter, like cost.
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.CPC]);
            }
        }

        /// <summary>
        /// 千次展示均价
        /// </summary>
        public string cpm
        {
            // The per-thousand-impressions average also uses the Double formatter.
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 全量2级转化
        /// </summary>
        public string deepbindingconversion
        {
            // Conversion counts follow, each a single Long-formatted column with no derived
            // arithmetic in this class.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 全量1级转化
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 下载开始
        /// </summary>
        public string downloadcreate_conversion
        {
            // The app-funnel counts (download start, install finished, activation) are read in
            // that order but are not computed from each other here.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 安装完成
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            // The columns with an "Api" suffix are separate from the similarly labelled ones
            // further down, and each is read from its own column.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 购买
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次日留存
        /// </summary>
        public string retained_conversion
        {
            // Next-day retention is also shown as a count, not as a rate.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 内容浏览
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 提交表单
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 拨打电话
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 应用下载
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocart_conversion
        {
            // The non-Api shopping and registration counts start here, each mapped to its own
            // statistics column.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 加入心愿单
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 发起结算
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 购买
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 完成注册
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 确认到店
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其他
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 方案转化量
        /// </summary>
        public string scheme_schemenum
        {
            // The scheme conversion count uses the Long formatter like the other counts.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 拨打电话行为量
        /// </summary>
        public string attachcreative_phoneclick
        {
            // Phone-click and form-submit behaviour counts for attached creatives are separate
            // from phone_conversion and formsubmit_conversion.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 表单提交行为量
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 一周内转化花费
        /// </summary>
        public string sevendayconsume
        {
            // Seven-day consumption uses the Long formatter, unlike cost, which uses Double.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 一周内转化量
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 一周内方案执行状态
        /// </summary>
        public string sevendaycoststate
        {
            // The state columns in this block (seven-day, daily and paid state) are numeric codes
            // shown through the Long formatter. No enum description is applied to them, unlike
            // status.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 一周内全量转化量
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 日内方案执行状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 接管金额N
        /// </summary>
        public string acceptamount
        {
            // The accepted amount is a money figure, so it uses the Double formatter.
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 是否接管
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.PaidState]);
            }
        }

        /// <summary>
        /// 投流金额
        /// </summary>
        public string amount
        {
            // The flow amount is shown with the Double formatter.
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Amount]);
            }
        }

        /// <summary>
        /// 抽成比例
        /// </summary>
        public string paidrate
        {
            // The paid rate goes through Double, not DoublePercent, so it is displayed as a plain
            // number rather than as a percentage.
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频播放数
        /// </summary>
        public string video_playnum
        {
            // Video counts follow: total plays, effective plays, then plays reaching 25, 50, 75,
            // 90 and 100 percent, each a separate Long column.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 有效播放数
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 播放25%
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 播放50%
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 播放75%
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 播放90%
        /// </summary>
        public string video_p90playnum
        {
            // The 90 percent play count is stored as its own column and is not derived from the
            // neighbouring quartiles.
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 播放100%
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[HuiChuanTables.ComponentReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 平均播放进度
        /// </summary>
        public string video_viewtimecvr
        {
            // The average play progress is a rate, so it uses DoublePercent.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 一级转化率
        /// </summary>
        public string bindingcvr
        {
            // From here on, most conversion types appear as a pair: a _cvr rate formatted by
            // DoublePercent and a _cpa cost formatted by Double. Each pair reads two independent
            // columns, and neither value is computed from the counts above.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 一级转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 全量二级转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 全量2级转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 下载开始率
        /// </summary>
        public string downloadcreate_cvr
        {
            // The download-start rate and cost pair uses the same percent-then-double pattern.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 下载开始成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 安装完成率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 安装完成成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 激活率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 激活成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 注册率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            // The rate and cost pairs with an "Api" suffix match the Api counts above and use
            // their own columns.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 注册成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 购买率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 购买成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日留存率
        /// </summary>
        public string retained_cvr
        {
            // The retention rate and cost pair follows the same formatting rule as the other
            // conversion pairs.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日留存成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 内容浏览率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 内容浏览成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 搜索率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 搜索成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 提交表单率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 提交表单成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 拨打电话率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 应用下载率
        /// </summary>
        public string download_cvr
        {
            // The app-download rate and cost pair is kept separate from the download-start pair.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 应用下载成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 加入心愿单率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 加入心愿单成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 发起结算率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 发起结算成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 购买率
        /// </summary>
        public string purchase_cvr
        {
            // The non-Api purchase rate is read from a different column than purchaseapi_cvr.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 购买成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 完成注册率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 完成注册成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 确认到店率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 确认到店成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 其他率
        /// </summary>
        public string other_cvr
        {
            // The catch-all "other" conversion pair is formatted in the same way as the named
            // types.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 其他成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 方案转化率
        /// </summary>
        public string scheme_cvr
        {
            // The scheme rate and cost pair matches scheme_schemenum above.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 方案转化成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 一周内转化率
        /// </summary>
        public string sevendaycvr
        {
            // The seven-day rate and cost pairs are read as stored columns and are not computed
            // from sevendayconsume or sevendayconversion.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 一周内转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 一周内全量转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 一周内全量转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            // The video effective-play and finish-play rate and cost pairs follow the same
            // percent-then-double pattern.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 完播率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 完播成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[HuiChuanTables.ComponentReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 拨打电话率
        /// </summary>
        public string attachcreative_phonectr
        {
            // The rates for attached-creative phone clicks and form submits both use
            // DoublePercent.
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 提交表单率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[HuiChuanTables.ComponentReportStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// Formats a value as a two-decimal number followed by a percent sign. The value is not
        /// multiplied by 100, so 0.5 becomes "0.50%", and 12 becomes "12.00%".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ToPercentText(object value)
        {
            return (MyConvert.ToDouble(value)).ToString("0.00") + @"%";
        }
        /// <summary>
        /// The parameterless constructor does no work of its own. All row data reaches this item
        /// through the base grid item that the indexer, Key and DBIndex read from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentGoodsWindowItem()
        {
        }
    }
}
