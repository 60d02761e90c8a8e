/*
 * Holds fixed, ordered lists of Chinese column titles, one public static list per record kind:
 * accounts, plans, units, keywords, creatives, reports and account-operation data. Each list is
 * built once, when the class is first used, and is shared by every caller. The lists are mutable,
 * so any change made through one reference is seen everywhere. The report list has 88 titles:
 * forty named ones, followed by generic numbered titles from 列41 to 列88.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// Has only static fields, so the lists are read directly from the class and no instance is
    /// ever needed.
    /// </summary>
    public class ExportColumnConfig
    {
        /// <summary>
        /// 账户
        /// </summary>
        public static List<string> Account_All = new List<string>() { "账户ID", "账户名称", "余额", "日限额", "账户推广状态", "账户物理状态" };

        /// <summary>
        /// 计划
        /// </summary>
        public static List<string> Plan_All = new List<string>() { "计划ID", "计划名称", "日限额", "搜索预算比例", "计划状态", "物理状态", "账户ID" };

        /// <summary>
        /// 单元
        /// </summary>
        public static List<string> Group_All = new List<string>() { "单元ID", "单元名称", "账户ID", "计划ID", "物理状态" };

        /// <summary>
        /// Keyword titles: ID, keyword text, URL, bid, owning unit ID and physical status, in that
        /// order.
        /// </summary>
        public static List<string> Keyword_All = new List<string>() { "关键词ID", "关键词", "URL", "移动PC出价", "单元ID", "物理状态" };

        /// <summary>
        /// 创意
        /// </summary>
        public static List<string> Idea_All = new List<string>() { "创意ID", "基础物料创意ID", "创意撰写类型", "创意所属创意模板ID", "单元ID", "物理状态" };

        /// <summary>
        /// 报表
        /// </summary>
        public static List<string> Report_All = new List<string>() { "对象类型", "对象id", "数据日期", "点击次数", "展现量", "花费", "平均点击价格", "平均点击排名", "平均点击位置", "头条位置率", "第二条平均排名", "第二条平均位置", "第二条位置率", "第五条位置率", "平均点击排名", "累计咨询预约数", "展现-第1位率", "展现-第2位率", "展现-第3位率", "展现-第4位率", "展现-第5位及以下率", "展现-第1页率", "展现-第2页率", "展现-无排名", "点击-第1位率", "点击-第2位率", "点击-第3位率", "点击-第4位率", "点击-第5位及以下率", "点击-第1页率", "点击-第2页率", "点击-无排名", "消耗-第1位率", "消耗-第2位率", "消耗-第3位率", "消耗-第4位率", "消耗-第5位及以下率", "消耗-第1页率", "消耗-第2页率", "消耗-无排名", "列41", "列42", "列43", "列44", "列45", "列46", "列47", "列48", "列49", "列50", "列51", "列52", "列53", "列54", "列55", "列56", "列57", "列58", "列59", "列60", "列61", "列62", "列63", "列64", "列65", "列66", "列67", "列68", "列69", "列70", "列71", "列72", "列73", "列74", "列75", "列76", "列77", "列78", "列79", "列80", "列81", "列82", "列83", "列84", "列85", "列86", "列87", "列88" };

        /// <summary>
        /// 84 titles, with 账户操作ID both first and 77th, and numbered 列78 to 列84 after that. Some
        /// titles state their own value codes, for example 1 means on and 0 means off for the
        /// fast-spend switch.
        /// </summary>
        public static List<string> JiMuYu_All = new List<string>() { "账户操作ID", "账户ID", "账户名", "账户状态", "百度推荐ROI", "百度推荐咨询价格", "百度推荐转化价格", "是否开启自动审核", "换线城市ID列表", "换线城市名称列表", "总预算", "最近30天消费", "7天新开户消耗", "消费ROI", "当日消耗", "近一周消耗", "近一个月消耗", "消费智多星ROI", "消费百度ROI", "自动创意状态", "临时账户最近7天消费", "重开限额账户时间", "账户所属部门", "预升舱状态", "预升舱开启时间", "奇思最近7天消费", "奇思是否预升舱优化1.0", "奇思是否预升舱优化2.0", "快速消费开始时间", "快速消费状态", "快速消费开关(1为开启，0为关闭)", "快速消费阶段性目标(2为加速投放期)", "快速消费余额生效日期", "是否为客户账户", "干预原因", "干预开始时间", "干预结束时间", "客户是否开启关键词拓词", "咨询预定目标比例", "下一步计划开户时间", "下一步计划重开时间", "正在重开中(1)/重开成功(0)/重开失败(2)", "预估消费", "预估消费ID", "是否满足开启闭环渠道资质", "历史是否开启优咨通", "最近uv咨询组件点击数", "最近消费", "保量定制优质词更新时间", "最新消费记录定时任务更新时间", "保量定制优质词更新结果", "保量定制优质词更新数量结果", "保量词包优质词数量", "保量属性词包优质词数量", "保量侧翼词包优质词数量", "保量品牌词包优质词数量", "保量通用词包优质词数量", "开启自动保量科学出价关键词1.0", "自动保量科学出价关键词总数", "自动保量科学出价关键词大白话", "自动保量科学出价关键词LP通用", "自动保量科学出价关键词上海", "自动保量科学出价关键词exp通用", "自动保量科学出价关键词wulin", "自动保量科学出价关键词china", "交付调控类型", "交付调控添加时间", "交付调控恢复时间", "最近投放目标", "公海账户升级认领日期", "消费区间", "自动ROI未审批数", "近14天消费数>=1000元的天数", "近7天消费数", "近14天账户最低日消费(口径同上)", "近14天投放质量", "账户操作ID", "列78", "列79", "列80", "列81", "列82", "列83", "列84" };
    }
}
