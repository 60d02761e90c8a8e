
namespace QuaveNor.Model
{
    /// <summary>
    /// One report row that adds keyword-level fields to BasicReport: plan, group, keyword and
    /// search term names, plus one counter per conversion action. Every counter is long?, so null
    /// (no value set) stays distinct from a reported zero; anything that sums or compares these
    /// must decide how to treat null rather than assume 0. Counters come in pairs: a Click counter
    /// records the button press and its Number partner records the completed action, as the
    /// comments show (for example, PhoneClick is clicks to dial and PhoneNumber is calls
    /// connected). The Times and Number pairs split event count from people count, so OrderPayTimes
    /// can exceed OrderPayNumber when one person pays twice. The two kinds of count should not be
    /// added together. The four Playback fields are cumulative thresholds, so a view that reaches
    /// the end is normally counted in 25, 50, 75 and Completed alike. Property names such as
    /// keyword and CsOnlinNumber are kept exactly as they stand.
    /// </summary>
    public class BribevikReport : BasicReport
    {
        /// <summary>
        /// 推广计划名称
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 推广单元名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        public string keyword { get; set; }

        /// <summary>
        /// 搜索词
        /// </summary>
        public string Searchword { get; set; }

        /// <summary>
        /// 咨询量
        /// </summary>
        public long? ConsultNumber { get; set; }

        /// <summary>
        /// 点击拨打电话
        /// </summary>
        public long? PhoneClick { get; set; }

        /// <summary>
        /// 拨打电话(通)
        /// </summary>
        public long? PhoneNumber { get; set; }

        /// <summary>
        /// 填写表单
        /// </summary>
        public long? FormClick { get; set; }

        /// <summary>
        /// 表单提交(通)
        /// </summary>
        public long? FormNumber { get; set; }

        /// <summary>
        /// 点击提交
        /// </summary>
        public long? SubmitClick { get; set; }

        /// <summary>
        /// 提交成功
        /// </summary>
        public long? SubmitNumber { get; set; }


        /// <summary>
        /// 点击下载
        /// </summary>
        public long? DownloadClick { get; set; }

        /// <summary>
        /// 下载
        /// </summary>
        public long? DownloadNumber { get; set; }

        /// <summary>
        /// 点击免费评估
        /// </summary>
        public long? EvaluationClick { get; set; }

        /// <summary>
        /// 免费评估
        /// </summary>
        public long? EvaluationNumber { get; set; }

        /// <summary>
        /// 点击复制微信
        /// </summary>
        public long? WechatcopyClick { get; set; }

        /// <summary>
        /// 微信复制成功
        /// </summary>
        public long? WechatcopyNumber { get; set; }

        /// <summary>
        /// 回拨电话
        /// </summary>
        public long? CallbackClick { get; set; }

        /// <summary>
        /// 回拨电话(通)
        /// </summary>
        public long? CallbackNumber { get; set; }

        /// <summary>
        /// 点击参与抽奖
        /// </summary>
        public long? DrawClick { get; set; }

        /// <summary>
        /// 参与抽奖
        /// </summary>
        public long? DrawNumber { get; set; }

        /// <summary>
        /// 点击领取优惠券
        /// </summary>
        public long? CardcouponClick { get; set; }

        /// <summary>
        /// 领取优惠券
        /// </summary>
        public long? CardcouponNumber { get; set; }

        /// <summary>
        /// 视频回放次数
        /// </summary>
        public long? VideoPlayBack { get; set; }

        /// <summary>
        ///&bull;&nbsp;点击下单按钮次数
        /// </summary>
        public long? OrderButtonTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;点击下单按钮人数
        /// </summary>
        public long? OrderButtonNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;下单成功次数
        /// </summary>
        public long? OrderSuccessfulTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;下单成功人数
        /// </summary>
        public long? OrderSuccessfulNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;下单完成支付次数
        /// </summary>
        public long? OrderPayTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;下单完成支付人数
        /// </summary>
        public long? OrderPayNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;进入直播间次数
        /// </summary>
        public long? EnterLiveRoomTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;进入直播间人数
        /// </summary>
        public long? EnterLiveRoomNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;微信通话次数
        /// </summary>
        public long? CallWeChatTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;微信通话人数
        /// </summary>
        public long? CallWeChatNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;表单提交成功次数
        /// </summary>
        public long? FormSuccessfulTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;表单提交成功人数
        /// </summary>
        public long? FormSuccessfulNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;关注公众号点击领取优惠券次数
        /// </summary>
        public long? CouponTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;关注公众号点击领取优惠券人数
        /// </summary>
        public long? CouponNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;关注公众号参与抽奖次数
        /// </summary>
        public long? DrawsOnlineTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;关注公众号参与抽奖人数
        /// </summary>
        public long? DrawsOnlineNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;发送有效咨询次数
        /// </summary>
        public long? EffectiveConsultTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;发送有效咨询人数
        /// </summary>
        public long? EffectiveConsultNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;点击高质量客户次数
        /// </summary>
        public long? HighQualityConsultTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;点击高质量客户人数
        /// </summary>
        public long? HighQualityConsultNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;CS询盘次数
        /// </summary>
        public long? CsOnlineTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;CS询盘人数
        /// </summary>
        public long? CsOnlinNumber { get; set; }

        /// <summary>
        ///&bull;&nbsp;AI询盘次数
        /// </summary>
        public long? ConsultOnlineTimes { get; set; }

        /// <summary>
        ///&bull;&nbsp;AI询盘人数
        /// </summary>
        public long? ConsultOnlineNumber { get; set; }

        /// <summary>
        /// 视频完播
        /// </summary>
        public long? PlaybackCompletedTimes { get; set; }

        /// <summary>
        /// 视频75%完播
        /// </summary>
        public long? Playback75Times { get; set; }

        /// <summary>
        /// 视频50%完播
        /// </summary>
        public long? Playback50Times { get; set; }

        /// <summary>
        /// 视频25%完播
        /// </summary>
        public long? Playback25Times { get; set; }

        // Set by the Baidu Download's GetBribevikReport (Download.cs): the page the rows came from,
        // the request count that the cost is worked out from, and the worked-out convert and Roi.
        public string Url { get; set; }
        public long ReqCnt { get; set; }
        public double Convert { get; set; }
        public double Roi { get; set; }
    }
}
