using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using EDataTypes = Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType;
using ETag = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The idea editor table (Sem.IdeaEditor) of the Baidu editor: written from its callers in the
    /// idea Bll and the account/CSV imports, in the form of BGroupEditor beside it.
    /// </summary>
    public class BIdeaEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            // The inner join leaves out editor rows that have no matching idea list entry.
            Command command = Sem.IdeaEditor.Select(aColumns.ToArray());
            command.InnerJoin(Sem.IdeaList, new ColumnPair[]
            {
                new ColumnPair(Sem.IdeaEditor.IdeaId, Sem.IdeaList.IdeaId)
            });
            return command;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            return GetJoinCommand(aColumns);
        }

        /// <summary>
        /// A tag row from a joined item: it must hold the IdeaList group and plan columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            return GetEditorTagParameter(aItem, aType, (long)aItem[Sem.IdeaEditor.IdeaId]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.GroupID == (string)aItem[Sem.IdeaList.GroupId],
                Sem.Tag.PlanID == (string)aItem[Sem.IdeaList.PlanId],
                Sem.Tag.DataTypes == (int)EDataTypes.Idea,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)aItem[Sem.IdeaEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)aItem[Sem.IdeaEditor.RepeatTag]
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
                Sem.Tag.DataTypes == (int)EDataTypes.Idea,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocal,
                Sem.Tag.RepeatStatus == aRepeat
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command DeleteCommand(List<long> aIds)
        {
            return Sem.IdeaEditor.Delete(Sem.IdeaEditor.IdeaId == aIds.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            // Marks the rows deleted and keeps them, as BGroupEditor does for groups.
            Command command = Sem.IdeaEditor.Update(new Parameter[]
            {
                Sem.IdeaEditor.Tag == (int)ETag.已删除
            });
            command.WhereBuilder = (Sem.IdeaEditor.IdeaId == aIds.ToArray());
            return command;
        }

        /// <summary>
        /// The editable columns of item as a new row under aId, tagged new with the idea effect
        /// status. aKeepRepeat false (a copy into another account) clears the repeat marks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string aLocal = "", bool aKeepRepeat = false)
        {
            List<Parameter> parameters = new List<Parameter>
            {
                Sem.IdeaEditor.IdeaId == aId,
                Sem.IdeaEditor.Title == (string)item[Sem.IdeaEditor.Title],
                Sem.IdeaEditor.Description1 == (string)item[Sem.IdeaEditor.Description1],
                Sem.IdeaEditor.Description2 == (string)item[Sem.IdeaEditor.Description2],
                Sem.IdeaEditor.Tabs == (string)item[Sem.IdeaEditor.Tabs],
                Sem.IdeaEditor.Pause == (string)item[Sem.IdeaEditor.Pause],
                Sem.IdeaEditor.PcDestinationUrl == (string)item[Sem.IdeaEditor.PcDestinationUrl],
                Sem.IdeaEditor.PcDisplayUrl == (string)item[Sem.IdeaEditor.PcDisplayUrl],
                Sem.IdeaEditor.MobileDestinationUrl == (string)item[Sem.IdeaEditor.MobileDestinationUrl],
                Sem.IdeaEditor.MobileDisplayUrl == (string)item[Sem.IdeaEditor.MobileDisplayUrl],
                Sem.IdeaEditor.DevicePreference == (string)item[Sem.IdeaEditor.DevicePreference],
                Sem.IdeaEditor.MiniProgramUrl == (string)item[Sem.IdeaEditor.MiniProgramUrl],
                Sem.IdeaEditor.Tag == (int)ETag.新增,
                Sem.IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea),
                Sem.IdeaEditor.LocalStatus == aLocal
            };
            if (aKeepRepeat)
            {
                parameters.Add(Sem.IdeaEditor.RepeatTag == (string)item[Sem.IdeaEditor.RepeatTag]);
                parameters.Add(Sem.IdeaEditor.Repeat == (string)item[Sem.IdeaEditor.Repeat]);
            }
            return parameters.ToArray();
        }

        /// <summary>
        /// Puts the editor row back to the platform copy (IdeaList texts, Idea links and settings),
        /// clearing its tag and local status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReader _Row, long aId)
        {
            Command command = Sem.IdeaEditor.Update(new Parameter[]
            {
                Sem.IdeaEditor.Title == MyConvert.ToString(_Row[Sem.IdeaList.Title]),
                Sem.IdeaEditor.Description1 == MyConvert.ToString(_Row[Sem.IdeaList.Description1]),
                Sem.IdeaEditor.Description2 == MyConvert.ToString(_Row[Sem.IdeaList.Description2]),
                Sem.IdeaEditor.Tabs == MyConvert.ToString(_Row[Sem.Idea.Tabs]),
                Sem.IdeaEditor.Pause == MyConvert.ToShort((string)_Row[Sem.Idea.Pause], 0),
                Sem.IdeaEditor.UpdateTime == MyConvert.ToDateTime((string)_Row[Sem.Idea.UpdateTime]),
                Sem.IdeaEditor.Tag == (int)ETag.未修改,
                Sem.IdeaEditor.LocalStatus == "",
                Sem.IdeaEditor.Status == MyConvert.ToShort((string)_Row[Sem.Idea.Status], 0),
                Sem.IdeaEditor.PcDestinationUrl == MyConvert.ToString(_Row[Sem.Idea.PcDestinationUrl]),
                Sem.IdeaEditor.PcDisplayUrl == MyConvert.ToString(_Row[Sem.Idea.PcDisplayUrl]),
                Sem.IdeaEditor.MobileDestinationUrl == MyConvert.ToString(_Row[Sem.Idea.MobileDestinationUrl]),
                Sem.IdeaEditor.MobileDisplayUrl == MyConvert.ToString(_Row[Sem.Idea.MobileDisplayUrl]),
                Sem.IdeaEditor.DevicePreference == MyConvert.ToInt((string)_Row[Sem.Idea.DevicePreference], 0),
                Sem.IdeaEditor.MiniProgramUrl == MyConvert.ToString(_Row[Sem.Idea.MiniProgramUrl])
            });
            command.WhereBuilder = (Sem.IdeaEditor.IdeaId == aId);
            return command;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            Command command = Sem.IdeaEditor.Select(aColumns);
            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// The insert values of a copy of idea aOldId under aNewId (not executed). First() throws
        /// when no row has that id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] Copy(DBIndex aIndex, long aOldId, long aNewId)
        {
            DataReader dataReader = Selecte(aIndex, null, (Sem.IdeaEditor.IdeaId == aOldId));
            return GetEditorInsertParameter(dataReader.Read().ToArray().First(), aNewId, "", false);
        }

        private static List<string> ExcludedColumnNames = new List<string>
        {
            Sem.IdeaEditor.LocalStatus.Name,
            Sem.IdeaEditor.IdeaId.Name,
            Sem.IdeaEditor.Tag.Name,
            Sem.IdeaEditor.Status.Name
        };

        /// <summary>
        /// The insert values of a copied or imported idea: aColumns copied from aItem, then tag new,
        /// aId, aLocal and the idea effect status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, ImportSelectResult aResult, string aLocal = "", long aAccId = 0L)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (SqlColumn item in aColumns)
            {
                if (!ExcludedColumnNames.Contains(item.Name))
                {
                    BTag.AddPara(item.Column, aItem[item].Value, ref parameterArray);
                }
            }
            parameterArray.Add(Sem.IdeaEditor.Tag, (int)ETag.新增);
            parameterArray.Add(Sem.IdeaEditor.IdeaId, aId);
            parameterArray.Add(Sem.IdeaEditor.LocalStatus, aLocal);
            parameterArray.Add(Sem.IdeaEditor.Status, BTag.GetEffectStatus(EMaterialType.Idea));
            return parameterArray;
        }

        /// <summary>
        /// Marks as repeats of aParentId the other ideas of its group with the same title and
        /// descriptions whose repeat is still unset (-1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            DataReaderItem[] rows = Selecte(aIndex, new SqlColumn[] { Sem.IdeaEditor.GroupId, Sem.IdeaEditor.Title, Sem.IdeaEditor.Description1, Sem.IdeaEditor.Description2 },
                (Sem.IdeaEditor.IdeaId == aParentId)).Read().ToArray();
            if (rows.Length == 0)
            {
                return;
            }
            DataReaderItem parent = rows[0];
            Command command = Sem.IdeaEditor.Update(new Parameter[]
            {
                Sem.IdeaEditor.RepeatTag == aParentId,
                Sem.IdeaEditor.Repeat == aParentId
            });
            command.WhereBuilder = (Sem.IdeaEditor.Repeat == -1);
            command.WhereBuilder.And(Sem.IdeaEditor.IdeaId != aParentId);
            command.WhereBuilder.And(Sem.IdeaEditor.GroupId == (string)parent[Sem.IdeaEditor.GroupId]);
            command.WhereBuilder.And(Sem.IdeaEditor.Title == (string)parent[Sem.IdeaEditor.Title]);
            command.WhereBuilder.And(Sem.IdeaEditor.Description1 == (string)parent[Sem.IdeaEditor.Description1]);
            command.WhereBuilder.And(Sem.IdeaEditor.Description2 == (string)parent[Sem.IdeaEditor.Description2]);
            command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Each parent once.
            foreach (long p in aParentIds.Distinct().ToList())
            {
                SetRepeat(aIndex, p);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            UpdateCommand(aWhere, aParameters).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Command command = Sem.IdeaEditor.Update(Array.Empty<Parameter>());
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
