using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// One row of the live-room reports (analysis, flow category, product and audience breakdowns) as the Toutiao data methods store it;
    /// written from those callers (025 DataMethods.LiveRoom/.LiveRoomAudience).
    /// </summary>
    [Serializable]
    public class LiveRoomReport
    {
        public long AccountId { get; set; }

        public string Age { get; set; }

        public string AnchorAvatar { get; set; }

        public long AnchorId { get; set; }

        public string AnchorNick { get; set; }

        public string City { get; set; }

        public long ClickCartCount { get; set; }

        public long ClickProductCount { get; set; }

        public long ClickProductUcount { get; set; }

        public DateTime Date { get; set; }

        public int Device { get; set; }

        public string FirstFlowCategory { get; set; }

        public string Gender { get; set; }

        public long LiveAppActiveCount { get; set; }

        public long LiveAppActivePayCount { get; set; }

        public long LiveAppActiveRegisterCount { get; set; }

        public long LiveAppAttributionNextDayOpenCount { get; set; }

        public long LiveAppDownloadFinishCount { get; set; }

        public long LiveAppDownloadStartCount { get; set; }

        public long LiveAppGamePayCount { get; set; }

        public long LiveAppInstallFinishCount { get; set; }

        public long LiveAvgWatchCount { get; set; }

        public double LiveAvgWatchDuration { get; set; }

        public long LiveCardIconComponentClickCount { get; set; }

        public long LiveCardIconComponentShowCount { get; set; }

        public long LiveCommentCount { get; set; }

        public long LiveCount { get; set; }

        public double LiveDuration60sCount { get; set; }

        public double LiveDuration60sUcount { get; set; }

        public long LiveFansCount { get; set; }

        public long LiveFollowCount { get; set; }

        public long LiveFormSubmitCount { get; set; }

        public long LiveGiftCount { get; set; }

        public double LiveGiftMoney { get; set; }

        public long LiveGroupbuyOrderCount { get; set; }

        public long LiveOnlineUcount { get; set; }

        public long? LiveOrdersCount { get; set; }

        public double LivePayAvgOrderGmv { get; set; }

        public long LiveShareCount { get; set; }

        public long LiveWatchCount { get; set; }

        public double LiveWatchDuration { get; set; }

        public long LiveWatchUcount { get; set; }

        public long OrderUcount { get; set; }

        public long? PayOrderCount { get; set; }

        public double PayOrderGmv { get; set; }

        public long PayOrderUcount { get; set; }

        public double PerCustomerTransaction { get; set; }

        public string Platform { get; set; }

        public string ProductCategory { get; set; }

        public long ProductId { get; set; }

        public string ProductName { get; set; }

        public string ProductPicture { get; set; }

        public string ProductUrl { get; set; }

        public string ProvinceName { get; set; }

        public string RoomCover { get; set; }

        public string RoomCreateTime { get; set; }

        public string RoomFinishTime { get; set; }

        public long RoomId { get; set; }

        public string RoomQrcode { get; set; }

        public string RoomStatus { get; set; }

        public string RoomTitle { get; set; }

        public double StatLiveGroupbuyOrderGmv { get; set; }
    }
}
