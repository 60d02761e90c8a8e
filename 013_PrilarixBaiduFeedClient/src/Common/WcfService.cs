// The client's background run under the name 013 ArticleControl calls (WcfService.ClientExecute): select
// the keys, then one progress or a queue of progresses per selected index, in the client's progress
// dialog (ClientHelper), titled with the name the caller gives.
using System;
using System.Collections.Generic;
using ClientHelpers;
using Prilarix.Common;
using QuaveNor.Ellanix;
using IResult = Prilarix.Baidu.Feed.Client.Controls.IResult;

namespace Prilarix.Baidu.Feed.Client.Common
{
    internal static class WcfService
    {
        internal static IResult ClientExecute<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> action, string name)
            => ClientHelper.RunProgress(getKeys, action, name);

        internal static IResult ClientExecute<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> action, string name)
            => ClientHelper.RunProgressQueued(getKeys, action, name);
    }
}
