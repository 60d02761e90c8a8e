// The members ExportHelper.FormatList/.FastAddIdeas (GetFastAdd → LoadFastAdd → formatListFromGroupData and the export rows) call and no
// file holds, written from their callers on the built data layer (021 HuiChuan tables, 032 Bll, HcMaterialHelper).
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor.Feed.Lanmenia;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;
using DBKeyHelper = Prilarix.HuiChuan.Helper.DBKeyHelper;

namespace Prilarix.HuiChuan.Client.Common
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ExportHelper
    {
        // .FormatList's log: the client's log.
        static log4net.ILog log => global::Prilarix.HuiChuan.Client.Log.Logger;

        // GetFastAdd's grid form: the checked rows of the local grid, as formatListFromGroupData reads them.
        static List<MFastAdd> LoadFastAdd(ELocalMateriayType type, ExGridData datagrid) => formatListFromGroupData(type, datagrid);

        // The plan of a row (a BPlan.FeedSelect row): its name, budget and pause, and the PlanEdit that the publish sends.
        static void formatListFromGroupDataPlan(long accId, DataReaderItem item, MFastAdd fa, long planId)
        {
            fa.PlanName = (string)item[HuiChuan.PlanEditor.PlanName];
            fa.PlanBudget = (string)item[HuiChuan.PlanEditor.Budget];
            fa.PlanPause = (int)item[HuiChuan.PlanEditor.Pause] == 1 ? "暂停" : "投放";
            fa.Plan = GetPlanEdit(item, fa);
        }

        // An idea of the row (a BIdea.Select row) and a procedural idea (BProceduralIdea's row), as .FastAddIdeas adds them to an MFastAdd.
        static void formatListFromGroupDataForIdea(long accId, DataReaderItem item, MFastAdd fa) => AddIdea(accId, item, fa);

        static void formatProcedurList(long accId, DataReaderItem item, MFastAdd fa) => AddProceduralIdea(accId, item, fa);

        // The show mode's text, as the show-mode list of the editors gives it.
        static string GetShowMode(int showMode) =>
            CommonDataSource.GetShowModelDataSource().FirstOrDefault(x => x.Key == showMode.ToString())?.Content ?? "";

        static string showmodec(int showMode) => GetShowMode(showMode);

        // The group's objective and delivery mode as text: the enum's name (getObjectiveNoByString reads it back).
        static string getObjectiveType(int objective) => ((EObjectiveType)objective).ToString();

        static int getObjectiveNoByString(string objective) =>
            Enum.TryParse(objective, out EObjectiveType value) ? (int)value : 0;

        static string GetDeliveryMode(int deliveryMode) => ((EDeliveryMode)deliveryMode).ToString();

        // The industry ids (a JSON int array) as their names in the industry tree, joined with ",".
        static string GetIndustryFromKeyId(long accId, string keyId) =>
            string.Join(",", HcMaterialHelper.GetIndustryNames(accId, MyJson.Deserialize<int[]>(keyId, new int[0])) ?? new List<string>());

        static string Getindustry(long accId, string industry) => GetIndustryFromKeyId(accId, industry);

        // The local file of an image url (the uploaded image's file), else the url itself.
        static string GetFullFile(long accId, string url) => BIdea.GetImageFileItem(accId, url)?.FileFullFile ?? url;

        static string formatUrl(long accId, string url) => GetFullFile(accId, url);

        // The first row's value of a one-column select, Null when no row matches.
        static DataReaderValue FirstValue(long accId, Command cmd, Column column)
        {
            foreach (var row in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
                return row[column];
            return DataReaderValue.Null;
        }

        static readonly McVideoLookup m_VideoEditor = new McVideoLookup();
        static readonly McLogoLookup m_LogoEditor = new McLogoLookup();
        static readonly PlanLogoLookup m_PlanEditor = new PlanLogoLookup();

        class McVideoLookup
        {
            // The video's name in the material center (MaterialMcVideo).
            public string GetName(long accId, long hcVideoId)
            {
                var cmd = HuiChuan.MaterialMcVideo.Select(HuiChuan.MaterialMcVideo.VideoName);
                cmd.WhereBuilder = HuiChuan.MaterialMcVideo.HcVideoId == hcVideoId;
                return FirstValue(accId, cmd, HuiChuan.MaterialMcVideo.VideoName);
            }

            // The material-center video id of a video url, 0 when none.
            public long GetId(long accId, string videoUrl)
            {
                var cmd = HuiChuan.MaterialMcVideo.Select(HuiChuan.MaterialMcVideo.HcVideoId);
                cmd.WhereBuilder = HuiChuan.MaterialMcVideo.VideoUrl == videoUrl;
                return FirstValue(accId, cmd, HuiChuan.MaterialMcVideo.HcVideoId);
            }
        }

        class McLogoLookup
        {
            // The logo's url in the material center (MaterialMcLogo).
            public string GetLogo(long accId, long logoId)
            {
                var cmd = HuiChuan.MaterialMcLogo.Select(HuiChuan.MaterialMcLogo.LogoUrl);
                cmd.WhereBuilder = HuiChuan.MaterialMcLogo.LogoId == logoId;
                return FirstValue(accId, cmd, HuiChuan.MaterialMcLogo.LogoUrl);
            }
        }

        class PlanLogoLookup
        {
            // The plan's logo: the logo of its ideas' shared settings (IdeaPubEdit, one row per plan).
            public long? GetLogoId(long accId, long planId)
            {
                var cmd = HuiChuan.IdeaPubEdit.Select(HuiChuan.IdeaPubEdit.LogoId);
                cmd.WhereBuilder = HuiChuan.IdeaPubEdit.PlanId == planId;
                return FirstValue(accId, cmd, HuiChuan.IdeaPubEdit.LogoId);
            }
        }

        // .FormatList's names for the same lookups: the logo url, the video's id as the export cell holds it, a video url's id.
        static class BAssetImage
        {
            public static string GetUrl(long accId, long logoId) => m_LogoEditor.GetLogo(accId, logoId);
        }

        static class BAssetVideo
        {
            public static string GetVideoIds(long accId, long videoId) => videoId.ToString();
        }

        static class UploadedVideoIds
        {
            public static long GetAfterUploadMessage(long accId, string videoUrl) => m_VideoEditor.GetId(accId, videoUrl);
        }

        static class IndustryHelper
        {
            // The industries' names, then the labels, joined with ",".
            public static string GetLabelFullValues(long accId, string[] labels, int[] industry) =>
                string.Join(",", (HcMaterialHelper.GetIndustryNames(accId, industry) ?? new List<string>()).Concat(labels ?? new string[0]));
        }

        static class IdeaStyleHelper
        {
            // A picture is the big picture, or the vertical picture when it stands taller than wide.
            public static EIdeaStyle GetImageStyle(string pic, long accId) =>
                IsVertical(GetFullFile(accId, pic)) ? EIdeaStyle.VerticalPic : EIdeaStyle.BigPic;

            // A video by its cover: horizontal, or vertical when the cover stands taller than wide.
            public static EIdeaStyle GetVideoStyle(string cover, long accId) =>
                IsVertical(cover) ? EIdeaStyle.VerticalVideo : EIdeaStyle.HorizontalVideo;

            // QuaveNor.MaterialHelper.GetImageSize answers 0 x 0 for a missing or unreadable file (not vertical).
            static bool IsVertical(string file)
            {
                var size = QuaveNor.MaterialHelper.GetImageSize(file);
                return size.Height > size.Width;
            }
        }
    }
}
