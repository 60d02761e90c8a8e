/*
 * Presents one grid row for an Android app component as a set of display properties, each reading
 * a column from the row's own record through the private Value accessor and turning it into text.
 * The columns come from three places: the account table's name column, the component editor's
 * detail columns (pictures, texts, app metadata, status and binding settings) and the component
 * report's statistics columns. The row key joins the account index held in DBIndex with the
 * component index stored at Key[0]. The getters do not depend on one another, except that
 * componentlevel reads componentbindings to count the bound ids. Nothing is cached, so every read
 * of a property recomputes its text from the record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using static Prilarix.HuiChuan.Common.CommonEnumExtensions;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;
using DataReaderValue = Prilarix.Data.V3.DataReaderValue;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Grid item whose public properties are the cells of one row. There are no backing fields, so
    /// the text always reflects the record's current contents. Renaming a property may break any
    /// grid column bound to it by name, since the property names are the only link shown between
    /// columns and data.
    /// </summary>
    public class ComponentAndroidAppDetailItem : ExGridDataItem
    {
        // Value[column] (the getters below): the row's own record, read through its indexer.
        private Prilarix.Data.V3.SearchKey Value => this;

        /// <summary>
        /// Builds the row's key from the account index and the component index joined by an
        /// underscore, so account 12 with component 3456 gives "12_3456". Both parts come from the
        /// accountid and componentid getters below, so changing either getter changes every row's
        /// key.
        /// </summary>
        [AObfAttribute]
        public override string GetKey()
        {
            return accountid + "_" + componentid;
        }
        /// <summary>
        /// Turns the local-status column into readable error text, one line per recorded entry.
        /// </summary>
        public string localstatus
        {
            [AObfAttribute]
            get
            {
                StringBuilder sb = new StringBuilder();
                // The column holds a JSON array of LocalStatusModel entries, and only each entry's
                // ErrorCode is used here.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(Value[ComponentAndroidAppDetailEditor.LocalStatus]);
                // A null result or an empty array skips the loop, so the property is then the
                // empty string.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each code is resolved to message text for the Android platform value,
                        // with an empty string passed as the third argument. AppendLine adds a
                        // line break after every message, so two entries give two lines and the
                        // result ends with a trailing newline.
                        sb.AppendLine(SDK.ErrorManager.GetErrorMessage(EPlatform.Huichuan_Android, list[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Reads the editor-tag column and casts it to int. This is one of the few getters here
        /// that returns a number instead of display text, alongside accountid and componentid.
        /// </summary>
        public int tag
        {
            [AObfAttribute]
            get
            {
                // The cast is applied straight to the cell with no null or DBNull test, so the
                // cell must hold a value convertible to int.
                return (int)Value[ComponentAndroidAppDetailEditor.EditorTag];
            }
        }
        /// <summary>
        /// 账号索引，账号表中的索引
        /// </summary>
        public long accountid
        {
            // The account index is not read from a column. It comes from DBIndex.ID and forms the
            // first half of GetKey.
            [AObfAttribute]
            get
            {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// 显示账户名称
        /// </summary>
        public string accountname
        {
            [AObfAttribute]
            get 
            { 
                // The name column is taken from the account table's definition, which shows that
                // the row also carries account data next to the component columns.
                object o = Value[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // A null cell yields the empty string, so rows without an account name still
                // display.
                if(o != null)
                {
                    return o.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 组件索引，组件表中的索引
        /// </summary>
        public long componentid
        {
            [AObfAttribute]
            get
            {
                // The component index is the first element of the row's Key, converted to long. It
                // forms the second half of GetKey.
                return MyConvert.ToLong(Key[0]);
            }
        }
        /// <summary>
        /// 广告图片1
        /// </summary>
        public string pic1img
        {
            [AObfAttribute]
            get
            {
                // Each of pic1img through pic6img reads one picture column and calls ToString on
                // the cell directly. None of them has the null test that accountname uses, so
                // these cells must be non-null when read.
                return Value[ComponentAndroidAppDetailEditor.Pic1img].ToString();
            }
        }
        /// <summary>
        /// 广告图片2
        /// </summary>
        public string pic2img
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Pic2img].ToString();
            }
        }
        /// <summary>
        /// 广告图片3
        /// </summary>
        public string pic3img
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Pic3img].ToString();
            }
        }
        /// <summary>
        /// 广告图片4
        /// </summary>
        public string pic4img
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Pic4img].ToString();
            }
        }
        /// <summary>
        /// 广告图片5
        /// </summary>
        public string pic5img
        {
            [AObfAttribute]
            get
            {
                // The sixth picture column is read in the same way as the other five. No check
                // here ties the number of filled picture columns to any rule.
                return Value[ComponentAndroidAppDetailEditor.Pic5img].ToString();
            }
        }
        /// <summary>
        /// 广告图片6
        /// </summary>
        public string pic6img
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Pic6img].ToString();
            }
        }
        /// <summary>
        /// 广告简介
        /// </summary>
        public string desc
        {
            [AObfAttribute]
            get
            {
                // The description text is passed through ToString unchanged, with no trimming or
                // length limit applied in this class.
                return Value[ComponentAndroidAppDetailEditor.Desc].ToString();
            }
        }
        /// <summary>
        /// 推荐词1
        /// </summary>
        public string tag1
        {
            [AObfAttribute]
            get
            {
                // tag1 and tag2 are two separate columns, each shown as its raw text, and they are
                // not combined here.
                return Value[ComponentAndroidAppDetailEditor.Tag1].ToString();
            }
        }
        /// <summary>
        /// 推荐词2
        /// </summary>
        public string tag2
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Tag2].ToString();
            }
        }
        /// <summary>
        /// 详细介绍
        /// </summary>
        public string longdesc
        {
            [AObfAttribute]
            get
            {
                // The long description is read the same way as desc, just from its own column.
                return Value[ComponentAndroidAppDetailEditor.Longdesc].ToString();
            }
        }
        /// <summary>
        /// 应用id
        /// </summary>
        public string appid
        {
            [AObfAttribute]
            get
            {
                // The app id goes through MyConvert.ToLong before ToString, so it is displayed as
                // the decimal text of a long and not as the cell's own string form.
                return MyConvert.ToLong(Value[ComponentAndroidAppDetailEditor.Appid]).ToString();
            }
        }
        /// <summary>
        /// 投放渠道
        /// </summary>
        public string channelid
        {
            [AObfAttribute]
            get
            {
                // The channel is normalised the same way as appid: it is converted to long first
                // and then to text.
                return MyConvert.ToLong(Value[ComponentAndroidAppDetailEditor.Channelid]).ToString();
            }
        }
        /// <summary>
        /// 应用名
        /// </summary>
        public string appname
        {
            // The app metadata columns from appname through apppermission are each shown as the
            // cell's ToString text, unformatted. Like the picture columns, they have no null test.
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Appname].ToString();
            }
        }
        /// <summary>
        /// 包名
        /// </summary>
        public string apppackagename
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Apppackagename].ToString();
            }
        }
        /// <summary>
        /// 应用题头图
        /// </summary>
        public string apppic
        {
            [AObfAttribute]
            get
            {
                // The header picture column is read as plain text, in the same way as the six ad
                // pictures.
                return Value[ComponentAndroidAppDetailEditor.Apppic].ToString();
            }
        }
        /// <summary>
        /// 应用下载地址
        /// </summary>
        public string appdownloadurl
        {
            [AObfAttribute]
            get
            {
                // The download and detail addresses are returned exactly as stored. Nothing in
                // this class checks their format.
                return Value[ComponentAndroidAppDetailEditor.Appdownloadurl].ToString();
            }
        }
        /// <summary>
        /// 应用详情地址
        /// </summary>
        public string appdetailurl
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Appdetailurl].ToString();
            }
        }
        /// <summary>
        /// 应用版本号
        /// </summary>
        public string appversionname
        {
            [AObfAttribute]
            get
            {
                // The version name is plain text from its own column. It is not parsed or compared
                // here.
                return Value[ComponentAndroidAppDetailEditor.Appversionname].ToString();
            }
        }
        /// <summary>
        /// 应用开发者
        /// </summary>
        public string appdeveloper
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Appdeveloper].ToString();
            }
        }
        /// <summary>
        /// 应用隐私政策
        /// </summary>
        public string appprivacy
        {
            [AObfAttribute]
            get
            {
                // The privacy and permission columns are shown as raw text, one column each.
                return Value[ComponentAndroidAppDetailEditor.Appprivacy].ToString();
            }
        }
        /// <summary>
        /// 应用权限
        /// </summary>
        public string apppermission
        {
            [AObfAttribute]
            get
            {
                return Value[ComponentAndroidAppDetailEditor.Apppermission].ToString();
            }
        }
        /// <summary>
        /// 关联的创意素材库
        /// </summary>
        public string materialLibRelations
        {
            [AObfAttribute]
            get
            {
                // The creative library relations column is returned as raw text. Unlike
                // componentbindings, it is not parsed anywhere in this class.
                return Value[ComponentAndroidAppDetailEditor.MaterialLibRelations].ToString();
            }
        }
        /// <summary>
        /// 若创意设置智能绑定模式，此处返回智能绑定等级
        /// </summary>
        public string componentlevel
        {
            // Builds a summary of the smart-binding setting from two columns. The level column
            // chooses the wording, and the componentbindings column supplies the count.
            [AObfAttribute]
            get
            {
                object o = Value[ComponentAndroidAppDetailEditor.ComponentLevel];
                // A null level cell returns the empty string before anything is converted or
                // parsed.
                if(o == null)
                {
                    return "";
                }
                // The cell is converted to int and cast to EComponentBindLevel. A C# enum cast
                // accepts any integer, so values matching no named member are not rejected and
                // fall through to the last return.
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(o);
                // componentbindings is parsed as a JSON array of longs, with a new empty list
                // passed as the fallback argument. The list is built before the branches, although
                // only the last return uses its Count.
                List<long> binds = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());
                // For MaterialLibBanLink, only the level's attached label is returned, with no
                // count.
                if (level == EComponentBindLevel.MaterialLibBanLink)
                {
                    return level.GetAttachBinderData();
                }
                else if (level == EComponentBindLevel.None)
                {
                    // Level None gives the fixed not-enabled text, whatever the bindings column
                    // holds.
                    return "未开启";
                }
                // Any other level gives the enabled text with the number of bound ids and the
                // level's label. For example, bindings "[11,22,33]" give a count of 3 followed by
                // that label.
                return $"已开启：{binds.Count}个{level.GetAttachBinderData()}";
            }
        }
        /// <summary>
        /// 若创意开启智能绑定，此处返回绑定的智能绑定id
        /// </summary>
        public string componentbindings
        {
            [AObfAttribute]
            get
            {
                // Returns the raw JSON text of the bound ids, or the empty string for a null cell.
                // componentlevel parses this text as an array of longs, so its form matters to
                // that getter.
                object o = Value[ComponentAndroidAppDetailEditor.ComponentBindings];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 状态 - 字符串
        /// </summary>
        public string status
        {
            [AObfAttribute]
            get
            {
                // A nullable int separates "no status" from any real status number, including
                // zero.
                int? status = null;
                // The cell is read as a DataReaderValue so that its inner Value can be tested.
                // Both null and DBNull count as missing.
                DataReaderValue did = Value[ComponentAndroidAppDetailEditor.Status];
                if (did.Value != null && !did.Value.Equals(System.DBNull.Value))
                {
                    // Only a present value is converted. A missing cell therefore leaves status
                    // null, and the getter returns the empty string.
                    status = MyConvert.ToInt(did);
                }
                if(status != null)
                {
                    // The int is cast to EComponentStatus and ToDesc supplies its display text. As
                    // with any enum cast, an unnamed number is not rejected here.
                    return ((EComponentStatus)status).ToDesc();
                }
                return "";
            }
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public string pause
        {
            [AObfAttribute]
            get
            {
                // The pause cell is passed unconverted to GetPauseDesc, which produces the display
                // text, so any null handling for this column happens there.
                return GetPauseDesc(Value[ComponentAndroidAppDetailEditor.Pause]);
            }
        }
        /// <summary>
        /// 展示，如果Nturn(huichuan_nturn_in)=1，此处返回无数据
        /// </summary>
        public string display
        {
            [AObfAttribute]
            get
            {
                // From here on, every getter reads one statistics column and formats it with a
                // DisplayHelper method: Long for count-like columns, Double for money and cost
                // columns, and DoublePercent for most rate columns such as CTR and CVR.
                return DisplayHelper.Long(Value[ComponentReportStatis.Display]);
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            [AObfAttribute]
            get
            {
                // Clicks are a count, formatted with Long like display.
                return DisplayHelper.Long(Value[ComponentReportStatis.Click]);
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            [AObfAttribute]
            get
            {
                // Cost is formatted with Double, not with the Long used for display and click.
                return DisplayHelper.Double(Value[ComponentReportStatis.Cost]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            [AObfAttribute]
            get
            {
                // CTR is formatted with DoublePercent. The rate is read from its own column as
                // stored; it is not computed from click and display here.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.CTR]);
            }
        }
        /// <summary>
        /// CPC平均点击成本
        /// </summary>
        public string cpc
        {
            [AObfAttribute]
            get
            {
                // CPC and CPM likewise come from their own columns and go through Double. Neither
                // is derived from cost, click or display in this class.
                return DisplayHelper.Double(Value[ComponentReportStatis.CPC]);
            }
        }
        /// <summary>
        /// CPM平均千次展示成本
        /// </summary>
        public string cpm
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度转化目标转化量
        /// </summary>
        public string deepbindingconversion
        {
            [AObfAttribute]
            get
            {
                // The conversion counts from here through attachcreative_formsubmit are all
                // formatted with Long, each from its own column.
                return DisplayHelper.Long(Value[ComponentReportStatis.DeepBindingConversion]);
            }
        }
        /// <summary>
        /// 【转化量】转化量
        /// </summary>
        public string bindingconversion
        {
            [AObfAttribute]
            get
            {
                // The overall conversion count is a separate column. It is not summed from the
                // per-action counts that follow.
                return DisplayHelper.Long(Value[ComponentReportStatis.BindingConversion]);
            }
        }
        /// <summary>
        /// 【转化量】开始下载
        /// </summary>
        public string downloadcreate_conversion
        {
            [AObfAttribute]
            get
            {
                // Start-download and download-finished are separate columns, so each funnel step
                // is shown as stored, without checks between them.
                return DisplayHelper.Long(Value[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】下载完成
        /// </summary>
        public string downloaded_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Downloaded_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】激活
        /// </summary>
        public string activate_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】完成注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            [AObfAttribute]
            get
            {
                // This Api variant and completeregistration_conversion further down share a label
                // but read different columns. The same pairing holds for addtocartapi and
                // addtocart, and for purchaseapi and purchase.
                return DisplayHelper.Long(Value[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】加购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】下单支付
        /// </summary>
        public string purchaseapi_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】次留
        /// </summary>
        public string retained_conversion
        {
            [AObfAttribute]
            get
            {
                // The next-day retention count is read like the other conversion counts, through
                // Long.
                return DisplayHelper.Long(Value[ComponentReportStatis.Retained_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】内容查看
        /// </summary>
        public string viewcontent_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.ViewContent_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】搜索
        /// </summary>
        public string search_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Search_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】表单提交
        /// </summary>
        public string formsubmit_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.FormSubmit_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】电话拨打
        /// </summary>
        public string phone_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Phone_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】添加应用
        /// </summary>
        public string download_conversion
        {
            [AObfAttribute]
            get
            {
                // This column is labelled as adding an app and reads Download_conversion. It is a
                // different column from the download-start and download-finished counts above.
                return DisplayHelper.Long(Value[ComponentReportStatis.Download_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】添加到购物车
        /// </summary>
        public string addtocart_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.AddToCart_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】添加愿望单
        /// </summary>
        public string addtowishlist_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】开始结算
        /// </summary>
        public string initiatecheckout_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】购买
        /// </summary>
        public string purchase_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】完成注册
        /// </summary>
        public string completeregistration_conversion
        {
            [AObfAttribute]
            get
            {
                // Reads the non-Api registration column. The Api column with the same label is
                // completeregistrationapi_conversion above.
                return DisplayHelper.Long(Value[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】咨询
        /// </summary>
        public string consult_conversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Consult_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】购物车详情
        /// </summary>
        public string other_conversion
        {
            [AObfAttribute]
            get
            {
                // The other-conversion count reads Other_conversion. Its rate and cost
                // counterparts are other_cvr and other_cpa further down.
                return DisplayHelper.Long(Value[ComponentReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// 【转化量】转化量（渗透）
        /// </summary>
        public string scheme_schemenum
        {
            [AObfAttribute]
            get
            {
                // A Long-formatted count from the Scheme_schemeNum column. scheme_cvr and
                // scheme_cpa below read the matching rate and cost columns.
                return DisplayHelper.Long(Value[ComponentReportStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// 【转化量】电话拨打
        /// </summary>
        public string attachcreative_phoneclick
        {
            [AObfAttribute]
            get
            {
                // This count shares the phone-call label with phone_conversion but reads the
                // AttachCreative_phoneClick column. Its CTR is attachcreative_phonectr at the end
                // of the class.
                return DisplayHelper.Long(Value[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// 【转化量】行为表单
        /// </summary>
        public string attachcreative_formsubmit
        {
            [AObfAttribute]
            get
            {
                // The behaviour-form count reads AttachCreative_formSubmit, separate from
                // formsubmit_conversion. Its CTR is attachcreative_formctr.
                return DisplayHelper.Long(Value[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// 【7日深度转化量】7日深度转化消费
        /// </summary>
        public string sevendayconsume
        {
            [AObfAttribute]
            get
            {
                // This seven-day consumption figure is formatted with Long, the same formatter as
                // the counts around it, not with the Double used for cost.
                return DisplayHelper.Long(Value[ComponentReportStatis.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 【7日深度转化量】7日深度转化量
        /// </summary>
        public string sevendayconversion
        {
            [AObfAttribute]
            get
            {
                // The seven-day conversion and deep-conversion counts are separate columns. Their
                // rates and costs appear later as sevendaycvr, sevendaycpa, sevendaydeepcvr and
                // sevendaydeepcpa.
                return DisplayHelper.Long(Value[ComponentReportStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 【7日深度转化量】未知
        /// </summary>
        public string sevendaycoststate
        {
            [AObfAttribute]
            get
            {
                // The seven-day state column is read through Long like the counts.
                return DisplayHelper.Long(Value[ComponentReportStatis.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 【7日深度转化量】7日深度转化量（深度）
        /// </summary>
        public string sevendaydeepconversion
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 【其他】未知
        /// </summary>
        public string daycoststate
        {
            [AObfAttribute]
            get
            {
                // The daily state column is also formatted with Long.
                return DisplayHelper.Long(Value[ComponentReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 【应用下载】承接额
        /// </summary>
        public string acceptamount
        {
            [AObfAttribute]
            get
            {
                // acceptamount and amount are money columns formatted with Double. paidstate,
                // between them, is a count and uses Long.
                return DisplayHelper.Double(Value[ComponentReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// 【应用下载】发起支付次数
        /// </summary>
        public string paidstate
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.PaidState]);
            }
        }
        /// <summary>
        /// 【应用下载】发起付款总额（元）
        /// </summary>
        public string amount
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Amount]);
            }
        }
        /// <summary>
        /// 【应用下载】购买转化率
        /// </summary>
        public string paidrate
        {
            [AObfAttribute]
            get
            {
                // This rate is formatted with Double, in the same form as the cost columns rather
                // than through DoublePercent.
                return DisplayHelper.Double(Value[ComponentReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// 【视频播放】视频播放数
        /// </summary>
        public string video_playnum
        {
            [AObfAttribute]
            get
            {
                // Video play counts, total and at each progress mark, are separate columns, each
                // formatted with Long. No totals or ratios are derived from them here.
                return DisplayHelper.Long(Value[ComponentReportStatis.Video_playNum]);
            }
        }
        /// <summary>
        /// 【视频播放】视频有效播放数
        /// </summary>
        public string video_effectplaynum
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// 【视频播放】视频25%播放数
        /// </summary>
        public string video_p25playnum
        {
            [AObfAttribute]
            get
            {
                // Each of the 25%, 50%, 75%, 90% and 100% marks has its own column. Nothing here
                // checks that the later marks are at most the earlier ones.
                return DisplayHelper.Long(Value[ComponentReportStatis.Video_p25PlayNum]);
            }
        }
        /// <summary>
        /// 【视频播放】视频50%播放数
        /// </summary>
        public string video_p50playnum
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Video_p50PlayNum]);
            }
        }
        /// <summary>
        /// 【视频播放】视频75%播放数
        /// </summary>
        public string video_p75playnum
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Video_p75PlayNum]);
            }
        }
        /// <summary>
        /// 【视频播放】视频90%播放数
        /// </summary>
        public string video_p90playnum
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Video_p90PlayNum]);
            }
        }
        /// <summary>
        /// 【视频播放】视频100%播放数
        /// </summary>
        public string video_p100playnum
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Long(Value[ComponentReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// 【视频播放】视频播放CVR
        /// </summary>
        public string video_viewtimecvr
        {
            [AObfAttribute]
            get
            {
                // The video view-time rate goes through DoublePercent, like the other rate
                // columns.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// 【转化CVR】转化量
        /// </summary>
        public string bindingcvr
        {
            [AObfAttribute]
            get
            {
                // From here, most columns come in pairs: each CVR goes through DoublePercent and
                // the matching CPA goes through Double. This binding CVR is paired with
                // bindingcpa.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// 【转化CVR】平均转化成本
        /// </summary>
        public string bindingcpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// 【转化CVR】深度转化CVR
        /// </summary>
        public string deepbindingcvr
        {
            [AObfAttribute]
            get
            {
                // The deep-binding CVR and CPA read their own columns. They are not computed from
                // deepbindingconversion and cost here.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// 【转化CVR】深度转化平均转化成本
        /// </summary>
        public string deepbindingcpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// 【CVR】开始下载CVR
        /// </summary>
        public string downloadcreate_cvr
        {
            [AObfAttribute]
            get
            {
                // The start-download CVR and CPA are the first of the per-action pairs, which
                // follow the order of the conversion counts above.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】开始下载CPA
        /// </summary>
        public string downloadcreate_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】下载完成CVR
        /// </summary>
        public string downloaded_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Downloaded_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】下载完成CPA
        /// </summary>
        public string downloaded_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】激活CVR
        /// </summary>
        public string activate_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Activate_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】激活CPA
        /// </summary>
        public string activate_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】完成注册CVR
        /// </summary>
        public string completeregistrationapi_cvr
        {
            [AObfAttribute]
            get
            {
                // The registration, cart and purchase pairs come twice, once as Api columns and
                // once as non-Api columns further down, just like their counts.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】完成注册CPA
        /// </summary>
        public string completeregistrationapi_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】加购物车CVR
        /// </summary>
        public string addtocartapi_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】加购物车CPA
        /// </summary>
        public string addtocartapi_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】下单支付CVR
        /// </summary>
        public string purchaseapi_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】下单支付CPA
        /// </summary>
        public string purchaseapi_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】次留CVR
        /// </summary>
        public string retained_cvr
        {
            [AObfAttribute]
            get
            {
                // The retention pair reads the Retained columns, matching retained_conversion.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Retained_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】次留CPA
        /// </summary>
        public string retained_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Retained_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】内容查看CVR
        /// </summary>
        public string viewcontent_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】内容查看CPA
        /// </summary>
        public string viewcontent_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】搜索CVR
        /// </summary>
        public string search_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Search_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】搜索CPA
        /// </summary>
        public string search_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Search_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】表单提交CVR
        /// </summary>
        public string formsubmit_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.FormSubmit_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】表单提交CPA
        /// </summary>
        public string formsubmit_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】电话拨打CVR
        /// </summary>
        public string phone_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Phone_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】电话拨打CPA
        /// </summary>
        public string phone_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Phone_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】添加应用CVR
        /// </summary>
        public string download_cvr
        {
            [AObfAttribute]
            get
            {
                // The add-app pair reads the Download columns, matching download_conversion above.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Download_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】添加应用CPA
        /// </summary>
        public string download_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Download_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】添加到购物车CVR
        /// </summary>
        public string addtocart_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.AddToCart_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】添加到购物车CPA
        /// </summary>
        public string addtocart_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.AddToCart_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】添加愿望单CVR
        /// </summary>
        public string addtowishlist_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】添加愿望单CPA
        /// </summary>
        public string addtowishlist_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】开始结算CVR
        /// </summary>
        public string initiatecheckout_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】开始结算CPA
        /// </summary>
        public string initiatecheckout_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】购买CVR
        /// </summary>
        public string purchase_cvr
        {
            [AObfAttribute]
            get
            {
                // This purchase pair reads the non-Api columns. purchaseapi_cvr and
                // purchaseapi_cpa read the Api ones.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Purchase_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】购买CPA
        /// </summary>
        public string purchase_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】完成注册CVR
        /// </summary>
        public string completeregistration_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】完成注册CPA
        /// </summary>
        public string completeregistration_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】咨询CVR
        /// </summary>
        public string consult_cvr
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Consult_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】咨询CPA
        /// </summary>
        public string consult_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】购物车详情CVR
        /// </summary>
        public string other_cvr
        {
            [AObfAttribute]
            get
            {
                // The other-conversion pair reads the Other columns and keeps the same label as
                // other_conversion.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Other_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】购物车详情CPA
        /// </summary>
        public string other_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】转化量（渗透）CVR
        /// </summary>
        public string scheme_cvr
        {
            [AObfAttribute]
            get
            {
                // The scheme rate and cost pair goes with scheme_schemenum above.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Scheme_cvr]);
            }
        }
        /// <summary>
        /// 【CVR】转化量（渗透）CPA
        /// </summary>
        public string scheme_cpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// 【CVR】7日深度转化CVR
        /// </summary>
        public string sevendaycvr
        {
            [AObfAttribute]
            get
            {
                // The seven-day CVR and CPA read their own columns. They are not derived from
                // sevendayconversion here.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 【CVR】7日深度转化CPA
        /// </summary>
        public string sevendaycpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// 【CVR】7日深度转化量（深度）CVR
        /// </summary>
        public string sevendaydeepcvr
        {
            [AObfAttribute]
            get
            {
                // The deep seven-day pair goes with sevendaydeepconversion.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 【CVR】7日深度转化量（深度）CPA
        /// </summary>
        public string sevendaydeepcpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// 【CVR】视频有效播放CVR
        /// </summary>
        public string video_effectplaycvr
        {
            [AObfAttribute]
            get
            {
                // The effective-play rate uses DoublePercent, and the next getter reads its cost.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 【CVR】视频有效播放CPE
        /// </summary>
        public string video_effectplaycpa
        {
            [AObfAttribute]
            get
            {
                // The label calls this value a CPE, but it is read from the Video_effectPlayCpa
                // column and formatted with Double like the CPA columns.
                return DisplayHelper.Double(Value[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// 【CVR】视频整体播放完成CVR
        /// </summary>
        public string video_finishplaycvr
        {
            [AObfAttribute]
            get
            {
                // The finish-play CVR and its cost follow the same DoublePercent and Double split
                // as the pairs above.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 【CVR】视频整体播放完成CPE
        /// </summary>
        public string video_finishplaycpa
        {
            [AObfAttribute]
            get
            {
                return DisplayHelper.Double(Value[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// 【CTR】电话拨打CTR
        /// </summary>
        public string attachcreative_phonectr
        {
            [AObfAttribute]
            get
            {
                // The attached-creative phone and form CTRs go through DoublePercent like ctr.
                // They pair with the attachcreative counts above, not with the phone and
                // form-submit conversion columns.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// 【CTR】行为表单CTR
        /// </summary>
        public string attachcreative_formctr
        {
            [AObfAttribute]
            get
            {
                // The form CTR reads AttachCreative_formCtr as stored and is not computed from
                // attachcreative_formsubmit here.
                return DisplayHelper.DoublePercent(Value[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
