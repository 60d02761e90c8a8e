/*
 * Holds one row of a batch-publish grid: an account paired with plan, group, strategy, targeting,
 * crowd and idea settings, plus a status and message shown for that row. ValidLocal checks the row
 * before sending, and SetStatus reports the outcome. GetPlanData, GetGroupData and GetIdeaItemData
 * then turn the row into plan, group and idea edit requests. GetGroupData writes the row's crowd
 * and media choices into the shared TargetTemplate audience object before attaching it. CopyItem
 * clones a row so it can be reused, for example for another account.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls {
    public class BatchAddPublishAccountItem : Prilarix.ExControl.ExGridLiteItem {
		public String Guid { get => guid; }
		/// <summary>
		/// Assigned once per instance, and GetKey returns it, so each row, including one made by
		/// CopyItem, gets its own key.
		/// </summary>
		String guid = MyGuid.NewGuid();
		public int Status {
			get => status;
			set {
				status = value;
				NotifyPropertyChanged( nameof(Status) );
			}
		}
		int status;

		public String VStatus {
			get => vStatus;
			set {
				vStatus = value;
				NotifyPropertyChanged( nameof(VStatus) );
			}
		}
		String vStatus;

		public long AccountId { get => accountId; set => accountId = value; }
		long accountId;
		public String AccountName { get => accountName; set => accountName = value; }
		String accountName;
		public String PlanName { get => planName; set => planName = value; }
		String planName;
		public long? PlanId {
			get => planId;
			set {
				planId = value;
			}
		}
		long? planId;
		public String GroupName { get => groupName; set => groupName = value; }
		String groupName;
		/// <summary>
		/// Reads TargetTemplate.Audience.Audience without null checks, so a row needs a target
		/// template before this is bound.
		/// </summary>
		public String MediaName {
			get {
				// The all-media label is shown only when both bind types are 0 and the media
				// package is empty; any other mix shows the "无" label.
				if(TargetTemplate.Audience.Audience.MediaidsBindType == 0 &&
						TargetTemplate.Audience.Audience.MediaCategoriesBindType == 0 &&
						TargetTemplate.Audience.Audience.MediaPackage.Length <= 0) {						
					return "全媒体";
				}
				return "无";
			}
		}
		public String PriceSetName { get => priceSetName; set => priceSetName = value; }
		String priceSetName = "无";
		public int bidtype { get => bt; set => bt = value; }
		int bt;
		public BatchAddPlanGridItem PlanInfo { get => planInfo; set => planInfo = value; }
		BatchAddPlanGridItem planInfo;
		public BatchAddRuleStrategyGridItem Strategy { get => strategy; set => strategy = value; }
		public String StrategyName => Strategy?.GroupStrategyName??string.Empty;
        BatchAddRuleStrategyGridItem strategy;
		public BatchAddRuleTargetGridItem TargetTemplate { get => targetTemplate; set => targetTemplate = value; }
		public String TargetName => TargetTemplate?.TargetName??string.Empty;
		BatchAddRuleTargetGridItem targetTemplate;
		public List<long> CrowdPackageList { get; set; }
		public List<String> CrowdPackageNameList { get; set; }
		/// <summary>
		/// Builds from the ID list's count but joins names from CrowdPackageNameList, so that list
		/// must be set whenever the ID list is non-empty. With two IDs and names A and B, the text
		/// reads "[请求个性化人群包] 共有2个:A、B".
		/// </summary>
		public String CrowdPackage {
			get {
				String str = string.Empty;
				if(CrowdPackageList != null && CrowdPackageList.Count>0 ) {
					str += "[请求个性化人群包] 共有" + CrowdPackageList.Count + "个:" + string.Join( "、", CrowdPackageNameList.ToArray() );
				}
				if(string.IsNullOrEmpty(str)) {
					str = "无";
				}
				return str;
			}
		}
		public List<long> CrowdPackageExceptList { get; set; }
		public List<long> EldsCrowdPackageList { get; set; }
		public List<long> TradeCrowdPackageList { get; set; }
		public List<String> CrowdPackageExceptNameList { get; set; }
		/// <summary>
		/// Unlike CrowdPackage, both the count and the names come from the name list, and the "无"
		/// label is returned when that list is null or empty.
		/// </summary>
		public String CrowdPackagedExcept {
			get {
				String str = string.Empty;
				if(CrowdPackageExceptNameList != null && CrowdPackageExceptNameList.Count > 0) {
					str += "[排除个性化人群包] 共有" + CrowdPackageExceptNameList.Count + "个:" + string.Join( "、", CrowdPackageExceptNameList.ToArray() );
				}
				if(string.IsNullOrEmpty(str)) {
					str = "无";
				}
				return str;
			}
		}
		public String CrowdNames {
			get => crowdNames;
			set => crowdNames = value;
		}
		String crowdNames = "无";

		public String mediaindex { get => _mediashow; set => _mediashow = value; }
		String _mediashow;
		public String[] mediaPackage { get => media; set => media = value; }
		String[] media;
		public int mediaCategoriesBindType { get => _mediaCategoriesBindType; set => _mediaCategoriesBindType = value; }
		int _mediaCategoriesBindType;
		public String[] mediaCategories { get => category; set => category = value; }
		String[] category;
		public int mediaidsBindType { get => _mediaidsBindType; set => _mediaidsBindType = value; }
		int _mediaidsBindType;
		public String[] customMediaPackage { get => custommedialist; set => custommedialist = value; }
		String[] custommedialist;
		public int deeplinkOnly { get => _deeplink; set => _deeplink = value; }
		int _deeplink;
		public long? SiteId { get => siteId; set => siteId = value; }
		long? siteId;

		public String LinkUrl => Strategy?.LpUrl??string.Empty;

		/// <summary>
		/// True when Url is null, empty or only whitespace. ValidLocal treats true as a missing
		/// landing page.
		/// </summary>
		public bool IsValidLinkUrl => string.IsNullOrEmpty(Url?.Trim());

		public long? AppTransId { get => appId; set => appId = value; }
		long? appId;
		public int? TransType { get => _type; set => _type = value; }
		int? _type;
		public int? TransFrom { get => _from; set => _from = value; }
		int? _from;
		public String Convert { get => convert; set => convert = value; }
		String convert = "无";

		/// <summary>
		/// 深度优化
		/// </summary>
		public bool OptimizeDeepTrans { get => optimizeDeepTrans; set => optimizeDeepTrans = value; }
		bool optimizeDeepTrans;
		public double DeepOcpcBid { get => deepOcpcBid; set => deepOcpcBid = value; }
		double deepOcpcBid = 0.4;
		public int? DeepTransType {  get => deepTransType; set => deepTransType = value; }
		int? deepTransType;

		public List<BatchAddRuleIdeaGridItem> IdeaList {
			get => ideaList;
			set => ideaList = value;
		}

		/// <summary>
		/// Image1 to Image3 take only the first idea's images and return null when there are no
		/// ideas.
		/// </summary>
		public String Image1 {
			get {
				if(IdeaCount <= 0) {
					return null;
				}
				return IdeaList[0].Image1;
			}
		}
		public String Image2 {
			get {
				if(IdeaCount <= 0) {
					return null;
				}
				return IdeaList[ 0 ].Image2;
			}
		}
		public String Image3 {
			get {
				if(IdeaCount <= 0) {
					return null;
				}
				return IdeaList[ 0 ].Image3;
			}
		}
		List<BatchAddRuleIdeaGridItem> ideaList;


		public int IdeaCount {
			get {
				if(IdeaList == null) {
					return 0;
				}
				return IdeaList.Count;
			}
		}
		public String ClickMonitorUrl { get => clickMonitorUrl; set => clickMonitorUrl = value; }
		String clickMonitorUrl;
		public String DisplayExposureUrl { get => displayExposureUrl; set => displayExposureUrl = value; }
		String displayExposureUrl;
		public string Url { get => url; set => url = value; }
		string url;
		public long? LogoId { get => logoId; set => logoId = value; }
		long? logoId;
		public String SubTitle { get => _StxText; set => _StxText = value; }
		String _StxText;
		public String LogoName { get => logoTitle; set => logoTitle = value; }
		String logoTitle;

		


		/// <summary>
		/// Queues the update through InvokeHelper.BeginInvoke at ApplicationIdle priority, setting
		/// both properties in one callback so the code and message change together.
		/// </summary>
		public void SetStatus(EBachAddState status, String erroMsg = "" ) {
			InvokeHelper.BeginInvoke( new Action( () => {
				Status = (int)status;
				VStatus = erroMsg;
			}), null, true, DispatcherPriority.ApplicationIdle );
		}

		public override string GetKey() {
			return Guid;
		}

		/// <summary>
		/// True means the conversion is unset: the strategy targets OCPC_OCPM or HUOKE_CONVERT and
		/// Convert still holds the "无" default. It is false with no strategy or any other target,
		/// and Convert must not be null.
		/// </summary>
		public bool IsValidConvert {
			get {
				if (Strategy == null)
				{
					return false;
				}
				if (Strategy.OptTarget == SDK.Feed.Baidu.EOptTarget.OCPC_OCPM)
                {
                    return Convert.Equals("无");
				}else if (Strategy.OptTarget == SDK.Feed.Baidu.EOptTarget.HUOKE_CONVERT)
				{
					return Convert.Equals("无");
				}
				return false;
			}
		}



		/// <summary>
		/// With no PlanInfo, the request carries only PlanName and Subject. EshopType is the
		/// MARKETING name only for the e-commerce store subject and null otherwise.
		/// </summary>
		internal PlanEdit GetPlanData( int subject) {
			PlanEdit info = new PlanEdit() {
				PlanName = PlanName,
				Subject = subject,
			};
			if(PlanInfo != null) {
				info.Budget = PlanInfo.Budget;
				info.StartTime = PlanInfo.StartTime;
				info.EndTime = PlanInfo.EndTime;
				info.Schedule = PlanInfo.Schedule.Schedules;
				info.Bgtctltype = PlanInfo.BgtctlType;
				info.CampaignType = PlanInfo.CampaignType;
				info.PlanId = MyConvert.ToLong( PlanInfo.PlanId );
				info.Appinfo = PlanInfo.Appinfo;
				info.EshopType = subject == (int)ESubject.Ecommercestore ? EShopType.MARKETING.ToString() : null;
			}
			return info;

		}

		/// <summary>
		/// ftype is passed through Copy(), but deliveryType is stored as given. Ocpc is built by
		/// GetOcpcType, so it is null when there is no strategy.
		/// </summary>
		internal GroupEdit GetGroupData(long planId,int[] ftype,int[] deliveryType,SDK.Feed.Baidu.EOptTarget bidType ) {
			GroupEdit info = new GroupEdit() {
				PlanId = planId,
				GroupName = GroupName,
				Ftypes = ftype.Copy(),
				Bidtype = (int)bidType,
				Ocpc = GetOcpcType( Strategy ),
				Producttypes = new int[0],
				DeliveryType = deliveryType,
			};
			// The audience is attached only when the whole TargetTemplate.Audience.Audience chain
			// is set. Each list overwrites its audience field only when non-null; otherwise the
			// template's existing value stays.
			if(TargetTemplate != null && TargetTemplate.Audience != null && TargetTemplate.Audience.Audience != null) {
				if(CrowdPackageList != null) {
					// Writes into the template object itself. Rows sharing that template, such as
					// copies from CopyItem, see the last row's lists.
					TargetTemplate.Audience.Audience.Crowd = CrowdPackageList.Select( p => p.ToString() ).ToArray();
				}
				if(CrowdPackageExceptList != null) {
					TargetTemplate.Audience.Audience.ExcludeCrowd = CrowdPackageExceptList.Select( p => p.ToString() ).ToArray();
				}
				if(EldsCrowdPackageList != null) {
					TargetTemplate.Audience.Audience.Eldscrowds = EldsCrowdPackageList.Select(p => p.ToString()).ToArray();
				}
				if(TradeCrowdPackageList != null) {
					TargetTemplate.Audience.Audience.Tradecrowds = TradeCrowdPackageList.Select(p => p.ToString()).ToArray();
				}
                if (mediaCategories != null)
                {
                    TargetTemplate.Audience.Audience.MediaCategoriesBindType = mediaCategoriesBindType;
                    TargetTemplate.Audience.Audience.MediaCategories = mediaCategories.Select(p=>p.ToString()).ToArray();
                }

                if (mediaPackage != null)
                {
                    TargetTemplate.Audience.Audience.MediaPackage = mediaPackage.Select(p=>p.ToString()).ToArray();
                }
                if (customMediaPackage != null)
                {
                    TargetTemplate.Audience.Audience.MediaidsBindType = mediaidsBindType;
                    TargetTemplate.Audience.Audience.CustomMediaPackage = customMediaPackage.Select(p=> p.ToString()).ToArray();
                }
                // Always written, so a row's deeplinkOnly value of 0 still overwrites the
                // template's value.
                TargetTemplate.Audience.Audience.DeeplinkOnly = deeplinkOnly;
				info.Audience = TargetTemplate.Audience.Audience;

            }			
			if(Strategy != null) {
				info.Bid = Strategy.Bid;
				info.AutoOpt = new AutoOptType() {
					AutoOptStrategies = Strategy.AutoOptStrategies.Copy(),
					AutoOptMaxBid = Strategy.AutoOptPrice,
				};
				if(Strategy.AutoOptPrice.HasValue) {
					info.AutoOpt.AutoOptMaxBid = Strategy.AutoOptPrice;
				}
			}
			// The group bid is cleared for pay mode 2, or for pay mode 1 with the first stage
			// skipped. For example, PayMode 1 with IsSkipStageOne true sends Bid 0 even if the
			// strategy's Bid is 1.5.
			if(info.Ocpc != null ) {
				if( info.Ocpc.PayMode == 2 ||
				   (info.Ocpc.PayMode == 1 && info.Ocpc.IsSkipStageOne == true)) {
					info.Bid = 0;
				}
			}
			
			return info;
		}

		/// <summary>
		/// Only IdeaList gets a new list, built from each idea's Copy(true). Strategy,
		/// TargetTemplate, PlanInfo and the crowd and media lists are assigned as-is and shared
		/// with the source. Fields not named here, such as SiteId, LogoId, SubTitle and
		/// PriceSetName, keep their initial values, and Guid is freshly generated.
		/// </summary>
		internal BatchAddPublishAccountItem CopyItem() {
			var item = new BatchAddPublishAccountItem() {
				Status = status,
				PlanName = PlanName,
				GroupName = GroupName,
				Convert = Convert,
				AccountId = AccountId,
				IdeaList = IdeaList?.Select(p=>p.Copy(true)).ToList(),
				Strategy = Strategy,
				TargetTemplate = TargetTemplate,
				ClickMonitorUrl = ClickMonitorUrl,
				DisplayExposureUrl = DisplayExposureUrl,

				OptimizeDeepTrans = OptimizeDeepTrans,
				DeepOcpcBid = DeepOcpcBid,
				DeepTransType = DeepTransType,
				CrowdNames = CrowdNames,
				PlanInfo = PlanInfo,
				CrowdPackageList = CrowdPackageList,
				CrowdPackageNameList = CrowdPackageNameList,
				CrowdPackageExceptList = CrowdPackageExceptList,
				CrowdPackageExceptNameList = CrowdPackageExceptNameList,
				EldsCrowdPackageList = EldsCrowdPackageList,
				TradeCrowdPackageList = TradeCrowdPackageList,
				AppTransId = AppTransId,
				TransType = TransType,
				TransFrom = TransFrom,
				mediaPackage = mediaPackage,
				mediaCategoriesBindType = mediaCategoriesBindType,
				mediaCategories = mediaCategories,
				mediaidsBindType = mediaidsBindType,
				customMediaPackage = customMediaPackage,
				deeplinkOnly = deeplinkOnly,
				Url = Url
			};
			return  item;
		}
		/// <summary>
		/// Merges the strategy's bid, level, landing page, skip-stage and pay-mode settings with
		/// the row's conversion and deep-conversion values into one OCPC object.
		/// </summary>
		OCPCType GetOcpcType( BatchAddRuleStrategyGridItem rule) {
			if(rule == null) {
				return null;
			}
			return new QuaveNor.Baidu.Feed.Model.OCPCType() {
				AppTransId = AppTransId,
				TransFrom = TransFrom,
				OcpcBid = rule.OcpcBid,
				TransType = TransType,
				LpUrl = rule.LpUrl,
				OcpcLevel = rule.OcpcLevel,
				IsSkipStageOne = rule.IsSkipStageOne,
				PayMode = rule.PayMode,

				OptimizeDeepTrans = OptimizeDeepTrans,
				DeepTransType = DeepTransType,
				DeepOcpcBid = DeepOcpcBid,
			};
		}



		/// <summary>
		/// Returns null when item is null, and Material must be non-null. Later writes go to the
		/// object returned by CopyMaterial.
		/// </summary>
		internal IdeaEdit GetIdeaItemData(long planId, long groupId,KeyValueItem Package, Material Material, BatchAddRuleIdeaGridItem item,int type ) {
			if(item == null) {
				return null;
			}
            var data = new IdeaEdit() {
                PlanId = planId,
                GroupId = groupId,
                Materialstyle = item.Style,
                IdeaName = item.IdeaName,
                Material = Material.CopyMaterial(),
                ShowMt = item.Style
            };
			// A package with a non-empty Key supplies the video ID, parsed with MyConvert.ToLong.
			if(Package!=null && !string.IsNullOrEmpty(Package.Key))
            {
				data.Material.Videoid =MyConvert.ToLong( Package.Key );
			}
			// IdeaType is 1 when the material has elements and 0 otherwise.
			if(Material.Elements != null) {
				data.IdeaType = 1;
			} else {
                data.IdeaType = 0;

            }

			// The click monitor URL is left out for the e-commerce store subject, while the
			// exposure URL is always copied.
			data.Material.MonitorUrl = type == (int)ESubject.Ecommercestore ? null : ClickMonitorUrl ;
            data.Material.ExposureUrl = DisplayExposureUrl;
			return  data;
		}

        /// <summary>
        /// PlanInfo must be set before calling this. The landing page is required only when the
        /// plan has no app info. Checks run in order, the first failure sets LocalErro with its
        /// message and returns false, and passing both resets the status to None with an empty
        /// message.
        /// </summary>
        public bool ValidLocal( ) {

			if (PlanInfo.Appinfo == null)
			{
				if (IsValidLinkUrl)
				{
					SetStatus(EBachAddState.LocalErro, "落地页为空");
					return false;
				}
			}
		


            if (IsValidConvert)
            {
                SetStatus(EBachAddState.LocalErro, "转化目标为空");
                return false;
            }
            SetStatus(EBachAddState.None, "");
            return true;
		}
	}
}
