using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// One report's figures, usually for a single day. Counts are int and Cost is double, so a
    /// merged total keeps those types.
    /// </summary>
    public class BaseReport
    {
        public DateTime Date { get; set; }

        /// <summary>
        /// 展示次数
        /// </summary>	  
        public int Display { get; set; }

        /// <summary>
        /// 点击量
        /// </summary>	  
        public int Click { get; set; }

        /// <summary>
        /// 花费
        /// </summary>	  
        public double Cost { get; set; }

        /// <summary>
        /// 浅层转化
        /// </summary>	  
        public string ConvType { get; set; }

        /// <summary>
        /// 浅层转化数
        /// </summary>	  
        public int Conv { get; set; }

        /// <summary>
        /// 深度转化
        /// </summary>	  
        public string DeepConvType { get; set; }

        /// <summary>
        /// 深度转化数
        /// </summary>	  
        public int DeepConv { get; set; }

        /// <summary>
        /// 开始下载
        /// </summary>	  
        public int DownloadStarted { get; set; }

        /// <summary>
        /// 完成下载
        /// </summary>	  
        public int DownloadFinish { get; set; }

        /// <summary>
        /// 激活
        /// </summary>	  
        public int Active { get; set; }

        /// <summary>
        /// 注册
        /// </summary>	  
        public int Register { get; set; }

        /// <summary>
        /// 应用内赠送积分
        /// </summary>	  
        public int EventCreditGrantApp { get; set; }

        /// <summary>
        /// 应用内付费
        /// </summary>	  
        public int AppBuy { get; set; }

        /// <summary>
        /// 次留
        /// </summary>	  
        public int EventNextDayStay { get; set; }

        /// <summary>
        /// 产品详情页浏览
        /// </summary>	  
        public int View { get; set; }

        /// <summary>
        /// 搜索数
        /// </summary>	  
        public int Search { get; set; }

        /// <summary>
        /// 表单提交数
        /// </summary>	  
        public int Form { get; set; }

        /// <summary>
        /// 有效拨打电话数
        /// </summary>	  
        public int PhoneCallCount { get; set; }

        /// <summary>
        /// 下载按钮点击数
        /// </summary>	  
        public int DownloadClick { get; set; }

        /// <summary>
        /// 网站加入购物车数量
        /// </summary>	  
        public int WebAddToCartCount { get; set; }

        /// <summary>
        /// 加入收藏夹数
        /// </summary>	  
        public int AddToWishListCount { get; set; }

        /// <summary>
        /// 结算人数
        /// </summary>	  
        public int GoToCheckCount { get; set; }

        /// <summary>
        /// 网站购买量
        /// </summary>	  
        public int WebBuy { get; set; }

        /// <summary>
        /// 网站注册数
        /// </summary>	  
        public int WebRegisterCount { get; set; }

        /// <summary>
        /// 咨询量
        /// </summary>	  
        public int Consult { get; set; }

        /// <summary>
        /// 其他转化量
        /// </summary>	  
        public int OtherConv { get; set; }

        /// <summary>
        /// 应用内有效电话
        /// </summary>	  
        public int AppCallSuccess { get; set; }

        /// <summary>
        /// 拨打电话量
        /// </summary>	  
        public int PhoneClick { get; set; }

        /// <summary>
        /// 提交表单量
        /// </summary>	  
        public int FormClick { get; set; }

        /// <summary>
        /// 播放量
        /// </summary>	  
        public int TotalPlay { get; set; }

        /// <summary>
        /// 有效播放量
        /// </summary>	  
        public int ValidPlay { get; set; }

        /// <summary>
        /// 视频播放到25%进度的次数
        /// </summary>	  
        public int Play25FeedBreak { get; set; }

        /// <summary>
        /// 视频播放到50%进度的次数
        /// </summary>	  
        public int Play50FeedBreak { get; set; }

        /// <summary>
        /// 视频播放到75%进度的次数
        /// </summary>	  
        public int Play75FeedBreak { get; set; }

        /// <summary>
        /// 视频播放到90%进度的次数
        /// </summary>	  
        public int Play90FeedBreak { get; set; }

        /// <summary>
        /// 视频播放到100%进度的次数
        /// </summary>	  
        public int Play100FeedBreak { get; set; }

        /// <summary>
        /// 平均播放时长
        /// </summary>	  
        public int AveragePlayTime { get; set; }

        
        /// <summary>
        /// Merges another report into this one by summing every count and the cost. A null argument
        /// throws NullReferenceException on the first read.
        /// </summary>
        public void Add(BaseReport data)
        {
            // Each int sum follows the project's overflow checking. Unchecked, a total above
            // int.MaxValue wraps to a negative value. Checked, it throws OverflowException partway
            // through, leaving earlier fields already summed.
            Display += data.Display;
            Click += data.Click;
            // Cost is a double, so long chains of additions can pick up binary rounding; for
            // example, 0.1 + 0.2 gives 0.30000000000000004.
            Cost += data.Cost;
            Conv += data.Conv;
            DeepConv += data.DeepConv;
            DownloadStarted += data.DownloadStarted;
            DownloadFinish += data.DownloadFinish;
            Active += data.Active;
            Register += data.Register;
            EventCreditGrantApp += data.EventCreditGrantApp;
            AppBuy += data.AppBuy;
            EventNextDayStay += data.EventNextDayStay;
            View += data.View;
            Search += data.Search;
            Form += data.Form;
            PhoneCallCount += data.PhoneCallCount;
            DownloadClick += data.DownloadClick;
            WebAddToCartCount += data.WebAddToCartCount;
            AddToWishListCount += data.AddToWishListCount;
            GoToCheckCount += data.GoToCheckCount;
            WebBuy += data.WebBuy;
            WebRegisterCount += data.WebRegisterCount;
            Consult += data.Consult;
            OtherConv += data.OtherConv;
            AppCallSuccess += data.AppCallSuccess;
            PhoneClick += data.PhoneClick;
            FormClick += data.FormClick;
            TotalPlay += data.TotalPlay;
            ValidPlay += data.ValidPlay;
            Play25FeedBreak += data.Play25FeedBreak;
            Play50FeedBreak += data.Play50FeedBreak;
            Play75FeedBreak += data.Play75FeedBreak;
            Play90FeedBreak += data.Play90FeedBreak;
            Play100FeedBreak += data.Play100FeedBreak;
            AveragePlayTime += data.AveragePlayTime;
            // The type labels are copied, not combined, so after several calls they hold the last
            // added report's values. A null label in that report also replaces a non-null one
            // here.
            ConvType = data.ConvType;
            DeepConvType = data.DeepConvType;
        }
    }
}
