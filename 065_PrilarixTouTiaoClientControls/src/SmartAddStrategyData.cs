/*
 * Holds the settings of one smart-add strategy: the account it belongs to, its name, type and
 * time, a selection flag, the landing, purpose and campaign type, app download details, bids,
 * targeting inheritance, the creative component and the conversion tracking links. Every member is
 * a settable auto-property with no validation, so callers fill it in any order and nothing here
 * checks that it fits together. For example, nothing checks a DownloadUrl against DownloadType, or
 * enforces the three-advertiser limit on InheritedAdvertiserId. Copy is the only behaviour. It
 * gives a new instance that can be changed without changing the original's scalar fields, but it
 * still shares its lists.
 */
using System.Collections.Generic;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Plain mutable model. The nullable enums and numbers (DownloadType, AppType, DownloadMode,
    /// Pricing, DeepBidType, Bid, CpaBid, DeepCpaBid, ValueOptimizedType, ValueOptimizedOpen) stay
    /// null until set, so readers can tell unset from zero or from an enum's first member. The list
    /// and object properties also stay null until assigned, because no constructor creates them.
    /// </summary>
    public class SmartAddStrategyData
    {
		/// <summary>账户id</summary>
		public long AccountId { get; set; }
		/// <summary>账户名称</summary>
		public string AccountName { get; set; }

		/// <summary>策略名称</summary>
		public string StrategyName { get; set; }
		/// <summary>添加策略时间</summary>
		public string AddStrategyTime { get; set; }

		/// <summary>策略类型【已上线、草稿、已圈定】</summary>
		public string StrategyType { get; set; }
		/// <summary>是否选择</summary>
		public bool IsSelected { get; set; }

		/// <summary>落地页类型</summary>
		public ESmartddLanding SmartAddLanding { get; set; }

		/// <summary>推广目的类型</summary>
		public EMarketingPurpose SmartAddMarketingPurpose { get; set; }

		/// <summary>计划类型</summary>
		public ECampaignType GroupType { get; set; }

		/// <summary>下载类型</summary>
		public EDownloadType? DownloadType { get; set; }
		/// <summary>下载地址(DownloadType为URL时生效）	  </summary>
		public string DownloadUrl { get; set; }
		/// <summary>应用包名(DownloadType为URL时生效）	</summary>
		public string Package { get; set; }
		/// <summary>应用下载类型(DownloadType为unique_app_id时生效）		  </summary>
		public EGroupAppDownloadType? AppType { get; set; }
		/// <summary>下载模式（应用下载目的必填）	 </summary>
		public EDownloadMode? DownloadMode { get; set; }
		/// <summary>跳转URI(若非AD下载类,必填）	</summary>
		public string OpenUrl { get; set; }
		/// <summary>抖音号(必填）抖音子账户类型专用	 </summary>
		public string AwemeAccount { get; set; }
		/// <summary>快应用唯一标识</summary>
		public string ExternalAction { get; set; }
		/// <summary>App下载(新)-转化目标配置信息</summary>
		public string DeepExternalAction { get; set; }
		/// <summary>App下载(新粒度)-转化目标中的快应用 appid</summary>
		public List<string> ExternalActions { get; set; }
		/// <summary>应用资产包id</summary>
		public List<long> AssetIds { get; set; }
		/// <summary>是否应用价值优化 0否1是</summary>
		public int? ValueOptimizedType { get; set; }
		/// <summary>app拉新的高转化功能：是否开启下单流程	否</summary>
		public int? ValueOptimizedOpen { get; set; }

		/// <summary>广告检索关键字	是	</summary>
		public string FeedDeliverySearch { get; set; }
		/// <summary>关键词 搜索</summary>
		public SearchWordItem SearchWord { get; set; }

		/// <summary>广告定向继承开关	必填	智能a定向框：继承开关设置为打开528版本新增
		/// on 打开
		/// off 关闭</summary>
		public string AutoInheritSwitch { get; set; }
		/// <summary>继承方式	选填	a只继承定向结果。b继续定向设置
		/// same 继承广告主帐号设置的所有人群定向条件
		/// adv_all_audience 继承广告主帐号全部定向条件</summary>
		public string InheritType { get; set; }
		/// <summary>广告主ID	必填	同一广告组下广告主ID最多支持3个</summary>
		public List<long> InheritedAdvertiserId { get; set; }

		/// <summary>深度转化cpa出价</summary>
		public double? CpaBid { get; set; }
		/// <summary>出价方式	选填	仅在DMP流程下选填。USING_EFFECT表示按转化出价，USING_CLICK表示按点击出价	公源广告组推广目的为生效类时，且按CPA结算的自动出价规则和手动出价规则</summary>
		public EPlanBidType? Pricing { get; set; }
		/// <summary>手动出价（元保留两位小数）
		/// CPA：按转化出价，最多6位小数
		/// CPC：按点击出价，最多3位小数
		/// 需要大于传入计费方式对应的自动出价下限</summary>
		public double? Bid { get; set; }
		/// <summary>深度转化出价方式	必填</summary>
		public EDeepOpt? DeepBidType { get; set; }
		/// <summary>深度转出cpa出价</summary>
		public double? DeepCpaBid { get; set; }
 

		/// <summary>创意模块</summary>
		public ModelIdeaComponent ModelIdeaComponent { get; set; }

		/// <summary>追踪链接</summary>
		public List<string> TrackUrl { get; set; }
		#region 转化数据回传设置

		///<summary>行为追踪链接，如用户在落地页广告页面上产生跳转行为，将把这里生成的链接通知给您的服务器
		/// <see cref="TrackUrl"/>、<see cref="ActionTrackUrl"/></summary>
		public List<string> ActionTrackUrl { get; set; }
		/// <summary>视频有效播放追踪链接
		/// <list type="number">
		/// <item>回传给头条的【合法链接】
		/// httpS开头的域名
		/// 都可以使用
		/// 域名证书（虽然浏览器可以显示报错证书，但有可能也是合法链接）</item>
		/// <item>不能回传【无效链接】
		/// 白名单（只有几个固定域名，域名后面有后缀，后永远是http开头）
		/// 域名证书
		/// 链接包含某些不合规关键字</item>
		/// <item><![CDATA[在链接后增加回调参数_format=json，返回数据格式就是json的，比较好读取数据]]></item>
		/// </list></summary>
		public List<string> VideoPlayEffectiveTrackUrl { get; set; }
		/// <summary>视频播放完毕追踪链接，视频播放不需要填写追踪链接</summary>
		public List<string> VideoPlayDoneTrackUrl { get; set; }
		///<summary><![CDATA[视频播放追踪链接，如用户产生视频播放行为，则对应的服务器会收到通知。例如：`http://ad.toutiao.com/track/activate/?event_type=APP下载&muid=__MUID__&android_id=__ANDROIDID__&imei=__IMEI__&oaid=__AAID__&caid=__CAID__`]]></summary>
		public List<string> VideoPlayTrackUrl { get; set; }
		#endregion


		/// <summary>转化回传系数，用于标识数据向哪个端回传，一个subTaskId,记录一次数据回调情况	string(256)</summary>
		public string TrackUrlSendType { get; set; }
		/// <summary>转化分组，不选设定默认值：default_group	string(256)  {  由英文字母和下划线组成      取值为空时，转化追踪会展示后台配置（即以账户维度为准）      指定转化组后，传入的转化链接才会归属到该转化组下  }</summary>
		public string TrackUrlGroupType { get; set; }

		/// <summary>
		/// Has no summary of its own. It is a free string like OpenUrl, and the class applies no
		/// format check to it.
		/// </summary>
		public string WebUrl { get; set; }
		/// <summary>
		/// Also carries no summary or check. Copy passes it on by value along with WebUrl.
		/// </summary>
		public string ExternalUrl { get; set; }

		/// <summary>
		/// Builds a new instance from every property of this one. Strings, enums, numbers and the
		/// flag are copied by value. ModelIdeaComponent and SearchWord go through their own Copy
		/// methods. The eight List properties are assigned by reference, so the copy and the
		/// original share the same list objects. For example, adding an id to copy.AssetIds also
		/// shows up in the original's AssetIds. Replacing the list with a new one does not.
		/// </summary>
		public SmartAddStrategyData Copy()
		{
			// The `?.` on ModelIdeaComponent and SearchWord means a null member stays null in the
			// copy rather than throwing. Each property is named explicitly, so a property added to
			// the class later is left at its default in copies until it is listed here too.
			return new SmartAddStrategyData
			{
				AccountId = AccountId,
				AccountName = AccountName,
				StrategyName = StrategyName,
				AddStrategyTime = AddStrategyTime,
				StrategyType = StrategyType,
				IsSelected = IsSelected,
				SmartAddLanding = SmartAddLanding,
				SmartAddMarketingPurpose = SmartAddMarketingPurpose,
				GroupType = GroupType,
				ModelIdeaComponent = ModelIdeaComponent?.Copy(),
				DeepBidType = DeepBidType,
				DeepCpaBid = DeepCpaBid,
				CpaBid = CpaBid,
				Bid = Bid,
				Pricing = Pricing,
				DownloadType = DownloadType,
				DownloadUrl = DownloadUrl,
				Package = Package,
				AppType = AppType,
				DownloadMode = DownloadMode,
				OpenUrl = OpenUrl,
				AwemeAccount = AwemeAccount,
				ExternalAction = ExternalAction,
				DeepExternalAction  = DeepExternalAction ,
				ExternalActions = ExternalActions,
				AssetIds = AssetIds,
				ValueOptimizedType = ValueOptimizedType,
				ValueOptimizedOpen = ValueOptimizedOpen,
				FeedDeliverySearch = FeedDeliverySearch,
				SearchWord = SearchWord?.Copy(),
				AutoInheritSwitch = AutoInheritSwitch,
				InheritType = InheritType,
				InheritedAdvertiserId = InheritedAdvertiserId,
				TrackUrl = TrackUrl,
				ActionTrackUrl = ActionTrackUrl,
				VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl,
				VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl,
				VideoPlayTrackUrl = VideoPlayTrackUrl,
				TrackUrlSendType = TrackUrlSendType,
				TrackUrlGroupType = TrackUrlGroupType,
				WebUrl = WebUrl,
				ExternalUrl = ExternalUrl

			};
		}
	}
}
