using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix;
using ClientHelpers;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The image slots' names for the crop-and-upload run in the client's progress dialog: one task per
    // account's keys, as ClientHelper.RunProgress runs them (as ModuleIdeaContent.Names.cs does).
    internal static class UIThread
    {
        // 013 ImageSingle: the image crops.
        internal static IResult BusyInvoke<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }

    internal static class LoaddingBar
    {
        // 013 ImageThree: the image crops.
        internal static IResult LoadTaskAsync<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }

    internal static class MultipleThread
    {
        // 013 ImageVideo: the image crops.
        internal static IResult HandleItemList<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => ClientHelper.RunProgress(getKeys, createTask, title);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Where a cropped image came from (ImageSelectorItem.SourceType): 3 is what the other crops
    // (ModuleIdeaContent, ModuleEditIdea) write for the same step; a choice.
    public enum MaterialSourceType
    {
        VideoFrame = 3
    }
}

namespace Prilarix.Baidu.Feed
{
    public partial class InvokeHelper
    {
        // 013 ImageMulitipleEdit: the image crops, in the client's progress dialog.
        internal static Prilarix.Baidu.Feed.Client.Controls.IResult ControlInvoke<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> createTask)
            => ClientHelper.RunProgress(getKeys, createTask);
    }
}
