/*
 * Extends the base report table with a fixed set of metric columns for counts, costs, ratios and
 * rates. Each column is a property that only this class can set, and it is assigned only in
 * InitializeAttribute, so it stays null until that method runs. Both constructors end in the
 * public one, which runs the base constructor and then InitializeAttribute. That method lets the
 * base set up its own part first, then calls base.Create once per property with the property's
 * name, a display title, a data type and an empty key array.
 */
using Prilarix.Data.V3;
using System;
using System.Linq.Expressions;

namespace Prilarix.Data.V3.Kuaishou
{   public  class TableReport : TableReportBase
    {
        /// <summary>
        /// 广告任务数
        /// </summary> 
        public Column AdProductCnt { get; private set; }
        /// <summary>
        /// 商品浏览量
        /// </summary> 
        public Column EventGoodsView { get; private set; }
        /// <summary>
        /// 主页关注量
        /// </summary> 
        public Column MerchantRecoFans { get; private set; }
        /// <summary>
        /// 新客下单量
        /// </summary> 
        public Column EventNewUserPay { get; private set; }
        /// <summary>
        /// 组件点击量
        /// </summary> 
        public Column EventButtonClick { get; private set; }
        /// <summary>
        /// 引导加粉授权量
        /// </summary> 
        public Column EventNewUserJinjianApp { get; private set; }
        /// <summary>
        /// 授权量
        /// </summary> 
        public Column EventNewUserCreditGrantApp { get; private set; }
        /// <summary>
        /// 点击引导加关注组件访问量
        /// </summary> 
        public Column EventNewUserJinjianPage { get; private set; }
        /// <summary>
        /// 授权组件访问量
        /// </summary> 
        public Column EventNewUserCreditGrantPage { get; private set; }
        /// <summary>
        /// 5连播放占比
        /// </summary> 
        public Column Play5sRatio { get; private set; }
        /// <summary>
        /// 5连完播率
        /// </summary> 
        public Column PlayEndRatio { get; private set; }
        /// <summary>
        /// 商品浏览成本
        /// </summary> 
        public Column EventGoodsViewCost { get; private set; }
        /// <summary>
        /// 主页关注成本
        /// </summary> 
        public Column MerchantRecoFansCost { get; private set; }
        /// <summary>
        /// 新客下单成本
        /// </summary> 
        public Column EventNewUserPayCost { get; private set; }
        /// <summary>
        /// 新客下单率
        /// </summary> 
        public Column EventNewUserPayRatio { get; private set; }
        /// <summary>
        /// 商品点击成本
        /// </summary> 
        public Column EventButtonClickCost { get; private set; }
        /// <summary>
        /// 商品点击率
        /// </summary> 
        public Column EventButtonClickRatio { get; private set; }
        /// <summary>
        /// 激活成本
        /// </summary> 
        public Column EventOrderPaidRoi { get; private set; }
        /// <summary>
        /// 引导授权成本
        /// </summary> 
        public Column EventNewUserJinjianAppCost { get; private set; }
        /// <summary>
        /// 引导授权激活率
        /// </summary> 
        public Column EventNewUserJinjianAppRoi { get; private set; }
        /// <summary>
        /// 授权成本
        /// </summary> 
        public Column EventNewUserCreditGrantAppCost { get; private set; }
        /// <summary>
        /// 授权激活率
        /// </summary> 
        public Column EventNewUserCreditGrantAppRoi { get; private set; }
        /// <summary>
        /// 引导授权页激活成本
        /// </summary> 
        public Column EventNewUserJinjianPageCost { get; private set; }
        /// <summary>
        /// 引导授权页激活率
        /// </summary> 
        public Column EventNewUserJinjianPageRoi { get; private set; }
        /// <summary>
        /// 授权页激活成本
        /// </summary> 
        public Column EventNewUserCreditGrantPageCost { get; private set; }
        /// <summary>
        /// 授权页激活率
        /// </summary> 
        public Column EventNewUserCreditGrantPageRoi { get; private set; }

         /// <summary>
         /// Parameterless path for derived types. It passes a null name and an empty title, and the
         /// params array is empty. Because it chains to the public constructor, all columns are
         /// still created.
         /// </summary>
         protected TableReport() : this(null, string.Empty) { }
         /// <summary>
         /// The dbKeys are passed only to the base constructor. None of the columns below receive
         /// them, since each gets its own empty array.
         /// </summary>
         public TableReport(string name, string title, params DBKey[] dbKeys)
                : base(name, title, dbKeys) { InitializeAttribute(); }
       
        /// <summary>
        /// Declared plain protected, neither override nor new, so it hides the base member of the
        /// same name. A call made through a TableReportBase reference runs the base version, not
        /// this one. Calling it again calls base.Create for every name once more and repoints each
        /// property at the new result.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Runs the base setup first, so its columns are created before any of the ones below.
            base.InitializeAttribute();

            // Column names come from nameof, so renaming a property also changes the name string
            // passed to Create. The title argument repeats the summary text on the property. Count
            // columns are created as Int32.
            this.AdProductCnt = base.Create(nameof(AdProductCnt), "广告任务数", DataType.Int32, new DBKey[] {});
            this.EventGoodsView = base.Create(nameof(EventGoodsView), "商品浏览量", DataType.Int32, new DBKey[] {});
            this.MerchantRecoFans = base.Create(nameof(MerchantRecoFans), "主页关注量", DataType.Int32, new DBKey[] {});
            // Unlike the other count columns, this one is created as Decimal.
            this.EventNewUserPay = base.Create(nameof(EventNewUserPay), "新客下单量", DataType.Decimal, new DBKey[] {});
            this.EventButtonClick = base.Create(nameof(EventButtonClick), "组件点击量", DataType.Int32, new DBKey[] {});
            // The two playback ratios are created here, between the counts, even though they are
            // declared after them. The creation order does not follow the declaration order.
            this.Play5sRatio = base.Create(nameof(Play5sRatio), "5连播放占比", DataType.Decimal, new DBKey[] {});
            this.PlayEndRatio = base.Create(nameof(PlayEndRatio), "5连完播率", DataType.Decimal, new DBKey[] {});
            // The remaining counts, for grant actions and component page visits, are Int32 again.
            this.EventNewUserJinjianApp = base.Create(nameof(EventNewUserJinjianApp), "引导加粉授权量", DataType.Int32, new DBKey[] {});
            this.EventNewUserCreditGrantApp = base.Create(nameof(EventNewUserCreditGrantApp), "授权量", DataType.Int32, new DBKey[] {});
            this.EventNewUserJinjianPage = base.Create(nameof(EventNewUserJinjianPage), "点击引导加关注组件访问量", DataType.Int32, new DBKey[] {});
            this.EventNewUserCreditGrantPage = base.Create(nameof(EventNewUserCreditGrantPage), "授权组件访问量", DataType.Int32, new DBKey[] {});
            // From here to the end every column is Decimal, whether it holds a cost or a ratio.
            this.EventGoodsViewCost = base.Create(nameof(EventGoodsViewCost), "商品浏览成本", DataType.Decimal, new DBKey[] {});
            this.MerchantRecoFansCost = base.Create(nameof(MerchantRecoFansCost), "主页关注成本", DataType.Decimal, new DBKey[] {});
            this.EventNewUserPayCost = base.Create(nameof(EventNewUserPayCost), "新客下单成本", DataType.Decimal, new DBKey[] {});
            this.EventNewUserPayRatio = base.Create(nameof(EventNewUserPayRatio), "新客下单率", DataType.Decimal, new DBKey[] {});
            this.EventButtonClickCost = base.Create(nameof(EventButtonClickCost), "商品点击成本", DataType.Decimal, new DBKey[] {});
            this.EventButtonClickRatio = base.Create(nameof(EventButtonClickRatio), "商品点击率", DataType.Decimal, new DBKey[] {});
            // The title given here, not the property name, is the text passed to Create for
            // display.
            this.EventOrderPaidRoi = base.Create(nameof(EventOrderPaidRoi), "激活成本", DataType.Decimal, new DBKey[] {});
            // Each grant metric gets a cost column followed by a rate column, first for the app
            // events and then for the page events.
            this.EventNewUserJinjianAppCost = base.Create(nameof(EventNewUserJinjianAppCost), "引导授权成本", DataType.Decimal, new DBKey[] {});
            this.EventNewUserJinjianAppRoi = base.Create(nameof(EventNewUserJinjianAppRoi), "引导授权激活率", DataType.Decimal, new DBKey[] {});
            this.EventNewUserCreditGrantAppCost = base.Create(nameof(EventNewUserCreditGrantAppCost), "授权成本", DataType.Decimal, new DBKey[] {});
            this.EventNewUserCreditGrantAppRoi = base.Create(nameof(EventNewUserCreditGrantAppRoi), "授权激活率", DataType.Decimal, new DBKey[] {});
            this.EventNewUserJinjianPageCost = base.Create(nameof(EventNewUserJinjianPageCost), "引导授权页激活成本", DataType.Decimal, new DBKey[] {});
            this.EventNewUserJinjianPageRoi = base.Create(nameof(EventNewUserJinjianPageRoi), "引导授权页激活率", DataType.Decimal, new DBKey[] {});
            this.EventNewUserCreditGrantPageCost = base.Create(nameof(EventNewUserCreditGrantPageCost), "授权页激活成本", DataType.Decimal, new DBKey[] {});
            // Last column created. A new property must also get its own Create call in this
            // method, or it stays null.
            this.EventNewUserCreditGrantPageRoi = base.Create(nameof(EventNewUserCreditGrantPageRoi), "授权页激活率", DataType.Decimal, new DBKey[] {});
        }
    }
}
