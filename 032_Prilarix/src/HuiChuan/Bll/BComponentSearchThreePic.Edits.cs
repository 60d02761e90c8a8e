using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using ComponentSearchThreePicValid = Prilarix.LanmeNia.Valid.ComponentSearchThreePicValid;

    // The 033 three-picture screen's restore, copy, edit and bind entry points: Restore starts the family's .PendingWorker BatchState
    // per chunk, in the form of BComponentShortChain.Screen's; Copy with FormatColumnValue moved word for word from
    // BComponentSearchThreePic.cs, UpdateBindType from .EditorData (both stay out, README).
    public partial class BComponentSearchThreePic
    {
        /// <summary>Restores the rows: added rows are deleted, edited ones refreshed from the online copy (.PendingWorker BatchState per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            BatchState _Worker = new BatchState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.ProcessPendingComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件还原出错", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>
        /// Builds tab-separated text with one line per component. Each line starts with a line
        /// break, then the account name, a tab, and each mCopyColumn value followed by a tab. The
        /// text therefore begins with an empty line and every line ends in a tab.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder _StringBuilder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _StringBuilder;
                DBIndex _DBIndex = DBKeyHelper.GetDBIndex(acc);
                Command _Select = ComponentSeacherThreePicEditor.Select(mCopyColumn.ToArray());
                _Select.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == list.ToArray();
                DataReader _DataReader = _Select.ExecuteDataReader(_DBIndex);
                // If no configured account matches, the name is null and Append adds nothing. The
                // line then starts with the tab.
                string _AccName = AppConfig.AccountList.Find(_Item => _Item.AccOpenId1 == acc)?.AName;
                // This is a counter of rows not yet reported to the progress bar, despite its
                // name. It is flushed each time it reaches AppConfig.LargeTaskCount.
                int _Lock = 0;
                foreach (var _DataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return _StringBuilder;
                        }
                        else
                        {
                            System.Threading.Interlocked.Increment(ref _Lock);
                            if (_Lock >= AppConfig.LargeTaskCount)
                            {
                                lock (SyncRoot)
                                {
                                    int _Value = MyConvert.ToInt(aProgress.Value, 0);
                                    _Value += _Lock;
                                    aProgress.SetValue(_Value);
                                    _Lock = 0;
                                }
                            }
                        }
                    }
                    _StringBuilder.AppendLine();
                    _StringBuilder.Append(_AccName);
                    _StringBuilder.Append("\t");
                    foreach (var ss in mCopyColumn)
                    {
                        _StringBuilder.Append(FormatColumnValue(ss, _DataReaderItem));
                        _StringBuilder.Append("\t");
                    }

                }
                return _StringBuilder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件复制出错", ex);
                return _StringBuilder;
            }
        }

        /// <summary>
        /// Turns one stored value into the text shown to the user. Ids are written raw, bids and
        /// flags become readable words, and anything else uses ToString.
        /// </summary>
        private static string FormatColumnValue(SqlColumn aColumn, DataReaderItem _DataReaderItem)
        {
            switch (aColumn.Name)
            {
                case "ComponentID":
                case "CreativeID":
                case "adgroupid":
                case "planid":
                case "componenttype":
                case "subsite":
                case "blockId":
                    return _DataReaderItem[aColumn.Name].ToString();
                case "adgroup_cpc_bid":
                case "creative_cpc_bid":
                case "scheme2_bid":
                case "tagcpcbid":
                    // A bid of -1 means "leave unchanged". Other bids print with at most two
                    // decimals, so 1.5 gives "1.5" and 2.0 gives "2". A value that does not parse
                    // falls back to 0 and prints "0".
                    double _double = MyConvert.ToDouble((string)_DataReaderItem[aColumn.Name], 0);
                    if (_double == -1)
                        return "不修改";
                    else
                        return _double.ToString("0.##");

                case "adgroup_pause":
                case "creative_pause":
                case "scheme2_pause":
                case "PriceStatus":
                case "UnitPriceStatus":
                case "TagPriceStatus":
                    return CommonTypeManager.GetPauseDesc(_DataReaderItem[aColumn.Name]);
                case "BindStatus":
                    // Only "1" maps to "否". Both "0" and any other value map to "是".
                    if (_DataReaderItem[aColumn.Name].ToString() == "0")
                        return "是";
                    else if (_DataReaderItem[aColumn.Name].ToString() == "1")
                        return "否";
                    else
                        return "是";
                case "Occupation":
                    // Only "1" maps to "个人". Both "0" and any other value map to "商户".
                    if (_DataReaderItem[aColumn.Name].ToString() == "0")
                        return "商户";
                    else if (_DataReaderItem[aColumn.Name].ToString() == "1")
                        return "个人";
                    else
                        return "商户";
                case "LocalStatus":
                    GetCommonType.GetFinanceStateDesc(_DataReaderItem[aColumn.Name], out string _LocalStatusStr);
                    return _LocalStatusStr;
                default:
                    return _DataReaderItem[aColumn.Name].ToString();
            }
        }

        #region 绑定


        /// <summary>
        /// 批量绑定
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var tListArray = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(tListArray, delegate (List<long> list)
                {
                    int _SubSuccessCount = 0;
                    foreach (long aSearchThreePicId in list)
                    {
                        try
                        {
                            // Both the bind level and the bind id string are written together, the
                            // same values for every id.
                            Command command = HuiChuan.ComponentSeacherThreePicEditor.Update(HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel.Assign((int)aBindLevel), HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings.Assign(aBindIDs));
                            command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == aSearchThreePicId.ToLong();
                            // Written before the cancel check, so the row that sees cancel is
                            // still updated but not counted.
                            command.ExecuteNonQuery(_Index);

                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel == true)
                                {
                                    break;
                                }
                                Interlocked.Increment(ref _SubSuccessCount);
                                aProgress.SetValue(_SubSuccessCount);
                            }
                        }
                        catch (Exception ex)
                        {
                            Diagnostics.AppLogger.Logger.Error(ex);
                        }
                    }
                    Interlocked.Add(ref _SuccessCount, _SubSuccessCount);
                });

                // A cancelled run reports zero even though some rows were already written.
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
                return 0;
            }

        }

        #endregion
    }
}
