// The names IndustryUrlControl calls that no file held: the filter title its advanced search sets a custom
// where under (CustomFilterType, as the sibling screens' FilterTypeEnum) and its progress runs (CommonManager:
// the paste queue and the URL edit/export popups), each handing on to the client's progress popup
// (EditorHelper.ShowProgress, through ProgressHelper's forms where they take the same arguments).
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Client.Bll;
using CustomProgress = Prilarix.Editor.BaiduSEM.Client.Controls.Progress.CustomProgress;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary> The filter title of the advanced search: the report grids' FilterTypeEnum.AdvSearch. </summary>
    internal static class CustomFilterType
    {
        internal const string BothFilter = FilterTypeEnum.AdvSearch;
    }

    internal static class CommonManager
    {
        /// <summary>
        /// Runs one step per key, in order, in the client's progress popup; the result fails when a step
        /// does not end in success.
        /// </summary>
        internal static IResult RunProgressQueue<T>(List<T> keys, Func<T, Prilarix.Common.Progress> getProgress, string title, string tip)
        {
            Result<object> result = new Result<object>().Success();
            EditorHelper.ShowProgress(new Prilarix.Common.Progress(title, null), title, tip, customProgress =>
            {
                foreach (T key in keys)
                {
                    if (getProgress(key).Execute(null) != ProgressState.Success)
                    {
                        result.Fail(title);
                    }
                }
                customProgress.Finish();
            });
            return result;
        }

        internal static void FleshDataProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner) =>
            Progress.ProgressHelper.Run(progress, title, tip, action, owner);

        internal static void FleshDataProgress(string title, string tip, Action<CustomProgress> action, Window owner) =>
            Progress.ProgressHelper.ShowProgress(title, tip, action, owner);
    }
}
