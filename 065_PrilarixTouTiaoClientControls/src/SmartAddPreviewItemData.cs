namespace Prilarix.TouTiao.Client.Controls
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 智能投放的本地缓存数据
    /// </summary>
    public class SmartAddPreviewItemData
    {
        /// <summary>
        /// 智能投放预览的ITEM内容类
        /// </summary>
        public static SmartAddPreviewItemData SmartAddPreviewItem { get; set; }

        /// <summary>
        /// 智能投放本地对象规则
        /// </summary>
        public static ModuleSmartAddRule ModuleSmartAddRule = new ModuleSmartAddRule();

        /// <summary>
        /// 根据计划id存放计划数据
        /// </summary>
        public static Dictionary<string, SmartAddPlanData> PlanData = new Dictionary<string, SmartAddPlanData>();

        /// <summary>
        /// 根据策略账户 保存策略内容,ks,gdt,tt 用广告id为key 不用账户id
        /// </summary>
        public static List<SmartAddStrategyData> StrategyData = new List<SmartAddStrategyData>();

        /// <summary>
        /// 根据账户ID保存对应策略
        /// </summary>
        public static Dictionary<long, List<SmartAddStrategyData>> StrategyByAccountIdDataItems = new Dictionary<long, List<SmartAddStrategyData>>();

        /// <summary>
        /// 根据账户ID保存对应受众
        /// </summary>
        public static Dictionary<long, List<SmartAddTargetData>> AudienceByAccountIdDataItems = new Dictionary<long, List<SmartAddTargetData>>();

        /// <summary>
        /// 广告受众
        /// </summary>
        public static List<SmartAddTargetData> AudienceData = new List<SmartAddTargetData>();

        /// <summary>
        /// 创意
        /// </summary>
        public static Dictionary<string, SmartCreateIdeaModel> IdeaData = new Dictionary<string, SmartCreateIdeaModel>();

        /// <summary>
        /// 创意
        /// </summary>
        public static Dictionary<string, SmartAddIdeaTagData> IdeaTagData = new Dictionary<string, SmartAddIdeaTagData>();

        /// <summary>
        /// 首次投放弹出提示框，使用了定向包等内容
        /// </summary>
        public static List<SmartAddPublishInfo> SmartAddPublishInfos = new List<SmartAddPublishInfo>();

        /// <summary>
        /// 指定账户修改后需要将策略页面置灰
        /// </summary>
        public event Action<long> AccountChangeEvent;

        /// <summary>
        /// 智能投放新增账户确定才触发这个事件  把受众关联删除掉
        /// </summary>
        /// <param name="obj">账户ID</param>
        public void AudiencesDelete(long obj)
        {
            // This only raises AccountChangeEvent with the account ID and removes nothing itself;
            // any clearing of audience links must happen in the subscribed handlers.
            this.AccountChangeEvent?.Invoke(obj);
        }

        /// <summary>
        /// 修改计划名称后 监听事件
        /// </summary>
        public event Action PlanItemNameChangedEvent;

        /// <summary>
        /// 触发完成方法
        /// </summary>
        public void PlanItemNameChanged()
        {
            // The ?. reads the delegate once, so a handler that unsubscribes meanwhile cannot
            // cause a null call. With no subscribers this does nothing.
            this.PlanItemNameChangedEvent?.Invoke();
        }

        /// <summary>
        /// 修改人群包后 显示容量大小
        /// </summary>
        public event Action ShowDistributionModeCountEvent;

        /// <summary>
        /// 触发完成方法
        /// </summary>
        public void ShowDistributionModeCount()
        {
            // Handlers run one after another on the calling thread, in the order they subscribed.
            // If one throws, the rest are skipped and the exception reaches the caller.
            this.ShowDistributionModeCountEvent?.Invoke();
        }

        /// <summary>
        /// 修改账户后 预览框item的昵称属性
        /// </summary>
        public event Action<long, string, string, EDistributionLevel> EditPreviewItemChangedEvent;

        /// <summary>
        /// 通知修改预览框中账户名称用的方法
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="oldName">原名称</param>
        /// <param name="Data">新名称</param>
        /// <param name="eDistributionLevel">账户的消耗能力</param>
        public void EditPreviewItemChanged(long accId, string oldName, string Data, EDistributionLevel eDistributionLevel)
        {
            // Handlers take the old name before the new one. Both are strings, so swapping them
            // still compiles but matches the preview item by the wrong name.
            this.EditPreviewItemChangedEvent?.Invoke(accId, oldName, Data, eDistributionLevel);
        }

        /// <summary>
        /// 修改定向包名称后 预览框item的name显示
        /// </summary>
        public event Action<SmartAddTemp> SmartAddTargetNameChangedEvent;

        /// <summary>
        /// 修改定向包名称后 预览框item的name显示
        /// </summary>
        public event Action<long, string> SmartShowTargetChangedEvent;

        /// <summary>
        /// 当账户新增的弹层下达确认指令的时候 触发策略服务请求策略数据
        /// </summary>
        public event Action<Dictionary<long, List<string>>> AudienceNameChangedEvent;

        /// <summary>
        /// 修改定向包名称后 触发通知事件
        /// </summary>
        /// <param name="obj">定向包对象</param>
        public void TargetAddItemNameChanged(SmartAddTemp obj)
        {
            // The events are per instance, but the caches above are static. Handlers on different
            // instances therefore see the same data but get only their own instance's
            // notifications.
            this.SmartAddTargetNameChangedEvent?.Invoke(obj);
        }

        /// <summary>
        /// 修改定向包名称后 触发通知事件
        /// </summary>
        /// <param name="accid">账户id</param>
        /// <param name="audiencename">定向包</param>
        public void ShowTargetItemChanged(long accid, string audiencename)
        {
            // This raises nothing when no screen has subscribed, so a rename made before the
            // preview opens reaches no one.
            this.SmartShowTargetChangedEvent?.Invoke(accid, audiencename);
        }

        /// <summary>
        /// 当账户新增的弹层下达确认指令的时候 触发策略服务请求策略数据
        /// </summary>
        /// <param name="obj">对象</param>
        public void AudienceNameListChanged(Dictionary<long, List<string>> obj)
        {
            // The same dictionary instance goes to every handler, so a handler that changes it
            // changes what later handlers and the caller see. If it must stay fixed, pass a copy.
            this.AudienceNameChangedEvent?.Invoke(obj);
        }

        /// <summary>
        /// 修改策略名称后 预览框item的策略显示
        /// </summary>
        public event Action<Dictionary<long, List<string>>> StrategyNameChangedEvent;

        /// <summary>
        /// 预览框显示策略
        /// </summary>
        public event Action<long, string> SmartShowStrategyChangedEvent;

        /// <summary>
        /// 修改定向包名称后 预览框item的name显示
        /// </summary>
        public event Action<SmartAddTemp> SmartAddStrategyNameChangedEvent;

        /// <summary>
        /// 修改策略名称后 触发通知事件
        /// </summary>
        /// <param name="obj">对象</param>
        public void StrategyNameListChanged(Dictionary<long, List<string>> obj)
        {
            // As with the audience list, every handler gets the caller's dictionary itself, not a
            // copy.
            this.StrategyNameChangedEvent?.Invoke(obj);
        }

        /// <summary>
        /// 修改策略名称后 触发通知事件
        /// </summary>
        /// <param name="accid">账户id</param>
        /// <param name="audiencename">策略</param>
        public void ShowStrategyItemChanged(long accid, string audiencename)
        {
            // This raises the strategy display event, separate from the target one, so screens
            // must subscribe to both to show both.
            this.SmartShowStrategyChangedEvent?.Invoke(accid, audiencename);
        }

        /// <summary>
        /// 修改策略名称后 触发通知事件
        /// </summary>
        /// <param name="obj">策略</param>
        public void StrategyAddItemNameChanged(SmartAddTemp obj)
        {
            // This is raised apart from SmartAddTargetNameChangedEvent, even though both carry a
            // SmartAddTemp.
            this.SmartAddStrategyNameChangedEvent?.Invoke(obj);
        }

        /// <summary>
        /// 通知计划名称修改用的
        /// </summary>
        public event Action<ModuleSmartAddRule> SmartAddChangedEvent;

        /// <summary>
        /// 通知计划名称修改用的
        /// </summary>
        public event Action<ModuleSmartAddRule, string> SmartEditChangedEvent;

        /// <summary>
        /// 修改计划名称后 触发通知事件
        /// </summary>
        /// <param name="obj">计划对象</param>
        public void ItemNameChanged(ModuleSmartAddRule obj)
        {
            // Subscribers get the rule object the caller passes in, which may be the shared static
            // ModuleSmartAddRule. A change made in a handler is then visible everywhere.
            this.SmartAddChangedEvent?.Invoke(obj);
        }

        /// <summary>
        /// 修改计划名称后 触发通知事件
        /// </summary>
        /// <param name="obj">计划对象</param>
        /// <param name="audienceType">AudienceType类型</param>
        public void EditItemChanged(ModuleSmartAddRule obj, string audienceType)
        {
            // audienceType is passed through as given; this class never checks it against a fixed
            // set of values.
            this.SmartEditChangedEvent?.Invoke(obj, audienceType);
        }

        /// <summary>
        /// 通知修改账户广告信息用的方法
        /// </summary>
        public event Action<SmartAddTemp> EditDataChangedEvent;

        /// <summary>
        /// 通知修改账户广告信息用的方法
        /// </summary>
        /// <param name="obj">对象结构</param>
        public void SmartAddPreviewItemData_EditDataChangedEvent(SmartAddTemp obj)
        {
            // Handlers run synchronously, so the call returns only after every handler has
            // finished.
            this.EditDataChangedEvent?.Invoke(obj);
        }

        /// <summary>
        /// 创意标签修改后 触发通知事件
        /// </summary>
        public event Action IdeaTagChangedEvent;

        /// <summary>
        /// 触发完成方法
        /// </summary>
        public void IdeaTagChanged()
        {
            // No tag data is passed; handlers must read the static IdeaTagData themselves.
            this.IdeaTagChangedEvent?.Invoke();
        }

        /// <summary>
        /// 显示创意组图片
        /// </summary>
        public event Action ShowIdeaGroupImagesEvent;

        /// <summary>
        /// 触发完成方法
        /// </summary>
        public void ShowIdeaGroupImages()
        {
            // No images are passed; handlers must read the shared static caches for what to show.
            this.ShowIdeaGroupImagesEvent?.Invoke();
        }
    }
}
