using System;

namespace QuaveNor.BelnoDex
{
    public partial class Campaign
    {
        public partial class CampaignType
        {
            /// <summary>
            /// [非必传]rtb丨oCPX:是否开启成效通(0:不开启 1:开启，不选择则默认不开启)
            /// </summary>
            public bool? enableChengxt
            {
                // Plain pass-through to a backing field declared in another part of this partial
                // class. Null is stored as is, so an unset value is distinguishable from false.
                get { return enableChengxtFlag; }
                set { enableChengxtFlag = value; }
            }

            /// <summary>
            /// [必传]String 100  cpc丨oCPX丨eCPM丨信息流:创意出价
            /// </summary>
            public string cpcBid
            {
                // The bid is kept as text rather than a number. Whatever string is assigned is
                // passed on unchanged, with no parsing or range check here.
                get { return cpcBidText; }
                set { cpcBidText = value; }
            }

            /// <summary>
            /// 优化目标和上投方式构成的实体 只有OCPX能用
            /// </summary>
            public ConvertInfoType convertInfoType
            {
                // Per the summary this applies only to oCPX campaigns. The getter returns the
                // stored reference itself, so changes made through it affect this campaign.
                get { return convertInfo; }
                set { convertInfo = value; }
            }
        }

        /// <summary>
        /// Flat campaign model for create and modify requests. id is needed only when the delivery
        /// mode is changed. Most fields are nullable so "not set" can be told apart from zero or
        /// false. adGroupId and deliveryScene are not nullable and read as 0 until assigned.
        /// componentFlag is a sum of bit values. For example, card plus phone is 2 + 1 = 3, and
        /// phone plus short link plus TAG is 1 + 4 + 8 = 13. Per chargeType's summary, oCPX accepts
        /// only a daily budget (1), while a total budget (0) fits CPC and oCPM.
        /// </summary>
        public class CampaignTypeNew
        {
            /// <summary>
            /// [仅推广模式修改时必传（仅搜索）]Number 10
            /// 计划ID
            /// </summary>
            public long? id { get; set; }

            /// <summary>
            /// [必传]Number 10
            /// 单元ID
            /// </summary>
            public long adGroupId { get; set; }

            /// <summary>
            /// [必传]String 256
            /// 计划名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// [暂时只有搜索有]Number 1  计划类型
            /// (0:搜索,1:信息流[暂不支持],2:聚屏关键词)
            /// </summary>
            public int? type { get; set; }

            /// <summary>
            /// [选填]Number 1 是否暂停
            /// </summary>
            public bool? paused { get; set; }

            /// <summary>
            /// [选填]Number 1 计划状态
            /// (0:未提交审核,1:正在审核,2:审核不通过,3:审核通过,4:竞价失败,5:投放中,6:账户余额不足,7:计划超投,8:投放时间不匹配,9:单元暂停,10:计划暂停,11:账户超投,12:账户暂停,13:无预约小时数)
            /// </summary>
            public int? state { get; set; }

            /// <summary>
            /// [oCPX必传丨其他无需传入]Number 2  优化目标
            /// (0:默认/未选择,1:关键词访问激活率优化,2:关键词表单预约优化,3:关键词地址上犀优化)
            /// </summary>
            public int? optTarget { get; set; }

            /// <summary> 
            /// List
            /// oCPX优化目标（convertType:转换类型枚举;optTarget:优化目标类型枚举;deliveryType:出价依据类型枚举）
            /// convertType<list>:10:激活率优化,20:预约转换率优化,30:上门咨询量优化,0:oCPM.(oCPX优化类型字段在账户实操准备:账户-转化设置-转化价值追踪-转化目标,获取开通）;
            /// optTarget<list>:10:关键词访问激活率优化,20:预约转换率优化,30:上门咨询量优化,40:关键词点击量优化,0:默认/未选择(必填）;
            /// deliveryType<list>:10:关键字,20:计划.(设置出价依据）</summary>
            public ObjectiveNew[] objectives { get; set; }

            /// <summary>
            /// [必传]String 256  通投參數
            /// </summary>
            public string trackArgs { get; set; }

            /// <summary>
            /// [可选]List
            /// 受众定向
            /// appInstalls<List>: [可选]List app安装状态列表
            ///hour<Number>: [可选]小时定向，参考小时定向-小时(可选)：[选项]Number [可选]受众定向
            /// </summary>
            public Targeting[] targetings { get; set; }

            /// <summary>
            /// Number 10 总预算 【必传】
            /// </summary>
            public string budget { get; set; }

            /// <summary>
            /// List 非必选 时间定向 开启oCPX时:58则默认54
            /// </summary>
            public ScheduleType schedule { get; set; }

            /// <summary>
            /// [Number 1] 【必传】预算类型：
            /// 0:总预算,1:日预算
            /// 1:日预算:oCPX仅支持日预算,如果不填默认传0
            /// 0:总预算:计费方式为CPC和oCPM可用
            /// </summary>
            public int? chargeType { get; set; }

            /// <summary>
            /// [Number 1] 【必传】是否开启：0:关闭,1:开启
            /// '创意信息流' - '自动扩展'
            /// </summary>
            public int? anxtStatus { get; set; }

            /// <summary>
            /// [Number 1] 【可选】来源索引
            /// 如果创意的来源是参加检索,1,如果是优化,1,如果是模板,3
            /// </summary>
            public int? index { get; set; }

            /// <summary>
            /// [Number 1] 【必传】计费方式 Number 1
            /// 六种计费方式
            /// －CPC
            /// －oCPC，搜索转化成本目标
            /// －oCPM，搜索曝光到达成本
            /// －oCPT，搜索到达转化成本
            /// －CPM信息流，千次展现成本
            /// －oCPC信息流，转化目标成本
            /// （0:oCPC,1:cpc,2:cpm,3:oCPM,4:oCPT,5:oCPC信息流,7:CPM信息流）
            /// </summary>
            public int? deliveryMode { get; set; }

            /// <summary>
            /// [Number 1] 【可选】
            /// 组件标记：
            /// 0:没有组件
            /// 1:添加电话,
            /// 2:卡片,
            /// 4:短链,
            /// 8:TAG
            /// 16:立构组件
            /// 如果要添加那些组件,就是将要添加的组件相加,例如添加卡片+电话则传3
            /// </summary>
            public int? componentFlag { get; set; }

            /// <summary>
            /// [List] 【可选】否定关键词
            /// </summary>
            public string[] negativeWords { get; set; }
            /// <summary>
            /// [List] 【可选】精确否定关键词
            /// </summary>
            public string[] exactNegativeWords { get; set; }
            /// <summary>
            /// [String 10] 【可选】, 精确匹配竞价
            /// 表示创意的精确匹配竞价
            /// </summary>
            public string exactRatio { get; set; }
            /// <summary>
            /// [String 10] 【可选】, 短语匹配竞价
            /// </summary>
            public string phraseRatio { get; set; }
            /// <summary>
            /// [String 10] 【可选】, 广泛匹配竞价
            /// </summary>
            public string abroadRatio { get; set; }
            /// <summary>
            /// [非必传]rtb丨oCPX:是否开启无忧推:
            /// 1:开启，
            /// 0:关闭 (0.不开启,1.开启)
            /// 不选择则默认不开启     [必填] 
            /// </summary>
            public bool? enableAnxt { get; set; }
            /// <summary> [非必传]rtb丨oCPX:是否开启成效通:
            /// (0:不开启,1:开启)，不选择则默认不开启     [必填] 
            /// </summary>
            public bool? enableChengxt { get; set; }
            /// <summary>
            /// [必传]String 100  cpc丨oCPX丨eCPM丨信息流:创意出价
            /// </summary>
            public string cpcBid { get; set; }
            /// <summary>
            /// [必传]举例: 推广场景,受众包类型时 穿1 参考案例:测试地址包、测试搜索兴趣词、测试APP安装包、测试媒体分类包、测试兴趣兴趣标签、测试重定向包
            /// 信息流、聚屏选: API搜索场景值 参考枚举值: 推广场景值
            /// rtb、titan选:seatType 参考枚举值:平台类型值
            /// 推广渠道-推广场景.在开通账户推广渠道-推广场景:推广场景时会使用到.(Number 1/API搜索场景值、seatType 平台类型值）
            /// </summary>
            public int deliveryScene { get; set; }
            /// <summary>
            /// oCPX优化目标（convertType:转换类型枚举;optTarget:优化目标类型枚举;deliveryType:出价依据类型枚举）
            /// </summary>
            public ConvertInfoType convertInfoType { get; set; }
        }

        /// <summary>
        /// Marked Serializable so instances can go through runtime serialization. Any property type
        /// added here must also be serializable, and that includes ConvertChainType in the array.
        /// </summary>
        [Serializable]
        public class ConvertInfoType
        {
            /// <summary>
            /// [书签封装丨oCPX封装]转换ID
            /// </summary>
            public long? convertId { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]转换链Id
            /// </summary>
            public long? convertChainId { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]转换跟踪方式（0:旧版转换跟踪,1新版js跟踪）[必填]
            /// </summary>
            public int? trackMethod { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]是否跳过一阶段( 0:不跳过(需要学习期) 1:跳过(无需学习期))
            /// </summary>
            public int? skipFirstStage { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]转换链条目标类型
            /// </summary>
            public ConvertChainType[] convertChainTypes { get; set; }
        }

        /// <summary>
        /// One target in a conversion chain. Serializable for the same reason as ConvertInfoType.
        /// The numeric rate and cost values are held as strings, as the platform exchanges them.
        /// </summary>
        [Serializable]
        public class ConvertChainType
        {
            /// <summary>
            /// [书签封装丨oCPX封装]转换类型（0:预估oCPM,10:激活率优化,20:预约转化率优化,30:上门咨询率优化）
            /// </summary>
            public int? convertType { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]tCPA
            /// </summary>
            public string tcpa { get; set; }

            /// <summary>
            /// （书签封装丨oCPX封装]转换率
            /// </summary>
            public string cvrRatio { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]投产比
            /// </summary>
            public string roiTarget { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]投放类型（0:默认,10:关键词出价,20:计划目标成本出价）
            /// </summary>
            public int? deliveryType { get; set; }

            /// <summary>
            /// [书签封装丨oCPX封装]投放价ROI类型（0:常规投放,10:智能优投）
            /// </summary>
            public int? roiDeliveryType { get; set; }
            /// <summary>
            /// cvrRatio is given a starting value so that it is never null on a fresh instance.
            /// </summary>
            public ConvertChainType()
            {
                // Any serializer that runs this constructor keeps this value when the payload
                // omits cvrRatio. Code that builds chains by hand sends it unless it is
                // overwritten.
                this.cvrRatio = Endpoints.ApiPaths.kvjhppfFZF(5838);
            }
        }

        /// <summary>
        /// Bid correction rule. updateType picks which of percentage (0) or value (1) carries the
        /// correction. convertType is not nullable, so it defaults to 0 when not set.
        /// </summary>
        [Serializable]
        public class BidUpdateType
        {
            /// <summary>  
            /// 转换校正类型(0:成本目标转换出价校正,1:预算控制目标转化出价莅正）
            /// </summary>
            public int? updateType { get; set; }

            /// <summary>
            /// 成本目标转化校正百分占比
            /// </summary>
            public int? percentage { get; set; }

            /// <summary>
            /// 	预算控制目标转化出价莅正高出价百分比
            /// </summary>
            public string value { get; set; }

            /// <summary>
            ///  转换类型( 0:转换率,10:激活率, 20:预约转化欧粤市率,30:上门咨询率)[必填]   
            /// </summary>
            public int convertType { get; set; }
        }

        /// <summary>
        /// One objective as a triple of conversion type, optimisation target and bid basis. The
        /// codes follow the enumerations listed on objectives.
        /// </summary>
        public class OptTargetDeliveryType
        {
            /// <summary>
            /// Non-nullable, so a new instance reads 0 here, which the conversion type list treats
            /// as oCPM.
            /// </summary>
            public int convertType { get; set; }
            /// <summary>
            /// Defaults to 0, which the optimisation target list calls default or not selected.
            /// </summary>
            public int optTarget { get; set; }
            /// <summary>
            /// Defaults to 0, which is not among the listed bid basis codes 10 and 20.
            /// </summary>
            public int deliveryType { get; set; }
        }
    }
}
