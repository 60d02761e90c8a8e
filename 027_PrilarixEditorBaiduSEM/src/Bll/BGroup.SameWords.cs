/*
 * Editing and query helpers for ad groups, kept in one static partial class. URL edits read the
 * current row, add changed values to a ParameterArray owned by the caller, and rebuild the
 * LocalStatus JSON from fresh validation results. The update-parameter builders use AddTagParam to
 * turn raw values into typed column parameters, then add Tag and LocalStatus. The same-word
 * lookups clear a static list, then let a reader callback fill it, so the result depends on that
 * shared field. Other methods read one group row or copy rows into a StringBuilder as delimited
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using QuaveNor;
using Prilarix.Data.V3.Ellanix;
using GetExSelectedModel = Prilarix.Editor.BaiduSEM.Model.GetExSelectedModel;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;

namespace Prilarix.Editor.BaiduSEM.Bll 
{

    public partial class BGroup
    {
        /// <summary>
        /// 被选中的列
        /// </summary>
        public static Column[] SelectedColumn
        {
            get { return _selectedColumn; }
            set { _selectedColumn = value; }
        }


        /// <summary>
        /// 修改URL
        /// </summary>
        static bool ModifyGroupUrlHttp(long accId, string itemStr, DataReaderItem reader, URLEditModel model, ref ParameterArray parameters)
        {
            bool result = true;
            try
            {
                bool isModifyed = false;

                //本地状态
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(itemStr);

                // Only pcfinalurl and mobilefinalurl are handled; any other column in
                // model.Columns is passed over without effect.
                foreach (SqlColumn column in model.Columns)
                {
                    // Lower-casing makes the column-name match case-insensitive, unlike the
                    // exact-case switch in AddTagParam.
                    switch (column.Column.Name.ToLower())
                    {
                        case "pcfinalurl":
                            // With IsSkipNull set, an empty PC URL moves on to the next column, so
                            // that URL is never rewritten.
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[GroupEditor.PcFinalUrl])) continue;

                            var pcFinalUrlResult = URLEditHelper.URLEditHttp((string)reader[GroupEditor.PcFinalUrl], model);
                            // A parameter is added only when the edit succeeds and yields a
                            // different string; an edit that returns the same URL leaves the row
                            // unchanged.
                            if (pcFinalUrlResult.Result && !pcFinalUrlResult.NewValue.Equals((string)reader[GroupEditor.PcFinalUrl]))
                            {
                                // result is never changed from true, so this marks the row as
                                // modified.
                                isModifyed = result;
                                parameters.Add(GroupEditor.PcFinalUrl, pcFinalUrlResult.NewValue, false);

                                // The new URL is validated again and its result is merged into
                                // localStatus under this column's name, replacing any earlier
                                // entry for it.
                                localStatus = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.PcFinalUrl, pcFinalUrlResult.NewValue, null, null, accId), localStatus, GroupEditor.PcFinalUrl.Name);

                            }

                            break;
                        case "mobilefinalurl":
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[GroupEditor.MobileFinalUrl])) continue;
                            //http修改结果
                            var mobileFinalUrlResult = URLEditHelper.URLEditHttp((string)reader[GroupEditor.MobileFinalUrl], model);
                            // Same rule as the PC branch: a write happens only on success with a
                            // changed value.
                            if (mobileFinalUrlResult.Result && !mobileFinalUrlResult.NewValue.Equals((string)reader[GroupEditor.MobileFinalUrl]))
                            {
                                isModifyed = result;
                                parameters.Add(GroupEditor.MobileFinalUrl, mobileFinalUrlResult.NewValue, false);

                                localStatus = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.MobileFinalUrl, mobileFinalUrlResult.NewValue, null, null, accId), localStatus, GroupEditor.MobileFinalUrl.Name);

                            }
                            break;
                    }
                }

                //如果没有修改则直接返回
                if (!isModifyed) return isModifyed;


                //如果本地状态为空，则置为null，不然存进去为[]
                if (localStatus != null && localStatus.Count() > 0)
                {
                    // Only a non-empty status list is serialized.
                    itemStr = MyJson.SerializeObject(localStatus);
                }
                else
                {
                    itemStr = string.Empty;
                }

                //设置本地状态
                parameters.Add(GroupEditor.LocalStatus, itemStr, false);
                // LocalStatus is written only on this path, so unchanged rows get no status
                // update.
                return isModifyed;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as "not modified", but parameters already
                // added before the failure stay in the caller's array.
                LogHelper.LogError("BGroup ModifyGroupUrlHttp", ex);
                return false;
            }
        }

        //根据本地状态获取状态状态
        static string GetValidResultJson(List<ValidResult> results)
        {
            List<LocalStatusModel> localStatus = new List<LocalStatusModel>();

            // A null list gives an empty string, and so does a list whose entries are all null
            // (e.g. [null] yields "").
            if (results == null) return string.Empty;

            foreach (var result in results)
            {
                // Null results are skipped, so only real validation errors become status entries.
                if (result == null) continue;
                localStatus.Add(new LocalStatusModel()
                {
                    ColumnName = result.ColumnName,
                    ErrorCode = result.ErrorCode
                });
            }

            if (localStatus == null || localStatus.Count == 0) return string.Empty;
            return MyJson.SerializeObject(localStatus);
        }


        /// <summary>
        /// Returns the value of the first parameter whose name ends with the target column name,
        /// otherwise the value passed in; e.g. pending "g.pcfinalurl" = "x" overrides the stored
        /// URL for column pcfinalurl.
        /// </summary>
        static string GetColumnValueFromKey(string value, ParameterArray pars, Column targetColumn)
        {

            string originalValue = value;
            Parameter par = pars.ToArray().Find(m => m.Name.EndsWith(targetColumn.Name));
            if (par != null)
            {
                // Only the first of the parameter's values is used.
                originalValue = par.Values[0].ToString();
            }

            return originalValue;
        }




        /// <summary>
        /// The result depends only on the row's Tag column: true for any nonzero tag.
        /// </summary>
        static bool Valid(DBIndex dBIndex, DataReaderItem reader)
        {
            if ((int)reader[GroupEditor.Tag] != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// 根据结果获取本地状态
        /// </summary>
        static string GetColStatus(ValidResult result, List<LocalStatusModel> localStatus, string ValidColumn)
        {
            // A non-null result replaces this column's entry with its error code; a null result
            // removes the entry. The list passed in is changed in place.
            if (result != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    // Removing first keeps at most one entry per column name.
                    localStatus.RemoveAll(m => m.ColumnName == ValidColumn);
                }

                localStatus.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = result.ErrorCode });
            }
            else if (localStatus != null)
            {
                // Example: [{A,1},{B,2}] with a null result for A becomes [{B,2}] before
                // serializing.
                localStatus.RemoveAll(m => m.ColumnName == ValidColumn);
            }

            //待添加的状态
            if (localStatus == null || localStatus.Count == 0) return "";

            return MyJson.SerializeObject(localStatus);
        }

        /// <summary>
        /// 获取只包含Tag的更新参数 (Copy专用)
        /// </summary>
        static Parameters GetUpdateParametersWithTag(Column column, object value, int tag, string localStatus = null, int? status = null)
        {
            // The column is added only if AddTagParam recognizes its name; Tag, the optional
            // Status and LocalStatus (possibly null) are added regardless.
            ParameterArray parameters = new ParameterArray();
            AddTagParam(column, value, parameters);
            parameters.Add(GroupEditor.Tag, tag, false);
            if (status != null)
            {
                parameters.Add(GroupEditor.Status, status.Value, false);
            }
            parameters.Add(GroupEditor.LocalStatus, localStatus, false);
            return parameters;
        }

        static Parameters GetUpdateParametersWithTags(Dictionary<Column, object> columns, int tag, string localStatus = null)
        {
            ParameterArray parameters = new ParameterArray();
            foreach (var column in columns)
            {
                AddTagParam(column.Key, column.Value, parameters);
            }
            // Tag 0 is written as 2 and tag 4 as 5; any other incoming tag, e.g. 1, adds no Tag
            // parameter, so the stored tag stays as it is.
            if (tag == 0)
            {
                parameters.Add(GroupEditor.Tag, 2, false);
            }
            if (tag == 4)
            {
                parameters.Add(GroupEditor.Tag, 5, false);
            }
            // LocalStatus is always added, even when null.
            parameters.Add(GroupEditor.LocalStatus, localStatus, false);
            return parameters;
        }

        /// <summary>
        /// 添加标记列
        /// </summary>
        static void AddTagParam(Column column, object value, ParameterArray parameters)
        {
            // Matching is exact on the column name, so a name must already be lower case to be
            // handled.
            switch (column.Name)
            {
                case "maxprice":
                case "pricratio":
                case "pcpricratio":
                    // MyConvert is given 0 as the fallback value, so a value it cannot convert is
                    // written as 0.
                    double DoubleValue = MyConvert.ToDouble(value, 0);
                    parameters.Add(column, DoubleValue, true);
                    break;
                case "siteobjecttype":
                    short ShortValue = MyConvert.ToShort(value, 0);
                    parameters.Add(column, ShortValue, true);
                    break;
                case "negativewords":
                    string negativewords = value.ToString();
                    parameters.Add(column, negativewords, true);
                    break;
                case "exactnegativewords":
                    string exactnegativewords = value.ToString();
                    parameters.Add(column, exactnegativewords, true);
                    //额外添加列
                    long Repeat = BTag.GetRepeatType(exactnegativewords);
                    parameters.Add(GroupEditor.Repeat, Repeat, false);
                    break;
                case "pcfinalurl":
                case "mobilefinalurl":
                    string url = value.ToString();
                    parameters.Add(column, url, true);
                    break;
                case "bidcontroltype":
                case "exacthigherthanphraseprice":
                    int Value = MyConvert.ToInt(value, 0);
                    parameters.Add(column, Value, true);
                    break;
                // Unrecognized columns add nothing, so a caller can pass a column that is not
                // listed here and get no value parameter for it.
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取排除重复词
        /// </summary>
        public static List<string> GetSameExWord(long accId, GetExSelectedModel _model)
        {

            try
            {
                //查询sql命令
                Command select = GroupEditor.Select(GroupEditor.ExactNegativeWords);
                // Joining GroupList on GroupId lets the where clause from BTag.GetExWhere filter
                // on list columns as well as editor columns.
                select.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
                select.WhereBuilder = BTag.GetExWhere(accId, GroupEditor.GroupId, _model);
                //推广词表索引
                DBIndex dbIndex = DBKeyHelper.GetTableIndex(0, accId);

                // The shared field is cleared before the query so that the result comes only from
                // this run's callback.
                _SameExWords = null;

                // Rows are handed to OnExactClick; the list returned below is whatever that
                // callback leaves in _SameExWords, and null if it set nothing.
                select.ExecuteDataReader(dbIndex, OnExactClick, 10000, true);

                

                return _SameExWords;

            }
            catch (Exception ex)
            {
                LogHelper.LogError("BGroup GetSameExWord", ex);
                // A failure also returns null, the same value as an empty outcome.
                return null;
            }

        }

        
        /// <summary>
        /// 获取排除重复词
        /// </summary>
        public static List<string> GetSameNeWord(long accId, GetExSelectedModel _model)
        {

            try
            {
                //查询sql命令
                Command select = GroupEditor.Select(GroupEditor.NegativeWords);
                select.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
                select.WhereBuilder = BTag.GetExWhere(accId, GroupEditor.GroupId, _model);
                //推广词表索引
                DBIndex dbIndex = DBKeyHelper.GetTableIndex(0, accId);

                // Reset so the callback result from an earlier call cannot leak into this one.
                _SameNeWords = null;

                // OnNeClick fills _SameNeWords from the NegativeWords column in the same way.
                select.ExecuteDataReader(dbIndex, OnNeClick, 10000, true);



                return _SameNeWords;

            }
            catch (Exception ex)
            {
                LogHelper.LogError("BGroup GetSameExWord", ex);
                return null;
            }
        }

        //获取被选中的单元信息
        public static DataReaderItem? GetSelectedItem(long aAccId, long aGroupId)
        {
            DBIndex dbIndex = DBKeyHelper.GetTableIndex(0, aAccId);
            // PlanEditor.BidPrefer is read here, which is why the plan join below is needed.
            Command cmd = GroupEditor.Select(GroupEditor.GroupName, PlanEditor.BidPrefer, GroupEditor.Pause, GroupEditor.NegativeWords, GroupEditor.ExactNegativeWords, GroupEditor.MaxPrice, GroupEditor.Status, GroupEditor.PriceRatio, GroupEditor.PcPriceRatio, GroupEditor.LocalStatus, GroupEditor.RepeatTag, GroupEditor.PcFinalUrl, GroupEditor.PcTrackParam, GroupEditor.MobileFinalUrl, GroupEditor.MobileTrackParam, GroupEditor.SegmentRecommendStatus);
            
            cmd.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            // The plan is reached through GroupList.PlanId, so a group missing from GroupList or
            // PlanEditor returns no row.
            cmd.InnerJoin(PlanEditor, new ColumnPair(GroupList.PlanId, PlanEditor.PlanId));
            cmd.WhereBuilder = GroupEditor.GroupId == aGroupId;

            var reader = cmd.ExecuteDataReader(dbIndex);

            // Only the first row is used; null is returned when the reader yields nothing.
            var item = reader.Read();
            if (item != null)
            {
                return item.ToList().First();
            }

            return null;
        }



       
        /// <summary>
        /// 获取同一计划下重复标记相同的单元信息
        /// </summary>
        internal static DataReaderItem? GetSameGroup(DBIndex dBIndex, long aPlanId, long aRepeatTag, List<SqlColumn> sqlColumns = null)
        {
            //选中列
            List<SqlColumn> cols = new List<SqlColumn>() { GroupEditor.GroupId, GroupEditor.LocalStatus, GroupEditor.Tag };
            // GroupId, LocalStatus and Tag are always selected, and any extra columns are appended
            // after them.
            if (sqlColumns != null)
            {
                cols.AddRange(sqlColumns);
            }
            Command cmd = GroupEditor.Select(cols.ToArray());
            cmd.WhereBuilder = GroupEditor.Repeat == aRepeatTag;
            // Matches need both the same repeat tag and the same plan.
            cmd.WhereBuilder.And(GroupList.PlanId == aPlanId);
            cmd.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            DataReader dr = cmd.ExecuteDataReader(dBIndex);
            // A null or empty reader returns null; otherwise the first matching row is returned.
            if (dr == null || dr.Count == 0) return null;

            return dr.Read().First();
        }

        /// <summary>
        /// 从表格粘贴
        /// </summary>
        public static void PasteFromGrid(Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref System.Text.StringBuilder _Builder)
        {
            try
            {
                // Each account's groups are read from that account's own table index.
                var accountIds = aDic.Keys.ToList();
                int count = 0;
                for (int i = 0; i < accountIds.Count; i++)
                {
                    long accountId = accountIds[i];
                    DBIndex dbIndex = DBKeyHelper.GetTableIndex(0, accountId);
                    List<long> groupIds = aDic[accountId];

                    var groupCommand = GroupList.Select(sqlColumns.ToArray());
                    groupCommand.WhereBuilder = GroupList.GroupId == groupIds.ToArray();

                    var dr2 = groupCommand.ExecuteDataReader(dbIndex);

                    foreach (var item in dr2.Read())
                    {
                        if (aProgress != null)
                        {
                            // Cancelling returns at once, leaving the rows already written in the
                            // builder.
                            if (aProgress.IsCancel) return;
                            // count runs across all accounts, so progress shows the total rows
                            // copied so far.
                            Interlocked.Increment(ref count);
                            aProgress.SetValue(count);
                        }
                        foreach (var col in sqlColumns)
                        {
                            // A separator follows every value, including the last, so two columns
                            // give "a,b," before the line break.
                            _Builder.Append(GetValue(col, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the caller keeps whatever text was built before
                // the failure.
                LogHelper.LogError("BGroup PasteFromGrid", ex);
            }




        }

        public static JoinTable[] GetGroupJoins(int plat, DBIndex dBIndex)
        {
            // The list is the same whatever plat and dBIndex are. Plan lists join plan editor and
            // account rows, and group lists join plan lists, group editor rows and conversion
            // report statistics.
            List<JoinTable> joins = new List<JoinTable>() {
                new JoinTable(PlanList, TableJoin.InnerJoin, PlanEditor),
                new JoinTable(PlanList, TableJoin.InnerJoin, Sem.Account),
                new JoinTable(GroupList, TableJoin.LeftJoin, PlanList),
                new JoinTable(GroupList, TableJoin.LeftJoin, GroupEditor),
                new JoinTable(GroupList, TableJoin.InnerJoin, GroupReportConvertStatis),
            };

            return joins.ToArray();


        }



    }


}
