namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 推广计划信息
    /// </summary>
    public class PlanInfo
    {
        /// <summary>
        /// 计划id，5.0计划编辑时必填
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 单元id，4.0单元编辑必填
        /// </summary>
        public long? GroupId { get; set; }

        /// <summary>
        /// 计划名称，最长81个字符
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 推广目的，选填项，添加推广目的时，注意类型必须是 该投放方式/营销场景支持的类型
        /// </summary>
        public EObjectiveType? Type { get; set; }

        /// <summary>
        /// 暂停推广
        /// </summary>
        public bool? Paused { get; set; }

        /// <summary>
        /// 计划的投放状态，建议下面的控制计划投放状态的参数（pauesd，runnable_state），不在使用State。
        /// 审核不通过的计划不能更改状态，不论生效时间处于什么状态，手动控制都可以使其状态为null，此时投放状态由生效时间自动控制
        /// </summary>
        public EPlanStatus? State { get; set; }

        /// <summary>
        /// 优化目标 ,不需要优化时为null,
        /// 5.0新增optTarget的受控类型，在使用的时候需要区分内控和用户：
        /// 内控：REGISTRATION（CPA）、VIDEOPLAY（CPV）, OCI_REPEAT_LEB_REACH,OCI_REPEAT_LEB_QPV,OCI_REPEAT_LEB_HALFV 不传或传空后端会自动对其赋值,并不是必需参数
        /// 用户可以控制：PDPAGEVIEW（CPDP）,NEW_PDPAGEVIEW(精选CPDP),API_SUBMIT（表单提交）,
        /// ACTIVATION（激活）,CPD_CLCIK（CPD_CLICK）,PHONECONNECTION（电话接通）,
        /// CRM_ORDER（低价金融证件号）, CRM_CASH（留资电话）,
        /// CRM_VISIT（留资-到诊）, CRM_EFFECTIVE（留资-有效）,
        /// CPD_DEEPCPD（直达深度CPD）, CPD_DEEPCPM（直达深度workcpd）, 
        /// POSITIVE_FEEDBACK（访问体验正反馈,高意向留资）,
        /// POSITIVE_FEEDBACK_CLUE（访问体验正反馈,高意向留资，含线索）,
        /// ROI（高意向留资（工商模型））,CPS（工商cps转化目标）,
        /// CRITICAL_SIGN（CODE转化回传-转化类）,CRITICAL_FINPROD（CODE转化过程与价值评估表-支付类）,
        /// RECOMMENDATION_CLICK（推荐突入）
        /// </summary>
        public EOptTarget? OptTarget { get; set; }

        /// <summary>
        /// 投放方式，传入OCPX必须用高级版按钮出价 
        /// </summary>
        public EDelivery? Delivery { get; set; }

        /// <summary>
        /// 目标转化主题信息,当optTarget存在时一定存在，否则参数错误 
        /// </summary>
        public Objective[] Objectives { get; set; }

        /// <summary>
        /// 追踪链接中的动态参数，最长1024个字符
        /// </summary>
        public string TrackArgs { get; set; }

        /// <summary>
        /// 定向信息 .如果数组内某一个targeting里面定向设置为不限,传{"regionTargetingType":"ALL"}
        /// 如果数组内某一个targeting定向设置为自定义,但是在传自定义的定向选项的时候[]为空,传{"regionTargetingType":"CUSTOM"}
        /// </summary>
        public Targeting[] Targetings { get; set; }

        /// <summary>
        /// 推广单元的预算（元）
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 日程预算
        /// </summary>
        public ScheduleType Schedule { get; set; }

        /// <summary>
        /// 计费方式 
        /// 移动落地页必须实现预约转化计费
        /// 传入OCPX的时候不生效，会被替换为：
        /// 1)投放场景为CPA时，替换为CPA
        /// 2)投放场景为CPS时，替换为CPM_CPC 
        /// </summary>
        public EChargeType? ChargeType { get; set; }

        /// <summary>
        /// 出价
        /// </summary>
        public BidType[] Bids { get; set; }

        /// <summary>
        /// 选填字段 视频拼接/视频创意催化开关
        /// 不传递该参数默认取开关为打开状态 若部分取值传递 部分未传递 则该开关按照逻辑为OFF关闭
        /// </summary>
        public EAnxtStatus? AnxtStatus { get; set; }

        /// <summary>
        /// 选填字段 视频拼接/视频创意催化开关
        /// 不传递该参数默认取开关为打开状态 若部分取值传递 部分未传递 则该开关按照逻辑为OFF关闭
        /// </summary>
        public bool? EnableAnxt { get; set; }
    }
}
