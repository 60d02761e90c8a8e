using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BPlan
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool HasEditorTag(DBIndex index, DataReaderItem item) {
            if ((int)item[PlanEditor.EditorTag] != (int)ETagType.Default) { return true; }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string UpdateLocalStatus(ValidResult result, List<LocalStatusModel> statusList, string columnName) {
            if (result != null)
            {
                // A null list is replaced locally only. The caller's reference stays null, so the
                // returned JSON is the only way to get the update.
                if (statusList == null)
                {
                    statusList = new List<LocalStatusModel>();
                }
                else//删除相同验证字段
                {
                    // Earlier entries for this column are removed first, so each column keeps at
                    // most one error entry.
                    statusList.RemoveAll(it => it.ColumnName == columnName);
                }
                statusList.Add(new LocalStatusModel
                {
                    ColumnName = columnName,
                    ErrorCode = result.ErrorCode
                });
            }
            else if (statusList != null)
            {
                statusList.RemoveAll(it => it.ColumnName == columnName);
            }
            // Returns null rather than "[]" when no errors remain, so the stored status is
            // cleared.
            if (statusList == null || statusList.Count == 0)
            {
                return null;
            }
            else
            {
                return MyJson.SerializeObject(statusList);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string MergeLocalStatus(List<ValidResult> results, List<LocalStatusModel> statusList, List<string> columnNames) {
            if (statusList == null)
            {
                statusList = new List<LocalStatusModel>();
            }
            if (columnNames != null)
            {
                //清除已存在的验证数据
                foreach (var name in columnNames)
                {
                    statusList.RemoveAll(it => it.ColumnName == name);
                }
            }
            //加入新的验证数据
            if (results != null)
            {
                // New results are appended without removing duplicates. Two results for one column
                // both stay unless that column was listed in columnNames.
                foreach (var item in results)
                {
                    statusList.Add(new LocalStatusModel
                    {
                        ColumnName = item.ColumnName,
                        ErrorCode = item.ErrorCode,
                        Message = item.Message
                    });
                }
            }
            return MyJson.SerializeObject(statusList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Parameters BuildPlanParameters(Column column,object value,int operation,string localStatus = null) {
            ParameterArray parameters = new ParameterArray();
            BTag.GetParameter(column, value, ref parameters, true);
            // A new plan name also needs its repeat tag recomputed, so duplicate-name detection
            // stays current.
            if  (column.Name.Equals(PlanEditor.PlanName.Name))
            {
                var tRepeat = BTag.ComputeRepeatTag(value.ToString());
                parameters.Add(PlanEditor.Repeat, tRepeat);
            }
            // An untouched row (EditorTag 0) moves to Update (2) on edit; any other tag is left unchanged.
            if (operation == (int)ETagType.Default)
            {
                parameters.Add(PlanEditor.EditorTag, (int)ETagType.Update);
            }
            // LocalStatus is always written. The default null clears any stored validation errors
            // for the row.
            parameters.Add(PlanEditor.LocalStatus, localStatus);
            return parameters;
        }
    }
}
