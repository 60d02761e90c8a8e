/*
 * Keeps industry URL rows in the editor table in step with their list and tag records. It builds
 * the joined select commands, and the tag, insert and update parameters, that callers run against
 * a given database index. It also performs soft and hard deletes, restores a row from a source
 * row, and copies a row under a new id. SetRepeat and UpdateTagRepeat mark rows in one group that
 * share a Repeat value by setting their RepeatTag to 9251143. UpdateTagRepeat always runs
 * SetRepeat first, so its own query sees freshly set tags.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Generic;
using System.Linq;
using ELocalDataType = Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType;
using ELocalStatus = Prilarix.Editor.BaiduSEM.ETagType;
using EPause = Prilarix.Editor.BaiduSEM.Common.EPause;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public class BIndustryUrlEditor
    {
        /// <summary>
        /// Selects the given columns from the editor table, inner-joined to IndustryUrlList on
        /// UrlInfoId, so the list's GroupId and PlanId can be read with editor fields. The
        /// tag-parameter builders below need those two columns in the row.
        /// </summary>
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            Command command = IndustryUrlEditor.Select(aColumns.ToArray());
            command.InnerJoin(IndustryUrlList, new ColumnPair(IndustryUrlList.UrlInfoId, IndustryUrlEditor.UrlInfoId));

            return command;
        }
        /// <summary>
        /// Builds Tag record values from a row read through a join. Every column is cast to string,
        /// so the row must hold string values for UrlInfoId, LocalStatus, Repeat, GroupId and
        /// PlanId. RepeatStatus comes from the Repeat column here, while GetTagParameter takes it
        /// from RepeatTag.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            return new Parameter[] {
                Tag.Id == (string)aItem[IndustryUrlEditor.UrlInfoId],
                Tag.DataTypes == (int)ELocalDataType.IndustryUrl,
                Tag.Tags == (int)aType,
                Tag.LocalStatus == (string)aItem[IndustryUrlEditor.LocalStatus],
                Tag.RepeatStatus == (string)aItem[IndustryUrlEditor.Repeat],
                Tag.GroupID == (string)aItem[IndustryUrlList.GroupId],
                Tag.PlanID == (string)aItem[IndustryUrlList.PlanId], };
        }
        /// <summary>
        /// Gives the same join as GetJoinCommand, with the column pair in the opposite order.
        /// </summary>
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            Command command = IndustryUrlEditor.Select(aColumns.ToArray());
            command.InnerJoin(IndustryUrlList, new ColumnPair(IndustryUrlEditor.UrlInfoId, IndustryUrlList.UrlInfoId));

            return command;
        }

        /// <summary>
        /// Builds the same Tag fields as GetEditorTagParameter, in a different order, but takes
        /// RepeatStatus from RepeatTag instead of Repeat.
        /// </summary>
        public static Parameter[] GetTagParameter(DataReaderItem item, ETagType aType)
        {
            return new Parameter[]
            {
                Tag.Id == (string)item[IndustryUrlEditor.UrlInfoId],
                Tag.GroupID == (string)item[IndustryUrlList.GroupId],
                Tag.PlanID == (string)item[IndustryUrlList.PlanId],
                Tag.DataTypes == (int)ELocalDataType.IndustryUrl,
                Tag.Tags == (int)aType,
                Tag.LocalStatus == (string)item[IndustryUrlEditor.LocalStatus],
                Tag.RepeatStatus == (string)item[IndustryUrlEditor.RepeatTag],
            };
        }

        /// <summary>
        /// Soft delete: keeps the rows but sets Tag to Deleted for every UrlInfoId in the list. The
        /// repeat queries below then skip these rows when they count duplicates. It returns the
        /// affected row count.
        /// </summary>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            Command command = IndustryUrlEditor.Update(new Parameter[]
              {
                    IndustryUrlEditor.Tag==(int)ELocalStatus.Deleted
              });
            command.WhereBuilder = IndustryUrlEditor.UrlInfoId == aIds.ToArray();
            return command.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Hard delete: removes the rows whose UrlInfoId is in the list and returns the affected
        /// row count.
        /// </summary>
        public static int Delete(DBIndex aIndex,List<long> aIds)
        {
            return IndustryUrlEditor.Delete(IndustryUrlEditor.UrlInfoId== aIds.ToArray())
                .ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Inserts a new editor row under aId, with values taken from aItem, and returns the
        /// affected row count.
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReaderItem aItem,long aId)
        {
            return IndustryUrlEditor.Insert(GetInsertParameter(aItem, aId))
                .ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Works like the other Insert but also stores _NewLocalStatu in LocalStatus.
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, long aId,string _NewLocalStatu)
        {
            return IndustryUrlEditor.Insert(GetInsertParameter(aItem, aId, _NewLocalStatu))
                .ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Each source value is read as a string and converted by MyConvert into the column's type:
        /// double for UrlPrice, long for Repeat and RepeatTag, short for Status. Whatever the
        /// source holds, the new row always starts with Tag New and Pause No.
        /// </summary>
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId)
        {
            return new Parameter[]{
                   IndustryUrlEditor.UrlInfoId==aId,
                   IndustryUrlEditor.IndustryTarGetUrl==(string)item[IndustryUrlEditor.IndustryTarGetUrl],
                   IndustryUrlEditor.MobileTarGetUrl==(string)item[IndustryUrlEditor.MobileTarGetUrl],
                   IndustryUrlEditor.UrlPrice==MyConvert.ToDouble((string)item[IndustryUrlEditor.UrlPrice]),
                   IndustryUrlEditor.Url==(string)item[IndustryUrlEditor.Url],
                   IndustryUrlEditor.Tag ==(int)ELocalStatus.New,
                   IndustryUrlEditor.Pause==(int)EPause.No,
                   IndustryUrlEditor.Repeat==MyConvert.ToLong((string)item[IndustryUrlEditor.Repeat]),
                   IndustryUrlEditor.RepeatTag ==MyConvert.ToLong((string)item[IndustryUrlEditor.RepeatTag]),
            IndustryUrlEditor.Status==MyConvert.ToShort((string)item[IndustryUrlEditor.Status])};
        }

        /// <summary>
        /// Sets the same fields as the two-argument overload, plus LocalStatus.
        /// </summary>
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId,string _NewLocalStatu)
        {
            return new Parameter[]{
                   IndustryUrlEditor.UrlInfoId==aId,
                   IndustryUrlEditor.IndustryTarGetUrl==(string)item[IndustryUrlEditor.IndustryTarGetUrl],
                   IndustryUrlEditor.MobileTarGetUrl==(string)item[IndustryUrlEditor.MobileTarGetUrl],
                   IndustryUrlEditor.UrlPrice==MyConvert.ToDouble((string)item[IndustryUrlEditor.UrlPrice]),
                   IndustryUrlEditor.Url==(string)item[IndustryUrlEditor.Url],
                   IndustryUrlEditor.Tag ==(int)ELocalStatus.New,
                   IndustryUrlEditor.Pause==(int)EPause.No,
                   IndustryUrlEditor.Repeat==MyConvert.ToLong((string)item[IndustryUrlEditor.Repeat]),
                   IndustryUrlEditor.RepeatTag ==MyConvert.ToLong((string)item[IndustryUrlEditor.RepeatTag]),
           IndustryUrlEditor.Status==MyConvert.ToShort((string)item[IndustryUrlEditor.Status]),
           IndustryUrlEditor.LocalStatus ==_NewLocalStatu
            };
        }
        /// <summary>
        /// Overwrites the editor row aId with the values of a source IndustryUrl row and sets Tag
        /// to Normal. MyConvert gets 0 as its second argument here, which the insert builders do
        /// not pass. RepeatTag is not touched.
        /// </summary>
        public static int Restore(DBIndex aIndex,DataReader _Row, long aId)
        {
            Command command = IndustryUrlEditor.Update(new Parameter[]{
                    IndustryUrlEditor.Url==_Row[IndustryUrl.Url].ToString(),
                    IndustryUrlEditor.UrlPrice==MyConvert.ToDouble((string)_Row[IndustryUrl.UrlPrice],0),
                  IndustryUrlEditor.IndustryTarGetUrl==_Row[IndustryUrl.IndustryTarGetUrl].ToString(),
                  IndustryUrlEditor.MobileTarGetUrl==_Row[IndustryUrl.MobileTargetUrl].ToString(),
                  IndustryUrlEditor.Pause==MyConvert.ToInt((string)_Row[IndustryUrl.Pause],0),
                  IndustryUrlEditor.Status==MyConvert.ToInt((string)_Row[IndustryUrl.Status],0),
                  IndustryUrlEditor.Tag==(int)ELocalStatus.Normal,
                  IndustryUrlEditor.Repeat==MyConvert.ToLong((string)_Row[IndustryUrl.Repeat],0),
                  IndustryUrlEditor.LocalStatus==""
            });
            command.WhereBuilder = IndustryUrlEditor.UrlInfoId == aId;
            return command.ExecuteNonQuery(aIndex);
            
        }

        /// <summary>
        /// Recomputes RepeatTag for all rows in group aParentId. Example: rows A, B and C with
        /// Repeat values 5, 5 and 7 give the counts 5:2 and 7:1, so only A and B get RepeatTag
        /// 9251143.
        /// </summary>
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            // This id list includes rows tagged Deleted, because this query has no Tag filter.
            List<long> new_ids = new List<long>();
            Command sel = IndustryUrlEditor.Select(IndustryUrlEditor.UrlInfoId);
            sel.InnerJoin(IndustryUrlList, new ColumnPair(IndustryUrlEditor.UrlInfoId, IndustryUrlList.UrlInfoId));
            sel.WhereBuilder = IndustryUrlList.GroupId == aParentId;
            sel.GetSqlText(aIndex);
            foreach (var item in sel.ExecuteDataReader(aIndex).Read())
            {
                new_ids.Add((long)item[IndustryUrlEditor.UrlInfoId]);
            }
            // A group with no editor rows has nothing to recompute.
            if (new_ids.Count == 0)
            {
                return;
            }
            // Resets RepeatTag to 0 on rows that were 9251143 or null, so a row that no longer has
            // a duplicate loses its earlier mark. It also gives the final update a 0 to match.
            var updateFirestTag = IndustryUrlEditor.Update(new Parameter[] {
            IndustryUrlEditor.RepeatTag==0,
                });

            updateFirestTag.WhereBuilder = (IndustryUrlEditor.UrlInfoId == new_ids.ToArray());
            updateFirestTag.WhereBuilder.And(IndustryUrlEditor.RepeatTag == 9251143 | IndustryUrlEditor.RepeatTag == Value.Null);
            updateFirestTag.GetSqlText(aIndex);
            updateFirestTag.ExecuteNonQuery(aIndex);

            BTag.UpdateRepeat(aIndex, new_ids, ELocalMateriayType.IndustryUrl);
            // Counts non-deleted rows in the group by Repeat value. The count is aliased "Count"
            // so the outer query can filter on it.
            Command select = IndustryUrlEditor
              .Select(IndustryUrlEditor.Repeat, IndustryUrlEditor.Repeat.COUNT().As("Count"));
            select.InnerJoin(IndustryUrlList, new ColumnPair(IndustryUrlEditor.UrlInfoId, IndustryUrlList.UrlInfoId));
            select.Group = new GroupBy(IndustryUrlEditor.Repeat);
            select.WhereBuilder = IndustryUrlList.GroupId == aParentId;
            select.WhereBuilder.And(IndustryUrlEditor.Tag !=(int)ELocalStatus.Deleted);
            // Wraps the grouped query as a derived table named "Tables", so "Count > 1" can be
            // applied as a plain where clause and only the Repeat values held by two or more rows
            // are kept.
            Table table = select.AsTable("Tables");
            Command c_table = table.Select(table[IndustryUrlEditor.Repeat.Name]);
            c_table.WhereBuilder = table["Count"] > 1;
            c_table.GetSqlText(aIndex);
            DataReader reader = c_table.ExecuteDataReader(aIndex);
            List<long> values = new List<long>();
            foreach (var item in reader.Read())
            {
                long rt = (long)item[IndustryUrlEditor.Repeat.Name];
                values.Add(rt);
            }
            // Only rows with RepeatTag 0 are marked, which covers those just reset and those
            // already 0. Any other nonzero RepeatTag value stays as it is.
            var updateRepeatTag = IndustryUrlEditor.Update(new Parameter[] {
            IndustryUrlEditor.RepeatTag==9251143,
                });
            updateRepeatTag.WhereBuilder = (IndustryUrlEditor.Repeat == values.ToArray());
            updateRepeatTag.WhereBuilder.And(IndustryUrlEditor.RepeatTag == 0);
            updateRepeatTag.WhereBuilder.And(IndustryUrlEditor.UrlInfoId == new_ids.ToArray());
            updateRepeatTag.GetSqlText(aIndex);
            updateRepeatTag.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// After SetRepeat, collects the group's rows that have a nonzero RepeatTag and a Tag that
        /// is neither Normal nor Deleted. It passes them to BTag.UpdateRepeat with 9251143L. If
        /// there are no such rows, it makes no call.
        /// </summary>
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            SetRepeat(aIndex, aParentId);
            Command command = IndustryUrlEditor
            .Select(IndustryUrlEditor.UrlInfoId);
            command.InnerJoin(IndustryUrlList, new ColumnPair(IndustryUrlEditor.UrlInfoId, IndustryUrlList.UrlInfoId));
            command.WhereBuilder = IndustryUrlEditor.RepeatTag != 0;
            command.WhereBuilder.And(IndustryUrlEditor.Tag !=(int)ELocalStatus.Normal & IndustryUrlEditor.Tag !=(int)ELocalStatus.Deleted);
            command.WhereBuilder.And(IndustryUrlList.GroupId == aParentId);
            DataReader reader = command.ExecuteDataReader(aIndex);
            List<long> new_ids = new List<long>();
            foreach (var item in reader.Read())
            {
                new_ids.Add((long)item[IndustryUrlEditor.UrlInfoId]);
            }
            if (new_ids.Count == 0)
            {
                return;
            }
            BTag.UpdateRepeat(aIndex, new_ids, ELocalMateriayType.IndustryUrl, 9251143L);
        }
        /// <summary>
        /// Distinct makes each group run once even when the list holds an id more than once.
        /// </summary>
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            aParentIds =aParentIds.Distinct().ToList();
            foreach (var item in aParentIds)
            {
                UpdateTagRepeat(aIndex, item);
            }
        }
        /// <summary>
        /// Passing null for the parameters or the where clause keeps what
        /// IndustryUrlEditor.Update() set up by default.
        /// </summary>
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            var r = IndustryUrlEditor.Update();
            if (aParameters != null)
            {
                r.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                r.WhereBuilder = aWhere;
            }
            r.GetSqlText(aIndex);
            r.ExecuteNonQuery(aIndex);
        }


        /// <summary>
        /// With no where clause, the select reads every row of the editor table.
        /// </summary>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {

            var r = IndustryUrlEditor.Select(aColumns);
            if (aWhere != null)
            {
                r.WhereBuilder = aWhere;
            }
            return r.ExecuteDataReader(aIndex);

        }

        /// <summary>
        /// Reads the row whose UrlInfoId equals aOldPlanId and returns insert parameters for it
        /// under aNewId, without running an insert. First throws InvalidOperationException if no
        /// row matches.
        /// </summary>
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {

     
            return GetInsertParameter(Selecte(aIndex, null,

                                IndustryUrlEditor.UrlInfoId == aOldPlanId
                ).Read().ToArray().First(), aNewId);
        }
        /// <summary>
        /// Builds tag parameters from plain values rather than a row. By default LocalStatus is an
        /// empty string and RepeatStatus is 0.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupID, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            return new Parameter[] {
                Tag.Id == aId,
                Tag.PlanID == aPlanId,
                Tag.GroupID == aGroupID,
                Tag.DataTypes == (int)ELocalDataType.IndustryUrl,
                Tag.Tags == (int)aType,
                Tag.LocalStatus == aLocal,
                Tag.RepeatStatus == aRepeat,
            };
        }
    }
}
