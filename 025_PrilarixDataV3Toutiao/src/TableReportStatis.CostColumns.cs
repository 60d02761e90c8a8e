using System;
using Prilarix.Data.V3;
using Prilarix.SDKV3;
namespace Prilarix.Data.V3.Toutiao
{
	/**
	* @property HomeVisited 主页访问
	* @property IesChallengeClick 抖音挑战赛点击
	* @property IesMusicClick 抖音音乐点击
	* @property LocationClick 查看地址数
	* @property Shopping 购物车增加计数
	* @property ConvCost 转化成本
	* @property ConvRatio 转化率(点击-提交表单)
	* @property ActiveCost 激活成本
	* @property RegisterCost 注册成本
	* @property RegisterRatio 注册率(点击-注册)
	* @property ShoppingCost 购物车成本
	* @property ShoppingRatio 购物车率(点击-购物)
	* @property DeepConvRatio 30日付费率
	* @property DeepConvCost 30日付费成本
	* @property DownloadStartRatio 开始下载率(点击-开始下载)
	* @property DownloadStartCost 开始下载成本
	* @property DownloadRatio 下载完成率(点击-下载完成)
	* @property DownloadCost 下载完成成本
	* @property InstallCost 安装完成成本
	* @property InstallRatio 安装完成率(点击-安装完成)
	* @property ActiveRatio 激活率(点击-激活)
	* @property AttributionConvert 归因转化数
	* @property AttributionDeepConvert 归因深度转化数
	* @property AttributionConvertCost 归因转化成本
	* @property AttributionDeepConvertCost 归因深度转化成本
	* @property AttributionNextDayOpenCost 归因次留成本
	* @property AttributionNextDayOpenRatio 归因次留率
	* @property AttributionWechatLogin30dCount 归因30日小程序登录次数
	* @property WechatLoginCount 小程序登录次数
	* @property LubanLivePayOrderStatCost 直播间成交成本
	* @property LubanLivePayOrderCount 直播间成交订单数
	* @property LubanLiveClickProductCnt 直播间点击商品数
	* @property LubanLiveSlidecartClickCnt 购物车讲解窗点击量
	* @property LubanLiveGiftAmount 直播间礼物价值
	* @property LubanLiveGiftCnt 直播间礼物数
	* @property LubanLiveShareCnt 直播间分享次数
	* @property LubanLiveCommentCnt 直播间评论数
	* @property LiveFansClubJoinCnt 粉丝团新增人数
	* @property LubanLiveFollowCnt 直播间关注数
	* @property LiveWatchOneMinuteCount 直播间观看超过1分钟的人数
	* @property LubanLiveEnterCnt 直播间进入人数
	* @property LubanOrderRoi 直播间roi
	* @property LubanOrderStatAmount 直播间下单金额
	* @property LubanOrderCnt 直播间下单量
	* @property PoiAddressClick 查看地址标识点击数
	* @property PoiCollect 标识点被收藏次数
	* @property RedirectToShop 进入门店主页(按卡片展现付费)次数
	* @property AttributionGamePay7dCount 归因7日付费次数
	* @property AttributionGamePay7dCost 归因付费成本
	* @property AttributionActivePay7dPerCount 归因付费率
	* @property GameAddictionCost 次留付费成本
	* @property GameAddictionRation 次留付费率
	* @property ActivePayCost 激活付费成本
	* @property ActivePayRatio 激活付费率
	* @property LoanCompletionCost 借款完件成本
	* @property LoanCompletionRatio 借款完件率
	* @property PreLoanCreditCost 授信成本
	* @property LoanCreditCost 借款成本
	*/
	public partial class TableReportStatis : Table
	{
		// The fields behind the column properties of this piece (declared nowhere else).
		private Column PDLQaPO5Lu, s4IQU3hGM8, J6rQpiVlYa, VoaQFVoJUZ, SZXQtkpMWT, Bw5QH50vT9,
		    wfhQV8ofXw, i5XQ9BFduT, U0aQR8jnJE, Y8EQDthgqG, AMaQwPYBwP, mqxQeTXf6n,
		    BKHQPQXQdp, E3XQ2vAxA8, gtNQlwuv5h, gtGQiJK93L, FsHQEFSYHg, OISQqFe1Zy,
		    W7QQdowFnZ, eyLQ1Sssu0, MPBQSqIgYp, dVnQmAtPvk, MIBQXCU29x, v6FQ5tAmEu,
		    jp3QcLjhj1, yY7Q4lqSUK, Cg5QfXQ8io, OmjQxVtkfQ, EWeQz9Ne8K, Vq58KlI1KO,
		    xMw8NkBqEd, wrV8ZaqYWn, yMj8uNcx5W, Fbq8sIMaKD, INP87hpfpx, kmC8YsIAQm,
		    jYe8Ji0iId, DTd8MGWf7w, dUX8Gb5xFJ, wK983NrvIB, fdO8nEvDlc, uuO8OpsaaY,
		    kXL8v42QBB, asi8QibXW4, MrV88reIWG, An880NNrlr, vsl8CBd3BC, WFl8W8uwVW,
		    MPN8kMDmPu, h4g8LtR1in, cZ38oRGlLA, ESy8TujMQU, eGe8gHS6E6, oy18bnn3AM,
		    cDe8AiWfKy, CSD8jGhdwh, r5o8hNd84D, yYC8Bxgy7N, XKI86vlbRR;

		/// <summary>
		/// 福利铺<br/>
		/// Type: UInt
		/// </summary>
		public Column AdvancedCreativeCouponAddition
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return PDLQaPO5Lu; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { PDLQaPO5Lu = value; } }

		/// <summary>
		/// 主页访问<br/>
		/// Type: UInt
		/// </summary>
		public Column HomeVisited
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return s4IQU3hGM8; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { s4IQU3hGM8 = value; } }

		/// <summary>
		/// 抖音挑战赛点击<br/>
		/// Type: UInt
		/// </summary>
		public Column IesChallengeClick
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return J6rQpiVlYa; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { J6rQpiVlYa = value; } }

		/// <summary>
		/// 抖音音乐点击<br/>
		/// Type: UInt
		/// </summary>
		public Column IesMusicClick
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return VoaQFVoJUZ; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { VoaQFVoJUZ = value; } }

		/// <summary>
		/// 查看地址数<br/>
		/// Type: UInt
		/// </summary>
		public Column LocationClick
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return SZXQtkpMWT; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { SZXQtkpMWT = value; } }

		/// <summary>
		/// 购物车增加计数<br/>
		/// Type: UInt
		/// </summary>
		public Column Shopping
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return Bw5QH50vT9; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { Bw5QH50vT9 = value; } }

		/// <summary>
		/// 转化成本<br/>
		/// Type: String
		/// </summary>
		public Column ConvCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return wfhQV8ofXw; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { wfhQV8ofXw = value; } }

		/// <summary>
		/// 转化率(点击-提交表单)<br/>
		/// Type: String
		/// </summary>
		public Column ConvRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return i5XQ9BFduT; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { i5XQ9BFduT = value; } }

		/// <summary>
		/// 激活成本<br/>
		/// Type: String
		/// </summary>
		public Column ActiveCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return U0aQR8jnJE; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { U0aQR8jnJE = value; } }

		/// <summary>
		/// 注册成本<br/>
		/// Type: String
		/// </summary>
		public Column RegisterCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return Y8EQDthgqG; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { Y8EQDthgqG = value; } }

		/// <summary>
		/// 注册率(点击-注册)<br/>
		/// Type: String
		/// </summary>
		public Column RegisterRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return AMaQwPYBwP; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { AMaQwPYBwP = value; } }

		/// <summary>
		/// 购物车成本<br/>
		/// Type: String
		/// </summary>
		public Column ShoppingCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return mqxQeTXf6n; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { mqxQeTXf6n = value; } }

		/// <summary>
		/// 购物车率(点击-购物)<br/>
		/// Type: String
		/// </summary>
		public Column ShoppingRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return BKHQPQXQdp; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { BKHQPQXQdp = value; } }

		/// <summary>
		/// 30日付费率<br/>
		/// Type: String
		/// </summary>
		public Column DeepConvRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return E3XQ2vAxA8; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { E3XQ2vAxA8 = value; } }

		/// <summary>
		/// 30日付费成本<br/>
		/// Type: String
		/// </summary>
		public Column DeepConvCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return gtNQlwuv5h; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { gtNQlwuv5h = value; } }

		/// <summary>
		/// 开始下载率(点击-开始下载)<br/>
		/// Type: String
		/// </summary>
		public Column DownloadStartRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return gtGQiJK93L; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { gtGQiJK93L = value; } }

		/// <summary>
		/// 开始下载成本<br/>
		/// Type: String
		/// </summary>
		public Column DownloadStartCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return FsHQEFSYHg; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { FsHQEFSYHg = value; } }

		/// <summary>
		/// 下载完成率(点击-下载完成)<br/>
		/// Type: String
		/// </summary>
		public Column DownloadRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return OISQqFe1Zy; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { OISQqFe1Zy = value; } }

		/// <summary>
		/// 下载完成成本<br/>
		/// Type: String
		/// </summary>
		public Column DownloadCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return W7QQdowFnZ; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { W7QQdowFnZ = value; } }

		/// <summary>
		/// 安装完成成本<br/>
		/// Type: String
		/// </summary>
		public Column InstallCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return eyLQ1Sssu0; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { eyLQ1Sssu0 = value; } }

		/// <summary>
		/// 安装完成率(点击-安装完成)<br/>
		/// Type: String
		/// </summary>
		public Column InstallRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return MPBQSqIgYp; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { MPBQSqIgYp = value; } }

		/// <summary>
		/// 激活率(点击-激活)<br/>
		/// Type: String
		/// </summary>
		public Column ActiveRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return dVnQmAtPvk; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { dVnQmAtPvk = value; } }

		/// <summary>
		/// 归因转化数<br/>
		/// Type: UInt
		/// </summary>
		public Column AttributionConvert
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return MIBQXCU29x; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { MIBQXCU29x = value; } }

		/// <summary>
		/// 归因深度转化数<br/>
		/// Type: UInt
		/// </summary>
		public Column AttributionDeepConvert
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return v6FQ5tAmEu; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { v6FQ5tAmEu = value; } }

		/// <summary>
		/// 归因转化成本<br/>
		/// Type: Float
		/// </summary>
		public Column AttributionConvertCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return jp3QcLjhj1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { jp3QcLjhj1 = value; } }

		/// <summary>
		/// 归因深度转化成本<br/>
		/// Type: Float
		/// </summary>
		public Column AttributionDeepConvertCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return yY7Q4lqSUK; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { yY7Q4lqSUK = value; } }

		/// <summary>
		/// 归因次留成本
		/// </summary>
		public Column AttributionNextDayOpenCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return Cg5QfXQ8io; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { Cg5QfXQ8io = value; } }

		/// <summary>
		/// 归因次留率
		/// </summary>
		public Column AttributionNextDayOpenRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return OmjQxVtkfQ; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { OmjQxVtkfQ = value; } }

		/// <summary>
		/// 归因30日小程序登录次数
		/// </summary>
		public Column AttributionWechatLogin30dCount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return EWeQz9Ne8K; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { EWeQz9Ne8K = value; } }

		/// <summary>
		/// 小程序登录次数
		/// </summary>
		public Column WechatLoginCount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return Vq58KlI1KO; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { Vq58KlI1KO = value; } }

		/// <summary>
		/// 直播间成交成本
		/// </summary>
		public Column LubanLivePayOrderStatCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return xMw8NkBqEd; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { xMw8NkBqEd = value; } }

		/// <summary>
		/// 直播间成交订单数
		/// </summary>
		public Column LubanLivePayOrderCount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return wrV8ZaqYWn; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { wrV8ZaqYWn = value; } }

		/// <summary>
		/// 直播间点击商品数
		/// </summary>
		public Column LubanLiveClickProductCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return yMj8uNcx5W; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { yMj8uNcx5W = value; } }

		/// <summary>
		/// 购物车讲解窗点击量
		/// </summary>
		public Column LubanLiveSlidecartClickCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return Fbq8sIMaKD; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { Fbq8sIMaKD = value; } }

		/// <summary>
		/// 直播间礼物价值
		/// </summary>
		public Column LubanLiveGiftAmount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return INP87hpfpx; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { INP87hpfpx = value; } }

		/// <summary>
		/// 直播间礼物数
		/// </summary>
		public Column LubanLiveGiftCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return kmC8YsIAQm; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { kmC8YsIAQm = value; } }

		/// <summary>
		/// 直播间分享次数
		/// </summary>
		public Column LubanLiveShareCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return jYe8Ji0iId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { jYe8Ji0iId = value; } }

		/// <summary>
		/// 直播间评论数
		/// </summary>
		public Column LubanLiveCommentCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return DTd8MGWf7w; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { DTd8MGWf7w = value; } }

		/// <summary>
		/// 粉丝团新增人数
		/// </summary>
		public Column LiveFansClubJoinCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return dUX8Gb5xFJ; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { dUX8Gb5xFJ = value; } }

		/// <summary>
		/// 直播间关注数
		/// </summary>
		public Column LubanLiveFollowCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return wK983NrvIB; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { wK983NrvIB = value; } }

		/// <summary>
		/// 直播间观看超过1分钟的人数
		/// </summary>
		public Column LiveWatchOneMinuteCount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return fdO8nEvDlc; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { fdO8nEvDlc = value; } }

		/// <summary>
		/// 直播间进入人数
		/// </summary>
		public Column LubanLiveEnterCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return uuO8OpsaaY; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { uuO8OpsaaY = value; } }

		/// <summary>
		/// 直播间roi
		/// </summary>
		public Column LubanOrderRoi
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return kXL8v42QBB; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { kXL8v42QBB = value; } }

		/// <summary>
		/// 直播间下单金额
		/// </summary>
		public Column LubanOrderStatAmount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return asi8QibXW4; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { asi8QibXW4 = value; } }

		/// <summary>
		/// 直播间下单量
		/// </summary>
		public Column LubanOrderCnt
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return MrV88reIWG; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { MrV88reIWG = value; } }

		/// <summary>
		/// 查看地址标识点击数<br/>
		/// Type: UInt
		/// </summary>
		public Column PoiAddressClick
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return An880NNrlr; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { An880NNrlr = value; } }

		/// <summary>
		/// 标识点被收藏次数<br/>
		/// Type: UInt
		/// </summary>
		public Column PoiCollect
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return vsl8CBd3BC; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { vsl8CBd3BC = value; } }

		/// <summary>
		/// 进入门店主页(按卡片展现付费)次数<br/>
		/// Type: UInt
		/// </summary>
		public Column RedirectToShop
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return WFl8W8uwVW; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { WFl8W8uwVW = value; } }

		/// <summary>
		/// 归因7日付费次数<br/>
		/// Type: UInt
		/// </summary>
		public Column AttributionGamePay7dCount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return MPN8kMDmPu; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { MPN8kMDmPu = value; } }

		/// <summary>
		/// 归因付费成本<br/>
		/// Type: Float
		/// </summary>
		public Column AttributionGamePay7dCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return h4g8LtR1in; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { h4g8LtR1in = value; } }

		/// <summary>
		/// 归因付费率<br/>
		/// Type: Float
		/// </summary>
		public Column AttributionActivePay7dPerCount
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return cZ38oRGlLA; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { cZ38oRGlLA = value; } }

		/// <summary>
		/// 次留付费成本<br/>
		/// Type: Float
		/// </summary>
		public Column GameAddictionCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return ESy8TujMQU; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { ESy8TujMQU = value; } }

		/// <summary>
		/// 次留付费率<br/>
		/// Type: Float
		/// </summary>
		public Column GameAddictionRation
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return eGe8gHS6E6; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { eGe8gHS6E6 = value; } }

		/// <summary>
		/// 激活付费成本<br/>
		/// Type: Float
		/// </summary>
		public Column ActivePayCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return oy18bnn3AM; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { oy18bnn3AM = value; } }

		/// <summary>
		/// 激活付费率<br/>
		/// Type: Float
		/// </summary>
		public Column ActivePayRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return cDe8AiWfKy; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { cDe8AiWfKy = value; } }

		/// <summary>
		/// 借款完件成本<br/>
		/// Type: Float
		/// </summary>
		public Column LoanCompletionCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return CSD8jGhdwh; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { CSD8jGhdwh = value; } }

		/// <summary>
		/// 借款完件率<br/>
		/// Type: Float
		/// </summary>
		public Column LoanCompletionRatio
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return r5o8hNd84D; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { r5o8hNd84D = value; } }

		/// <summary>
		/// 授信成本<br/>
		/// Type: Float
		/// </summary>
		public Column PreLoanCreditCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return yYC8Bxgy7N; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { yYC8Bxgy7N = value; } }

		/// <summary>
		/// 借款成本<br/>
		/// Type: Float
		/// </summary>
		public Column LoanCreditCost
		{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return XKI86vlbRR; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set { XKI86vlbRR = value; } }
	}
}
