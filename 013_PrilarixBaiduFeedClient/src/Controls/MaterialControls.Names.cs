// Names 013's image and video material screens (ImageControl, VideoControl) call and no file declares,
// written from their callers: their batch runs in the client's progress dialog (ClientHelper), the local
// tag store they read each row's tags from (the main database's tag tables), and the video screen's
// tracking page name.
using System;
using System.Collections.Generic;
using System.Linq;
using ClientHelpers;
using Prilarix.Common;
using Prilarix.Data.V3;
using TagType = QuaveNor.Ellanix.V4.TagType;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static partial class ProgressHelper
    {
        // 013 VideoControl (tags, share, delete): several tasks per account's keys, queued as
        // ClientHelper.RunProgressQueued runs them.
        internal static IResult InvokeForeach<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<IProgress>> createTasks, string title)
            => ClientHelper.RunProgressQueued(
                () => getKeys().Select(k => new QuaveNor.Ellanix.SelectedIndex<T>(k.plat, k.accId, k.keys)).ToList(),
                k => createTasks(new QuaveNor.Ellanix.V4.SelectedIndex<T>(k.plat, k.accId, k.keys)),
                title);
    }

    /// <summary>The local tag store as the material grids read it: which tags each material carries.</summary>
    internal static class TagHelper
    {
        // The ids of the tags on each material of one tag type (2 images, 3 videos), by the material's id.
        internal static Dictionary<long, List<long>> GetTagValueMap(int tagType)
        {
            var map = new Dictionary<long, List<long>>();
            var command = MainDatabase.TagValue.Select(MainDatabase.TagValue.TagId, MainDatabase.TagValue.CTagValue);
            command.WhereBuilder = MainDatabase.TagValue.TagType == tagType;
            foreach (var row in command.ExecuteDataReader(MainDatabase.GetDBIndex()).Read())
            {
                var id = MyConvert.ToLong(row[MainDatabase.TagValue.CTagValue], 0);
                if (!map.TryGetValue(id, out var tagIds))
                {
                    map[id] = tagIds = new List<long>();
                }
                tagIds.Add(MyConvert.ToLong(row[MainDatabase.TagValue.TagId], 0));
            }
            return map;
        }

        // The local tags (id, name, colour) of one tag type; 0 reads every tag (a choice: the callers
        // pass 0 and then pick the tags by id).
        internal static List<TagType> GetTagTypes(int type)
        {
            var command = MainDatabase.Tag.Select(MainDatabase.Tag.TagId, MainDatabase.Tag.TagName, MainDatabase.Tag.TagColor);
            if (type != 0)
            {
                command.WhereBuilder = MainDatabase.Tag.Type == type;
            }
            var tags = new List<TagType>();
            foreach (var row in command.ExecuteDataReader(MainDatabase.GetDBIndex()).Read())
            {
                tags.Add(new TagType
                {
                    TagId = MyConvert.ToLong(row[MainDatabase.Tag.TagId], 0),
                    TagName = (string)row[MainDatabase.Tag.TagName],
                    TagColor = (string)row[MainDatabase.Tag.TagColor],
                });
            }
            return tags;
        }
    }

    /// <summary>ImageControl's name for the same tag store.</summary>
    internal static class TagCacheHelper
    {
        internal static Dictionary<long, List<long>> GetTagValues(int tagType) => TagHelper.GetTagValueMap(tagType);

        internal static List<TagType> GetTags(int type) => TagHelper.GetTagTypes(type);
    }

    /// <summary>UploadImageToAcc's logger: the client's (LogHelper.Log).</summary>
    internal static class Gloabals
    {
        internal static log4net.ILog Logger => LogHelper.Log;
    }

    /// <summary>UploadVideoToAcc's logger: the client's (LogHelper.Log).</summary>
    internal static class Core
    {
        internal static log4net.ILog Logger => LogHelper.Log;
    }

    /// <summary>
    /// An upload row's state (MUploadMaterialToAccItem.Status) as UploadMaterialToAcc sets it: 0 waiting
    /// (a new or retried row), 1 uploaded, 2 failed.
    /// </summary>
    internal enum EUploadMaterialToAccStatus
    {
        Wait = 0,
        Success = 1,
        Faile = 2
    }

    /// <summary>The page names VideoControl tracks its clicks under.</summary>
    internal static class PageName
    {
        // A choice: no file shows it; the video tab's title in MainControl.
        internal const string Page_Video = "视频";
    }
}

namespace QuaveNor
{
    public static partial class Extensions
    {
        // 013 ImageControl (renames, tags): several tasks per account's keys, queued as
        // ClientHelper.RunProgressQueued runs them.
        internal static Prilarix.Baidu.Feed.Client.Controls.IResult Flow<T>(Func<List<QuaveNor.Ellanix.SelectedIndex<T>>> getKeys, Func<QuaveNor.Ellanix.SelectedIndex<T>, List<IProgress>> createTasks, string title)
            => ClientHelper.RunProgressQueued(getKeys, createTasks, title);

        /// <summary>The progress dialog's titles ImageControl runs its batches under.</summary>
        public static class ProgressGroupTitle
        {
            // A choice: no file shows it; the word the name says (edit).
            public const string 修改 = "修改";
        }
    }
}

namespace Prilarix.SDKV3.Ellanix.New
{
    /// <summary>The function ImageControl tracks its clicks under (a hidden text: "#" and its key).</summary>
    public static class Ver
    {
        public static class New_105121
        {
            public static string Function => "#" + nameof(New_105121);
        }
    }
}
