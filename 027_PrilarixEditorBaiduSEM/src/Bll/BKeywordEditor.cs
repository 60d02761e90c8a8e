using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using EDataTypes = Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType;
using ETag = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The keyword editor table (Sem.KeywordEditor) of the Baidu editor: written from its callers in
    /// the keyword Bll and the account/CSV imports, in the form of BGroupEditor beside it.
    /// </summary>
    public class BKeywordEditor
    {
        /// <summary>
        /// The match the copied keyword line names (BKeyword.CopyKeyword): the match type and phrase type
        /// combined as the Baidu keyword adapter reads them, by its description.
        /// </summary>
        public static string DataMap(string aKeyword, int aPhraseType, int aMatchType)
            => QuaveNor.MatchTypeManager.GetEllanixDesc(QuaveNor.Baidu.Adapter.AdapterKeyword.MatchTypeCalcFromPhrase(aMatchType, aPhraseType));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            // The inner join leaves out editor rows that have no matching keyword list entry.
            Command command = Sem.KeywordEditor.Select(aColumns.ToArray());
            command.InnerJoin(Sem.KeywordList, new ColumnPair[]
            {
                new ColumnPair(Sem.KeywordEditor.KeywordId, Sem.KeywordList.KeywordId)
            });
            return command;
        }

        /// <summary>
        /// GetJoinCommand with the keyword conversion report joined as well (left join, so keywords
        /// without report rows stay).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinCommands(List<SqlColumn> aColumns)
        {
            Command command = GetJoinCommand(aColumns);
            command.LeftJoin(Sem.KeywordReportConvertStatis, new ColumnPair[]
            {
                new ColumnPair(Sem.KeywordEditor.KeywordId, Sem.KeywordReportConvertStatis.KeywordId)
            });
            return command;
        }

        /// <summary>
        /// A tag row from a joined item: it must hold the KeywordList group and plan columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetTagParameter(DataReaderItem aItem, ETagType aType)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == (string)aItem[Sem.KeywordEditor.KeywordId],
                Sem.Tag.GroupID == (string)aItem[Sem.KeywordList.GroupId],
                Sem.Tag.PlanID == (string)aItem[Sem.KeywordList.PlanId],
                Sem.Tag.DataTypes == (int)EDataTypes.Keyword,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)aItem[Sem.KeywordEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)aItem[Sem.KeywordEditor.RepeatTag]
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetTagParameter(DataReaderItem aItem, long aId, long aGroupId, long aPlanId, ETagType aType)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.GroupID == aGroupId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.DataTypes == (int)EDataTypes.Keyword,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)aItem[Sem.KeywordEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)aItem[Sem.KeywordEditor.RepeatTag]
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocal = "", long aRepeat = 0L)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.GroupID == aGroupId,
                Sem.Tag.DataTypes == (int)EDataTypes.Keyword,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocal,
                Sem.Tag.RepeatStatus == aRepeat
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command DeleteCommand(List<long> aIds)
        {
            return Sem.KeywordEditor.Delete(Sem.KeywordEditor.KeywordId == aIds.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            // Marks the rows deleted and keeps them, as BGroupEditor does for groups.
            Command command = Sem.KeywordEditor.Update(new Parameter[]
            {
                Sem.KeywordEditor.Tag == (int)ETag.已删除
            });
            command.WhereBuilder = (Sem.KeywordEditor.KeywordId == aIds.ToArray());
            return command;
        }

        /// <summary>
        /// Flags a keyword to be added again on upload (tag new).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateReAdd(long aId)
        {
            Command command = Sem.KeywordEditor.Update(new Parameter[]
            {
                Sem.KeywordEditor.Tag == (int)ETag.新增
            });
            command.WhereBuilder = (Sem.KeywordEditor.KeywordId == aId);
            return command;
        }

        /// <summary>
        /// The editable columns of item as a new row under aId, tagged new with the keyword effect
        /// status. aKeepRepeat false (a copy into another account) clears the repeat marks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId, string aLocal = "", bool aKeepRepeat = false)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                Sem.KeywordEditor.KeywordId == aId,
                Sem.KeywordEditor.Keyword == (string)item[Sem.KeywordEditor.Keyword],
                Sem.KeywordEditor.Price == (string)item[Sem.KeywordEditor.Price],
                Sem.KeywordEditor.PriceType == (string)item[Sem.KeywordEditor.PriceType],
                Sem.KeywordEditor.PcDestinationUrl == (string)item[Sem.KeywordEditor.PcDestinationUrl],
                Sem.KeywordEditor.MobileDestinationUrl == (string)item[Sem.KeywordEditor.MobileDestinationUrl],
                Sem.KeywordEditor.MatchType == (string)item[Sem.KeywordEditor.MatchType],
                Sem.KeywordEditor.PhraseType == (string)item[Sem.KeywordEditor.PhraseType],
                Sem.KeywordEditor.Pause == (string)item[Sem.KeywordEditor.Pause],
                Sem.KeywordEditor.MiniProgramUrl == (string)item[Sem.KeywordEditor.MiniProgramUrl],
                Sem.KeywordEditor.Tabs == (string)item[Sem.KeywordEditor.Tabs],
                Sem.KeywordEditor.Tag == (int)ETag.新增,
                Sem.KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Keyword),
                Sem.KeywordEditor.KeyWordCount == Encoding.Default.GetByteCount((string)item[Sem.KeywordEditor.Keyword] ?? ""),
                Sem.KeywordEditor.LocalStatus == aLocal
            };
            if (aKeepRepeat)
            {
                parameters.Add(Sem.KeywordEditor.RepeatTag == (string)item[Sem.KeywordEditor.RepeatTag]);
                parameters.Add(Sem.KeywordEditor.Repeat == (string)item[Sem.KeywordEditor.Repeat]);
            }
            return parameters.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            Command command = Sem.KeywordEditor.Select(aColumns);
            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// The insert values of a copy of keyword aOldId under aNewId (not executed). First() throws
        /// when no row has that id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] Copy(DBIndex aIndex, long aOldId, long aNewId)
        {
            DataReader dataReader = Selecte(aIndex, null, (Sem.KeywordEditor.KeywordId == aOldId));
            return GetInsertParameter(dataReader.Read().ToArray().First(), aNewId, "", false);
        }

        private static List<string> ExcludedColumnNames = new List<string>
        {
            Sem.KeywordEditor.LocalStatus.Name,
            Sem.KeywordEditor.KeywordId.Name,
            Sem.KeywordEditor.Tag.Name,
            Sem.KeywordEditor.Status.Name
        };

        // The match types of the keyword export (BKeyword): 1 精确匹配, 3 短语匹配, 4 广泛匹配.
        private static readonly int[] BaiduMatchTypes = { 1, 3, 4 };

        /// <summary>
        /// The insert values of a copied or imported keyword: aColumns copied from aItem, then tag
        /// new, aId, aLocal and the keyword effect status. aCheckMatchType puts a match type that
        /// the export does not know (1, 3, 4) back to exact (1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, ImportSelectResult aResult, string aLocal = "", long aAccId = 0L, bool aCheckMatchType = true)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (SqlColumn item in aColumns)
            {
                if (ExcludedColumnNames.Contains(item.Name))
                {
                    continue;
                }
                if (aCheckMatchType && item.Name.Equals(Sem.KeywordEditor.MatchType.Name))
                {
                    int matchType = MyConvert.ToInt(aItem[item].Value, -1);
                    parameterArray.Add(Sem.KeywordEditor.MatchType, BaiduMatchTypes.Contains(matchType) ? matchType : 1);
                }
                else
                {
                    BTag.AddPara(item.Column, aItem[item].Value, ref parameterArray);
                }
            }
            parameterArray.Add(Sem.KeywordEditor.Tag, (int)ETag.新增);
            parameterArray.Add(Sem.KeywordEditor.KeywordId, aId);
            parameterArray.Add(Sem.KeywordEditor.LocalStatus, aLocal);
            parameterArray.Add(Sem.KeywordEditor.Status, BTag.GetEffectStatus(EMaterialType.Keyword));
            return parameterArray;
        }

        /// <summary>
        /// Marks as repeats of aParentId the other keywords of its plan and group with the same
        /// text and match type whose repeat is still unset (-1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            DataReaderItem[] rows = Selecte(aIndex, new SqlColumn[] { Sem.KeywordEditor.PlanId, Sem.KeywordEditor.GroupId, Sem.KeywordEditor.Keyword, Sem.KeywordEditor.MatchType },
                (Sem.KeywordEditor.KeywordId == aParentId)).Read().ToArray();
            if (rows.Length == 0)
            {
                return;
            }
            DataReaderItem parent = rows[0];
            Command command = Sem.KeywordEditor.Update(new Parameter[]
            {
                Sem.KeywordEditor.RepeatTag == aParentId,
                Sem.KeywordEditor.Repeat == aParentId
            });
            command.WhereBuilder = (Sem.KeywordEditor.Repeat == -1);
            command.WhereBuilder.And(Sem.KeywordEditor.KeywordId != aParentId);
            command.WhereBuilder.And(Sem.KeywordEditor.PlanId == (string)parent[Sem.KeywordEditor.PlanId]);
            command.WhereBuilder.And(Sem.KeywordEditor.GroupId == (string)parent[Sem.KeywordEditor.GroupId]);
            command.WhereBuilder.And(Sem.KeywordEditor.Keyword == (string)parent[Sem.KeywordEditor.Keyword]);
            command.WhereBuilder.And(Sem.KeywordEditor.MatchType == (string)parent[Sem.KeywordEditor.MatchType]);
            command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            SetRepeat(aIndex, aParentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Each parent once.
            foreach (long p in aParentIds.Distinct().ToList())
            {
                UpdateTagRepeat(aIndex, p);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Command command = Sem.KeywordEditor.Update(Array.Empty<Parameter>());
            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            return command;
        }
    }
}
