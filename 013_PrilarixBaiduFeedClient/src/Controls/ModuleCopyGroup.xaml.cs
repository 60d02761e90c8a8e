/*
 * Adds the plan-level entry UpdateTargetGroup, which just runs StartCopy for the given plan, and
 * the loader that rebuilds one ModuleCopyIdea child for each source idea.
 */
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCopyGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyGroup
    {
        /// <summary>
        /// ModuleCopyPlan's form: the target plan is set, the group matched against it (StartCopy).
        /// </summary>
        internal void UpdateTargetGroup(long planId) => StartCopy(planId);

        /// <summary>
        /// 创意查询业务
        /// </summary>
        void ModuleCopyGroup_CopyIdeaBizQuery()
        {
            //清除数据
            InvokeHelper.Invoke(() =>
            {
                // The children are cleared on the UI thread before the query, so reloading never
                // duplicates idea controls.
                this.StackPanel_Child.Children.Clear();
            }, this.StackPanel_Child);

            // The ideas are queried on the calling pool thread, and only building the controls is
            // marshalled back to the UI thread.
            var ideas = Data.V3.BaiduFeed.Idea.QuqeryIdeaDatas(this.SourceAccountId, this.SourceGroupId, this.SourcePlanId);
            InvokeHelper.Invoke(() =>
            {
                foreach (var item in ideas)
                {
                    var idea = new ModuleCopyIdea();
                    idea.SourceAccountId = this.SourceAccountId;
                    idea.SourceGroupId = item.GroupId.Value;
                    idea.SourceIdeaId = item.IdeaId.GetValueOrDefault();
                    idea.TarAccountId = this.TarAccountId;
                    // Bid and objective types are set before SetValue so the child's panels are
                    // configured first. TarAccountId is copied only at this point; later target
                    // changes reach the child through UpdateIdeasTarget.
                    idea.SetBidType(this.bidType);
                    idea.SetObjType(this.tarObjectiveType);
                    idea.SetValue(item);
                    // Checking an idea ticks this group box, and the idea's link changes are
                    // relayed upward through LinkChangedEvent.
                    idea.JwCheckBox_Idea.Checked += this.JwCheckBox_Idea_Checked;
                    idea.LinkChangedEvent += Idea_LinkChanged;

                    this.StackPanel_Child.Children.Add(idea);
                }
            }, this.StackPanel_Child);
        }
    }
}
