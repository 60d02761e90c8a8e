using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.Baidu.Feed.Client.Controls.IResult;

namespace Prilarix.Baidu.Feed.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// 013 GroupControl.GridHandlers's run of a unit edit (BGroup.Editor): one progress per selected index in the
        /// client's progress dialog, as ClientHelper.RunProgress runs it.
        /// </summary>
        internal static IResult Editor<T>(Func<List<QuaveNor.Ellanix.SelectedIndex<T>>> getKeys, Func<QuaveNor.Ellanix.SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelpers.ClientHelper.RunProgress(getKeys, createTask, title);
    }
}
