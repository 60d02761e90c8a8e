/*
 * Builds and runs data commands for ad-group rows in the Sem.GroupEditor table, together with the
 * matching Sem.GroupList rows and Sem.Tag change records. Many operations come in pairs: one runs
 * at once against a DBIndex, and a ...Command twin returns the unexecuted Command so callers can
 * batch it. Add, Delete and DeleteReAddCommand put those pieces into command lists. Add inserts an
 * editor row, its list row and an Add tag. Delete either removes a group outright or marks it with
 * ETag.已删除 and a Delete tag. Copy and GetCopyAddParameter turn an existing row into insert
 * parameters under a new id, and SetRepeat raises repeat counters through raw SQL.
 */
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
using ENoWOrd1Opt = Prilarix.Editor.BaiduSEM.Model.Import.NoWordOperat;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroupEditor
    {
        /// <summary>
        /// Converts the list to an array and hands it to the array overload, so both forms share
        /// one join definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            return GetJoinCommand(aColumns.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinCommand(SqlColumn[] aColumns)
        {
            // Inner-joins Sem.GroupList on GroupId, so each row also carries list columns such as
            // the PlanId that the two-argument GetEditorTagParameter reads.
            Command command = Sem.GroupEditor.Select(aColumns);
            command.InnerJoin(Sem.GroupList, new ColumnPair[]
            {
                new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId)
            });
            return command;
        }

        /// <summary>
        /// Tag parameters for a group whose ids the caller passes in. DataTypes is always Group,
        /// and LocalStatus and RepeatStatus come from the item's LocalStatus and RepeatTag columns.
        /// Four-argument calls, like those in Add and Delete, bind here rather than to the overload
        /// with the optional aLocal, because C# prefers the candidate that leaves no optional
        /// parameter unfilled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem item, long aId, long aPlanId, ETagType aType)
        {
            Parameter[] parameters = new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)item[Sem.GroupEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)item[Sem.GroupEditor.RepeatTag]
            };
            return parameters;
        }

        /// <summary>
        /// Takes both ids from the row itself, GroupId and the joined GroupList.PlanId, read as
        /// strings. RepeatStatus comes from the Repeat column, not from RepeatTag as in the other
        /// row-based overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            Parameter[] parameters = new Parameter[]
            {
                Sem.Tag.Id == (string)aItem[Sem.GroupEditor.GroupId],
                Sem.Tag.PlanID == (string)aItem[Sem.GroupList.PlanId],
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)aItem[Sem.GroupEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)aItem[Sem.GroupEditor.Repeat]
            };
            return parameters;
        }

        /// <summary>
        /// Wraps the row-only tag parameters in an insert-or-update on Sem.Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetEditorTagCommand(DataReaderItem aItem, ETagType aType)
        {
            return Sem.Tag.InsertOrUpdate(GetEditorTagParameter(aItem, aType));
        }

        /// <summary>
        /// Only a call with five arguments reaches this overload. When aLocal is not null, it
        /// replaces the row's local status; an empty string still overrides, and only null keeps
        /// the row's value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem item, long aId, long aPlanId, ETagType aType, string aLocal = null)
        {
            string localStatus = (string)item[Sem.GroupEditor.LocalStatus];
            if (aLocal != null)
            {
                localStatus = aLocal;
            }
            Parameter[] parameters = new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == localStatus,
                Sem.Tag.RepeatStatus == (string)item[Sem.GroupEditor.RepeatTag]
            };
            return parameters;
        }

        /// <summary>
        /// Builds tag parameters without a row, so the caller supplies local status and repeat; by
        /// default they are the empty string and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, ETagType aType, string aLocal = "", long aRepeat = 0L)
        {
            Parameter[] parameters = new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocal,
                Sem.Tag.RepeatStatus == aRepeat
            };
            return parameters;
        }

        /// <summary>
        /// Removes the editor rows whose GroupId matches the ids and returns the count reported by
        /// ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIDs)
        {
            return Sem.GroupEditor.Delete(Sem.GroupEditor.GroupId == aIDs.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same delete condition as Delete but returns the command without running it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command DeleteCommand(List<long> aIds)
        {
            return Sem.GroupEditor.Delete(Sem.GroupEditor.GroupId == aIds.ToArray());
        }

        /// <summary>
        /// Deletes softly: the rows stay in place and only their Tag becomes ETag.已删除, so their
        /// other columns are still there for a later Restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<long> aId)
        {
            Command command = Sem.GroupEditor.Update(new Parameter[]
            {
                Sem.GroupEditor.Tag == (int)ETag.已删除
            });
            command.WhereBuilder = (Sem.GroupEditor.GroupId == aId.ToArray());
            return command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            Command command = Sem.GroupEditor.Update(new Parameter[]
            {
                Sem.GroupEditor.Tag == (int)ETag.已删除
            });
            command.WhereBuilder = (Sem.GroupEditor.GroupId == aIds.ToArray());
            return command;
        }

        /// <summary>
        /// Copies most editable fields from the row, each read as a string, under the new id. Tag
        /// is forced to ETag.新增 and Status comes from BTag.GetEffectStatus. LocalStatus is not set
        /// here, so the insert leaves it to the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId)
        {
            Parameter[] parameters = new Parameter[]
            {
                Sem.GroupEditor.GroupId == aId,
                Sem.GroupEditor.GroupName == (string)item[Sem.GroupEditor.GroupName],
                Sem.GroupEditor.MaxPrice == (string)item[Sem.GroupEditor.MaxPrice],
                Sem.GroupEditor.NegativeWords == (string)item[Sem.GroupEditor.NegativeWords],
                Sem.GroupEditor.NegativeWordsCount == (string)item[Sem.GroupEditor.NegativeWordsCount],
                Sem.GroupEditor.ExactNegativeWords == (string)item[Sem.GroupEditor.ExactNegativeWords],
                Sem.GroupEditor.ExactNegativeWordsCount == (string)item[Sem.GroupEditor.ExactNegativeWordsCount],
                Sem.GroupEditor.PriceRatio == (string)item[Sem.GroupEditor.PriceRatio],
                Sem.GroupEditor.Pause == (string)item[Sem.GroupEditor.Pause],
                Sem.GroupEditor.RepeatTag == (string)item[Sem.GroupEditor.RepeatTag],
                Sem.GroupEditor.Repeat == (string)item[Sem.GroupEditor.Repeat],
                Sem.GroupEditor.Tag == (int)ETag.新增,
                Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
                Sem.GroupEditor.PcPriceRatio == (string)item[Sem.GroupEditor.PcPriceRatio],
                Sem.GroupEditor.PcFinalUrl == (string)item[Sem.GroupEditor.PcFinalUrl],
                Sem.GroupEditor.PcTrackParam == (string)item[Sem.GroupEditor.PcTrackParam],
                Sem.GroupEditor.MobileFinalUrl == (string)item[Sem.GroupEditor.MobileFinalUrl],
                Sem.GroupEditor.MobileTrackParam == (string)item[Sem.GroupEditor.MobileTrackParam],
                Sem.GroupEditor.SegmentRecommendStatus == (string)item[Sem.GroupEditor.SegmentRecommendStatus]
            };
            return parameters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, long aId)
        {
            // Runs the insert built by GetInsertParameter straight away; Add uses the same
            // parameters but as a deferred command.
            return Sem.GroupEditor.Insert(GetInsertParameter(aItem, aId)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Overwrites the editor row with values from a joined Group/GroupList row. Numeric text is
        /// converted through MyConvert, Tag goes back to ETag.未修改 and LocalStatus is cleared to an
        /// empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, DataReader _Row, long aId)
        {
            Command command = Sem.GroupEditor.Update(new Parameter[]
            {
                Sem.GroupEditor.GroupName == _Row[Sem.GroupList.GroupName].ToString(),
                Sem.GroupEditor.MaxPrice == Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.Group.MaxPrice]),
                Sem.GroupEditor.NegativeWords == _Row[Sem.Group.NegativeWords].ToString(),
                Sem.GroupEditor.ExactNegativeWords == _Row[Sem.Group.ExactNegativeWords].ToString(),
                Sem.GroupEditor.PriceRatio == Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.Group.PriceRatio]),
                Sem.GroupEditor.PcPriceRatio == Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.GroupEditor.PcPriceRatio]),
                Sem.GroupEditor.Pause == Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Group.Pause]),
                Sem.GroupEditor.NegativeWordsCount == Prilarix.Common.MyConvert.ToInt((string)_Row[Sem.Group.NegativeWordsCount]),
                Sem.GroupEditor.ExactNegativeWordsCount == Prilarix.Common.MyConvert.ToInt((string)_Row[Sem.Group.ExactNegativeWordsCount]),
                Sem.GroupEditor.UpdateTime == Prilarix.Common.MyConvert.ToDateTime((string)_Row[Sem.Group.UpdateTime]),
                Sem.GroupEditor.Tag == (int)ETag.未修改,
                Sem.GroupEditor.LocalStatus == "",
                Sem.GroupEditor.Repeat == Prilarix.Common.MyConvert.ToLong((string)_Row[Sem.Group.Repeat]),
                Sem.GroupEditor.PcFinalUrl == (string)_Row[Sem.Group.PcFinalUrl],
                Sem.GroupEditor.PcTrackParam == (string)_Row[Sem.Group.PcTrackParam],
                Sem.GroupEditor.MobileFinalUrl == (string)_Row[Sem.Group.MobileFinalUrl],
                Sem.GroupEditor.MobileTrackParam == (string)_Row[Sem.Group.MobileTrackParam],
                Sem.GroupEditor.SegmentRecommendStatus == (string)_Row[Sem.Group.SegmentRecommendStatus]
            });
            command.WhereBuilder = (Sem.GroupEditor.GroupId == aId);
            return command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Sets the same columns as Restore, but reads the URL and track fields through
        /// MyConvert.ToString and SegmentRecommendStatus through MyConvert.ToInt with 0 as the
        /// fallback, and returns the command unexecuted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReader _Row, long aId)
        {
            Command command = Sem.GroupEditor.Update(new Parameter[]
            {
                Sem.GroupEditor.GroupName == _Row[Sem.GroupList.GroupName].ToString(),
                Sem.GroupEditor.MaxPrice == Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.Group.MaxPrice]),
                Sem.GroupEditor.NegativeWords == _Row[Sem.Group.NegativeWords].ToString(),
                Sem.GroupEditor.ExactNegativeWords == _Row[Sem.Group.ExactNegativeWords].ToString(),
                Sem.GroupEditor.PriceRatio == Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.Group.PriceRatio]),
                Sem.GroupEditor.PcPriceRatio == Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.GroupEditor.PcPriceRatio]),
                Sem.GroupEditor.Pause == Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Group.Pause]),
                Sem.GroupEditor.NegativeWordsCount == Prilarix.Common.MyConvert.ToInt((string)_Row[Sem.Group.NegativeWordsCount]),
                Sem.GroupEditor.ExactNegativeWordsCount == Prilarix.Common.MyConvert.ToInt((string)_Row[Sem.Group.ExactNegativeWordsCount]),
                Sem.GroupEditor.UpdateTime == Prilarix.Common.MyConvert.ToDateTime((string)_Row[Sem.Group.UpdateTime]),
                Sem.GroupEditor.Tag == (int)ETag.未修改,
                Sem.GroupEditor.LocalStatus == "",
                Sem.GroupEditor.Repeat == Prilarix.Common.MyConvert.ToLong((string)_Row[Sem.Group.Repeat]),
                Sem.GroupEditor.PcFinalUrl == MyConvert.ToString(_Row[Sem.Group.PcFinalUrl]),
                Sem.GroupEditor.PcTrackParam == MyConvert.ToString(_Row[Sem.Group.PcTrackParam]),
                Sem.GroupEditor.MobileFinalUrl == MyConvert.ToString(_Row[Sem.Group.MobileFinalUrl]),
                Sem.GroupEditor.MobileTrackParam == MyConvert.ToString(_Row[Sem.Group.MobileTrackParam]),
                Sem.GroupEditor.SegmentRecommendStatus == MyConvert.ToInt((string)_Row[Sem.Group.SegmentRecommendStatus], 0)
            });
            command.WhereBuilder = (Sem.GroupEditor.GroupId == aId);
            return command;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            // Each parent gets exactly one SetRepeat call here.
            SetRepeat(aIndex, aParentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Duplicates are removed because SetRepeat adds to the counters. For [5, 5, 7], parent
            // 5 would otherwise be raised twice; after Distinct, 5 and 7 are each raised once.
            aParentIds = aParentIds.Distinct().ToList();
            foreach (long p in aParentIds)
            {
                UpdateTagRepeat(aIndex, p);
            }
        }

        /// <summary>
        /// Starts from an update with no parameters and replaces them wholesale when aParameters is
        /// given. A null aWhere leaves the where builder as Sem.GroupEditor.Update created it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Command command = Sem.GroupEditor.Update(Array.Empty<Parameter>());
            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Same construction as Update, returned unexecuted for batching.
            Command command = Sem.GroupEditor.Update(Array.Empty<Parameter>());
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

        /// <summary>
        /// Passes aColumns through unchanged; Copy passes null for it. The where clause is applied
        /// only when one is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            Command command = Sem.GroupEditor.Select(aColumns);
            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            return command.ExecuteDataReader(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] Copy(DBIndex aIndex, long aOldId, long aNewId)
        {
            // Reads the source group's row by its old id.
            DataReader dataReader = Selecte(aIndex, null, (Sem.GroupEditor.GroupId == aOldId));
            // Only the first matching row is used. If no row has aOldId, First on the empty array
            // throws InvalidOperationException.
            return GetInsertParameter(dataReader.Read().ToArray().First(), aNewId);
        }

        /// <summary>
        /// These columns are skipped inside the GetCopyAddParameter loop because that method
        /// appends its own values for all four after the loop.
        /// </summary>
        private static List<string> ExcludedColumnNames = new List<string>
        {
            Sem.GroupEditor.LocalStatus.Name,
            Sem.GroupEditor.GroupId.Name,
            Sem.GroupEditor.Tag.Name,
            Sem.GroupEditor.Status.Name
        };
        /// <summary>
        /// The four negative-word columns, treated as one unit when the import setting replaces
        /// negative words.
        /// </summary>
        private static List<string> NegativeWordColumnNames = new List<string>
        {
            Sem.GroupEditor.NegativeWords.Name,
            Sem.GroupEditor.ExactNegativeWords.Name,
            Sem.GroupEditor.NegativeWordsCount.Name,
            Sem.GroupEditor.ExactNegativeWordsCount.Name
        };

        /// <summary>
        /// Builds insert parameters for a copied group from only the columns listed in aColumns.
        /// Negative words may come from negativeWord instead of the source row, and the id, tag,
        /// local status and status are always set at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, NegativeWordModel negativeWord, ImportSelectResult aResult, string aLocal = "")
        {
            ParameterArray parameterArray = new ParameterArray();
            // Guards against adding the four negative-word values more than once when several of
            // those columns appear in aColumns.
            bool hasAddNeg = false;
            foreach (SqlColumn item in aColumns)
            {
                if (!ExcludedColumnNames.Contains(item.Name))
                {
                    // Example: aColumns holds NegativeWords and then ExactNegativeWordsCount, and
                    // NoWord1Opt is not Default. The first column adds all four model values, and
                    // the second hits the continue. With Default, these columns fall through to
                    // the branches below and copy the source values.
                    if (NegativeWordColumnNames.Contains(item.Name) && aResult.Setting.NoWord1Opt != ENoWOrd1Opt.Default)
                    {
                        if (hasAddNeg)
                        {
                            continue;
                        }
                        parameterArray.Add(Sem.GroupEditor.NegativeWords, negativeWord.NegativeWords);
                        parameterArray.Add(Sem.GroupEditor.NegativeWordsCount, negativeWord.NegativeWordsCount);
                        parameterArray.Add(Sem.GroupEditor.ExactNegativeWords, negativeWord.ExactNegativeWords);
                        parameterArray.Add(Sem.GroupEditor.ExactNegativeWordsCount, negativeWord.ExactNegativeWordsCount);
                        hasAddNeg = true;
                    }
                    else if (item.Name.Equals(Sem.GroupEditor.PcPriceRatio.Name) && 0 == MyConvert.ToDouble(aItem[Sem.GroupEditor.PcPriceRatio].Value))
                    {
                        // When the row's PcPriceRatio converts to 0, the raw value is added
                        // directly instead of through BTag.AddPara.
                        parameterArray.Add(Sem.GroupEditor.PcPriceRatio, aItem[Sem.GroupEditor.PcPriceRatio].Value);
                    }
                    else if (item.Name.Equals(Sem.GroupEditor.PriceRatio.Name) && 0 == MyConvert.ToDouble(aItem[Sem.GroupEditor.PriceRatio].Value))
                    {
                        // Same zero handling for PriceRatio.
                        parameterArray.Add(Sem.GroupEditor.PriceRatio, aItem[Sem.GroupEditor.PriceRatio].Value);
                    }
                    else
                    {
                        // Every other column goes through BTag.AddPara with the row's value for
                        // that column.
                        BTag.AddPara(item.Column, aItem[item].Value, ref parameterArray);
                    }
                }
            }
            // Appended after the loop so the copy is always a new row (ETag.新增) under aId with the
            // given local status, whatever aColumns contained.
            parameterArray.Add(Sem.GroupEditor.Tag, (int)ETag.新增);
            parameterArray.Add(Sem.GroupEditor.GroupId, aId);
            parameterArray.Add(Sem.GroupEditor.LocalStatus, aLocal);
            parameterArray.Add(Sem.GroupEditor.Status, BTag.GetEffectStatus(EMaterialType.Group));
            return parameterArray;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            // Raises Repeat by 0.1 on table gets, but only for the row with this id whose
            // local_status is 'COMMAND' and whose try_times is 0.
            Operation.ExecuteNonQuery(aIndex, new string[]
            {
                string.Format("gets set Repeat=Repeat+0.1 Where id={0} and local_status='COMMAND' and try_times=0", aParentId, aParentId)
            });
            // Raises repeat by 1 for the same id with no other condition. A matching row at 3
            // therefore ends at 4.1, and any other row with that id ends at 4.
            Operation.ExecuteNonQuery(aIndex, new string[]
            {
                string.Format("gets set repeat=repeat+1 where id={0} ", aParentId, aParentId)
            });
        }

        /// <summary>
        /// The add commands for the new id come before the delete commands for the source. Delete
        /// gets aIsDelete = false, so a source whose Tag is ETag.新增 adds no delete commands, and
        /// only other sources are marked deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Command> DeleteReAddCommand(long aNewId, long aNewPlanId, long aSourceId, long aSourcePlanId, DataReaderItem aItem)
        {
            List<Command> commands = new List<Command>();
            commands.AddRange(Add(aNewId, aNewPlanId, aItem));
            commands.AddRange(Delete(aSourceId, aSourcePlanId, aItem, false));
            return commands;
        }

        /// <summary>
        /// Three commands in order: the editor insert, the list row with the group's name, and an
        /// Add tag through the four-argument tag overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Command> Add(long aNewId, long aNewPlanId, DataReaderItem aItem)
        {
            return new List<Command>
            {
                Sem.GroupEditor.Insert(GetInsertParameter(aItem, aNewId)),
                BGroupList.InsertCommand(aNewId, aNewPlanId, (string)aItem[Sem.GroupEditor.GroupName]),
                BTag.TagCommand(GetEditorTagParameter(aItem, aNewId, aNewPlanId, ETagType.Add))
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Command> Delete(long aGroupId, long aPlanId, DataReaderItem aItem, bool aIsDelete = true)
        {
            List<Command> commands = new List<Command>();
            List<long> ids = new List<long>()
            {
                aGroupId
            };
            // A group still tagged ETag.新增 is removed for real. Any other group is kept, marked
            // deleted and given a Delete tag.
            if ((int)aItem[Sem.GroupEditor.Tag] == (int)ETag.新增)
            {
                if (aIsDelete)
                {
                    // Removes the editor row, the list row and the group's tags together. When
                    // aIsDelete is false, this branch returns an empty list.
                    commands.Add(DeleteCommand(ids));
                    commands.Add(BGroupList.DeleteCommand(ids));
                    commands.Add(BTag.DeleteTagCommand(ids, ELocalMateriayType.Group, true, null));
                }
            }
            else
            {
                // Soft delete: the row's Tag becomes ETag.已删除 and a Delete tag is written for the
                // group and plan.
                commands.Add(UpdateToDeleteCommand(ids));
                commands.Add(BTag.TagCommand(GetEditorTagParameter(aItem, aGroupId, aPlanId, ETagType.Delete)));
            }
            return commands;
        }
    }
}
