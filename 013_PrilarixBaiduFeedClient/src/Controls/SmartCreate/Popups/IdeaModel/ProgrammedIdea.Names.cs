using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix;
using ClientHelpers;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.IdeaModel
{
    internal static class EnumTypeManage
    {
        // 013 SmartCreate ProgrammedIdea: the image crops under a progress window, run as CustomIdeas runs them.
        internal static IResult RequestConcurrencyManagers<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }
}
