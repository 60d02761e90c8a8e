using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>The logger FastAdd's pieces ask for by type (FLog.Creat(GetType()).Error(...)).</summary>
    internal static class FLog
    {
        internal static log4net.ILog Creat(Type aType) => log4net.LogManager.GetLogger(aType);
    }

    /// <summary>The logger FastAdd.Images's upload errors go to.</summary>
    internal static class LogServer
    {
        internal static log4net.ILog GetWesternDateLogger() => FLog.Creat(typeof(FastAdd));
    }

    /// <summary>The template files under the client's Template folder.</summary>
    internal static class FileName
    {
        // The fast-add template's file name: no file shows it, a choice.
        internal const string FastAddXlsxUrl = "快速新建模板.xlsx";
    }

    /// <summary>
    /// The signed-in user FastAdd.Result's plan search reads (GlobalStatus.Token.Users.UserId). No part
    /// holds the sign-in's token; the sign-in stand-in refuses, so no user is signed in (0).
    /// </summary>
    internal static class GlobalStatus
    {
        internal static TokenInfo Token { get; } = new TokenInfo();

        internal sealed class TokenInfo
        {
            internal UserInfo Users { get; } = new UserInfo();
        }

        internal sealed class UserInfo
        {
            internal long UserId { get; set; }
        }
    }

    /// <summary>A plan the plan picker returns: its id and subject.</summary>
    internal sealed class PlanListItemWithIdeaType
    {
        internal PlanItem Plan { get; set; } = new PlanItem();

        internal sealed class PlanItem
        {
            internal int PlanId { get; set; }
            internal ESubject Subject { get; set; }
        }
    }

    /// <summary>
    /// The plan picker FastAdd.Result's search opens: ModulePlanSelect over the client's accounts (the
    /// user's own ones); the first chosen plan, or null when cancelled.
    /// </summary>
    internal static class PlanCommon
    {
        internal enum Condition
        {
            OnlyOwn,
        }

        internal static PlanListItemWithIdeaType Show(long aUserId, Condition aCondition)
        {
            var accDic = AppConfig.AccountList.GroupBy(a => a.Aid).ToDictionary(g => g.Key, g => g.First().AName);
            var win = new ModulePlanSelect(accDic, 0, QuaveNor.Feed.Baidu.EOptTarget.All);
            if (!ShellWindow.PopupShowDialog("选择计划", win, Application.Current?.MainWindow))
                return null;
            var plan = win.Result.Data?.FirstOrDefault();
            if (plan == null)
                return null;
            return new PlanListItemWithIdeaType
            {
                Plan = new PlanListItemWithIdeaType.PlanItem { PlanId = (int)plan.PlanId.GetValueOrDefault(), Subject = (ESubject)plan.AppType }
            };
        }
    }

    /// <summary>The platform a logged match ran on.</summary>
    internal enum MatchPlatform
    {
        Baidu,
    }

    /// <summary>
    /// The log of a match whose result is not what was asked (FastAdd.Result's unmatched ideas): how many
    /// rows were matched and how many the match listed.
    /// </summary>
    internal static class ExceptionalProcessing
    {
        internal static void Log1WithNlog<T, TList>(List<T> aData, Func<List<TList>> aList, MatchPlatform aPlatform, string aTag)
        {
            var list = aList?.Invoke();
            LogHelper.Log.Info($"{aPlatform} {aTag}: {aData?.Count ?? 0}/{list?.Count ?? 0}");
        }
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The landing channel of a fast-add plan (FastAdd.FastBatchAdd: "拓展渠道=>常规链接api：1，贴片api：4").
    /// </summary>
    internal enum EBaiduLandings
    {
        常规api推广 = 1,
        常规组件api推广 = 4,
    }

    /// <summary>The plan subject FastAdd.FastBatchAdd gives an e-shop type (the e-commerce store subject, 7).</summary>
    internal enum EBaiduMaterialSubject
    {
        雷达 = 7,
    }

    /// <summary>The e-shop type of that subject's plans; no file shows its code: 1 is a choice.</summary>
    internal enum EBaiduMaterialProductTypes
    {
        雷达商品库 = 1,
    }

    /// <summary>
    /// The data level a batch's selected indexes are kept under (the plan level, as 013 LevelType's
    /// 计划级别 1).
    /// </summary>
    internal enum EDataTableLevelIndex
    {
        Plan = 1,
    }

    /// <summary>
    /// FastAdd.FastBatchAdd's uploads of a row's media: a local video (FeedDataHelper.UploadVideo, as the
    /// batch add publishes it; Key the video id, null on failure) and a video's stored size (the
    /// account's video table, as BaiduFeedClientQueries.GetVideoSize reads it; 0x0 when not stored).
    /// </summary>
    internal static class FileUploadHelper
    {
        internal static KeyValueItem ForceUploadVideo(long accountId, string videoPath) =>
            FeedHelpers.FeedDataHelper.UploadVideo(accountId, videoPath, out _);

        internal static QuaveNor.Thumbnail.Size GetSize(long accountId, long? videoId)
        {
            var video = Prilarix.Data.V3.BaiduFeed.Video;
            var command = video.Select(video.Width, video.Height);
            command.WhereBuilder = video.VideoId == videoId;
            var row = command.ExecuteDataReader(Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, accountId))?.Read()?.FirstOrDefault();
            if (row == null)
                return new QuaveNor.Thumbnail.Size();
            return new QuaveNor.Thumbnail.Size((int)row.Value[video.Width], (int)row.Value[video.Height]);
        }
    }

    /// <summary>FastAdd.FastBatchAdd's material of a creative (IdeaMaterialHelper.UploadMaterials, as the batch add builds it).</summary>
    internal static class MaterialAdd
    {
        internal static QuaveNor.Baidu.Feed.Model.Material GetMaterialId(long accountId, IdeaContent idea, string url, out string error) =>
            IdeaMaterialHelper.UploadMaterials(accountId, idea, url, out error);
    }
}

namespace App
{
    /// <summary>
    /// The signed-in passport FastAdd's repair reads its account-link setting from
    /// (Passport.Setting.DataSetting[59]). No part holds the passport; the sign-in stand-in
    /// refuses, so no setting is on and the repair stays refused.
    /// </summary>
    internal static class Passport
    {
        internal static PassportSetting Setting { get; } = new PassportSetting();
    }

    internal sealed class PassportSetting
    {
        internal PassportSettingList DataSetting { get; } = new PassportSettingList();
    }

    internal sealed class PassportSettingList
    {
        internal PassportSettingItem this[int index] => new PassportSettingItem();
    }

    internal sealed class PassportSettingItem
    {
        internal string Value { get; set; }
    }
}
