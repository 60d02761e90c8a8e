using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix;
using ClientHelpers;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static partial class SelectedIndex
    {
        // 013 ModuleIdeaappContent: the image crops, one task per account's keys, as ClientHelper.RunProgress runs them.
        internal static IResult ForEach<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }
}
