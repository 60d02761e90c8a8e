using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Prilarix.Data.V3;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using System.Data;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using System.Runtime.CompilerServices;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Helper;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BIdea.Add.cs's RestoreIdea, moved here word for word (the row's id read as a long, so the
    /// where compares the column with it): RestoreManager's idea restore calls it.
    /// </summary>
    public partial class BIdea
    {
        /// <summary>
        /// The URL columns RestoreIdea restores: the idea's
        /// landing-page URLs, which the URL-parameter edits change.
        /// </summary>
        private static readonly List<SqlColumn> _ideaUrlColumns = new List<SqlColumn> { IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDestinationUrl };

        /// <summary>
        /// 恢复推广创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="planid"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreIdea(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress)
        {
            // planid is left empty on early exit. It is not deduplicated on success.
            planid = new List<long>();
            try
            {
                // Same selection guard as in the parameter methods.
                if (aProgress != null && aProgress.IsCancel || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                { return 0; }
                DBIndex index = DBKeyHelper.GetTableIndex(0, acc);
                List<long> plan = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                { return 0; }

                Command select = GetJoinCommand(new List<SqlColumn> { IdeaList.GroupId, IdeaList.PlanId, IdeaEditor.IdeaId, IdeaEditor.Tag });
                select.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, list);
                Command _SelectSourceCommand = IdeaList.Select(_ideaUrlColumns.ToArray());
                _SelectSourceCommand.LeftJoin(Prilarix.Data.V3.Sem.Idea, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.Sem.Idea.IdeaId));

                var commands = new List<Command>();
                int i = 0;

                select.ExecuteDataReader(index, e =>
                {
                    try
                    {
                        ParameterArray pramCollenction = new ParameterArray();
                        string localStatus = e.GetString(IdeaEditor.LocalStatus);
                        long valueId = e[IdeaEditor.IdeaId];
                        Command updateCommand = IdeaEditor.Update();
                        var localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                        // Each URL column is restored from its stored value, using the local
                        // status list. Only the columns whose value actually changes are written.
                        foreach (SqlColumn Column in _ideaUrlColumns)
                        {
                            var value = (string)e[Column];
                            string valueRestore = TrackURLSplit.GetDelParaValue(value, Column, localStatusList);
                            if (!valueRestore.Equals(value))
                            {
                                pramCollenction.Add(Column, valueRestore, false);
                            }
                        }

                        // An update command is queued for every row read, even when no column
                        // changed.
                        updateCommand.Parameters.AddRange(pramCollenction);
                        updateCommand.WhereBuilder = IdeaEditor.IdeaId == valueId;
                        plan.Add(e.GetLong(IdeaList.PlanId));
                        commands.Add(updateCommand);
                        BTag.Report(aProgress, "推广创意撤销URL解析", ref i, 0);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Logger.DDD.Error("撤销推广创意URL解析方法出错", ex);
                        return false;
                    }
                }, 10000, true);
                BTag.ExequteCommand(commands, index, 0);
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);
                planid.AddRange(plan);
                // Returns 1 once the pass completes, and 0 on cancel or error.
                return 1;
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("撤销推广创意URL解析过程出错", ex);
                return 0;
            }
        }
    }
}
