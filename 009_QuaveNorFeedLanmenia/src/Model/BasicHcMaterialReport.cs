/*
 * Represents one row of a material report for a plan. It adds plan, idea and file-name fields to
 * the shared counters inherited from BaseReport. Add merges another row into this one, which lets
 * several rows be folded into a running total by calling it repeatedly on a single accumulator.
 * Counts are summed, while the conversion-type fields are replaced by the incoming row's values.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 物料报告实体
    /// </summary>
    public class BasicHcMaterialReport : BaseReport
    {
        /// <summary>
        /// 计划id
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 计划数
        /// </summary>
        public int PlanCount { get; set; }

        /// <summary>
        /// 单元数
        /// </summary>
        public int IdeaCount { get; set; }

        /// <summary>
        /// 报告文件名传递用
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Changes this instance in place and leaves PlanId and FileName untouched. For example,
        /// merging a row with PlanCount 2 into one with PlanCount 3 leaves 5. Passing null throws a
        /// NullReferenceException on the first access to data.
        /// </summary>
        public void Add(BasicHcMaterialReport data)
        {
            this.PlanCount += data.PlanCount;
            this.IdeaCount += data.IdeaCount;
            this.Display += data.Display;
            this.Click += data.Click;
            this.Cost += data.Cost;
            this.Conv += data.Conv;
            this.DeepConv += data.DeepConv;
            this.DownloadStarted += data.DownloadStarted;
            this.DownloadFinish += data.DownloadFinish;
            this.Active += data.Active;
            this.Register += data.Register;
            this.EventCreditGrantApp += data.EventCreditGrantApp;
            this.AppBuy += data.AppBuy;
            this.EventNextDayStay += data.EventNextDayStay;
            this.View += data.View;
            this.Search += data.Search;
            this.Form += data.Form;
            this.PhoneCallCount += data.PhoneCallCount;
            this.DownloadClick += data.DownloadClick;
            this.WebAddToCartCount += data.WebAddToCartCount;
            this.AddToWishListCount += data.AddToWishListCount;
            this.GoToCheckCount += data.GoToCheckCount;
            this.WebBuy += data.WebBuy;
            this.WebRegisterCount += data.WebRegisterCount;
            this.Consult += data.Consult;
            this.OtherConv += data.OtherConv;
            this.AppCallSuccess += data.AppCallSuccess;
            this.PhoneClick += data.PhoneClick;
            this.FormClick += data.FormClick;
            this.TotalPlay += data.TotalPlay;
            this.ValidPlay += data.ValidPlay;
            this.Play25FeedBreak += data.Play25FeedBreak;
            this.Play50FeedBreak += data.Play50FeedBreak;
            this.Play75FeedBreak += data.Play75FeedBreak;
            this.Play90FeedBreak += data.Play90FeedBreak;
            this.Play100FeedBreak += data.Play100FeedBreak;
            this.AveragePlayTime += data.AveragePlayTime;
            // The conversion types are overwritten rather than combined, so after a series of Add
            // calls they hold the values of the last row added.
            this.ConvType = data.ConvType;
            this.DeepConvType = data.DeepConvType;
        }
    }
}
