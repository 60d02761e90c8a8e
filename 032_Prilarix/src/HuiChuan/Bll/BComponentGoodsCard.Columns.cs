/*
 * Builds, once per type, the fixed column sets and label maps that the goods-card component logic
 * uses for its queries, copies, imports, exports and report views. Plain lists name which
 * SqlColumn values an operation reads, drawing on the editor table, the ComponentGoodsCard table,
 * ComponentList, Account and two report sources. Two dictionaries pair a header label with the
 * column behind it, and ExportColumn repeats a subset of DisplayColumn's label-to-column pairs
 * exactly. Header and lock texts are resolved from StringResources by numeric message id in the
 * same pass. No query runs here; the code only builds these sets.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;


namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 图文组件
    /// </summary>
    public partial class BComponentGoodsCard
    {
        /// <summary>
        /// The runtime runs a static constructor once, before the first instance is created or any
        /// static member is read, so every list and map below is in place before code of this class
        /// can use it. The assignments do not depend on one another, so their order does not
        /// matter. An exception in any step, such as a failing message lookup, makes every later
        /// use of the type throw TypeInitializationException. DisplayColumn and ExportColumn use
        /// index initializers, so a repeated label silently replaces the earlier column instead of
        /// throwing, and any new label must be unique to keep both entries.
        /// </summary>
        static BComponentGoodsCard()
        {
            // 查询 审核 需要的列
            SelectColumns = new List<SqlColumn> {
             ComponentList.ComponentId,
             ComponentList.ComponentStyle,

             ComponentGoodsCardEditor.ComponentID,
             ComponentGoodsCardEditor.ComponentLevel,
             ComponentGoodsCardEditor.ComponentBindings,

            ComponentGoodsCardEditor.Text_text_1,
            ComponentGoodsCardEditor.Text_text_2,
            ComponentGoodsCardEditor.Text_text_3,
            ComponentGoodsCardEditor.Text_text_4,
            ComponentGoodsCardEditor.Text_text_5,
            ComponentGoodsCardEditor.Text_text_6,
            ComponentGoodsCardEditor.Text_text_7,
            ComponentGoodsCardEditor.Text_text_8,
            ComponentGoodsCardEditor.Text_text_9,
            ComponentGoodsCardEditor.Url_link_1,
            ComponentGoodsCardEditor.Image_url_picture_1,
            ComponentGoodsCardEditor.Image_id_picture_1,
            ComponentGoodsCardEditor.Status,
            ComponentGoodsCardEditor.Pause,
            ComponentGoodsCardEditor.LocalStatus,
            ComponentGoodsCardEditor.EditorTag,
            ComponentGoodsCardEditor.NegativeReason,
            ComponentGoodsCardEditor.Repeat
            };


            // 查询 审核视图控件 需要的列
            ReportColumns = new List<SqlColumn> {
            ComponentGoodsCard.ComponentID,
            ComponentGoodsCard.ComponentTemplateId,
             ComponentGoodsCard.ComponentLevel,
             ComponentGoodsCard.ComponentBindings,

            ComponentGoodsCard.Text_text_1,
            ComponentGoodsCard.Text_text_2,
            ComponentGoodsCard.Text_text_3,
            ComponentGoodsCard.Text_text_4,
            ComponentGoodsCard.Text_text_5,
            ComponentGoodsCard.Text_text_6,
            ComponentGoodsCard.Text_text_7,
            ComponentGoodsCard.Text_text_8,
            ComponentGoodsCard.Text_text_9,
            ComponentGoodsCard.Url_link_1,
            ComponentGoodsCard.Image_url_picture_1,
            ComponentGoodsCard.Image_id_picture_1,
            ComponentGoodsCard.Pause,
            ComponentGoodsCard.Status,
            ComponentGoodsCard.NegativeReason,
            ComponentList.ComponentStyle

            };


            // 查询需要的列
            ImportColumns = new List<SqlColumn> {
             ComponentList.AccountId
            };


            // mCopyColumn repeats SelectColumns entry for entry, with three differences: it drops
            // EditorTag, it adds ComponentGoodsCardEditor.ComponentTemplateId at the end, and it
            // lists Pause and Status in the opposite order. The two lists share no storage, so an
            // editor column that the copy path also needs must be added to both lists.
            // ReportColumns, set above, reads the ComponentGoodsCard table rather than the editor
            // table. It carries ComponentTemplateId and NegativeReason but leaves out LocalStatus,
            // EditorTag and Repeat.
            mCopyColumn = new List<SqlColumn> {
             ComponentList.ComponentId,
             ComponentList.ComponentStyle,

             ComponentGoodsCardEditor.ComponentID,
             ComponentGoodsCardEditor.ComponentLevel,
             ComponentGoodsCardEditor.ComponentBindings,

            ComponentGoodsCardEditor.Text_text_1,
            ComponentGoodsCardEditor.Text_text_2,
            ComponentGoodsCardEditor.Text_text_3,
            ComponentGoodsCardEditor.Text_text_4,
            ComponentGoodsCardEditor.Text_text_5,
            ComponentGoodsCardEditor.Text_text_6,
            ComponentGoodsCardEditor.Text_text_7,
            ComponentGoodsCardEditor.Text_text_8,
            ComponentGoodsCardEditor.Text_text_9,
            ComponentGoodsCardEditor.Url_link_1,
            ComponentGoodsCardEditor.Image_url_picture_1,
            ComponentGoodsCardEditor.Image_id_picture_1,
             ComponentGoodsCardEditor.Pause,
            ComponentGoodsCardEditor.Status,
             ComponentGoodsCardEditor.NegativeReason,
            ComponentGoodsCardEditor.LocalStatus,
             ComponentGoodsCardEditor.Repeat,
             ComponentGoodsCardEditor.ComponentTemplateId
            };


            // BaseColumns keeps the editor ID, level, bindings, nine text fields, link, both
            // picture fields, Status, EditorTag and LocalStatus, and ends with
            // ComponentList.ComponentStyle. Unlike SelectColumns, it leaves out
            // ComponentList.ComponentId, Pause, NegativeReason and Repeat, so rows read through
            // this set carry no pause flag or rejection reason. ColumnsReportDetails, further
            // down, reads ComponentReport rather than ComponentReportStatis. Its columns follow
            // the statistics part of DisplayColumn, except that BindingConversion and
            // DeepBindingConversion are swapped. It also adds Day, PaidRate, PaidReason, both
            // Account columns and ComponentList.ComponentId.
            BaseColumns = new List<SqlColumn> {
             ComponentGoodsCardEditor.ComponentID,
             ComponentGoodsCardEditor.ComponentLevel,
             ComponentGoodsCardEditor.ComponentBindings,

            ComponentGoodsCardEditor.Text_text_1,
            ComponentGoodsCardEditor.Text_text_2,
            ComponentGoodsCardEditor.Text_text_3,
            ComponentGoodsCardEditor.Text_text_4,
            ComponentGoodsCardEditor.Text_text_5,
            ComponentGoodsCardEditor.Text_text_6,
            ComponentGoodsCardEditor.Text_text_7,
            ComponentGoodsCardEditor.Text_text_8,
            ComponentGoodsCardEditor.Text_text_9,
            ComponentGoodsCardEditor.Url_link_1,
            ComponentGoodsCardEditor.Image_url_picture_1,
            ComponentGoodsCardEditor.Image_id_picture_1,
            ComponentGoodsCardEditor.Status,
            ComponentGoodsCardEditor.EditorTag,
             ComponentGoodsCardEditor.LocalStatus,
              ComponentList.ComponentStyle
            };


            // Each text is fetched from StringResources.StringLookup.GetMessage by numeric id and
            // stored as a plain string during type initialization. A later change in what
            // GetMessage returns for that id is not carried into this value by this assignment.
            CopyTitleText = StringResources.StringLookup.GetMessage(127260);
            // These lookups run on whichever thread first touches the type. The runtime holds back
            // other threads until the static constructor has finished, so no caller sees these
            // texts or the lists only partly set.
            ProgressLock = StringResources.StringLookup.GetMessage(113490);
            // ImportHeaderText and ExportHeaderText are resolved through StringLookup. The labels
            // in DisplayColumn and ExportColumn below are literal strings and do not pass through
            // that lookup.
            ImportHeaderText = StringResources.StringLookup.GetMessage(126206);
            ExportHeaderText = StringResources.StringLookup.GetMessage(126248);
            // EditLockText, ReAddLockText and WordEditLockText each take their own id. Giving two
            // of these fields the same id would give them identical text.
            EditLockText = StringResources.StringLookup.GetMessage(127314);
            ReAddLockText = StringResources.StringLookup.GetMessage(126342);
            WordEditLockText = StringResources.StringLookup.GetMessage(127366);


            // 显示列   页面展示列
            DisplayColumn = new Dictionary<string, SqlColumn> {
            //文本列
            ["属性状态"] = ComponentGoodsCardEditor.LocalStatus,
            ["编辑标签"] = ComponentGoodsCardEditor.EditorTag,
            ["账户ID"] = Account.AccountId,
            ["账户名称"] = Account.AccountName,
            ["属性暂停"] = ComponentGoodsCardEditor.Pause,

             ["组件ID"] = ComponentGoodsCardEditor.ComponentID,
            ["组件层级"] = ComponentGoodsCardEditor.ComponentLevel,
            ["组件绑定"] = ComponentGoodsCardEditor.ComponentBindings,
            ["状态"] = ComponentGoodsCardEditor.Status,
            ["主标题"] = ComponentGoodsCardEditor.Text_text_1,
            ["副标题"] = ComponentGoodsCardEditor.Text_text_2,
            ["活动或商家名称"] = ComponentGoodsCardEditor.Text_text_3,
            ["图片描述"] = ComponentGoodsCardEditor.Text_text_4,
            ["团购价"] = ComponentGoodsCardEditor.Text_text_5,
            ["原价"] = ComponentGoodsCardEditor.Text_text_6,
            ["优惠名称"] = ComponentGoodsCardEditor.Text_text_7,
            ["优惠价格"] = ComponentGoodsCardEditor.Text_text_8,
            ["商品分值"] = ComponentGoodsCardEditor.Text_text_9,
            ["按钮点击跳转地址"] = ComponentGoodsCardEditor.Url_link_1,
            ["小图标地址"] =  ComponentGoodsCardEditor.Image_url_picture_1,
            ["上传图片id-图标"] = ComponentGoodsCardEditor.Image_id_picture_1,


                 ["展示量"] = ComponentReportStatis.Display,
            ["点击量"] = ComponentReportStatis.Click,
            ["消耗"] = ComponentReportStatis.Cost,
            ["深度绑定转化数"] = ComponentReportStatis.DeepBindingConversion,
            ["绑定转化数"] = ComponentReportStatis.BindingConversion,
            ["创建下载转化"] = ComponentReportStatis.DownloadCreate_conversion,
            ["开始下载转化"] = ComponentReportStatis.Downloaded_conversion,
            ["激活转化"] = ComponentReportStatis.Activate_conversion,
            ["完成注册API转化数"] = ComponentReportStatis.CompleteRegistrationApi_conversion,
            ["加购物车API转化数"] = ComponentReportStatis.AddToCartApi_conversion,
            ["购买API转化数"] = ComponentReportStatis.PurchaseApi_conversion,
            ["留资表单转化数"] = ComponentReportStatis.Retained_conversion,
            ["商品详情页浏览"] = ComponentReportStatis.ViewContent_conversion,
            ["关键词搜索转化数"] = ComponentReportStatis.Search_conversion,
            ["提交表单转化数"] = ComponentReportStatis.FormSubmit_conversion,
            ["拨打电话转化数"] = ComponentReportStatis.Phone_conversion,
            ["下载应用转化数"] = ComponentReportStatis.Download_conversion,
            ["点击加入购物车"] = ComponentReportStatis.AddToCart_conversion,
            ["添加到心愿单"] = ComponentReportStatis.AddToWishlist_conversion,
            ["立即购买转化数"] = ComponentReportStatis.InitiateCheckout_conversion,
            ["底部栏购买转化数"] = ComponentReportStatis.Purchase_conversion,
            ["完成注册转化数"] = ComponentReportStatis.CompleteRegistration_conversion,
            ["咨询转化数"] = ComponentReportStatis.Consult_conversion,
            ["点击其他组件(暂不支持)"] = ComponentReportStatis.Other_conversion,
            ["方案数(唯一)"] = ComponentReportStatis.Scheme_schemeNum,
            ["电话按钮点击次数"] = ComponentReportStatis.AttachCreative_phoneClick,
            ["表单提交页面停留次数"] = ComponentReportStatis.AttachCreative_formSubmit,
            ["7日转化消耗"] = ComponentReportStatis.SevenDayConsume,
            ["7日转化数"] = ComponentReportStatis.SevenDayConversion,
            ["7日转化成本达标方案数(转化数>0 转化成本≤期望转化成本*(1+达标浮动值))"] = ComponentReportStatis.SevenDayCostState,
            ["7日深度转化数"] = ComponentReportStatis.SevenDayDeepConversion,
            ["日转化成本达标方案数(转化数>0 转化成本≤期望转化成本*(1+达标浮动值))"] = ComponentReportStatis.DayCostState,
            ["消耗(元)"] = ComponentReportStatis.AcceptAmount,
            ["回款状态"] = ComponentReportStatis.PaidState,
            ["实际支出(元)"] = ComponentReportStatis.Amount,
            ["有效播放数"] = ComponentReportStatis.Video_playNum,
            ["完播2s播放数"] = ComponentReportStatis.Video_effectPlayNum,
            ["25%进度播放数"] = ComponentReportStatis.Video_p25PlayNum,
            ["50%进度播放数"] = ComponentReportStatis.Video_p50PlayNum,
            ["75%进度播放数"] = ComponentReportStatis.Video_p75PlayNum,
            ["90%进度播放数"] = ComponentReportStatis.Video_p90PlayNum,
            ["100%进度播放数"] = ComponentReportStatis.Video_p100PlayNum,
            ["视频完成率"] = ComponentReportStatis.Video_viewTimeCvr,
            ["点击率"] = ComponentReportStatis.CTR,
            ["点击均价"] = ComponentReportStatis.CPC,
            ["千次展示平均花费"] = ComponentReportStatis.CPM,
            ["bindingCvr"] = ComponentReportStatis.BindingCvr,
            ["bindingCpa"] = ComponentReportStatis.BindingCpa,
            ["deepBindingCvr"] = ComponentReportStatis.DeepBindingCvr,
            ["deepBindingCpa"] = ComponentReportStatis.DeepBindingCpa,
            ["downloadCreate.Cvr"] = ComponentReportStatis.DownloadCreate_cvr,
            ["downloadCreate.Cpa"] = ComponentReportStatis.DownloadCreate_cpa,
            ["downloaded.Cvr"] = ComponentReportStatis.Downloaded_cvr,
            ["downloaded.Cpa"] = ComponentReportStatis.Downloaded_cpa,
            ["activate.Cvr"] = ComponentReportStatis.Activate_cvr,
            ["activate.Cpa"] = ComponentReportStatis.Activate_cpa,
            ["CompleteRegistrationApi.Cvr"] = ComponentReportStatis.CompleteRegistrationApi_cvr,
            ["CompleteRegistrationApi.Cpa"] = ComponentReportStatis.CompleteRegistrationApi_cpa,
            ["AddToCartApi.Cvr"] = ComponentReportStatis.AddToCartApi_cvr,
            ["AddToCartApi.Cpa"] = ComponentReportStatis.AddToCartApi_cpa,
            ["PurchaseApi.Cvr"] = ComponentReportStatis.PurchaseApi_cvr,
            ["PurchaseApi.Cpa"] = ComponentReportStatis.PurchaseApi_cpa,
            ["retained.Cvr"] = ComponentReportStatis.Retained_cvr,
            ["retained.Cpa"] = ComponentReportStatis.Retained_cpa,
            ["viewContent.Cvr"] = ComponentReportStatis.ViewContent_cvr,
            ["viewContent.Cpa"] = ComponentReportStatis.ViewContent_cpa,
            ["search.Cvr"] = ComponentReportStatis.Search_cvr,
            ["search.Cpa"] = ComponentReportStatis.Search_cpa,
            ["formSubmit.Cvr"] = ComponentReportStatis.FormSubmit_cvr,
            ["formSubmit.Cpa"] = ComponentReportStatis.FormSubmit_cpa,
            ["phone.Cvr"] = ComponentReportStatis.Phone_cvr,
            ["phone.Cpa"] = ComponentReportStatis.Phone_cpa,
            ["download.Cvr"] = ComponentReportStatis.Download_cvr,
            ["download.Cpa"] = ComponentReportStatis.Download_cpa,
            ["addToCart.Cvr"] = ComponentReportStatis.AddToCart_cvr,
            ["addToCart.Cpa"] = ComponentReportStatis.AddToCart_cpa,
            ["addToWishlist.Cvr"] = ComponentReportStatis.AddToWishlist_cvr,
            ["addToWishlist.Cpa"] = ComponentReportStatis.AddToWishlist_cpa,
            ["initiateCheckout.Cvr"] = ComponentReportStatis.InitiateCheckout_cvr,
            ["initiateCheckout.Cpa"] = ComponentReportStatis.InitiateCheckout_cpa,
            ["purchase.Cvr"] = ComponentReportStatis.Purchase_cvr,
            ["purchase.Cpa"] = ComponentReportStatis.Purchase_cpa,
            ["CompleteRegistration.Cvr"] = ComponentReportStatis.CompleteRegistration_cvr,
            ["CompleteRegistration.Cpa"] = ComponentReportStatis.CompleteRegistration_cpa,
            ["consult.Cvr"] = ComponentReportStatis.Consult_cvr,
            ["consult.Cpa"] = ComponentReportStatis.Consult_cpa,
            ["other.Cvr"] = ComponentReportStatis.Other_cvr,
            ["other.Cpa"] = ComponentReportStatis.Other_cpa,
            ["scheme.Cvr"] = ComponentReportStatis.Scheme_cvr,
            ["scheme.Cpa"] = ComponentReportStatis.Scheme_cpa,
            ["sevenDayCvr"] = ComponentReportStatis.SevenDayCvr,
            ["sevenDayCpa"] = ComponentReportStatis.SevenDayCpa,
            ["sevenDayDeepCvr"] = ComponentReportStatis.SevenDayDeepCvr,
            ["sevenDayDeepCpa"] = ComponentReportStatis.SevenDayDeepCpa,
            ["video_effectPlay.Cvr"] = ComponentReportStatis.Video_effectPlayCvr,
            ["video_effectPlay.Cpa"] = ComponentReportStatis.Video_effectPlayCpa,
            ["video_finishPlay.Cvr"] = ComponentReportStatis.Video_finishPlayCvr,
            ["video_finishPlay.Cpa"] = ComponentReportStatis.Video_finishPlayCpa,
            ["attachCreative.phone_ctr"] = ComponentReportStatis.AttachCreative_phoneCtr,
            ["attachCreative.form_ctr"] = ComponentReportStatis.AttachCreative_formCtr

        };


            // 报表详情详情列
            ColumnsReportDetails = new List<SqlColumn> {
            //文本列
            ComponentReport.Day,
             Account.AccountId,
             Account.AccountName,
             ComponentList.ComponentId,
             ComponentReport.Display,
             ComponentReport.Click,
             ComponentReport.Cost,
             ComponentReport.BindingConversion,
             ComponentReport.DeepBindingConversion,
             ComponentReport.DownloadCreate_conversion,
             ComponentReport.Downloaded_conversion,
             ComponentReport.Activate_conversion,
             ComponentReport.CompleteRegistrationApi_conversion,
             ComponentReport.AddToCartApi_conversion,
             ComponentReport.PurchaseApi_conversion,
             ComponentReport.Retained_conversion,
             ComponentReport.ViewContent_conversion,
             ComponentReport.Search_conversion,
             ComponentReport.FormSubmit_conversion,
             ComponentReport.Phone_conversion,
             ComponentReport.Download_conversion,
             ComponentReport.AddToCart_conversion,
             ComponentReport.AddToWishlist_conversion,
             ComponentReport.InitiateCheckout_conversion,
             ComponentReport.Purchase_conversion,
             ComponentReport.CompleteRegistration_conversion,
             ComponentReport.Consult_conversion,
             ComponentReport.Other_conversion,
             ComponentReport.Scheme_schemeNum,
             ComponentReport.AttachCreative_phoneClick,
             ComponentReport.AttachCreative_formSubmit,
             ComponentReport.SevenDayConsume,
             ComponentReport.SevenDayConversion,
             ComponentReport.SevenDayCostState,
             ComponentReport.SevenDayDeepConversion,
             ComponentReport.DayCostState,
             ComponentReport.AcceptAmount,
             ComponentReport.PaidState,
             ComponentReport.Amount,
             ComponentReport.PaidRate,
             ComponentReport.PaidReason,
             ComponentReport.Video_playNum,
             ComponentReport.Video_effectPlayNum,
             ComponentReport.Video_p25PlayNum,
             ComponentReport.Video_p50PlayNum,
             ComponentReport.Video_p75PlayNum,
             ComponentReport.Video_p90PlayNum,
             ComponentReport.Video_p100PlayNum,
             ComponentReport.Video_viewTimeCvr,
             ComponentReport.CTR,
             ComponentReport.CPC,
             ComponentReport.CPM,
             ComponentReport.BindingCvr,
             ComponentReport.BindingCpa,
             ComponentReport.DeepBindingCvr,
             ComponentReport.DeepBindingCpa,
             ComponentReport.DownloadCreate_cvr,
             ComponentReport.DownloadCreate_cpa,
             ComponentReport.Downloaded_cvr,
             ComponentReport.Downloaded_cpa,
             ComponentReport.Activate_cvr,
             ComponentReport.Activate_cpa,
             ComponentReport.CompleteRegistrationApi_cvr,
             ComponentReport.CompleteRegistrationApi_cpa,
             ComponentReport.AddToCartApi_cvr,
             ComponentReport.AddToCartApi_cpa,
             ComponentReport.PurchaseApi_cvr,
             ComponentReport.PurchaseApi_cpa,
             ComponentReport.Retained_cvr,
             ComponentReport.Retained_cpa,
             ComponentReport.ViewContent_cvr,
             ComponentReport.ViewContent_cpa,
             ComponentReport.Search_cvr,
             ComponentReport.Search_cpa,
             ComponentReport.FormSubmit_cvr,
             ComponentReport.FormSubmit_cpa,
             ComponentReport.Phone_cvr,
             ComponentReport.Phone_cpa,
             ComponentReport.Download_cvr,
             ComponentReport.Download_cpa,
             ComponentReport.AddToCart_cvr,
             ComponentReport.AddToCart_cpa,
             ComponentReport.AddToWishlist_cvr,
             ComponentReport.AddToWishlist_cpa,
             ComponentReport.InitiateCheckout_cvr,
             ComponentReport.InitiateCheckout_cpa,
             ComponentReport.Purchase_cvr,
             ComponentReport.Purchase_cpa,
             ComponentReport.CompleteRegistration_cvr,
             ComponentReport.CompleteRegistration_cpa,
             ComponentReport.Consult_cvr,
             ComponentReport.Consult_cpa,
             ComponentReport.Other_cvr,
             ComponentReport.Other_cpa,
             ComponentReport.Scheme_cvr,
             ComponentReport.Scheme_cpa,
             ComponentReport.SevenDayCvr,
             ComponentReport.SevenDayCpa,
             ComponentReport.SevenDayDeepCvr,
             ComponentReport.SevenDayDeepCpa,
             ComponentReport.Video_effectPlayCvr,
             ComponentReport.Video_effectPlayCpa,
             ComponentReport.Video_finishPlayCvr,
             ComponentReport.Video_finishPlayCpa,
             ComponentReport.AttachCreative_phoneCtr,
             ComponentReport.AttachCreative_formCtr
        };


            // 导出列
            ExportColumn = new Dictionary<string, SqlColumn> {
            ["账户ID"] = Account.AccountId,
            ["账户名称"] = Account.AccountName,
            ["属性暂停"] = ComponentGoodsCardEditor.Pause,
             ["组件ID"] = ComponentGoodsCardEditor.ComponentID,
            ["主标题"] = ComponentGoodsCardEditor.Text_text_1,
            ["副标题"] = ComponentGoodsCardEditor.Text_text_2,
            ["活动或商家名称"] = ComponentGoodsCardEditor.Text_text_3,
            ["图片描述"] = ComponentGoodsCardEditor.Text_text_4,
            ["团购价"] = ComponentGoodsCardEditor.Text_text_5,
            ["原价"] = ComponentGoodsCardEditor.Text_text_6,
            ["优惠名称"] = ComponentGoodsCardEditor.Text_text_7,
            ["优惠价格"] = ComponentGoodsCardEditor.Text_text_8,
            ["商品分值"] = ComponentGoodsCardEditor.Text_text_9,
            ["按钮点击跳转地址"] = ComponentGoodsCardEditor.Url_link_1,
            ["小图标地址"] =  ComponentGoodsCardEditor.Image_url_picture_1,
            ["上传图片id-图标"] = ComponentGoodsCardEditor.Image_id_picture_1,
        };
        }

    }
}
