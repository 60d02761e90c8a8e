using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemTitleAtlas;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Written for the build from its caller (033 SEMSeniorTitleAtlasControl hands it to
    /// DeleteManager.DeleReAdd as a Func&lt;long, List&lt;long&gt;, Progress, int&gt;): the int form of
    /// the delete-and-re-add whose only copy, in .TitleEdits (another version), returns a tuple. The chunk
    /// work is .TitleEdits's, on the family's own queries and column lists, in .Workers's batch-class form.
    /// </summary>
    public partial class BSEMSeniorTitleAtlas
    {
        /// <summary>
        /// 删除后重新添加SEM推广单元高端标题图集
        /// </summary>
        public static int DeleteReAddSEMSeniorTitleAtlas(long acc, List<long> ids, Progress aProgress)
        {
            IdeaReAddBatch batch = new IdeaReAddBatch();
            batch.aProgress = aProgress;
            batch.AccountId = acc;
            batch._SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                batch._NeedColumns = new List<SqlColumn>();
                batch._NeedColumns.AddRange(BaseColumns2);
                batch._NeedColumns.AddRange(AtlasColumns);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(ids, AppConfig.TaskCount), batch.ReAddIdeas);
                return batch._SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(nameof(DeleteReAddSEMSeniorTitleAtlas), e);
                return batch._SuccessCount;
            }
        }

        private sealed class IdeaReAddBatch
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// Copies a page of ideas under fresh ids (Add tag), then deletes the originals.
            /// </summary>
            internal void ReAddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command command = SemTitleAtlasQueries.SelectIdeaTitles(_NeedColumns);
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = command.ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(commands, newId, item, SemTitleAtlasQueries.BuildInsertTitleFromRow, SemTitleAtlasQueries.BuildInsertTag, title);
                    Interlocked.Increment(ref _SuccessCount);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, CacheKeyPrefix, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, CacheKeyPrefix, commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DeleteSEMSeniorTitleAtlas(AccountId, ids, null);
            }
        }
    }
}
