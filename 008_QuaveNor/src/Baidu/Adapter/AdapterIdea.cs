/*
 * Wraps a Baidu creative record so it can be read through the shared IIdeaInfo interface, with
 * each property reading straight from the wrapped value. Status goes through StatusManager, which
 * maps the raw Baidu status to the shared numeric code for the idea material type using the PC
 * device setting. Interface members with no Baidu source return null or the default. ToModel
 * copies the mapped fields into an IdeaInfo, and the static ToCreativeTypes builds Baidu creative
 * records from IdeaEdit inputs in the other direction.
 */
using static QuaveNor.Baidu.Api.CreativeService;
using QuaveNor.Interface;
using QuaveNor.Model;
using System;
using QuaveNor.MyStatus;
using Prilarix.Common;

namespace QuaveNor.Baidu.Adapter
{
    /// <summary>
    /// 推广创意 包装类
    /// </summary>
    public class AdapterIdea : BasicAdapterBaidu<CreativeType>, IIdeaInfo
    {
        /// <summary>
        /// The creative record is kept by the base class and read back through Value by every
        /// property below.
        /// </summary>
        public AdapterIdea(CreativeType value) : base(value) { }

        /// <summary>
        /// 推广创意ID
        /// </summary>
        public long? IdeaId { get => Value.creativeId; }

        /// <summary>
        /// 推广単元ID
        /// </summary>
        public long? GroupId { get => Value.adgroupId; }

        /// <summary>
        /// 推广创意标题
        /// </summary>
        public string Title { get => Value.title; }

        /// <summary>
        /// 描述1
        /// </summary>
        public string Description1 { get => Value.description1; }

        /// <summary>
        /// 描述2
        /// </summary>
        public string Description2 { get => Value.description2; }

        /// <summary>
        /// PC访问URL
        /// </summary>
        public string PcDestinationUrl { get => Value.pcDestinationUrl; }
        /// <summary>
        /// PC显示URL
        /// </summary>
        public string PcDisplayUrl { get => Value.pcDisplayUrl; }

        /// <summary>
        /// 移动设备访问URL
        /// </summary>
        public string MobileDestinationUrl { get => Value.mobileDestinationUrl; }

        /// <summary>
        /// 移动设备显示URL
        /// </summary>
        public string MobileDisplayUrl { get => Value.mobileDisplayUrl; }

        /// <summary>
        /// 是否暂停推广
        /// </summary>
        public bool? Pause { get => Value.pause; }

        /// <summary>
        /// 推广创意状态
        ///AVAILABLE 计划正常，且推广创意处于投放时段内， ***用户是否可以看到***：可能会看到。 
        ///PAUSE 暂停推广， ***用户是否可以看到*** ：不能看到。 
        ///CAMPAIGN_OUT_OF_DATE 账户超日限额， ***用户是否可以看到***：不能看到。 
        ///BUDGET_EXCEED 预算超日限额， ***用户是否可以看到*** ：不能看到。 
        ///WEEK_BUDGET_EXCEED 账户超周限额， ***用户是否可以看到***：不能看到。 
        ///MONTH_BUDGET_EXCEED 账户超月限额， ***用户是否可以看到***：不能看到。 
        ///ALL_WEEK_EXAMINE 一审中， ***用户是否可以看到***：暂时可以看到，将影响到搜索推广服务，请及时提交审核。 
        ///ALL_WEEK_REJECT 一审不通过， ***用户是否可以看到***：不能看到，已影响到搜索推广服务。 
        ///ALL_WEEK_EXCLUDE 账户暂停投放， ***用户是否可以看到***：账户不能正常推广，已影响到搜索推广服务。 
        ///A计划推广单元AUDIT_ADGROUP状态下的创意只有初三/下发网盟且经过审核之后才会走红旗审核。
        ///SECOND_EXAMINE 二审中，状态说明：同一审。 
        ///SECOND_REJECT 二审不通过。状态说明：同一审 
        ///CALENDER_TIME_EXCEED 当前时间是预设暂停推广时间。
        ///BALANCE_NOT_ENOUGH 账户余额不足停投，此状态仅供查询。
        ///FIRST_AUDIT_PASS 初三时代理商获取全账户信息状态：显示时需要显示状态为第一步操作的状态
        ///SYSTEM_PAUSE 系统暂停
        ///EXCEED_SALES_LIMIT 垂类账户日限额超限（汽车、招聘、房产、政务、教育、医疗垂类账户专属，账户级非操作文案为【账户日预算已达上限】）。 
        ///PRODUCT_OFFLINE 下架
        ///SYSTEM_TEMPORARY_PAUSE 此状态暂时不要透出
        ///LEGAL_REJECTION 法务二审不通过，该状态暂时不透出
        /// </summary>
        public int? Status { get => StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Idea, Value.status, EDevice.PC); }

        /// <summary>
        /// 创意优选类型。 
        ///0： PC/移动均可见 
        ///1：仅PC可见 
        ///2：仅移动可见
        /// </summary>
        public int? DevicePreference { get => Value.devicePreference; }

        /// <summary>
        /// 推广创意落地页所属的产品库类型和产品地址ID
        /// </summary>
        public int[] Tabs { get => Value.tabs; }

        /// <summary>
        /// 小程序跳转链接
        /// </summary>
        public string MiniProgramUrl { get => Value.miniProgramUrl; }
        /// <summary>
        /// PlanId and the members after it, down to ImageLibRelations, take no value from the
        /// creative record: the nullable ones and arrays return null and Opt returns the default
        /// OptType, so callers get these as absent.
        /// </summary>
        public long? PlanId => null;

        public string UpdateTime => null;

        public DateTime? AddTime => null;

        public string DeeplinkUrl => null;

        public string Description1Cut => null;

        public long? IdeaTemplateId => null;

        public int? MobileStatus => null;

        public string NegativeReason => null;

        public OptType Opt => default(OptType);

        public string OptStatus => null;

        public PhoneLibRelation[] PhoneLibRelation => null;

        public AppLibRelation[] AppLibRelations => null;

        public ImageLibRelation[] ImageLibRelations => null;

        /// <summary>
        /// Creates a new IdeaInfo on each call with PlatId fixed at 0; PlanId and the other
        /// null-returning members are not assigned, so they keep whatever IdeaInfo gives them by
        /// default.
        /// </summary>
        public IdeaInfo ToModel()
        {
            // Status here is the already-mapped code from the property above, not the raw Baidu
            // status.
            return new IdeaInfo
            {
                PlatId = 0,
                IdeaId = IdeaId,
                GroupId = GroupId,
                Title = Title,
                Description1 = Description1,
                Description2 = Description2,
                PcDestinationUrl = PcDestinationUrl,
                PcDisplayUrl = PcDisplayUrl,
                MobileDestinationUrl = MobileDestinationUrl,
                MobileDisplayUrl = MobileDisplayUrl,
                Pause = Pause,
                Status = Status,
                DevicePreference = DevicePreference,
                Tabs = Tabs,
                MiniProgramUrl = MiniProgramUrl,
            };
        }

        /// <summary>
        /// Builds one CreativeType per IdeaEdit in the same order; a null edits array throws
        /// NullReferenceException at edits.Length, and an empty one gives an empty array.
        /// </summary>
        internal static CreativeType[] ToCreativeTypes(IdeaEdit[] edits)
        {
            CreativeType[] result = new CreativeType[edits.Length];
            for (int i = 0; i < edits.Length; i++)
            {
                // Missing IDs are sent as 0 rather than null: an edit with IdeaId null and GroupId
                // 7 becomes creativeId 0 and adgroupId 7. The text, URL, pause, device preference,
                // tabs and mini program fields are copied as they are, nulls included.
                result[i] = new CreativeType
                {
                    creativeId = (edits[i].IdeaId != null ? edits[i].IdeaId.Value : 0),
                    adgroupId = (edits[i].GroupId != null ? edits[i].GroupId.Value : 0),
                    title = edits[i].Title,
                    description1 = edits[i].Description1,
                    mobileDestinationUrl = edits[i].MobileDestinationUrl,
                    mobileDisplayUrl = edits[i].MobileDisplayUrl,
                    pause = edits[i].Pause,
                    description2 = edits[i].Description2,
                    pcDestinationUrl = edits[i].PcDestinationUrl,
                    pcDisplayUrl = edits[i].PcDisplayUrl,
                    devicePreference = edits[i].DevicePreference,
                    tabs = edits[i].Tabs,
                    miniProgramUrl = edits[i].MiniProgramUrl,
                };
            }
            // result[i] always comes from edits[i], so a position in the returned array identifies
            // the edit it was built from.
            return result;
        }
    }
}
