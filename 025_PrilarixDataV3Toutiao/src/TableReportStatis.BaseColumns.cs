using System.Xml.Serialization;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// 广告投放报告表
	/// </summary>
	public partial class TableReportStatis : Table
	{
		// The fields behind the column properties of this piece (declared nowhere else).
		private Column MdnvpdrrnB, PKZvF45n3l, LeBvtsYdsp, DxEvHewwyS, QIrvV15vDQ, K6nv9kGSfT,
		    vEAvR0oOq3, DAGvD34s5C, jQ6vwPcoSt, bSaveIpxFh, UdYvPYoqL8, AlBv2cA17y,
		    Gb7vlO1o6A, l18vi3Le6A, FlVvEZsVYL, nIBvqBnmPw, FixvdmSgW3, yssv13kwpW,
		    dkQvSqLOIP, TaTvmgUCuu, b0DvX5aM1V, NcPv5RhG8m, DMhvc46KDC, A0Pv4sBhgy,
		    XnSvfop2bV, UhKvxnVgPE, kGKvzl3oQT, zchQKYw153, W8VQNlknQj, hpKQZ5E4t8,
		    RrYQuoah0k, CkTQsZVUwv, sqQQ7tXdYi, USpQYubTdN, DOZQJL4iwV, FjuQMiEhl1,
		    gOjQGBx2Lh, TqPQ3PrYnj, mfRQn0gvRl, NaDQO5q5GS, iPtQvnsA3k, gjVQQO70U3,
		    u4mQ8hL2nl, pvVQ063LEm, mYWQCNq6eR, umeQWtclg7, CMFQkhMri8, zkyQL0mlTW,
		    wm8QoCjmjP, JeyQTbPxsT, yEQQg4KPKR, P57Qb9ekb2, FkBQAMht9L, k1hQjoB08v,
		    LeQQhXGyfa, qqkQBorsAe, fFcQ6NZUx8, r0aQyNhdYr, aPVQIVu2OM, BVnQrJyBxQ;

		#region 广告投放报告字段定义
		/// <summary>
		/// 显示数
		/// </summary>
		public Column Display
		{
			// Each getter returns its backing field directly, with no check or copy. A column read
			// before the class assigns it holds whatever that field's default is.
			get { return MdnvpdrrnB; }
			// Every setter is private, so only this class, including its other partial
			// declarations, can assign a column. Callers can read the columns but never replace
			// them.
			private set { MdnvpdrrnB = value; }
		}
		/// <summary>
		/// 点击数
		/// </summary>
		public Column Click
		{
			get { return PKZvF45n3l; }
			private set { PKZvF45n3l = value; }
		}
		/// <summary>
		/// 消耗(附现金消耗和卡券消耗)
		/// </summary>
		public Column Cost
		{
			// Cost is total spend, including both cash and coupon spend, so it is the sum of the
			// two rather than cash alone.
			get { return LeBvtsYdsp; }
			private set { LeBvtsYdsp = value; }
		}
		/// <summary>
		/// CTR，点击率，保留小数点后3位
		/// </summary>
		public Column CTR
		{
			// CTR relates Click to Display and is kept to three decimal places, so a stored value
			// can differ from Click divided by Display recomputed from the other two columns. For
			// example, 7 clicks over 3000 displays is 0.0023333…, which is stored rounded.
			get { return DxEvHewwyS; }
			private set { DxEvHewwyS = value; }
		}
		/// <summary>
		/// CPC，平均点击单价
		/// </summary>
		public Column CPC
		{
			// CPC is average spend per click. It relates Cost to Click: a Cost of 50 over 20
			// clicks gives 2.5. When Click is zero, no per-click average follows from the other
			// columns.
			get { return QIrvV15vDQ; }
			private set { QIrvV15vDQ = value; }
		}
		/// <summary>
		/// CPM，平均千次展现费用
		/// </summary>
		public Column CPM
		{
			// CPM is spend per thousand displays: a Cost of 50 over 10000 displays gives 50 /
			// 10000 × 1000 = 5. When Display is zero, no per-thousand figure follows from the
			// other columns.
			get { return K6nv9kGSfT; }
			private set { K6nv9kGSfT = value; }
		}
		/// <summary>
		/// 下载完成数
		/// </summary>
		public Column DownloadFinish
		{
			get { return vEAvR0oOq3; }
			private set { vEAvR0oOq3 = value; }
		}
		/// <summary>
		/// 到达数
		/// </summary>
		public Column Active
		{
			get { return DAGvD34s5C; }
			private set { DAGvD34s5C = value; }
		}
		/// <summary>
		/// 表单数
		/// </summary>
		public Column Form
		{
			get { return jQ6vwPcoSt; }
			private set { jQ6vwPcoSt = value; }
		}
		/// <summary>
		/// 安装数
		/// </summary>
		public Column Install
		{
			get { return bSaveIpxFh; }
			private set { bSaveIpxFh = value; }
		}
		/// <summary>
		/// 注册数
		/// </summary>
		public Column Register
		{
			get { return UdYvPYoqL8; }
			private set { UdYvPYoqL8 = value; }
		}
		/// <summary>
		/// 转化数
		/// </summary>
		public Column Conv
		{
			// Conv counts conversions and DeepConv counts deep conversions. They are separate
			// columns, and neither one is computed from the other here.
			get { return AlBv2cA17y; }
			private set { AlBv2cA17y = value; }
		}
		/// <summary>
		/// 深度转化数
		/// </summary>
		public Column DeepConv
		{
			get { return Gb7vlO1o6A; }
			private set { Gb7vlO1o6A = value; }
		}
		/// <summary>
		/// 更新时间
		/// </summary>
		public Column UpdateTime
		{
			// UpdateTime records when the row was last refreshed, not a metric of the campaign
			// itself.
			get { return l18vi3Le6A; }
			private set { l18vi3Le6A = value; }
		}
		/// <summary>
		/// 分享数
		/// </summary>
		public Column Share
		{
			get { return FlVvEZsVYL; }
			private set { FlVvEZsVYL = value; }
		}
		/// <summary>
		/// 评论数
		/// </summary>
		public Column Comment
		{
			get { return nIBvqBnmPw; }
			private set { nIBvqBnmPw = value; }
		}
		/// <summary>
		/// 点赞
		/// </summary>
		public Column Like
		{
			get { return FixvdmSgW3; }
			private set { FixvdmSgW3 = value; }
		}
		/// <summary>
		/// 关注数
		/// </summary>
		public Column Follow
		{
			get { return yssv13kwpW; }
			private set { yssv13kwpW = value; }
		}
		/// <summary>
		/// 开始下载
		/// </summary>
		public Column DownloadStart
		{
			get { return dkQvSqLOIP; }
			private set { dkQvSqLOIP = value; }
		}
		/// <summary>
		/// 点击安装数
		/// </summary>
		public Column ClickInstall
		{
			get { return TaTvmgUCuu; }
			private set { TaTvmgUCuu = value; }
		}
		/// <summary>
		/// 次留（通过转化追踪归因回传的次留）
		/// </summary>
		public Column AttributionNextDayOpenCnt
		{
			// This next-day retention count comes from attribution sent back through conversion
			// tracking, so it can differ from retention measured any other way.
			get { return b0DvX5aM1V; }
			private set { b0DvX5aM1V = value; }
		}
		/// <summary>
		/// 游戏沉迷数
		/// </summary>
		public Column GameAddiction
		{
			get { return NcPv5RhG8m; }
			private set { NcPv5RhG8m = value; }
		}
		/// <summary>
		/// 付费数
		/// </summary>
		public Column PayCount
		{
			get { return DMhvc46KDC; }
			private set { DMhvc46KDC = value; }
		}
		/// <summary>
		/// 授信数
		/// </summary>
		public Column LoanCompletion
		{
			get { return A0Pv4sBhgy; }
			private set { A0Pv4sBhgy = value; }
		}
		/// <summary>
		/// 进⼊访问贷前页数量
		/// </summary>
		public Column PreLoanCredit
		{
			get { return XnSvfop2bV; }
			private set { XnSvfop2bV = value; }
		}
		/// <summary>
		/// 进入访问推荐页 数量
		/// </summary>
		public Column LoanCredit
		{
			get { return UhKvxnVgPE; }
			private set { UhKvxnVgPE = value; }
		}
		/// <summary>
		/// app内浏览
		/// </summary>
		public Column InAppUv
		{
			get { return kGKvzl3oQT; }
			private set { kGKvzl3oQT = value; }
		}
		/// <summary>
		/// app内浏览·详情
		/// </summary>
		public Column InAppDetailUv
		{
			get { return zchQKYw153; }
			private set { zchQKYw153 = value; }
		}
		/// <summary>
		/// 加入购物车
		/// </summary>
		public Column InAppCart
		{
			get { return W8VQNlknQj; }
			private set { W8VQNlknQj = value; }
		}
		/// <summary>
		/// 发起支付
		/// </summary>
		public Column InAppPay
		{
			get { return hpKQZ5E4t8; }
			private set { hpKQZ5E4t8 = value; }
		}
		/// <summary>
		/// 成交
		/// </summary>
		public Column InAppOrder
		{
			get { return RrYQuoah0k; }
			private set { RrYQuoah0k = value; }
		}
		/// <summary>
		/// 拨打电话数
		/// </summary>
		public Column Phone
		{
			get { return CkTQsZVUwv; }
			private set { CkTQsZVUwv = value; }
		}
		/// <summary>
		/// 地图搜索
		/// </summary>
		public Column MapSearch
		{
			get { return sqQQ7tXdYi; }
			private set { sqQQ7tXdYi = value; }
		}
		/// <summary>
		/// 底部按钮区点击
		/// </summary>
		public Column Button
		{
			get { return USpQYubTdN; }
			private set { USpQYubTdN = value; }
		}
		/// <summary>
		/// 点击“全文阅读/查看更多”
		/// </summary>
		public Column View
		{
			get { return DOZQJL4iwV; }
			private set { DOZQJL4iwV = value; }
		}
		/// <summary>
		/// 首页浏览
		/// </summary>
		public Column Download
		{
			get { return FjuQMiEhl1; }
			private set { FjuQMiEhl1 = value; }
		}
		/// <summary>
		/// 分享给qq好友
		/// </summary>
		public Column Qq
		{
			get { return gOjQGBx2Lh; }
			private set { gOjQGBx2Lh = value; }
		}
		/// <summary>
		/// 领取优惠券
		/// </summary>
		public Column Lottery
		{
			get { return TqPQ3PrYnj; }
			private set { TqPQ3PrYnj = value; }
		}
		/// <summary>
		/// 产品投票
		/// </summary>
		public Column Vote
		{
			get { return mfRQn0gvRl; }
			private set { mfRQn0gvRl = value; }
		}
		/// <summary>
		/// 发消息
		/// </summary>
		public Column Message
		{
			get { return NaDQO5q5GS; }
			private set { NaDQO5q5GS = value; }
		}
		/// <summary>
		/// 详情页打开
		/// </summary>
		public Column Redirect
		{
			get { return iPtQvnsA3k; }
			private set { iPtQvnsA3k = value; }
		}
		/// <summary>
		/// 在线咨询
		/// </summary>
		public Column Consult
		{
			get { return gjVQQO70U3; }
			private set { gjVQQO70U3 = value; }
		}
		/// <summary>
		/// 复制微信
		/// </summary>
		public Column Wechat
		{
			get { return u4mQ8hL2nl; }
			private set { u4mQ8hL2nl = value; }
		}
		/// <summary>
		/// 电话确认点击
		/// </summary>
		public Column PhoneConfirm
		{
			get { return pvVQ063LEm; }
			private set { pvVQ063LEm = value; }
		}
		/// <summary>
		/// 电话接通量
		/// </summary>
		public Column PhoneConnect
		{
			get { return mYWQCNq6eR; }
			private set { mYWQCNq6eR = value; }
		}
		/// <summary>
		/// 有效咨询量
		/// </summary>
		public Column ConsultEffective
		{
			get { return umeQWtclg7; }
			private set { umeQWtclg7 = value; }
		}
		/// <summary>
		/// 优惠券领取
		/// </summary>
		public Column Coupon
		{
			get { return CMFQkhMri8; }
			private set { CMFQkhMri8 = value; }
		}
		/// <summary>
		/// 优惠券单页领取
		/// </summary>
		public Column CouponSinglePage
		{
			get { return zkyQL0mlTW; }
			private set { zkyQL0mlTW = value; }
		}
		/// <summary>
		/// 视频总播放
		/// </summary>
		public Column TotalPlay
		{
			get { return wm8QoCjmjP; }
			private set { wm8QoCjmjP = value; }
		}
		/// <summary>
		/// 有效播放
		/// </summary>
		public Column ValidPlay
		{
			get { return JeyQTbPxsT; }
			private set { JeyQTbPxsT = value; }
		}
		/// <summary>
		/// 25%进度
		/// </summary>
		public Column Play25FeedBreak
		{
			// The 25%, 50%, 75% and 100% columns each count plays that reached that point of the
			// video. They are kept as separate columns, not derived from each other.
			get { return yEQQg4KPKR; }
			private set { yEQQg4KPKR = value; }
		}
		/// <summary>
		/// 50%进度
		/// </summary>
		public Column Play50FeedBreak
		{
			get { return P57Qb9ekb2; }
			private set { P57Qb9ekb2 = value; }
		}
		/// <summary>
		/// 75%进度
		/// </summary>
		public Column Play75FeedBreak
		{
			get { return FkBQAMht9L; }
			private set { FkBQAMht9L = value; }
		}
		/// <summary>
		/// 100%完播
		/// </summary>
		public Column Play100FeedBreak
		{
			get { return k1hQjoB08v; }
			private set { k1hQjoB08v = value; }
		}
		/// <summary>
		/// 视频平均播放时长
		/// </summary>
		public Column AveragePlayTimePerPlay
		{
			// The average play time relates to PlayDurationSum and TotalPlay. For example, a
			// duration sum of 300 over 100 plays averages 3, in whatever unit PlayDurationSum
			// uses.
			get { return LeQQhXGyfa; }
			private set { LeQQhXGyfa = value; }
		}
		/// <summary>
		/// 有效播放wifi
		/// </summary>
		public Column WifiPlay
		{
			get { return qqkQBorsAe; }
			private set { qqkQBorsAe = value; }
		}
		/// <summary>
		/// 总播放时长
		/// </summary>
		public Column PlayDurationSum
		{
			get { return fFcQ6NZUx8; }
			private set { fFcQ6NZUx8 = value; }
		}
		/// <summary>
		/// 电话-点击
		/// </summary>
		public Column AdvancedCreativePhoneClick
		{
			get { return r0aQyNhdYr; }
			private set { r0aQyNhdYr = value; }
		}
		/// <summary>
		/// 咨询-点击
		/// </summary>
		public Column AdvancedCreativeCounselClick
		{
			get { return aPVQIVu2OM; }
			private set { aPVQIVu2OM = value; }
		}
		/// <summary>
		/// 表单提交-点击
		/// </summary>
		public Column AdvancedCreativeFormClick
		{
			get { return BVnQrJyBxQ; }
			private set { BVnQrJyBxQ = value; }
		}
		#endregion
	}
}
