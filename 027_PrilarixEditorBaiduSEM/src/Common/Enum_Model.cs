using Prilarix.Common;
using System.Data.Common;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 操作代码
    /// </summary>
    public enum OperType
    {
        /// <summary>未知</summary>
        [AttachBinderData("未知")]
        none,
        /// <summary>新增 </summary>
        [AttachBinderData("新增")]
        Add,
        /// <summary>修改</summary>
        [AttachBinderData("修改")]
        Edit,
        /// <summary>删除</summary>
        [AttachBinderData("删除")]
        Delete,

    }

    /// <summary>
    /// 编辑器操作对象
    /// </summary>
    public enum EditorType
    {
        /// <summary>未知</summary>
        [AttachBinderData("未知")]
        none = 0,
        /// <summary>预算</summary>
        [AttachBinderData("预算")]
        Budget = 101,
        /// <summary>IP排除</summary>
        [AttachBinderData("IP排除")]
        IP = 102,
        /// <summary>推广状态 </summary>
        [AttachBinderData("启用/暂停")]
        Pause = 103,
        /// <summary>推广时段 </summary>
        [AttachBinderData("时段")]
        Schedule = 104,
        /// <summary>推广地域 </summary>
        [AttachBinderData("地域")]
        Region = 105,
        /// <summary>否定关键词 </summary>
        [AttachBinderData("否定关键词")]
        NegativeWord = 106,
        /// <summary>精确否定关键词</summary>
        [AttachBinderData("精确否定关键词")]
        ExNegativeWord = 107,
        /// <summary>出价</summary>
        [AttachBinderData("出价")]
        Price = 108,
         /// <summary>匹配模式</summary>
        [AttachBinderData("匹配模式")]
        Mathtype = 109,
    }
    /// <summary>
    /// 对象是否关联
    /// </summary>
    public enum EJoinUnion
    {
        /// <summary>关联</summary>
        [AttachBinderData("关联")]
        join = 1,
        /// <summary>不关联</summary>
        [AttachBinderData("不关联")]
        notJoin = 0

    }
    /// <summary>
    /// 对象（计划/组/创意/词）类型
    /// </summary>
    public enum ModelType
    {
        /// <summary>未知</summary>
        [AttachBinderData("未知")]
        none = 0,
        /// <summary>账户</summary>
        [AttachBinderData("账户")]
        Account = 1,
        /// <summary>计划</summary>
        [AttachBinderData("计划")]
        Plan = 2,
        /// <summary>推广组 </summary>
        [AttachBinderData("推广组")]
        Group = 3,
        /// <summary>关键词</summary>
        [AttachBinderData("关键词")]
        Keyword = 4,
        /// <summary>创意</summary>
        [AttachBinderData("创意")]
        Idea = 5,

    }
}
