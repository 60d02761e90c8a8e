using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using BaiduFeedClientData;
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.BaiduFeed;

namespace Prilarix.Baidu.Feed.Client.Common
{
    // The helpers 013 ExportHelper.SmartImport (ExportHelper.SmartImportFile) calls and no part holds under these
    // names, written from that caller.

    /// <summary>The feed module requests, each through the connection BaseApi.Current holds.</summary>
    internal static class SDKFeedHelper
    {
        internal static class AllApi
        {
            internal static SdkReturn<FeedAddResult> Add(long accountId, ModuleFeed feed)
                => BaseApi.Send<FeedAddResult>("feed/add", new { accountId, feed });
        }

        internal static class PageApi
        {
            internal static SdkReturn<TemplateTreeInfo> GetTemplateTreeInfo(long templateId)
                => BaseApi.Send<TemplateTreeInfo>("page/templatetree", new { templateId });

            internal static SdkReturn<object> CopyATI(long accountId, object templateInfoRelation, int workingCount, string titleName, string title)
                => BaseApi.Send<object>("page/copy", new { accountId, templateInfoRelation, workingCount, titleName, title });

            internal static SdkReturn<List<PageTemplate>> GetTemplates(long accountId)
                => BaseApi.Send<List<PageTemplate>>("page/templates", new { accountId });
        }

        internal static SdkReturn<object> ChangeRawcatemode(long accountId, long feedId, long feedType, int apcValue)
            => BaseApi.Send<object>("feed/rawcatemode", new { accountId, feedId, feedType, apcValue });

        internal static SdkReturn<object> ChangeRawentityinfo(long accountId, RawEntityinfo info)
            => BaseApi.Send<object>("feed/rawentityinfo", new { accountId, info });

        internal static SdkReturn<object> ChangeRawimage(long accountId, RawImage image)
            => BaseApi.Send<object>("feed/rawimage", new { accountId, image });

        internal static SdkReturn<object> ChangeRawentityinfo_dsp(long accountId, RawEntityinfo info)
            => BaseApi.Send<object>("feed/rawentityinfo_dsp", new { accountId, info });

        internal static SdkReturn<object> ChangeFeedappinfo(long accountId, FeedappinfoControlc info)
            => BaseApi.Send<object>("feed/appinfo", new { accountId, info });
    }

    /// <summary>The page templates of each account, loaded once from the platform until Refresh.</summary>
    internal static class ModuleItemHelper
    {
        private static readonly Dictionary<long, List<PageTemplate>> _templates = new Dictionary<long, List<PageTemplate>>();

        private static List<PageTemplate> Templates(long accountId)
        {
            lock (_templates)
            {
                if (!_templates.TryGetValue(accountId, out var list))
                {
                    var answer = SDKFeedHelper.PageApi.GetTemplates(accountId);
                    _templates[accountId] = list = answer.Fails == null && answer.Data != null ? answer.Data : new List<PageTemplate>();
                }
                return list;
            }
        }

        internal static string GetMTempNameById(long accountId, long templateId, EMTempType type)
            => Templates(accountId).Find(m => m.Id == templateId && m.Type == (int)type)?.Name;

        internal static long GetMTempIdByName(long accountId, string name)
            => Templates(accountId).Find(m => m.Name == name)?.Id ?? 0;

        internal static void Refresh()
        {
            lock (_templates)
            {
                _templates.Clear();
            }
        }
    }

    internal static class FeedLookupHelper
    {
        /// <summary>The account's conversion packages for a conversion type: the list GroupOcpcEditControl offers (any source, any app kind).</summary>
        internal static List<Prilarix.Control.JwComboBoxItem> GetOcpcTransItems(long accountId, int transType)
            => BaiduFeedClientQueries.GetOcpcTransItems(accountId, transType, 0, 0);

        /// <summary>The id of the account's targeting package of that name (0 when none), from the table ModuleTargetPackage lists.</summary>
        internal static long SelectFeedId(long accountId, string atpFeedName)
        {
            var command = MaterialAudiencePackage.Select(MaterialAudiencePackage.AtpFeedId);
            command.WhereBuilder = MaterialAudiencePackage.AtpFeedName == atpFeedName;
            return MyConvert.ToLong(command.ExecuteScalar(DBKeyHelper.GetTableIndex(9, accountId)), 0);
        }
    }

    internal static class BaiuBceHelper
    {
        /// <summary>The account's own copy of an imported image (MaterialStyleHelper.SmartCropImage), or the image as it was when none is made.</summary>
        internal static string DuplicateProcess(long accountId, string imageUrl)
            => MaterialStyleHelper.SmartCropImage(accountId, imageUrl, null) ?? imageUrl;
    }

    internal static class SmartImportExtensions
    {
        /// <summary>An enum member's number, as the module requests send it.</summary>
        internal static int GetValue(this System.Enum a) => Convert.ToInt32(a);

        /// <summary>The module style a row names by its number; null when the text is not one.</summary>
        internal static int? ToModuleStyle(this string a) => int.TryParse(a, out var style) ? style : null;
    }
}
