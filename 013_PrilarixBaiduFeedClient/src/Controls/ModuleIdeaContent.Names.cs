using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix;
using ClientHelpers;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The idea content screens' names for a batch run in the client's progress dialog: one task per
    // account's keys, as ClientHelper.RunProgress runs them.
    internal static partial class ProgressHelper
    {
        // 013 ModuleIdeaContent: the image crops.
        internal static IResult Show<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }

    internal static class BatchProgressHelper
    {
        // 013 ModuleIdeaContentNew: the image crops.
        internal static IResult Run<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }

    internal static class TaskRunner
    {
        // 013 ModuleProceduralIdeaNew: the image crops.
        internal static IResult RunProgress<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }
}
