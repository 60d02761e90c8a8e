using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using ETag = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BKeyword.CopyCut.cs's RestoreKeyword, moved here word for word (a row read is checked by its
    /// cells, as a row is never null; the tag type is Tag.Tags, as BTag writes it): RestoreManager's
    /// keyword restore calls it.
    /// </summary>
    public partial class BKeyword
    {
        /// <summary>
        /// The URL columns RestoreKeyword reads from the keyword lists: the keyword's landing-page URLs, as the idea restore's _ideaUrlColumns.
        /// </summary>
        private static readonly List<SqlColumn> _keywordUrlColumns = new List<SqlColumn> { KeywordEditor.PcDestinationUrl, KeywordEditor.MobileDestinationUrl };

        /// <summary>
        /// The local status a restored keyword keeps (hidden name, no file declares it): the row's
        /// stored LocalStatus.
        /// </summary>
        private static void plaid_deleteOrect(long acc, DataReaderItem item, GetExSelectedModel list, out string LocalStatus)
        {
            LocalStatus = (string)item[KeywordEditor.LocalStatus];
        }

        /// <summary>
        /// 恢复被勾选的数据
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="planid"></param>
        public static int RestoreKeyword(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress)
        {
            // Returns 0 on every path, so the result carries no count of restored rows; callers
            // learn what changed only from planid.
            planid = new List<long>();
            // Nothing is restored when cancelled, or when the account has no selected rows and the
            // selection is not an "all except" selection.
            if ((aProgress != null && aProgress.IsCancel)
                || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
            {
                return 0;
            }
            var CurrentNum = 0;
            var _Index = DBKeyHelper.GetTableIndex((int)KeywordType.All, acc);
            var _ParentIds = new List<long>();
            var _plan = new List<long>();
            if (aProgress != null && aProgress.IsCancel) return 0;
            var cmd = BKeywordEditor.GetJoinCommand(new List<SqlColumn>() {         
            KeywordList.PlanId,KeywordList.GroupId, KeywordEditor.KeywordId,KeywordEditor.Tag});
            cmd.WhereBuilder = BTag.GetExWhere(acc, KeywordEditor.KeywordId, list);
            var _SelectSourceCommand = KeywordList.Select(_keywordUrlColumns.ToArray());
            _SelectSourceCommand.LeftJoin(Prilarix.Data.V3.Sem.Keyword, new ColumnPair(KeywordList.KeywordId, Prilarix.Data.V3.Sem.Keyword.KeywordId));
            var commands = new List<Command>();
            var i = 0;
            cmd.ExecuteDataReader(_Index, item =>
            {
                // A null first row means the query returned nothing, so the progress length is
                // reset to 0; when aProgress is null this dereference throws.
                if (i == 0 && item.Data == null)
                {
                    aProgress.Length = 0;
                }
                // Rows with Tag 0 are unmodified and are skipped without touching progress.
                if ((int)item[KeywordEditor.Tag] == 0)
                {
                    return true;
                }
                var _Report = BTag.Report(aProgress, ProgressLock, ref CurrentNum);
                if (_Report == false) return false;
                plaid_deleteOrect(acc, item, list, out string LocalStatus);
                int tag = (int)ETag.修改;
                string repeatTag = (string)item[KeywordEditor.RepeatTag];
                // A row that was added locally keeps the "added" tag after restore, otherwise it
                // is marked as modified, so an uploaded change is not mistaken for a new keyword.
                if (LocalStatus == ETag.新增.ToString() || repeatTag == ETag.新增.ToString())
                {
                    tag = (int)ETag.新增;
                }
                commands.Add(KeywordEditor.Update(KeywordEditor.KeywordId == (long)item[KeywordEditor.KeywordId],
                    KeywordEditor.Tag == tag,
                    KeywordEditor.Status == item[KeywordEditor.ValidStatus],
                    KeywordEditor.PcQuality == (int)item[KeywordEditor.PcQuality],
                    KeywordEditor.MobileQuality == (int)item[KeywordEditor.MobileQuality],
                    KeywordEditor.LocalStatus == LocalStatus));

                commands.Add(Tag.Update(Tag.NextId == (long)item[KeywordEditor.KeywordId], Tag.Tags == tag));
                _Index = DBKeyHelper.GetTableIndex((int)KeywordType.All, acc);
                _ParentIds.Add((long)item[KeywordEditor.GroupId]);
                _plan.Add((long)item[KeywordEditor.PlanId]);
                // The snapshot is taken before the execute call, because that call may change the
                // shared list; the snapshot is then executed again with the same index.
                var commands0 = new List<Command>();
                commands0.AddRange(commands);
                if (BTag.ExequteCommand(commands, _Index) == true)
                {
                    _ParentIds = _ParentIds.Distinct().ToList();
                    _plan = _plan.Distinct().ToList();
                }
                BTag.ExequteCommand(commands0, _Index);
                return true;

            }, 10000, true);

            // Flushes commands still pending after the reader finishes; the third argument 0 marks
            // this final call.
            BTag.ExequteCommand(commands, _Index, 0);
            BTag.Report(aProgress, ProgressLock, ref CurrentNum, 0);
            // Even on cancel, the final flush and progress report above have already run, so
            // partial restores remain in place.
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            _plan = _plan.Distinct().ToList();
            planid.AddRange(_plan);
            // Repeat tags are recalculated only for the groups that held restored rows.
            BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());

            return 0;
        }
    }
}
