using QuaveNor.Feed.Kuaishou.Model;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 年龄
    /// </summary>
    public class MAge
    {
        /// <summary>
        /// 定向年龄段的定向类型
        /// </summary>
        public int AgeType { get; set; }

        /// <summary>
        /// 自定义年龄段的信息
        /// </summary>
        public Age CustomizeAge { get; set; }

        /// <summary>
        /// 定向年龄段信息
        /// </summary>
        public int[] AgeRange { get; set; }
    }

    /// <summary>
    /// 时间预算
    /// </summary>
    public class MBudget
    {
        /// <summary>
        /// 日预算
        /// </summary>
        public double DayBudget { get; set; }

        /// <summary>
        /// 投放时段，日预算为0则不填。为48长度的List，0代表关闭，1代表开启。列表中从前往后依次代表每日0:00-0:30，0:30-1:00……23:00-23:30的投放花费限额是否开启。
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }
    }

    /// <summary>
    /// 计划时间
    /// </summary>
    public class MEndTime
    {
        /// <summary>
        /// 计划开始时间
        /// </summary>
        public System.DateTime BeginDate { get; set; }

        /// <summary>
        /// 计划结束时间
        /// </summary>
        public System.DateTime? EndDate { get; set; }
    }

    /// <summary>
    /// 平台
    /// </summary>
    public class MPlatform
    {
        /// <summary>
        /// 投放媒体类型
        /// </summary>
        public int Platform { get; set; }

        /// <summary>
        /// 安卓操作系统
        /// </summary>
        public int? AndroidOs { get; set; }

        /// <summary>
        /// iOS操作系统
        /// </summary>
        public int? IOSOs { get; set; }
    }
}
