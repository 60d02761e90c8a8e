/*
 * Wraps one grid row for a goods-card component of an advertising account and turns its raw column
 * values into display strings. Every value is read through the base indexer, which is keyed by
 * column definitions from three table groups: the component editor table, the account table and
 * the component report statistics table. The row must therefore carry columns from all three.
 * GetKey combines the account id taken from DBIndex with the component id taken from the first Key
 * element. Editor columns are returned as text or decoded into labels through enum and JSON
 * helpers, while statistics columns are cast to nullable numbers and passed to DisplayHelper
 * formatters. Nothing is cached, so each getter rebuilds its string on every read, including the
 * JSON parsing in localstatus and componentlevel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.Control;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component;

/// <summary>
/// The class has only getters and no fields of its own. All state comes from the row, DBIndex and
/// Key, which it inherits from ExGridDataItem.
/// </summary>
public class ComponentGoodsCardItem : ExGridDataItem
{
    /// <summary>
    /// The key joins the two ids with an underscore. For example, account 12 and component 345 give
    /// "12_345", so the same component id under two accounts yields two distinct keys. Both parts
    /// come from the getters below, so changing how accountid or componentid is read changes every
    /// key.
    /// </summary>
    public override String GetKey() => this.accountid.ToString() + "_" + this.componentid.ToString();
    /// <summary>
    /// Joins the error messages for the component's local status entries, one message per line.
    /// </summary>
    public String localstatus
    {
        get
        {
            var builder = new StringBuilder();
            // The LocalStatus column holds a JSON array of LocalStatusModel objects. Its value is
            // cast to String before parsing, and only each entry's ErrorCode is used afterwards.
            var statusList = MyJson.Deserialize<List<LocalStatusModel>>((String)base[HuiChuanTables.ComponentGoodsCardEditor.LocalStatus]);
            // A null result or an empty list skips the loop, so the property returns an empty
            // string.
            if(statusList != null && statusList.Count > 0)
            {
                for(int index = 0; index < statusList.Count; index++)
                {
                    // Each code is looked up under the EPlatform.XiaoLu platform, with an empty
                    // string as the last argument. AppendLine adds a line break after every
                    // message, so two codes produce two lines and the text ends with a trailing
                    // line break.
                    builder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.XiaoLu, statusList[index].ErrorCode, ""));
                }
            }
            return builder.ToString();
        }
    }
    public Int32 tag
    {
        get
        {
            // Converts the EditorTag column with an explicit cast to Int32. Unlike the
            // MyConvert-based getters, no fallback value is given.
            return (Int32)base[HuiChuanTables.ComponentGoodsCardEditor.EditorTag];
        }
    }
    public Int64 accountid
    {
        get
        {
            // The account id is not read from a column of the row; it is the ID of the DBIndex the
            // item belongs to.
            return this.DBIndex.ID;
        }
    }
    public String accountname
    {
        get
        {
            Object value = base[HuiChuanTables.Account.AccountName];
            // A null column value yields an empty string rather than a null reference.
            if(value != null)
                return value.ToString();
            return "";
        }
    }
    public Int64 componentid
    {
        get
        {
            // The component id is the first element of Key, converted to Int64 with 0L passed as
            // the fallback argument to MyConvert.ToLong.
            return MyConvert.ToLong(this.Key[0], 0L);
        }
    }
    /// <summary>
    /// The nine text_text getters return the stored card text fields through ToString with no
    /// formatting. They differ only in which ComponentGoodsCardEditor column they read.
    /// </summary>
    public String text_text_1
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_1].ToString();
        }
    }
    public String text_text_2
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_2].ToString();
        }
    }
    public String text_text_3
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_3].ToString();
        }
    }
    public String text_text_4
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_4].ToString();
        }
    }
    public String text_text_5
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_5].ToString();
        }
    }
    public String text_text_6
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_6].ToString();
        }
    }
    public String text_text_7
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_7].ToString();
        }
    }
    public String text_text_8
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_8].ToString();
        }
    }
    public String text_text_9
    {
        get
        {
            return base[HuiChuanTables.ComponentGoodsCardEditor.Text_text_9].ToString();
        }
    }
    public String url_link_1
    {
        get
        {
            // Returns the stored link column as text, unchanged.
            return base[HuiChuanTables.ComponentGoodsCardEditor.Url_link_1].ToString();
        }
    }
    public String image_url_picture_1
    {
        get
        {
            // The picture is stored twice, as a URL here and as an id in image_id_picture_1. Each
            // getter reads only its own column, so nothing in this class keeps the two in step.
            return base[HuiChuanTables.ComponentGoodsCardEditor.Image_url_picture_1].ToString();
        }
    }
    public String image_id_picture_1
    {
        get
        {
            // Returns the stored picture id as text, unchanged.
            return base[HuiChuanTables.ComponentGoodsCardEditor.Image_id_picture_1].ToString();
        }
    }
    /// <summary>
    /// Summarizes the binding level and, for levels other than All and None, how many bindings the
    /// component has.
    /// </summary>
    public String componentlevel
    {
        get
        {
            Object value = base[HuiChuanTables.ComponentGoodsCardEditor.ComponentLevel];
            // Only a null column value short-circuits to an empty string; any other value goes on
            // to the conversion below.
            if(value == null)
                return "";
            else
            {
                // The column is converted to an int with 0 as the fallback argument and then cast
                // to EComponentBindLevel. The cast does not check that the number is a defined
                // member.
                var level = (EComponentBindLevel)MyConvert.ToInt(value, 0);
                // The binding ids are parsed from the componentbindings getter as a JSON array of
                // Int64, with an empty list supplied as the fallback. The list is parsed even when
                // the level chosen below does not use the count.
                var bindings = MyJson.Deserialize<List<Int64>>(this.componentbindings, new List<Int64>());
                // At level All, the label from the level's attached binder data is shown alone,
                // with no count.
                if(level == EComponentBindLevel.All)
                    return EnumExtensions.GetAttachBinderData(level);
                else
                    if(level == EComponentBindLevel.None)
                    return "无绑定";
                else
                    return string.Format("{0}个{1}", bindings.Count, EnumExtensions.GetAttachBinderData(level));
            }
        }
    }
    public String componentbindings
    {
        get
        {
            // Holds the raw JSON text of the binding ids, which componentlevel reads as its input.
            // A null column value becomes an empty string.
            Object value = base[HuiChuanTables.ComponentGoodsCardEditor.ComponentBindings];
            if(value != null)
                return value.ToString();
            return "";
        }
    }
    /// <summary>
    /// Describes the component status as text, or returns an empty string when the column holds no
    /// value.
    /// </summary>
    public String status
    {
        get
        {
            // Starts as null so that a missing column can be told apart from a status whose number
            // is 0.
            Int32? statusValue = null;
            // The indexer's result is kept as a DataReaderValue so its wrapped Value can be
            // checked before any conversion.
            DataReaderValue value = base[HuiChuanTables.ComponentGoodsCardEditor.Status];
            // Both a null wrapped value and a database DBNull count as missing, and in either case
            // the conversion is skipped.
            if(value.Value != null && !value.Value.Equals(DBNull.Value))
                statusValue = MyConvert.ToInt((String)value, 0);
            // A number that was read is cast to EComponentStatus and described through
            // CommonEnumExtensions.ToDesc; otherwise the getter falls through to the empty string.
            if(statusValue.HasValue)
                return CommonEnumExtensions.ToDesc((EComponentStatus)statusValue.Value);
            return "";
        }
    }
    public String pause
    {
        get
        {
            // The raw column value, not a converted number, is handed to
            // CommonTypeManager.GetPauseDesc, so any conversion or null handling happens there.
            return CommonTypeManager.GetPauseDesc(base[HuiChuanTables.ComponentGoodsCardEditor.Pause]);
        }
    }
    public String display
    {
        get
        {
            // Report statistics start here. Counts such as display are cast to Int64? and shown
            // through DisplayHelper.Long. Because the target type is nullable, how an absent
            // figure is shown is left to the conversion and the helper.
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Display]);
        }
    }
    public String click
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Click]);
        }
    }
    public String cost
    {
        get
        {
            // Amounts such as cost are cast to Double? and formatted with DisplayHelper.Double.
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Cost]);
        }
    }
    public String ctr
    {
        get
        {
            // Ratios such as ctr go through DisplayHelper.DoublePercent rather than Double. The
            // stored value is passed as it is, and any scaling to a percent is up to that helper.
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.CTR]);
        }
    }
    public String cpc
    {
        get
        {
            // cpc and cpm use the plain Double formatter, like cost.
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.CPC]);
        }
    }
    public String cpm
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.CPM]);
        }
    }
    public String deepbindingconversion
    {
        get
        {
            // The conversion-count getters from here down to other_conversion each read one
            // ComponentReportStatis column and format it as a whole number with
            // DisplayHelper.Long.
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.DeepBindingConversion]);
        }
    }
    public String bindingconversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.BindingConversion]);
        }
    }
    public String downloadcreate_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.DownloadCreate_conversion]);
        }
    }
    public String downloaded_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Downloaded_conversion]);
        }
    }
    public String activate_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Activate_conversion]);
        }
    }
    public String completeregistrationapi_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.CompleteRegistrationApi_conversion]);
        }
    }
    public String addtocartapi_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.AddToCartApi_conversion]);
        }
    }
    public String purchaseapi_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.PurchaseApi_conversion]);
        }
    }
    public String retained_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Retained_conversion]);
        }
    }
    public String viewcontent_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.ViewContent_conversion]);
        }
    }
    public String search_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Search_conversion]);
        }
    }
    public String formsubmit_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.FormSubmit_conversion]);
        }
    }
    public String phone_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Phone_conversion]);
        }
    }
    public String download_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Download_conversion]);
        }
    }
    public String addtocart_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.AddToCart_conversion]);
        }
    }
    public String addtowishlist_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.AddToWishlist_conversion]);
        }
    }
    public String initiatecheckout_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.InitiateCheckout_conversion]);
        }
    }
    public String purchase_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Purchase_conversion]);
        }
    }
    public String completeregistration_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.CompleteRegistration_conversion]);
        }
    }
    public String consult_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Consult_conversion]);
        }
    }
    public String other_conversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Other_conversion]);
        }
    }
    public String scheme_schemenum
    {
        get
        {
            // Scheme counts and attached-creative action counts use the same Long formatter.
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Scheme_schemeNum]);
        }
    }
    public String attachcreative_phoneclick
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.AttachCreative_phoneClick]);
        }
    }
    public String attachcreative_formsubmit
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.AttachCreative_formSubmit]);
        }
    }
    public String sevendayconsume
    {
        get
        {
            // The seven-day and day-level figures from here to daycoststate are all cast to Int64?
            // and shown as whole numbers through DisplayHelper.Long.
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.SevenDayConsume]);
        }
    }
    public String sevendayconversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.SevenDayConversion]);
        }
    }
    public String sevendaycoststate
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.SevenDayCostState]);
        }
    }
    public String sevendaydeepconversion
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.SevenDayDeepConversion]);
        }
    }
    public String daycoststate
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.DayCostState]);
        }
    }
    public String acceptamount
    {
        get
        {
            // acceptamount, amount and paidrate use the Double formatter, while paidstate between
            // them is a whole-number count.
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.AcceptAmount]);
        }
    }
    public String paidstate
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.PaidState]);
        }
    }
    public String amount
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Amount]);
        }
    }
    public String paidrate
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.PaidRate]);
        }
    }
    public String video_playnum
    {
        get
        {
            // Video play counts, including the 25, 50, 75, 90 and 100 percent milestones, are
            // shown as whole numbers through DisplayHelper.Long.
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Video_playNum]);
        }
    }
    public String video_effectplaynum
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Video_effectPlayNum]);
        }
    }
    public String video_p25playnum
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Video_p25PlayNum]);
        }
    }
    public String video_p50playnum
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Video_p50PlayNum]);
        }
    }
    public String video_p75playnum
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Video_p75PlayNum]);
        }
    }
    public String video_p90playnum
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Video_p90PlayNum]);
        }
    }
    public String video_p100playnum
    {
        get
        {
            return DisplayHelper.Long((Int64?)base[HuiChuanTables.ComponentReportStatis.Video_p100PlayNum]);
        }
    }
    public String video_viewtimecvr
    {
        get
        {
            // video_viewtimecvr is a rate, so it uses DoublePercent.
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Video_viewTimeCvr]);
        }
    }
    public String bindingcvr
    {
        get
        {
            // From here the getters come in pairs per conversion type. The _cvr member is a rate
            // formatted by DoublePercent, and the _cpa member is a cost formatted by
            // DisplayHelper.Double. To keep the pattern, a new conversion type needs both getters,
            // each reading its matching ComponentReportStatis column.
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.BindingCvr]);
        }
    }
    public String bindingcpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.BindingCpa]);
        }
    }
    public String deepbindingcvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.DeepBindingCvr]);
        }
    }
    public String deepbindingcpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.DeepBindingCpa]);
        }
    }
    public String downloadcreate_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.DownloadCreate_cvr]);
        }
    }
    public String downloadcreate_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.DownloadCreate_cpa]);
        }
    }
    public String downloaded_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Downloaded_cvr]);
        }
    }
    public String downloaded_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Downloaded_cpa]);
        }
    }
    public String activate_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Activate_cvr]);
        }
    }
    public String activate_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Activate_cpa]);
        }
    }
    public String completeregistrationapi_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.CompleteRegistrationApi_cvr]);
        }
    }
    public String completeregistrationapi_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.CompleteRegistrationApi_cpa]);
        }
    }
    public String addtocartapi_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.AddToCartApi_cvr]);
        }
    }
    public String addtocartapi_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.AddToCartApi_cpa]);
        }
    }
    public String purchaseapi_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.PurchaseApi_cvr]);
        }
    }
    public String purchaseapi_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.PurchaseApi_cpa]);
        }
    }
    public String retained_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Retained_cvr]);
        }
    }
    public String retained_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Retained_cpa]);
        }
    }
    public String viewcontent_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.ViewContent_cvr]);
        }
    }
    public String viewcontent_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.ViewContent_cpa]);
        }
    }
    public String search_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Search_cvr]);
        }
    }
    public String search_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Search_cpa]);
        }
    }
    public String formsubmit_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.FormSubmit_cvr]);
        }
    }
    public String formsubmit_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.FormSubmit_cpa]);
        }
    }
    public String phone_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Phone_cvr]);
        }
    }
    public String phone_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Phone_cpa]);
        }
    }
    public String download_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Download_cvr]);
        }
    }
    public String download_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Download_cpa]);
        }
    }
    public String addtocart_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.AddToCart_cvr]);
        }
    }
    public String addtocart_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.AddToCart_cpa]);
        }
    }
    public String addtowishlist_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.AddToWishlist_cvr]);
        }
    }
    public String addtowishlist_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.AddToWishlist_cpa]);
        }
    }
    public String initiatecheckout_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.InitiateCheckout_cvr]);
        }
    }
    public String initiatecheckout_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.InitiateCheckout_cpa]);
        }
    }
    public String purchase_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Purchase_cvr]);
        }
    }
    public String purchase_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Purchase_cpa]);
        }
    }
    public String completeregistration_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.CompleteRegistration_cvr]);
        }
    }
    public String completeregistration_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.CompleteRegistration_cpa]);
        }
    }
    public String consult_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Consult_cvr]);
        }
    }
    public String consult_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Consult_cpa]);
        }
    }
    public String other_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Other_cvr]);
        }
    }
    public String other_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Other_cpa]);
        }
    }
    public String scheme_cvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Scheme_cvr]);
        }
    }
    public String scheme_cpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Scheme_cpa]);
        }
    }
    public String sevendaycvr
    {
        get
        {
            // The seven-day rates and costs follow the same split between cvr and cpa.
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.SevenDayCvr]);
        }
    }
    public String sevendaycpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.SevenDayCpa]);
        }
    }
    public String sevendaydeepcvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.SevenDayDeepCvr]);
        }
    }
    public String sevendaydeepcpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.SevenDayDeepCpa]);
        }
    }
    public String video_effectplaycvr
    {
        get
        {
            // The video effect-play and finish-play metrics keep the same split between percent
            // rates and plain cost values.
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Video_effectPlayCvr]);
        }
    }
    public String video_effectplaycpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Video_effectPlayCpa]);
        }
    }
    public String video_finishplaycvr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.Video_finishPlayCvr]);
        }
    }
    public String video_finishplaycpa
    {
        get
        {
            return DisplayHelper.Double((Double?)base[HuiChuanTables.ComponentReportStatis.Video_finishPlayCpa]);
        }
    }
    public String attachcreative_phonectr
    {
        get
        {
            // The two attached-creative click-through rates are both shown as percentages, each
            // read from its own ComponentReportStatis column.
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.AttachCreative_phoneCtr]);
        }
    }
    public String attachcreative_formctr
    {
        get
        {
            return DisplayHelper.DoublePercent((Double?)base[HuiChuanTables.ComponentReportStatis.AttachCreative_formCtr]);
        }
    }
    private String FormatYuan(Object value) => string.Format("{0:#,0}元", MyConvert.ToDouble(value, 0d));
}
