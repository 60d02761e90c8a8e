using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using QuaveNor;
using IdeaEdit = QuaveNor.Model.IdeaEdit;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    /// <summary>
    /// The creative upload's rows and names (.Ideas's UploadIdea): GetIdeaEdits moved word for word from
    /// UploadManager.TargetPackages.cs (the oCPC piece, left out); the hidden column lists and pause readers the
    /// rows read, written from their callers.
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>
        /// Returns one edit per joined row. Fields whose values match their old copies stay unset,
        /// so they are left out of the upload.
        /// </summary>
        IdeaEdit[] GetIdeaEdits(List<long> p_accountIds)
        {
            var cmd = Sem.IdeaEditor.Select(_ideaEditColumns);
            cmd.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaEditor.IdeaId, Sem.IdeaList.IdeaId));
            cmd.InnerJoin(Sem.Idea, new ColumnPair(Sem.Idea.IdeaId, Sem.IdeaList.IdeaId));
            cmd.WhereBuilder = Sem.IdeaEditor.IdeaId == p_accountIds.ToArray();

            var reader = cmd.ExecuteDataReader(_uploadDb);

            var items = new List<IdeaEdit>();
            foreach (var readerItem in reader.Read())
            {
                var idea = new IdeaEdit();

                idea.GroupId = (long?)readerItem[Sem.IdeaList.GroupId];
                idea.IdeaId = (long?)readerItem[Sem.IdeaEditor.IdeaId];
                idea.Title = (string)readerItem[Sem.IdeaEditor.Title];
                // Tabs is sent only when it differs from OldTabs. An empty or unreadable list is
                // sent as { 0 } rather than left out.
                if (!readerItem[Sem.IdeaEditor.Tabs].ToString().Equals(readerItem[Sem.IdeaEditor.OldTabs].ToString()))
                {
                    var sourceList = readerItem[Sem.IdeaEditor.Tabs].ToString().Deserialize<List<int>>();
                    if (sourceList == null || sourceList.Count == 0)
                    {
                        sourceList = new List<int> { 0 };
                    }
                    idea.Tabs = sourceList.ToArray();
                }
                idea.Description1 = (string)readerItem[Sem.IdeaEditor.Description1];

                // Always 0 for edited ideas.
                idea.IdeaTemplateId = 0;
                idea.MobileDestinationUrl = (string)readerItem[Sem.IdeaEditor.MobileDestinationUrl];
                // The literal text "NULL" is treated the same as a missing URL and sent as an
                // empty string.
                if (idea.MobileDestinationUrl == null || idea.MobileDestinationUrl.Equals("NULL"))
                {
                    idea.MobileDestinationUrl = "";
                }
                // Pause is sent only when the mapped old and new values differ. Otherwise it stays
                // unset.
                if (!ToPauseFlag((Int32)readerItem[Sem.IdeaEditor.Pause]).Equals(ToPauseFlag((Int32)readerItem[Sem.IdeaEditor.OldPause])))
                {
                    idea.Pause = ToPauseFlag((Int32)readerItem[Sem.IdeaEditor.Pause]);
                }
                idea.PcDestinationUrl = (string)readerItem[Sem.IdeaEditor.PcDestinationUrl];
                // The literal text "NULL" is treated the same as a missing URL and sent as an
                // empty string.
                if (idea.PcDestinationUrl == null || idea.PcDestinationUrl.Equals("NULL"))
                {
                    idea.PcDestinationUrl = "";
                }
                idea.Description2 = (string)readerItem[Sem.IdeaEditor.Description2];
                // MiniProgramUrl is sent only when it is non-empty and differs from the old value.
                // A cleared value is therefore never sent.
                if (!string.IsNullOrEmpty(MyConvert.ToString(readerItem[Sem.IdeaEditor.MiniProgramUrl])) && !MyConvert.ToString(readerItem[Sem.IdeaEditor.MiniProgramUrl]).Equals(MyConvert.ToString(readerItem[Sem.IdeaEditor.OldMiniProgramUrl])))
                {
                    idea.MiniProgramUrl = (string)readerItem[Sem.IdeaEditor.MiniProgramUrl];
                }

                items.Add(idea);
            }
            return items.ToArray();
        }

        /// <summary>The creatives' changed fields, under the name .Ideas's DoEdit asks them by (GetIdeaEdits).</summary>
        private IdeaEdit[] Getideaedits(List<long> ids)
        {
            return GetIdeaEdits(ids);
        }

        /// <summary>The task's log the creative and keyword steps write their failures to: the parent progress of UploadContent.</summary>
        private ProgressGroup _logProgress => _Progress;

        /// <summary>The stored pause flag as the platform's (1 is paused), as GetBool reads it.</summary>
        private static bool ToPauseFlag(int pause) => GetBool(pause);

        /// <summary>The stored pause flag as the platform's (1 is paused), as GetBool reads it.</summary>
        private static bool IntToBool(int pause) => GetBool(pause);

        /// <summary>The creative columns GetIdeaEdits reads: the edited values and the old copies beside them.</summary>
        private static readonly SqlColumn[] _ideaEditColumns =
        {
            Sem.IdeaList.GroupId, Sem.IdeaEditor.IdeaId, Sem.IdeaEditor.Title, Sem.IdeaEditor.Tabs, Sem.IdeaEditor.OldTabs,
            Sem.IdeaEditor.Description1, Sem.IdeaEditor.Description2, Sem.IdeaEditor.MobileDestinationUrl, Sem.IdeaEditor.PcDestinationUrl,
            Sem.IdeaEditor.Pause, Sem.IdeaEditor.OldPause, Sem.IdeaEditor.MiniProgramUrl, Sem.IdeaEditor.OldMiniProgramUrl,
        };

        /// <summary>The creative columns .Ideas's Getideaeditsadd reads for new creatives.</summary>
        private static readonly SqlColumn[] _ideaAddColumns =
        {
            Sem.IdeaList.GroupId, Sem.IdeaList.PlanId, Sem.IdeaEditor.IdeaId, Sem.IdeaEditor.Title, Sem.IdeaEditor.Tabs,
            Sem.IdeaEditor.Description1, Sem.IdeaEditor.Description2, Sem.IdeaEditor.MobileDestinationUrl, Sem.IdeaEditor.PcDestinationUrl,
            Sem.IdeaEditor.Pause, Sem.IdeaEditor.MiniProgramUrl,
        };

        /// <summary>The keyword columns .Ideas's GetKeywords reads: the edited values and the downloaded ones as "Original...".</summary>
        private static readonly SqlColumn[] _keywordUploadColumns =
        {
            Sem.KeywordList.GroupId, Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.DeeplinkUrl, Sem.KeywordEditor.Tabs,
            Sem.KeywordEditor.MatchType, Sem.KeywordEditor.MiniProgramUrl, Sem.KeywordEditor.MobileDestinationUrl, Sem.KeywordEditor.Pause,
            Sem.KeywordEditor.PcDestinationUrl, Sem.KeywordEditor.Price, Sem.KeywordEditor.Tag,
            Sem.Keyword.DeeplinkUrl.As("OriginalDeeplinkUrl"), Sem.Keyword.Tabs.As("OriginalTabs"), Sem.Keyword.MatchType.As("OriginalMatchType"),
            Sem.Keyword.MiniProgramUrl.As("OriginalMiniProgramUrl"), Sem.Keyword.MobileDestinationUrl.As("OriginalMobileDestinationUrl"),
            Sem.Keyword.Pause.As("OriginalPause"), Sem.Keyword.PcDestinationUrl.As("OriginalPcDestinationUrl"), Sem.Keyword.Price.As("OriginalPrice"),
        };
    }
}
