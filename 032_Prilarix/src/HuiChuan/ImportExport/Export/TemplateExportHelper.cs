/*
 * Holds a fixed, ordered list of template field keys, CsvKeys, and an Export entry point that
 * takes a material type and a callback for the selected keys. Each key is a section name, a dot
 * and a field label. The sections run from the base record through plan, plan status, plan
 * extension, plan preview, unit, unit extension, unit status and keyword, then SearchSource and
 * the ArrItemGroup sections. The list closes with a further group that repeats some plan-extension
 * and unit field keys.
 */
using System;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.ImportExport.Export
{
    /// <summary>
    /// Every member is static, so there is no per-instance state and the key list is shared by all
    /// callers.
    /// </summary>
    public class TemplateExportHelper
    {
        /// <summary>
        /// Entries are Section.Label strings held in a List, so their order is the order written
        /// here. Three shapes occur: the first entry, 设备, has no dot; the ArrItemGroup.ArrGroup
        /// entries have two dots; all others have exactly one. Labels can contain a hyphen or an
        /// ampersand, as in the 蓝海智投 entries, so a key has to be split on the dot alone. The
        /// SearchPlanEx hour entries run from 00点投放 to 23点投放, one per hour and 24 in all, with
        /// two-digit hours so they also sort correctly as text.
        /// </summary>
        private static List<string> CsvKeys = new List<string>
        {
            // SearchBase
            "设备","SearchBase.设备名称","SearchBase.状态","SearchBase.审核状态","SearchBase.审核未通过原因","SearchBase.删除标记",

            // SearchPlan
            "SearchPlan.账户ID","SearchPlan.UUID","SearchPlan.TopID","SearchPlan.GroupID","SearchPlan.商品ID","SearchPlan.城市ID","SearchPlan.城市Other","SearchPlan.地域ID","SearchPlan.UserId","SearchPlan.SourceIndex",
            "SearchPlan.推广计划名称","SearchPlan.授权状态","SearchPlan.推广方式","SearchPlan.排队规则","SearchPlan.排队策略","SearchPlan.自动分配Group","SearchPlan.是否隐藏","SearchPlan.移动折扣","SearchPlan.平台折扣",
            "SearchPlan.平板折扣","SearchPlan.搜索预算","SearchPlan.搜索调价品类","SearchPlan.分阶段硬顶","SearchPlan.搜索各时段预算","SearchPlan.账户限额","SearchPlan.账户限额状态","SearchPlan.定向人群","SearchPlan.定向人群ID",
            "SearchPlan.特殊投放模式","SearchPlan.上线时间","SearchPlan.下线时间","SearchPlan.每日上限","SearchPlan.每日上限状态","SearchPlan.下线计划今日数据","SearchPlan.跳转链接","SearchPlan.拼音全拼","SearchPlan.拼音首字母","SearchPlan.信息审核","SearchPlan.默认质量分","SearchPlan.匹配规则","SearchPlan.匹配策略","SearchPlan.匹配模式","SearchPlan.批量操作方式","SearchPlan.地域系数","SearchPlan.关联的排队计划",
            "SearchPlan.是否全域营销","SearchPlan.全域营销学习方式","SearchPlan.定向人群开关","SearchPlan.是否整合定向","SearchPlan.定向人群限额","SearchPlan.定向人群限额状态","SearchPlan.创建日期","SearchPlan.替代素材","SearchPlan.投放时间格式","SearchPlan.是否跨天下线","SearchPlan.是否直达",
            "SearchPlan.完全相关匹配折扣","SearchPlan.核心相关匹配折扣","SearchPlan.高度相关匹配折扣","SearchPlan.基本相关匹配折扣","SearchPlan.同义相关匹配折扣","SearchPlan.移动应用","SearchPlan.ios应用","SearchPlan.ios应用名称","SearchPlan.ios应用下载地址",
            "SearchPlan.Android应用","SearchPlan.Android应用名称","SearchPlan.Android应用下载地址","SearchPlan.是否深度优化","SearchPlan.推广范围","SearchPlan.自动发布创意","SearchPlan.移动创意标题组ID","SearchPlan.移动创意描述组ID","SearchPlan.启用统一闪投","SearchPlan.统一闪投时间",
            "SearchPlan.统一闪投范围","SearchPlan.统一闪投样式","SearchPlan.统一闪投类型","SearchPlan.推广的未知文件格式","SearchPlan.行业","SearchPlan.宝贝折扣","SearchPlan.搜索调价工具调价对象","SearchPlan.是否启用推广评分预估","SearchPlan.是否启用推广目标引导","SearchPlan.优化师ID","SearchPlan.计划代理商操作者ID",


            // SearchPlanStatus
            "SearchPlanStatus.Note",

            // SearchPlanEx
            "SearchPlanEx.关联的扣费基准计划ID","SearchPlanEx.关联的排队计划GroupId","SearchPlanEx.排队计划关联规则","SearchPlanEx.统一预算","SearchPlanEx.预算优化模式","SearchPlanEx.预算模式","SearchPlanEx.学习期消耗占比",
            "SearchPlanEx.稳投模式","SearchPlanEx.计划排队借量使用设置","SearchPlanEx.计划排队借量使用比例","SearchPlanEx.生活速搜","SearchPlanEx.计划排队借量模式","SearchPlanEx.排队使用数据隔离","SearchPlanEx.下线计划轮播开关","SearchPlanEx.下线计划轮播优先级",
            "SearchPlanEx.下线计划轮播关联计划ID","SearchPlanEx.指令跳转链接","SearchPlanEx.蓝海智投-新客&新品&大促&长尾词开关","SearchPlanEx.蓝海智投-预算模式","SearchPlanEx.蓝海智投-优先级","SearchPlanEx.蓝海智投-位置类型","SearchPlanEx.搜索流量智投优化",
            "SearchPlanEx.智能拓词","SearchPlanEx.智能拓词自动发现","SearchPlanEx.智能拓词行业专享","SearchPlanEx.智能拓词重点场景","SearchPlanEx.智能拓词热点资讯","SearchPlanEx.移动优先智能拓词","SearchPlanEx.其他渠道流量智能投放","SearchPlanEx.统一闪投展现形式类型",
            "SearchPlanEx.00点投放","SearchPlanEx.01点投放","SearchPlanEx.02点投放","SearchPlanEx.03点投放","SearchPlanEx.04点投放","SearchPlanEx.05点投放","SearchPlanEx.06点投放","SearchPlanEx.07点投放","SearchPlanEx.08点投放","SearchPlanEx.09点投放",
            "SearchPlanEx.10点投放","SearchPlanEx.11点投放","SearchPlanEx.12点投放","SearchPlanEx.13点投放","SearchPlanEx.14点投放","SearchPlanEx.15点投放","SearchPlanEx.16点投放","SearchPlanEx.17点投放","SearchPlanEx.18点投放","SearchPlanEx.19点投放",
            "SearchPlanEx.20点投放","SearchPlanEx.21点投放","SearchPlanEx.22点投放","SearchPlanEx.23点投放","SearchPlanEx.人群溢价推广评分","SearchPlanEx.打通重复展现人群商品范围","SearchPlanEx.打通重复展现人群访问优化模式","SearchPlanEx.鸿运星智能托管-预算优化开关",
            "SearchPlanEx.鸿运星智能托管-预算模式","SearchPlanEx.搜索流量分配开关","SearchPlanEx.智能生意管家推荐开关","SearchPlanEx.是否开启超级货架未推行组件","SearchPlanEx.是否支持认知助手智能推荐预算调整","SearchPlanEx.智能年货专项救场","SearchPlanEx.认知助手智能推荐预算规则","SearchPlanEx.体积拓词推广开关",
            "SearchPlanEx.体积拓词推广本地仓流量优先开关","SearchPlanEx.长尾词开关","SearchPlanEx.长尾词-兜底搜索流量","SearchPlanEx.搜索流量智能推荐","SearchPlanEx.计划独立访问","SearchPlanEx.商品智能包邮开关","SearchPlanEx.跨店专享关联计划id","SearchPlanEx.优选投放开关",
            "SearchPlanEx.优选投放ROI目标","SearchPlanEx.需求预测转化保障上限开关","SearchPlanEx.智能结果卡片-计划操作者id","SearchPlanEx.智能生意管家推荐预算调整开关","SearchPlanEx.创意托管排队开关",

            // SearchPlanPreview
            "SearchPlanPreview.支持全通道实时发布","SearchPlanPreview.前1离线撞线PV占比","SearchPlanPreview.帮趋势预算上限","SearchPlanPreview.新客推荐预算下调","SearchPlanPreview.企业专业版不支持的优化模式","SearchPlanPreview.是否支持鸿运星托管框架",

            // SearchUnit
            "SearchUnit.推广单元","SearchUnit.单元ID","SearchUnit.类型","SearchUnit.出价方式","SearchUnit.添加全部词包","SearchUnit.推广单元添加时自动开启优选词包","SearchUnit.关联的固定排队标题ID","SearchUnit.计划排队位置","SearchUnit.关联的长尾词推广计划ID","SearchUnit.人群出价","SearchUnit.长尾词推广组审核状态","SearchUnit.关联的长尾词推广组",
            "SearchUnit.关联的扣费计划推广组ID","SearchUnit.关联的排队组GroupId","SearchUnit.组排队借量使用比例","SearchUnit.组排队模式","SearchUnit.预转化无搜索流量组管控","SearchUnit.预转化无搜索组管控目标ROI","SearchUnit.关联的标题组优化排队计划id","SearchUnit.关联的标题组优化排队计划GroupId","SearchUnit.关联的标题组优化排队计划名称","SearchUnit.标题组优化排队使用比例",
            "SearchUnit.出价时定向出价来源","SearchUnit.组合扣法投入成本","SearchUnit.投放器推广组开关","SearchUnit.组合扣法状态","SearchUnit.搜索投放器主流量目标","SearchUnit.搜索投放器目标ACOS","SearchUnit.搜索投放器目标成交金额","SearchUnit.搜索投放器目标ROI","SearchUnit.新客新品专区投放计划开关","SearchUnit.蓝海智投-新客开关","SearchUnit.蓝海智投-预算执行预估PV占比","SearchUnit.预转化无搜索组预算预估PV占比","SearchUnit.预转化无搜索优化模式上限","SearchUnit.预转化无搜索组优化模式","SearchUnit.预转化无搜索流量稳行业平均水平开关","SearchUnit.操作系统",
            "SearchUnit.浏览器","SearchUnit.创意ID","SearchUnit.是否启用图文对旺旺双边质量分体验提升","SearchUnit.推广单元拓词是否可编辑","SearchUnit.推广单元属性词推荐是否可编辑","SearchUnit.闪投关联词典","SearchUnit.第三方展现形式ID","SearchUnit.直跳推广组类型","SearchUnit.智纳关联的分成系数","SearchUnit.非整合定向智投预估","SearchUnit.关联直通单元ID",

            // SearchUnitEx
            "SearchUnitEx.关联的扣费推广组ID","SearchUnitEx.关联的扣费推广组Group","SearchUnitEx.关联的统一创意ID","SearchUnitEx.关联的统一创意名称","SearchUnitEx.关联的长尾词包推广组ID","SearchUnitEx.关联的长尾词包推广组Group","SearchUnitEx.关联的长尾词包推广组Name","SearchUnitEx.关联的长尾词包推广组关键词量","SearchUnitEx.长尾词包推广组关联国际站属性词ID","SearchUnitEx.包含属性词包",
            "SearchUnitEx.包含词包数","SearchUnitEx.账户智投组同步上限开关","SearchUnitEx.账户智投组排队优先","SearchUnitEx.长尾词推广组智能拓词","SearchUnitEx.跨店专享无流量投放开关","SearchUnitEx.跨店专享无流量投放出价","SearchUnitEx.跨店专享无流量投放动态搜索流量开关","SearchUnitEx.跨店专享无流量投放频次控制开关","SearchUnitEx.预测支撑","SearchUnitEx.预测支持已接入场景数","SearchUnitEx.预测支持首次接入场景","SearchUnitEx.预测支持接入场景",
            "SearchUnitEx.预测支持退款危险分信息","SearchUnitEx.预测支持采销专享标识","SearchUnitEx.信息修改日期","SearchUnitEx.直跳推广组属性词ID","SearchUnitEx.直跳推广组属性词Name","SearchUnitEx.销冠潜力预测","SearchUnitEx.智能拓词自动发现","SearchUnitEx.统一竞争分","SearchUnitEx.直跳类目词承接分","SearchUnitEx.清千领万-门槛消耗金额","SearchUnitEx.清千领万-门槛消耗系数","SearchUnitEx.清千领万-领多少返多少状态","SearchUnitEx.清千领万-每天返现金额",
            "SearchUnitEx.清千领万-累计返现金额上限","SearchUnitEx.清千领万-活动类型","SearchUnitEx.清千领万-活动可返现金额","SearchUnitEx.清千领万-返现类型","SearchUnitEx.清千领万-鼓励奖励比例","SearchUnitEx.清千领万-返现比例","SearchUnitEx.清千领万-返现金额","SearchUnitEx.清千领万-返现状态","SearchUnitEx.清千领万-食言而肥状态","SearchUnitEx.清千领万-预计可返现金额",
            "SearchUnitEx.清千领万-预计可获得返现金额","SearchUnitEx.清千领万-预计可获得返现比例","SearchUnitEx.搜索智赢托管高回报业务异常原因","SearchUnitEx.搜索智赢托管高回报业务状态","SearchUnitEx.搜索流量分成系数","SearchUnitEx.组合扣法创建来源","SearchUnitEx.管家自动回投开关","SearchUnitEx.并联合推组智投比例","SearchUnitEx.并联合推组状态","SearchUnitEx.专享直跳pv预估",

            // SearchUnitStatus
            "SearchUnitStatus.Note",

            // SearchKeyword
            "SearchKeyword.推广的关键词ID","SearchKeyword.最高展现溢价","SearchKeyword.关键词类型","SearchKeyword.关键词历史最高出价","SearchKeyword.关联的组排队推广的关键词id","SearchKeyword.关联的标题组优化排队计划的推广的关键词id","SearchKeyword.推广的创意ID","SearchKeyword.关键词修改日期","SearchKeyword.关联的直通计划推广的关键词id",

            // 手机专享
            "SearchSource.基础托管推荐料号ID","SearchSource.基础托管推荐关键词开关","SearchSource.基础托管预算模式","SearchSource.基础托管预算开关",
            //关键词组信息
            "ArrItemGroup.多创意状态",
            //创意组
            "ArrItemGroup.ArrGroup.创意title","ArrItemGroup.ArrGroup.创意图片","ArrItemGroup.ArrGroup.创意ID",
            //vip专属
            "SearchPlanEx.搜索流量智投优化",
            "SearchUnit.出价方式", "SearchUnitEx.直跳推广组类型", "SearchUnit.直跳推广组类型",
            "SearchPlanEx.搜索流量智投优化",
        };

        /// <summary>
        /// The selection arrives as a Func returning a SearchKey rather than as a value, so it can
        /// be read when it is needed instead of when Export is called.
        /// </summary>
        public static void Export(ELocalMateriayType aType, Func<SearchKey> GetSelectedKeys)
        {
        }
    }
}
