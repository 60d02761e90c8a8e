/*
 * Carries the accounts picked in a wizard, each a SelectedIndex keyed by long, plus flags telling
 * whether every account and the plan, unit and idea steps succeeded.
 */
using System.Collections.Generic;
using QuaveNor.Ellanix;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MFastAddInfo
    {
        public MFastAddInfo()
        {
            // Starts empty so entries can be added at once; the public setter may still replace
            // it.
            SelectedIndexes = new List<SelectedIndex<long>>();
        }

        /// <summary>
        /// 向导中选择的创建账户信息
        /// </summary>
       public List<SelectedIndex<long>> SelectedIndexes { get; set; }

        /// <summary>
        /// 所有账户是否都创建成功
        /// </summary>
        public bool IsAllSucceed { get; set; }

        /// <summary>
        /// 计划是否创建成功
        /// </summary>
        public bool IsPlanSucceed { get; set; }

        /// <summary>
        /// 单元是否创建成功
        /// </summary>
        public bool IsGroupSucceed { get; set; }

        /// <summary>
        /// 创意是否创建成功
        /// </summary>
        public bool IsIdeaSucceed { get; set; }
    }
}
