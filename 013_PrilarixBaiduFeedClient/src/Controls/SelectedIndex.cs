using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The run 013 PlanControl calls as SelectedIndex.Execute: its selected accounts come as
    /// QuaveNor.Model selected indexes, and ClientHelper runs the same two-step job (select keys,
    /// then one progress or a queue of progresses per index) on its own selected index, so each
    /// index is carried across as it is (as BackGroundRun does for the V4 indexes).
    /// </summary>
    internal static class SelectedIndex
    {
        internal static IResult Execute<T>(Func<List<QuaveNor.Model.SelectedIndex<T>>> funcGetKeys, Func<QuaveNor.Model.SelectedIndex<T>, IProgress> action, string title = "发布数据")
        {
            var map = new Dictionary<QuaveNor.Ellanix.SelectedIndex<T>, QuaveNor.Model.SelectedIndex<T>>();
            return ClientHelpers.ClientHelper.RunProgress(() => Carry(funcGetKeys(), map), k => action(map[k]), title);
        }

        internal static IResult Execute<T>(Func<List<QuaveNor.Model.SelectedIndex<T>>> funcGetKeys, Func<QuaveNor.Model.SelectedIndex<T>, List<IProgress>> action, string title = "发布数据")
        {
            var map = new Dictionary<QuaveNor.Ellanix.SelectedIndex<T>, QuaveNor.Model.SelectedIndex<T>>();
            return ClientHelpers.ClientHelper.RunProgressQueued(() => Carry(funcGetKeys(), map), k => action(map[k]), title);
        }

        // 013 ModuleIdeaappContent's form (SelectedIndex.ForEach(keys, index => progress, title)): its indexes are
        // ClientHelper's own, so the run hands straight on to it.
        internal static IResult ForEach<T>(Func<List<QuaveNor.Ellanix.SelectedIndex<T>>> funcGetKeys, Func<QuaveNor.Ellanix.SelectedIndex<T>, IProgress> action, string title = "发布数据")
        {
            return ClientHelpers.ClientHelper.RunProgress(funcGetKeys, action, title);
        }

        static List<QuaveNor.Ellanix.SelectedIndex<T>> Carry<T>(List<QuaveNor.Model.SelectedIndex<T>> keys, Dictionary<QuaveNor.Ellanix.SelectedIndex<T>, QuaveNor.Model.SelectedIndex<T>> map)
        {
            return keys.Select(k =>
            {
                var index = new QuaveNor.Ellanix.SelectedIndex<T>(k.plat, k.accId, k.keys);
                map[index] = k;
                return index;
            }).ToList();
        }
    }
}
