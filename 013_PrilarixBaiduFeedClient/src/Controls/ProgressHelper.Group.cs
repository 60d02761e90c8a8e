using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static partial class ProgressHelper
    {
        // 013 GroupControl.FilterWhere (the units' batch add): a queue of progresses per account's keys, as SelectedIndex.Execute runs them.
        internal static IResult RunBatch<T>(Func<List<QuaveNor.Model.SelectedIndex<T>>> getKeys, Func<QuaveNor.Model.SelectedIndex<T>, List<IProgress>> createTasks, string title)
            => SelectedIndex.Execute(getKeys, createTasks, title);
    }
}
