using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 否词话管理的保存用数据类型
    /// ui：下方否词管理
    /// new编辑界面的编辑
    /// eidt编辑界面的编辑或查看
    /// 修改记得Mview里的MNegativeWords也得改了;
    /// </summary>
    public class MNegativeWords
    {
        /// <summary>
        /// Every list and nested word set starts empty rather than null, so callers can add to them
        /// without creating them first.
        /// </summary>
        public MNegativeWords()
        {
            NegativeIntersection = new List<string>();
            ExNegativeIntersection = new List<string>();
            DeleteType = new List<int>();
            DeleteWords = new List<string>();
            NegativeWords = new MNegativeword();
            ExactNegativeWords=new MNegativeword();
        }

        /// <summary>
        /// 否词功能是打开
        /// </summary>
        public bool IsMulti { get; set; }

        /// <summary>
        /// 否定交集
        /// </summary>
        public List<string> NegativeIntersection { get; set; }

        /// <summary>
        /// 精确交集
        /// </summary>
        public List<string> ExNegativeIntersection { get; set; }

        /// <summary>
        /// 模糊词检测
        /// </summary>
        public MNegativeword NegativeWords { get; set; }

        /// <summary>
        /// 精确否定词
        /// </summary>
        public MNegativeword ExactNegativeWords { get; set; }

        /// <summary>
        /// 否定词自动替换
        /// </summary>
        public bool IsNegativeWordReplace { get; set; }

        /// <summary>
        /// 精确否定词自动替换
        /// </summary>
        public bool IsExactNegativeWordReplace { get; set; }

        /// <summary>
        /// 条件删除 范围
        /// </summary>
        public List<int> DeleteType { get; set; }

        /// <summary>
        /// 条件删除词语
        /// </summary>
        public List<string> DeleteWords { get; set; }

    }
}
