using System;
using QuaveNor.Toutiao;
using log4net;
namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportAdGetItem
        {
            /// <summary>
            /// 计划id
            /// </summary>
            public Int64 ad_id { get { return adId; } set { adId = value; } }
            /// <summary>
            /// 名称
            /// </summary>
            public string ad_name { get { return adName; } set { adName = value; } }
            /// <summary>
            /// 日期
            /// </summary>
            public string stat_datetime { get { return adId2; } set { adId2 = value; } }

            /// <summary>
            /// 展示数
            /// </summary>
            public Int64 show { get { return show2; } set { show2 = value; } }
            /// <summary>
            /// 点击数
            /// </summary>
            public Int64 click { get { return click2; } set { click2 = value; } }

            /// <summary>
            /// 转化数、展示数、激活数、加粉数等与订单相关的
            /// </summary>
            public Int64 convert { get { return convert2; } set { convert2 = value; } }

            /// <summary>
            /// 消耗
            /// </summary>
            public double cost { get { return cost2; } set { cost2 = value; } }

            /// <summary>
            /// 激活数
            /// </summary>
            public Int64 active { get { return active2; } set { active2 = value; } }

            /// <summary>
            /// 应用下载完成数
            /// </summary>
            public Int64 download_finish { get { return downloadFinish; } set { downloadFinish = value; } }
            private Int64 downloadFinish;

            /// <summary>
            /// 应用下载开始数
            /// </summary>
            public Int64 download_start { get { return downloadStart; } set { downloadStart = value; } }

            /// <summary>
            /// 点击安装数
            /// </summary>
            public Int64 click_install { get { return clickInstall; } set { clickInstall = value; } }

            /// <summary>
            /// 安装数
            /// </summary>
            public Int64 install_finish { get { return installFinish; } set { installFinish = value; } }

            /// <summary>
            /// 注册数
            /// </summary>
            public Int64 register { get { return followCount; } set { followCount = value; } }

            /// <summary>
            /// 付费次数
            /// </summary>
            public Int64 pay_count { get { return payCountValue; } set { payCountValue = value; } }
            private Int64 payCountValue;

            /// <summary>
            /// 应用内访问用户量
            /// </summary>
            public Int64 in_app_uv { get { return appInstallCount; } set { appInstallCount = value; } }

            /// <summary>
            /// 应用内详情页用户量
            /// </summary>
            public Int64 in_app_detail_uv { get { return appActivateCount; } set { appActivateCount = value; } }

            /// <summary>
            /// 应用内加购物车
            /// </summary>
            public Int64 in_app_cart { get { return dialCount; } set { dialCount = value; } }

            /// <summary>
            /// 应用内下单
            /// </summary>
            public Int64 in_app_order { get { return effectiveClickCount; } set { effectiveClickCount = value; } }

            /// <summary>
            /// 应用内付费金额
            /// </summary>

            public double in_app_pay { get { return costPerClick; } set { costPerClick = value; } }

            /// <summary>
            /// 拨打电话数
            /// </summary>
            public Int64 phone { get { return formSubmitCount; } set { formSubmitCount = value; } }

            /// <summary>
            /// 点击表单按钮数
            /// </summary>
            public Int64 form { get { return couponCount; } set { couponCount = value; } }

            /// <summary>
            /// 拨打地图电话数
            /// </summary>
            public Int64 map_search { get { return mapSearch; } set { mapSearch = value; } }

            /// <summary>
            /// 点击按钮数	
            /// </summary>
            public Int64 button { get { return button3; } set { button3 = value; } }

            /// <summary>
            /// 查看电话号码数
            /// </summary>
            public Int64 view { get { return consultCount; } set { consultCount = value; } }

            /// <summary>
            /// 复制QQ数
            /// </summary>
            public Int64 qq { get { return qq2; } set { qq2 = value; } }

            /// <summary>
            /// 领取优惠券数
            /// </summary>
            public Int64 lottery { get { return lottery2; } set { lottery2 = value; } }

            /// <summary>
            /// 投票数
            /// </summary>
            public Int64 vote { get { return productShowCount; } set { productShowCount = value; } }

            /// <summary>
            /// 重定向链接数
            /// </summary>
            public Int64 redirect { get { return orderCount; } set { orderCount = value; } }

            /// <summary>
            /// 唤起店铺购物车数
            /// </summary>
            public Int64 shopping { get { return payCount; } set { payCount = value; } }

            /// <summary>
            /// 客服对话数
            /// </summary>
            public Int64 consult { get { return consultValue; } set { consultValue = value; } }
            private Int64 consultValue;

            /// <summary>
            /// 微信转化数
            /// </summary>
            public Int64 wechat { get { return cartCount; } set { cartCount = value; } }

            /// <summary>
            /// 有效咨询率
            /// </summary>
            public double phone_confirm { get { return costPerAction; } set { costPerAction = value; } }

            /// <summary>
            /// 拨打电话数
            /// </summary>
            public Int64 phone_connect { get { return pageViewCount; } set { pageViewCount = value; } }

            /// <summary>
            /// 有效咨询数
            /// </summary>
            public Int64 consult_effective { get { return consultEffective; } set { consultEffective = value; } }

            /// <summary>
            /// 总播放数
            /// </summary>
            public Int64 total_play { get { return bounceCount; } set { bounceCount = value; } }

            /// <summary>
            /// 有效播放数
            /// </summary>
            public Int64 valid_play { get { return stayCount; } set { stayCount = value; } }

            /// <summary>
            /// wifi下播放数
            /// </summary>
            public Int64 wifi_play { get { return detailViewCount; } set { detailViewCount = value; } }

            /// <summary>
            /// 有效播放时长之和
            /// </summary>
            public Int64 play_duration_sum { get { return mobileViewCount; } set { mobileViewCount = value; } }

            /// <summary>
            /// 25%进度有效播放数
            /// </summary>
            public Int64 play_25_feed_break { get { return dspCount; } set { dspCount = value; } }

            /// <summary>
            /// 50%进度有效播放数
            /// </summary>
            public Int64 play_50_feed_break { get { return exposureCount; } set { exposureCount = value; } }

            /// <summary>
            /// 75%进度有效播放数
            /// </summary>
            public Int64 play_75_feed_break { get { return blockCount; } set { blockCount = value; } }

            /// <summary>
            /// 100%进度有效播放数
            /// </summary>
            public Int64 play_100_feed_break { get { return play100FeedBreak; } set { play100FeedBreak = value; } }

            /// <summary>
            /// 组件点击数（基本型）
            /// </summary>
            public Int64 advanced_creative_phone_click { get { return advancedCreativePhoneClick; } set { advancedCreativePhoneClick = value; } }

            /// <summary>
            /// 组件点击数（咨询型）
            /// </summary>
            public Int64 advanced_creative_counsel_click { get { return advancedCreativeCounselClick; } set { advancedCreativeCounselClick = value; } }

            /// <summary>
            /// 组件点击数（表单型）
            /// </summary>
            public Int64 advanced_creative_form_click { get { return advancedCreativeFormClick; } set { advancedCreativeFormClick = value; } }

            /// <summary>
            /// 转发数
            /// </summary>
            public Int64 share { get { return profileCount; } set { profileCount = value; } }

            /// <summary>
            /// 评论数
            /// </summary>
            public Int64 comment { get { return comment3; } set { comment3 = value; } }

            /// <summary>
            /// 点赞数
            /// </summary>
            public Int64 like { get { return like3; } set { like3 = value; } }

            /// <summary>
            /// 关注数	
            /// </summary>
            public Int64 follow { get { return follow3; } set { follow3 = value; } }

            /// <summary>
            /// 个人页访问量
            /// </summary>
            public Int64 home_visited { get { return groupJoinCount; } set { groupJoinCount = value; } }

            /// <summary>
            /// 挑战参与数
            /// </summary>
            public Int64 ies_challenge_click { get { return iesChallengeClick; } set { iesChallengeClick = value; } }

            /// <summary>
            /// 音乐参与数
            /// </summary>
            public Int64 ies_music_click { get { return iesMusicClickField; } set { iesMusicClickField = value; } }
            private Int64 iesMusicClickField;

            /// <summary>
            /// 互动成本
            /// </summary>
            public double interact_per_cost { get { return costPerImAdd; } set { costPerImAdd = value; } }

            /// <summary>
            /// 次日新增账户
            /// </summary>

            public long next_day_open { get { return nextDayOpen; } set { nextDayOpen = value; } }

            /// <summary>
            /// 次日新增账户率
            /// </summary>
            public double next_day_open_rate { get { return nextDayOpenRate; } set { nextDayOpenRate = value; } }

            /// <summary>
            /// 次日新增账户成本	
            /// </summary>
            public double next_day_open_cost { get { return avgCost; } set { avgCost = value; } }

            /// <summary>
            /// 点击率
            /// </summary>
            public double ctr { get { return avgDuration; } set { avgDuration = value; } }

            /// <summary>
            ///深度转化数
            /// </summary>
            public int deep_convert { get { return deepConvert; } set { deepConvert = value; } }

            /// <summary>
            ///游戏次留
            /// </summary>
            public int game_addiction { get { return gameAddiction; } set { gameAddiction = value; } }

            /// <summary>
            ///进件量
            /// </summary>
            public int loan_completion { get { return loanCompletion; } set { loanCompletion = value; } }

            /// <summary>
            ///预授信
            /// </summary>
            public int pre_loan_credit { get { return playCompleteCount; } set { playCompleteCount = value; } }
        }
    }
}
