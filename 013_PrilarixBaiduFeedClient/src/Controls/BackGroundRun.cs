using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using V4 = QuaveNor.Ellanix.V4;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The background run the Baidu feed screens call (BackGroundRun.RunItems), written from those
    /// calls: they hand the selected accounts as V4 selected indexes, and ClientHelper runs the
    /// same two-step job (select keys, then one progress or a queue of progresses per index) on its
    /// own selected index, so each index is carried across as it is.
    /// </summary>
    internal static class BackGroundRun
    {
        internal static IResult RunItems<T>(Func<List<V4.SelectedIndex<T>>> funcGetKeys, Func<V4.SelectedIndex<T>, IProgress> action, string title = "发布数据")
        {
            var map = new Dictionary<QuaveNor.Ellanix.SelectedIndex<T>, V4.SelectedIndex<T>>();
            return ClientHelpers.ClientHelper.RunProgress(() => Carry(funcGetKeys(), map), k => action(map[k]), title);
        }

        internal static IResult RunItems<T>(Func<List<V4.SelectedIndex<T>>> funcGetKeys, Func<V4.SelectedIndex<T>, List<IProgress>> action, string title = "发布数据")
        {
            var map = new Dictionary<QuaveNor.Ellanix.SelectedIndex<T>, V4.SelectedIndex<T>>();
            return ClientHelpers.ClientHelper.RunProgressQueued(() => Carry(funcGetKeys(), map), k => action(map[k]), title);
        }

        static List<QuaveNor.Ellanix.SelectedIndex<T>> Carry<T>(List<V4.SelectedIndex<T>> keys, Dictionary<QuaveNor.Ellanix.SelectedIndex<T>, V4.SelectedIndex<T>> map)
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
