using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix;
using ClientHelpers;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static partial class ProgressHelper
    {
        // 013 SmartCreate CustomIdeas: the image crops, run as ModuleIdeaContent's Show runs them.
        internal static IResult ShowProgress<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }
}
