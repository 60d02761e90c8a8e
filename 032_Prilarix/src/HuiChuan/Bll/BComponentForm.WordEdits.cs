using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ComponentFormData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentForm
    {
        // Moved word for word from BComponentForm.cs (out): the word-edit helpers the .CopyWorkers UpdateTask and the
        // screen's word-edit workers (BComponentForm.Screen.cs) call.
        /// <summary>
        /// 
        /// </summary>
        /// <param name="aTAccountId">要修改的素材所属账户</param>
        /// <param name="aLocalStatus">本地状态信息-用于处理替换值得合法性</param>
        /// <param name="aDataLine">修改的对象,HEID的DataReader</param>
        /// <param name="aWordCommonEditModel">替换模型</param>
        /// <param name="aModifyArray">替换模型需要修改的列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyCommonWordEdit(
            long aTAccountId,
            string aLocalStatus,
            DataReaderItem aDataLine,
            WordCommonEditModel aWordCommonEditModel,
            ref ParameterArray aModifyArray)
        {
            bool bResult = true;
            try
            {
                string strNewStatus = null;
                // Each row carries its own LocalStatus JSON. That list is deserialized, updated
                // column by column, and serialized back only when something changed.
                var desStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool bAnySucceed = false;
                for (int iColumn = 0; iColumn < aWordCommonEditModel.Columns.Count; iColumn++)
                {
                    var aColumn = aWordCommonEditModel.Columns[iColumn].Column;
                    string columnName = aColumn.Name;
                    // The column name is lower-cased before matching, so these three cases match
                    // the names whatever their casing.
                    switch (columnName.ToLower())
                    {
                        case "title":
                        case "titlenot9158":
                        case "article":
                            {
                                if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(aDataLine[columnName].ToString()))
                                {
                                    continue;
                                }
                                WordEditResult aWordEditResult = WordEditHelper.WordEditCommonHttp(
                                    aDataLine[columnName].ToString()
                                    , aWordCommonEditModel.CommonString);
                                string sNewValue = aWordEditResult.NewValue;
                                if (aWordEditResult.Result)
                                {
                                    aModifyArray.Add(aColumn, sNewValue, false);
                                    desStatus = ValidCommon.GetLocalStatusModel(ComponentFormValid.ValidColumn(aColumn, sNewValue, null), desStatus, columnName);
                                    // bResult is set to true at the start and never changes, so
                                    // this marks the row as changed as soon as one column
                                    // succeeds.
                                    bAnySucceed |= bResult;
                                }
                                break;
                            }
                        default:
                            {
                                if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(aDataLine[columnName].ToString()))
                                {
                                    continue;
                                }
                                WordEditResult aWordEditResult = WordEditHelper.WordEditCommon(
                                    aDataLine[columnName].ToString()
                                    , aWordCommonEditModel.CommonString);
                                if (aWordEditResult.Result)
                                {
                                    // In the default branch, the value stored is the CommonString,
                                    // not the helper's NewValue. It is also the value that gets
                                    // validated.
                                    aModifyArray.Add(aColumn, aWordCommonEditModel.CommonString, false);
                                    desStatus = ValidCommon.GetLocalStatusModel(ComponentFormValid.ValidColumn(aColumn, aWordCommonEditModel.CommonString, null), desStatus, columnName);
                                    bAnySucceed |= bResult;
                                }
                                break;
                            }
                    }
                }
                //没有一个字段成功替换
                if (!bAnySucceed)
                {
                    return bAnySucceed;
                }
                strNewStatus = MyJson.SerializeObject(desStatus);
                aModifyArray.Add(HuiChuan.ComponentFormEditor.LocalStatus, strNewStatus, false);
                return bAnySucceed;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                return false;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="aLocalStatus">本地状态信息-用于处理替换值得合法性</param>        
        /// <param name="aDataLine">修改的对象,HEID的DataReader</param>
        /// <param name="aWordCommonEditModel">替换模型</param>
        /// <param name="aModifyArray">替换模型需要修改的列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyDeleteWordEdit(string aLocalStatus, DataReaderItem aDataLine, WordDeleteEditModel aWordCommonEditModel, ref ParameterArray aModifyArray)
        {
            bool bResult = true;
            try
            {
                string strNewStatus = null;
                var desStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool bAnySucceed = false;
                for (int iColumn = 0; iColumn < aWordCommonEditModel.Columns.Count; iColumn++)
                {
                    var aColumn = aWordCommonEditModel.Columns[iColumn].Column;
                    string columnName = aColumn.Name;
                    // This switch also has only a default branch, so every column is cleared the
                    // same way.
                    switch (columnName.ToLower())
                    {
                        default:
                            {
                                if (string.IsNullOrEmpty(aDataLine[columnName].ToString()))
                                {
                                    continue;
                                }
                                aModifyArray.Add(aColumn, "", false);
                                // Validation runs on "", so a required column that has just been
                                // cleared gets its failure recorded in the local status list.
                                desStatus = ValidCommon.GetLocalStatusModel(ComponentFormValid.ValidColumn(aColumn, "", null), desStatus, columnName);
                                bAnySucceed |= bResult;
                                break;
                            }
                    }
                }
                //没有一个字段成功替换
                if (!bAnySucceed)
                {
                    return bAnySucceed;
                }
                strNewStatus = MyJson.SerializeObject(desStatus);
                aModifyArray.Add(HuiChuan.ComponentFormEditor.LocalStatus, strNewStatus, false);
                return bAnySucceed;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                return false;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="aTAccountId">要修改的素材所属账户</param>
        /// <param name="aLocalStatus">本地状态信息-用于处理替换值得合法性</param>
        /// <param name="aDataLine">修改的对象,HEID的DataReader</param>
        /// <param name="aWordCommonEditModel">替换模型</param>
        /// <param name="aModifyArray">替换模型需要修改的列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyReplaceWordEdit(long aTAccountId, string aLocalStatus, DataReaderItem aDataLine, WordReplaceEditModel aWordCommonEditModel, Regex regex, ref ParameterArray aModifyArray)
        {
            bool bResult = true;
            try
            {
                string strNewStatus = null;
                var desStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool bAnySucceed = false;
                for (int iColumn = 0; iColumn < aWordCommonEditModel.Columns.Count; iColumn++)
                {
                    var aColumn = aWordCommonEditModel.Columns[iColumn].Column;
                    string columnName = aColumn.Name;
                    // The switch has only a default branch, so every selected column takes the
                    // same replace path. A column that needs special handling would be added as a
                    // case above the default.
                    switch (columnName.ToLower())
                    {
                        default:
                            {
                                WordEditResult aWordEditResult = WordEditHelper.WordEditReplace(
                                    aDataLine[columnName].ToString()
                                    , aWordCommonEditModel.ReplaceString, regex);
                                string sNewValue = aWordEditResult.NewValue;
                                if (aWordEditResult.Result)
                                {
                                    // The column is stored with the value the helper produced. It
                                    // is then validated, and its entry in the local status list is
                                    // replaced under the same column name.
                                    aModifyArray.Add(aColumn, sNewValue, false);
                                    desStatus = ValidCommon.GetLocalStatusModel(ComponentFormValid.ValidColumn(aColumn, sNewValue, null), desStatus, columnName);
                                    bAnySucceed |= bResult;
                                }
                                break;
                            }
                    }
                }
                //没有一个字段成功替换
                if (!bAnySucceed)
                {
                    return bAnySucceed;
                }
                // The status list is serialized after all the columns have been processed. It
                // therefore holds the validation result of every changed column at once, not just
                // the last one.
                strNewStatus = MyJson.SerializeObject(desStatus);
                aModifyArray.Add(HuiChuan.ComponentFormEditor.LocalStatus, strNewStatus, false);
                return bAnySucceed;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                return false;
            }
        }

        // Moved word for word from BComponentForm.EditorData.cs (out): the insert word edit and the helpers the .CopyWorkers workers call.
        // Mended: GetParameterValue named the parameter by nameof(TableReport.LabelUrl), a column 020's TableReport lacks;
        // the name that nameof gave stands in its place.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyWordEditInsert(long sqlParameter, string aLocalStatus, Prilarix.Data.V3.DataReaderItem e, Prilarix.ExControl.WordInsertEditModel Model, ref Prilarix.Data.V3.ParameterArray param)
        {
            try
            {
                // The status list is read once per row. Each changed column replaces its own
                // entry, and the list is written back once at the end.
                var _LocalStatus = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>(aLocalStatus);
                var bResult = false;
                foreach (var sqlColumn in Model.Columns)
                {
                    var column = sqlColumn.Column;
                    var columnname = column.Name;
                    // One column, whose name comes from the string lookup, is compared in lower
                    // case and goes through the HTTP variant of the insert. Every other column
                    // uses the plain insert.
                    if (columnname.ToLower() == StringResources.StringLookup.GetMessage(3716))
                    {
                        // With IsSkipNull set, null or empty values are left as they are and not
                        // validated.
                        if (Model.IsSkipNull && string.IsNullOrEmpty((string)e[columnname]))
                        { continue; }
                        var newdata = WordEditHelper.WordEditInsertHttp((string)e[columnname], Model.InsertString, Model.Post);
                        // A failed insert skips only this column. The other columns are still
                        // processed.
                        if (newdata.Result == false)
                            continue;
                        param.Add(column, newdata.NewValue);
                        // The new value is validated per column, and the result is stored under
                        // that column's name in the status list.
                        _LocalStatus = ValidCommon.GetLocalStatusModel(Prilarix.HuiChuan.Valid.ComponentFormValid.ValidColumn(column, newdata.NewValue), _LocalStatus, columnname);
                        bResult = true;
                        continue;
                    }
                    if (Model.IsSkipNull && string.IsNullOrEmpty((string)e[columnname]))
                    { continue; }
                    var nresult = WordEditHelper.WordEditInsert((string)e[columnname], Model.InsertString, Model.Post);
                    if (nresult.Result == false)
                        continue;
                    param.Add(column, nresult.NewValue);
                    _LocalStatus = ValidCommon.GetLocalStatusModel(Prilarix.HuiChuan.Valid.ComponentFormValid.ValidColumn(column, nresult.NewValue), _LocalStatus, columnname);
                    bResult = true;
                }
                // When nothing changed, no LocalStatus parameter is added, so the caller skips
                // both the update and the tag.
                if (!bResult) return bResult;
                var jsonString = MyJson.SerializeObject(_LocalStatus);
                param.Add(ComponentFormEditor.LocalStatus, jsonString);
                return bResult;
            }
            catch (Exception ex)
            {
                // Any exception in a row, including bad status JSON, makes the row count as
                // unchanged.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }
        }
        static string GetParameterValue(string aKey, ParameterArray aParam)
        {
            string _label = aKey;
            // The LabelUrl parameter, when present, always wins over aKey. aKey is used only when
            // that parameter is absent.
            var para = aParam.ToArray().Find(oo => oo.Column.Name == "LabelUrl");
            if (para != null)
            {
                _label = para.Values[0].ToString();
            }
            // Either of the two looked-up values is turned into an empty string, so those labels
            // are never returned as such.
            if (_label.Equals(StringResources.StringLookup.GetMessage(125974)) || _label.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                _label = string.Empty;
            }
            return _label;
        }

        static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> listColumns = new List<SqlColumn>();
            listColumns.AddRange(defaultColumns);
            foreach (var item in aColumns)
            {
                // Names are matched, not instances, so a chosen column that has the same name as a
                // default one is dropped and the default one kept.
                if (listColumns.Find(o => o.Column.Name == item.Column.Name) == null)
                {
                    listColumns.Add(item);
                }
            }
            return listColumns.Distinct().ToList();
        }

        static void InsertParameters(DBIndex aInde, ParameterArray aParam, long aUid, string aColumn)
        {
            // A new local id is taken for the inserted row before its parameters are fetched.
            long idea = AddMaterialID.GetAddID(aInde.ID, ELocalMateriayType.ComponentIdea);
            var result = ComponentFormQueries.GetComponentParameters(aInde, aUid, idea);
            var sqlPara = aParam.ToArray().ToList();
            foreach (var para in result)
            {
                // Values given by the caller take precedence. Fetched parameters only fill columns
                // the caller did not set.
                if (sqlPara.Find(o => o.Column.Name == para.Column.Name) == null)
                {
                    sqlPara.Add(para);
                }
            }
            // The insert, the Add tag and the list entry run in this order, so the tag and list
            // refer to a row that already exists.
            ComponentFormEditor.Insert(sqlPara.ToArray()).ExecuteNonQuery(aInde);
            BTag.InsertTag(aInde, idea, 0, 0, ETagType.Add, ELocalMateriayType.ComponentForm, aColumn, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aInde, idea, 105007);
        }
        static bool HasNoEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[ComponentFormEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
            // Moved word for word from BComponentForm.cs (out): the screen's Copy.
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        public static StringBuilder Copy(long acc,//账户内部ID
            List<long> list, //要恢复的素材列表
            Progress aProgress)
        {
            StringBuilder _CopyString = new StringBuilder();
            try
            {

                //取消后不执行
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _CopyString;
                }
                Prilarix.Data.V3.DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command _Select = HuiChuan.ComponentFormEditor.Select(mCopyColumn.ToArray());
                _Select.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentID == list.ToArray();
                var _DataReader = _Select.ExecuteDataReader(_Index);
                // If the account is not in AccountList, aName is null and an empty name is
                // appended.
                string aName = AppConfig.AccountList.Find(p => p.AId == acc)?.AName;
                int count = 0;
                foreach (var item in _DataReader.Read())
                {
                    //取消后不执行
                    if (aProgress != null)
                    {
                        //取消
                        if (aProgress.IsCancel)
                        {
                            return _CopyString;
                        }
                        System.Threading.Interlocked.Increment(ref count);
                        if (count >= AppConfig.LargeTaskCount)
                        {
                            // The current progress value is read, the block count added to it, and
                            // the result written back under a lock. For example, with
                            // LargeTaskCount 500 and the bar at 1000, the bar moves to 1500 and
                            // the counter resets.
                            lock (progressLock)
                            {
                                int num = MyConvert.ToInt(aProgress.Value.ToString());
                                num += count;
                                aProgress.SetValue(num);
                                count = 0;
                            }
                        }
                    }
                    _CopyString.AppendLine();
                    _CopyString.Append(aName);
                    _CopyString.Append("\t");
                    //用指定的列班
                    foreach (var aSqlColumn in mCopyColumn)
                    {
                        _CopyString.Append(FormatCopiedValue(aSqlColumn, item));
                        _CopyString.Append("\t");
                    }
                }

                return _CopyString;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                return _CopyString;
            }
        }
        /// <summary>
        /// Some columns are turned into readable text. ImportInventory -1 becomes "未知", and other
        /// numbers are grouped by thousands; with this format string, 0 comes out as an empty
        /// string. Status goes through GetPauseDesc. OpenStatus 0, 1 and 2 map to their labels, and
        /// any other value shows as "未公开". LocalStatus shows the remark from GetFinanceStateDesc.
        /// All other columns use their raw ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string FormatCopiedValue(SqlColumn aSqlColumn, DataReaderItem drLine)
        {

            //特殊格式化的列
            switch (aSqlColumn.Name)
            {
                case "ImportInventory":
                    {
                        double dImportInventory = Prilarix.Common.MyConvert.ToDouble(drLine[aSqlColumn.Name]);
                        if (dImportInventory == -1)
                        {
                            return "未知";
                        }
                        return dImportInventory.ToString("###,###,###,###,###");
                    }
                case "Status":
                    {
                        return QuaveNor.CommonTypeManager.GetPauseDesc(drLine[aSqlColumn.Name]);
                    }
                case "OpenStatus":
                    {
                        switch (drLine[aSqlColumn.Name].ToString())
                        {
                            case "0":
                                {
                                    return "未公开";
                                }
                            case "1":
                                {
                                    return "已公开";
                                }
                            case "2":
                                {
                                    return "待公开";
                                }
                            default:
                                {
                                    return "未公开";

                                }
                        }
                    }
                case "LocalStatus":
                    {
                        GetCommonType.GetFinanceStateDesc(drLine[aSqlColumn.Name], out string finRemark);
                        return finRemark;
                    }
            }

            return drLine[aSqlColumn.Name].ToString();
        }
    }
}
