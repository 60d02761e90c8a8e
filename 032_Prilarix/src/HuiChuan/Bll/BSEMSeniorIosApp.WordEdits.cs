using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The per-row word and URL edits, the parameter lookups and the backup insert that the .EditWorkers/.WordWorkers runners call,
    // moved word for word from BSEMSeniorIosApp.BatchEdits.cs, whose entry points stand on another version's data API
    // (CommandArrayTask, SEMSeniorIosAppId, Persist, LocalOperateHelper) and stay out (README).
    public partial class BSEMSeniorIosApp
    {

        #region 批量编辑参数
        /// <summary>
        /// 批量编辑通用修改，更新对应的参数
        /// </summary>
        /// <param name="aId">当前修改内容ID</param>
        /// <param name="aMLocalStatus">原始本地状态数据</param>
        /// <param name="aItem">原始数据</param>
        /// <param name="aWordCommonEditModel">批量编辑的Model</param>
        /// <param name="aParameterArray">原始数据参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyCommonEdit(long aId, string aMLocalStatus, DataReaderItem aItem,
          WordCommonEditModel aWordCommonEditModel, ref ParameterArray aParameterArray)
        {
            bool _HasChange = true;
            try
            {
                string _returnLocalStatus = null;
                // The stored local status JSON is parsed once per entry. Each edited column then
                // replaces or merges its own entry via GetLocalStatusModel, so statuses for
                // untouched columns are carried over unchanged.
                List<LocalStatusModel> _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aMLocalStatus);

                bool IsColumnChange = false;
                for (int i = 0; i < aWordCommonEditModel.Columns.Count; i++)
                {
                    Data.V3.Column _Column = aWordCommonEditModel.Columns[i].Column;
                    string _ColumnName = _Column.Name;
                    string _LowerName = _ColumnName.ToLower();
                    // The two lookup names select the link-style columns, which go through the
                    // Http variant of the common edit and store the helper's NewValue. All other
                    // columns store CommonString verbatim. The lookups must be lowercase, because
                    // the name is lowered before it is compared.
                    if (_LowerName == StringResources.StringLookup.GetMessage(3716) || _LowerName == StringResources.StringLookup.GetMessage(2116))
                    {
                        if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[_ColumnName]))
                        {
                            //进行下一次循环
                            continue;
                        }
                        //检验url是否符合要求
                        WordEditResult _Result = WordEditHelper.WordEditCommonHttp((string)aItem[_ColumnName], aWordCommonEditModel.CommonString);
                        if (!_Result.Result)
                        {
                            //进行下一次循环
                            continue;
                        }
                        aParameterArray.Add(_Column, _Result.NewValue);
                        _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                            SEMSeniorIosAppValid.ValidColumn(_Column, _Result.NewValue, aId),
                               _LocalStatusModels, _ColumnName);
                        // _HasChange is never reassigned, so this simply marks that at least one
                        // column produced a value. Whether that value passed validation is
                        // recorded only in the local status, not in this flag.
                        IsColumnChange |= _HasChange;
                    }
                    else
                    {
                        if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[_ColumnName]))
                        {
                            //进行下一次循环
                            continue;
                        }
                        if (!WordEditHelper.WordEditCommon((string)aItem[_ColumnName], aWordCommonEditModel.CommonString).Result)
                        {
                            //进行下一次循环
                            continue;
                        }
                        aParameterArray.Add(_Column, aWordCommonEditModel.CommonString);
                        _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                            SEMSeniorIosAppValid.ValidColumn(_Column, aWordCommonEditModel.CommonString, aId),
                               _LocalStatusModels, _ColumnName);
                        IsColumnChange |= _HasChange;
                    }
                }

                //列值不相同才更新
                if (!IsColumnChange)
                {
                    return IsColumnChange;
                }

                _returnLocalStatus = MyJson.SerializeObject(_LocalStatusModels);

                aParameterArray.Add(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, _returnLocalStatus);
                return IsColumnChange;
            }
            catch (Exception ex)
            {
                // Any failure, such as malformed status JSON or a non-string column value,
                // abandons the whole entry. Parameters already added before the exception stay in
                // aParameterArray and are still written by the caller, because the caller checks
                // only Count and ignores this return value.
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑删除，更新对应的参数
        /// </summary>
        /// <param name="aMLocalStatus">原始本地状态数据</param>
        /// <param name="aItem">原始数据</param>
        /// <param name="aWordDeleteEditModel">批量编辑的Model</param>
        /// <param name="aParameterArray">原始数据参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyDeleteEdit(string aMLocalStatus, DataReaderItem aItem,
          WordDeleteEditModel aWordDeleteEditModel, ref ParameterArray aParameterArray)
        {
            bool _HasChange = true;
            try
            {
                string _returnLocalStatus = null;
                List<LocalStatusModel> _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aMLocalStatus);

                bool IsColumnChange = false;
                for (int i = 0; i < aWordDeleteEditModel.Columns.Count; i++)
                {
                    Data.V3.Column _Column = aWordDeleteEditModel.Columns[i].Column;
                    string _ColumnName = _Column.Name;
                    switch (_ColumnName.ToLower())
                    {
                        default:
                            {
                                // Delete clears a column to an empty string and skips columns that
                                // are already empty. Because of that, rerunning a delete on the
                                // same entries writes nothing. There is no IsSkipNull option here;
                                // empty values are always skipped.
                                if (string.IsNullOrEmpty((string)aItem[_ColumnName]))
                                {
                                    //进行下一次循环
                                    continue;
                                }
                                aParameterArray.Add(_Column, string.Empty);
                                _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                                    SEMSeniorIosAppValid.ValidColumn(_Column, string.Empty, null),
                                       _LocalStatusModels, _ColumnName);
                                IsColumnChange |= _HasChange;
                            }
                            break;
                    }
                }

                //列值不相同才更新
                if (!IsColumnChange)
                {
                    return IsColumnChange;
                }

                _returnLocalStatus = MyJson.SerializeObject(_LocalStatusModels);

                aParameterArray.Add(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, _returnLocalStatus);
                return IsColumnChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑替换，更新对应的参数
        /// </summary>
        /// <param name="aId">当前修改内容ID</param>
        /// <param name="aMLocalStatus">原始本地状态数据</param>
        /// <param name="aItem">原始数据</param>
        /// <param name="aWordReplaceEditModel">批量编辑的Model</param>
        /// <param name="aRegex">查找的正则</param>
        /// <param name="aParameterArray">原始数据参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyReplaceEdit(long aId, string aMLocalStatus, DataReaderItem aItem,
          WordReplaceEditModel aWordReplaceEditModel, Regex aRegex, ref ParameterArray aParameterArray)
        {
            bool _HasChange = true;
            try
            {
                string _returnLocalStatus = null;
                List<LocalStatusModel> _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aMLocalStatus);

                bool IsColumnChange = false;
                for (int i = 0; i < aWordReplaceEditModel.Columns.Count; i++)
                {
                    Data.V3.Column _Column = aWordReplaceEditModel.Columns[i].Column;
                    string _ColumnName = _Column.Name;
                    switch (_ColumnName.ToLower())
                    {
                        // Same column routing as in ApplyCommonEdit: the two lookup names use the
                        // Http replace helper, and every other column uses the plain replace with
                        // the same precompiled regex.
                        case var col when col == StringResources.StringLookup.GetMessage(3716) || col == StringResources.StringLookup.GetMessage(2116):
                            {
                                //检验url是否符合要求
                                WordEditResult _Result = WordEditHelper.WordEditReplaceHttp((string)aItem[_ColumnName], aWordReplaceEditModel.ReplaceString, aRegex);
                                if (!_Result.Result)
                                {
                                    //进行下一次循环
                                    continue;
                                }
                                aParameterArray.Add(_Column, _Result.NewValue);
                                _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                                   SEMSeniorIosAppValid.ValidColumn(_Column, _Result.NewValue, aId),
                                   _LocalStatusModels, _ColumnName);
                                IsColumnChange |= _HasChange;
                            }
                            break;
                        default:
                            {
                                WordEditResult _Result = WordEditHelper.WordEditReplace((string)aItem[_ColumnName], aWordReplaceEditModel.ReplaceString, aRegex);
                                if (!_Result.Result)
                                {
                                    //进行下一次循环
                                    continue;
                                }
                                aParameterArray.Add(_Column, _Result.NewValue);
                                _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                                    SEMSeniorIosAppValid.ValidColumn(_Column, _Result.NewValue, aId),
                                       _LocalStatusModels, _ColumnName);
                                IsColumnChange |= _HasChange;
                            }
                            break;
                    }
                }

                //列值不相同才更新
                if (!IsColumnChange)
                {
                    return IsColumnChange;
                }

                _returnLocalStatus = MyJson.SerializeObject(_LocalStatusModels);

                aParameterArray.Add(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, _returnLocalStatus);
                return IsColumnChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑插入，更新对应的参数
        /// </summary>
        /// <param name="aId">当前修改内容ID</param>
        /// <param name="aMLocalStatus">原始本地状态数据</param>
        /// <param name="aItem">原始数据</param>
        /// <param name="aWordInsertEditModel">批量编辑的Model</param>
        /// <param name="aParameterArray">原始数据参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyInsertEdit(long aId, string aMLocalStatus, DataReaderItem aItem,
          WordInsertEditModel aWordInsertEditModel, ref ParameterArray aParameterArray)
        {
            bool _HasChange = true;
            try
            {
                string _returnLocalStatus = null;
                List<LocalStatusModel> _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aMLocalStatus);

                bool IsColumnChange = false;
                for (int i = 0; i < aWordInsertEditModel.Columns.Count; i++)
                {
                    Data.V3.Column _Column = aWordInsertEditModel.Columns[i].Column;
                    string _ColumnName = _Column.Name;
                    switch (_ColumnName.ToLower())
                    {
                        // Link columns use the Http insert helper. Post is passed through
                        // unchanged to both helpers to choose where InsertString goes.
                        case var col when col == StringResources.StringLookup.GetMessage(3716) || col == StringResources.StringLookup.GetMessage(2116):
                            {
                                if (aWordInsertEditModel.IsSkipNull)
                                {
                                    if (string.IsNullOrEmpty((string)aItem[_ColumnName]))
                                    {
                                        //进行下一次循环
                                        continue;
                                    }
                                }
                                //检验url是否符合要求
                                WordEditResult _Result = WordEditHelper.WordEditInsertHttp((string)aItem[_ColumnName],
                                    aWordInsertEditModel.InsertString, aWordInsertEditModel.Post);
                                if (!_Result.Result)
                                {
                                    //进行下一次循环
                                    continue;
                                }
                                aParameterArray.Add(_Column, _Result.NewValue);
                                _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                                  SEMSeniorIosAppValid.ValidColumn(_Column, _Result.NewValue, aId),
                                     _LocalStatusModels, _ColumnName);
                                // This assigns rather than ORs, unlike the other Apply methods.
                                // Because _HasChange is always true, the outcome is the same: any
                                // accepted column sets the flag, and a later skipped column never
                                // clears it.
                                IsColumnChange = _HasChange;
                            }
                            break;
                        default:
                            {
                                if (aWordInsertEditModel.IsSkipNull)
                                {
                                    if (string.IsNullOrEmpty((string)aItem[_ColumnName]))
                                    {
                                        //进行下一次循环
                                        continue;
                                    }
                                }
                                WordEditResult _Result = WordEditHelper.WordEditInsert((string)aItem[_ColumnName],
                                    aWordInsertEditModel.InsertString, aWordInsertEditModel.Post);
                                if (!_Result.Result)
                                {
                                    //进行下一次循环
                                    continue;
                                }
                                aParameterArray.Add(_Column, _Result.NewValue);
                                _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                                    SEMSeniorIosAppValid.ValidColumn(_Column, _Result.NewValue, aId),
                                       _LocalStatusModels, _ColumnName);
                                // This has the same assignment form as the URL branch. Because
                                // _HasChange is constant true, the flag can only go from false to
                                // true within the loop.
                                IsColumnChange = _HasChange;
                            }
                            break;
                    }
                }

                //列值不相同才更新
                if (!IsColumnChange)
                {
                    return IsColumnChange;
                }

                _returnLocalStatus = MyJson.SerializeObject(_LocalStatusModels);

                aParameterArray.Add(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, _returnLocalStatus);
                return IsColumnChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑Url，更新对应的参数
        /// </summary>
        /// <param name="aId">当前修改内容ID</param>
        /// <param name="aMLocalStatus">原始本地状态数据</param>
        /// <param name="aItem">原始数据</param>
        /// <param name="aModel">批量编辑的Model</param>
        /// <param name="aParameterArray">原始数据参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long aId, string aMLocalStatus, DataReaderItem aItem,
          URLEditModel aModel, ref ParameterArray aParameterArray)
        {
            bool _HasChange = true;
            try
            {
                bool IsColumnChange = false;
                List<LocalStatusModel> _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aMLocalStatus);
                string _returnLocalStatus = null;
                foreach (var Column in aModel.Columns)
                {
                    Data.V3.Column _Column = Column.Column;
                    string _ColumnName = _Column.Name;
                    // Only the column whose lowered name equals lookup 4506 goes through URLEdit.
                    // Every other selected column goes through URLEditHttp. The comparison is
                    // against a lowered name, so the lookup text must itself be lowercase to ever
                    // match.
                    if (_ColumnName.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        if (aModel.IsSkipNull)
                        {
                            if (string.IsNullOrEmpty((string)aItem[_ColumnName]))
                            {
                                //进行下一次循环
                                continue;
                            }
                        }
                        URLEditResult _Result = URLEditHelper.URLEdit((string)aItem[_ColumnName], aModel);
                        // A column is only written when the helper succeeds and the new text
                        // differs from the stored text. Because of this, rerunning the same URL
                        // edit adds no parameters and produces no database write for that entry.
                        if (!_Result.Result || _Result.NewValue.Equals((string)aItem[_ColumnName]))
                        {
                            //进行下一次循环
                            continue;
                        }
                        IsColumnChange |= _HasChange;

                        aParameterArray.Add(_Column, _Result.NewValue);
                        _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                               SEMSeniorIosAppValid.ValidColumn(_Column, _Result.NewValue, aId),
                                _LocalStatusModels, _ColumnName);
                    }
                    else
                    {
                        if (aModel.IsSkipNull)
                        {
                            if (string.IsNullOrEmpty((string)aItem[_ColumnName]))
                            {
                                //进行下一次循环
                                continue;
                            }
                        }
                        URLEditResult _Result = URLEditHelper.URLEditHttp((string)aItem[_ColumnName], aModel);
                        // This has the same no-op guard as the branch above. If _Result.Result is
                        // true, NewValue must be non-null, or Equals throws and the whole entry is
                        // abandoned by the catch below.
                        if (!_Result.Result || _Result.NewValue.Equals((string)aItem[_ColumnName]))
                        {
                            //进行下一次循环
                            continue;
                        }
                        IsColumnChange |= _HasChange;

                        aParameterArray.Add(_Column, _Result.NewValue);
                        _LocalStatusModels = ValidCommon.GetLocalStatusModel(
                                 SEMSeniorIosAppValid.ValidColumn(_Column, _Result.NewValue, aId),
                                        _LocalStatusModels, _ColumnName);
                    }
                }

                //列值不相同才更新
                if (!IsColumnChange)
                {
                    return IsColumnChange;
                }

                _returnLocalStatus = MyJson.SerializeObject(_LocalStatusModels);

                aParameterArray.Add(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, _returnLocalStatus);
                return IsColumnChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 获取list列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValue(string aStr, ParameterArray aCommandArrary)
        {
            string _string = aStr;
            // Parameter order 13 is the column this helper reads. When the array holds such a
            // parameter, its first value overrides aStr.
            var _Parameter = aCommandArrary.ToArray().Find(item => item.Order == 13);
            if (_Parameter != null)
            {
                _string = _Parameter.Values[0].ToString();
            }
            // The two placeholder texts for the best-matching landing page are turned into an
            // empty string, so they are never treated as a real value.
            if (_string.Equals(BusinessResources.与创意最匹配落地页_没有任何使用) ||
                _string.Equals(BusinessResources.与创意最匹配落地页_没有提交成功))
            {
                _string = string.Empty;
            }
            return _string;
        }
        /// <summary>
        /// 列处理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Data.V3.SqlColumn> DistinctColumns(List<Data.V3.SqlColumn> aColumns)
        {
            List<Data.V3.SqlColumn> _Columns = new List<Data.V3.SqlColumn>();
            _Columns.AddRange(BaseColumns);
            foreach (var item in aColumns)
            {
                if (_Columns.Find(new Predicate<SqlColumn>((escicolumn) =>
                 item.Column.Name == escicolumn.Column.Name)) == null)
                {
                    _Columns.Add(item);
                }
            }
            // Every column from aColumns whose name is already present, whether in BaseColumns or
            // added earlier, is dropped, so the first occurrence of each name wins and BaseColumns
            // always come first. For example, base columns A and B plus requested B, C and C yield
            // A, B, C. The final Distinct only removes repeated references to the same object;
            // name-level duplicates are already filtered by the Find above.
            return _Columns.Distinct().ToList();
        }
        /// <summary>
        /// 获取column
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnParameterValue(string aValue, ParameterArray aCommandArrary, Data.V3.Column aColumn)
        {
            string _Value = aValue;
            // The match is by column name. When the array holds a parameter for aColumn, its first
            // value wins over aValue; otherwise aValue is returned unchanged.
            var _Parameter = aCommandArrary.ToArray().Find(item => item.Column.Name == aColumn.Name);
            if (_Parameter != null)
            {
                _Value = _Parameter.Values[0].ToString();
            }
            return _Value;
        }


        /// <summary>
        /// 写入修改前DB
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildInsertCommands(long aSelectID, List<Command> aCommandList, ParameterArray _CommandArray,
            DataReaderItem aItem,string aAppBundleId,string aAppDetailUrl, string aName)
        {
            // This uses the same merge as InsertAppEditorRecord, but the historical values come
            // from aItem instead of a database load. All three commands are appended to
            // aCommandList in the order editor row, tag, idea list.
            long ID = AddMaterialID.GetAddID(aSelectID, ELocalMateriayType.Idea);
            Parameter[] _histroyDataPara = SemHelpers.IosAppIdeaQueries.BuildEditorParameters(aItem, ID, null, null);
            List<Parameter> aCommandList2 = _CommandArray.ToArray().ToList();
            foreach (var aCommand in _histroyDataPara)
            {
                if (aCommandList2.Find(o => o.Equals(aCommand)) == null)
                {
                    aCommandList2.Add(aCommand);
                }
            }
            //DB
            aCommandList.Add(HuiChuan.SEMSeniorIosAppEditor.Insert(aCommandList2.ToArray()));

            //首次创建拉词记录Tag关联
            aCommandList.Add(SemHelpers.IosAppIdeaQueries.BuildInsertTag(ID, aItem, ETagType.Add, aName));

            //写入想法表
            aCommandList.Add(BSEMIdeaList.InsertCommand(ID, aItem, aAppBundleId));
        }
    }

    // ImportResources/BusinessResources (the word edits above): the log text of a swallowed edit error and the two
    // placeholder texts of the best-matching landing page that GetParameterValue blanks. Values chosen: no text is
    // shown in the code; each resource's own name.
    internal static class ImportResources
    {
        internal const string 防止忽略错误_写入日志 = nameof(防止忽略错误_写入日志);
    }

    internal static class BusinessResources
    {
        internal const string 与创意最匹配落地页_没有任何使用 = nameof(与创意最匹配落地页_没有任何使用), 与创意最匹配落地页_没有提交成功 = nameof(与创意最匹配落地页_没有提交成功);
    }
}
