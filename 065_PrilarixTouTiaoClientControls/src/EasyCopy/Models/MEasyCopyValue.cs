// The one-click copy count and source ids of this client, which its copy popups return (ModuleCopyNumIdea/
// ModuleCopyNumGroup/ModuleCopyNumPlan) and PlanControl/IdeaControl read: the same plain holder as the other clients' MEasyCopyValue.
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls.EasyCopy.Models
{
    /// <summary>
    /// 一键复制的返回值：复制份数与来源ID
    /// </summary>
    public class MEasyCopyValue
    {
        public int Num { get; set; }

        public List<long> Ids { get; set; }
    }
}
