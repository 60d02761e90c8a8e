using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using Microsoft.Win32;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    // Button_Export_Click, moved word for word from PlanControl.InitEvents.cs: another version of the plan
    // export on another data layer (Bll.Entities.PlanList.BPlan, Column.Col, Sem.DB.Query/ExecuteReader,
    // CsvHelper's old CsvConfiguration). Left out; the built export is Common/ExportHelpers.Export, which
    // PlanControl.Members.cs's Button_Export_Click hands on to.
    public partial class PlanControl
    {
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int Count = PlanEdit_GetSelectedCount();
                // Export needs at least one selected row. With none, the user is told and nothing
                // is written.
                if (Count == 0)
                {
                    MessageBox.Show("请先选择需导出的选项!", "提示", MessageBoxButton.OK);
                    return;
                }

                // Tracking is sent only after the empty-selection check, so cancelled or empty
                // exports are never counted.
                TrackingManager.ClickAsync(ETrackCode.OpClick, 1012000, "计划导出", this.JwDataGrid_Plan.CallerPath);
                // The dialog opens in the last export folder, and the chosen folder is saved back
                // as the new default. The default name gets a number so existing files are not
                // suggested.
                string _TargetFilePath = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;

                SaveFileDialog _SaveFileDialog = new SaveFileDialog();
                _SaveFileDialog.InitialDirectory = _TargetFilePath;
                _SaveFileDialog.FileName = FileHelper.FileAttachNum_FileName(_TargetFilePath, "计划", "csv");
                _SaveFileDialog.DefaultExt = "csv";
                _SaveFileDialog.Filter = "Csv表格|*.csv";
                _SaveFileDialog.RestoreDirectory = true;
                if (_SaveFileDialog.ShowDialog() == false)
                {
                    return;
                }

                FileInfo exFile = new FileInfo(_SaveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(exFile.DirectoryName);
                _FileName = _SaveFileDialog.FileName;

                var _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> _JwColumns = JwDataGrid_Plan.GetJwColumns();
                // Without grid columns there is nothing to export. This return is silent.
                if (_JwColumns == null || _JwColumns.Count <= 0)
                {
                    return;
                }

                foreach (ExGridDataColumn _Column in _JwColumns)
                {
                    // Casting Visibility to byte and comparing with 0 keeps only columns whose
                    // Visibility is Visible, the first WPF Visibility value. Hidden and Collapsed
                    // columns are left out, and so are the Tag and LocalStatus columns, whatever
                    // their case.
                    if ((byte)_Column.Visibility == 0 &&
                        !_Column.Column.Name.ToLower().Equals(Sem.PlanEditor.Tag.Name.ToLower()) &&
                        !_Column.Column.Name.ToLower().Equals(Sem.PlanEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(_Column);
                    }
                }
                var _title = "计划";
                // The export body runs inside RecordCustomExportControl. The callback reports
                // progress as (percent, rows written so far). Failures inside it are shown to the
                // user and logged here, so they never reach the outer catch.
                RecordCustomExportControl.Show(_title, "导出", (_customProgress) =>
                      {
                          try
                          {
                              // First pass only counts plan ids: full PlanIds plus HalfPlanIds for
                              // each account. This total is the denominator for the progress
                              // percentage. Accounts with no ids are skipped, so they add nothing.
                              // For example, 3000 + 1000 ids across two accounts gives
                              // _AccountCount = 4000.
                              long _AccountCount = 0;
                              foreach (var _LeftTree in SelectTreeItems)
                              {
                                  var _PlanIdList = new List<long>();
                                  var _TempPlanIdCount = 0;
                                  if (_LeftTree.PlanIds != null && _LeftTree.PlanIds.Count > 0)
                                  {
                                      _PlanIdList.AddRange(_LeftTree.PlanIds);
                                      _TempPlanIdCount += _LeftTree.PlanIds.Count;
                                  }
                                  if (_LeftTree.HalfPlanIds != null && _LeftTree.HalfPlanIds.Count > 0)
                                  {
                                      _PlanIdList.AddRange(_LeftTree.HalfPlanIds);
                                      _TempPlanIdCount += _LeftTree.HalfPlanIds.Count;
                                  }
                                  if (_PlanIdList == null || _PlanIdList.Count <= 0)
                                  {
                                      continue;
                                  }
                                  _AccountCount += _TempPlanIdCount;
                              }

                              int _DataCount = 0, _PagedCount = 0;
                              // The file is overwritten, not appended, and written as UTF-8. Every
                              // field is quoted, so names that contain commas stay in one cell.
                              using (StreamWriter _Writer = new StreamWriter(_FileName, false, Encoding.UTF8))
                              using (CsvWriter _CsvWriter = new CsvWriter(_Writer, new CsvConfiguration()
                              {
                                  Delimiter = ",",
                                  QuoteAllFields = true,
                                  HasHeaderRecord = true,
                                  Encoding = Encoding.UTF8,
                              }))
                              {
                                  // The header row is written by hand: status, account id, then
                                  // each column from index 8 of _ColumnsList onward. Each data row
                                  // below must follow the same order and the same start index, or
                                  // values will land under the wrong headers.
                                  _CsvWriter.Configuration.HasHeaderRecord = true;
                                  _CsvWriter.WriteField(Prilarix.Editor.BaiduSEM.Bll.Entities.PlanList.BPlan.Status.Col);
                                  _CsvWriter.WriteField(Sem.PlanList.AccountId.Col.Name);
                                  int _ColCount = 8;
                                  for (int m = 8; m < _ColumnsList.Count; ++m)
                                  {
                                      // The TgType column takes two header cells, its own name and
                                      // the same name with the suffix "描述". Every data row must
                                      // also write two cells for it. The "API " prefix is removed
                                      // from every header name.
                                      if (_ColumnsList[m].Column.Column.Col.Equals(PlanList.BPlan.TgType.Col))
                                      {
                                          _CsvWriter.WriteField(_ColumnsList[m].Column.Column.Col.Name.Replace("API ", ""));
                                          _CsvWriter.WriteField(_ColumnsList[m].Column.Column.Col.Name.Replace("API ", "") + "描述");
                                          _ColCount = _ColCount + 2;
                                      }
                                      else
                                      {
                                          _CsvWriter.WriteField(_ColumnsList[m].Column.Column.Col.Name.Replace("API ", ""));
                                          _ColCount = _ColCount + 1;
                                      }

                                  }
                                  _CsvWriter.NextRecord();

                                  // Plan ids are queried in pages of 2000 so each IN-list stays
                                  // bounded. _Count spans every account and drives the percentage.
                                  int _Count = 0, _PageSize = 2000;
                                  foreach (var _LeftTree in SelectTreeItems)
                                  {
                                      var _PlanIdList = new List<long>();
                                      if (_LeftTree.PlanIds != null && _LeftTree.PlanIds.Count > 0)
                                      {
                                          _PlanIdList.AddRange(_LeftTree.PlanIds);
                                      }
                                      if (_LeftTree.HalfPlanIds != null && _LeftTree.HalfPlanIds.Count > 0)
                                      {
                                          _PlanIdList.AddRange(_LeftTree.HalfPlanIds);
                                      }
                                      if (_PlanIdList == null || _PlanIdList.Count <= 0)
                                      {
                                          continue;
                                      }

                                      // This list of pages and the page count below must agree.
                                      // For example, 4500 ids gives Ceiling(4500 / 2000) = 3 pages
                                      // of 2000, 2000 and 500.
                                      var _PlanList = _PlanIdList.Split(_PageSize);
                                      Command _Command = Sem.PlanList.Select(Prilarix.Editor.BaiduSEM.Bll.BPlan.DisplayColumn.Values.ToArray());
                                      _Command.InnerJoin(Sem.PlanList, Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                                      _Command.LeftJoin(Sem.PlanList, Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
                                      _Command.LeftJoin(Sem.PlanList, Sem.PlanReportConvertStatis, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanReportConvertStatis.PlanId));

                                      _PagedCount = (int)Math.Ceiling(Convert.ToDouble(_PlanIdList.Count) / _PageSize);
                                      for (int i = 0; i < _PagedCount; i++)
                                      {
                                          // Each page is limited to this account and this page's
                                          // ids. The grid's current filter, saved in _lastCondition by
                                          // GetSearchIndexs, is then ANDed in, so the export
                                          // matches what the grid shows. If the grid has never
                                          // loaded, _lastCondition is unset here.
                                          WhereBuilder _WhereBuilder = Sem.PlanList.AccountId.Col == _LeftTree.accId && Sem.PlanList.PlanId == _PlanList[i].ToArray();
                                          if (_lastCondition.Where != null)
                                          {
                                              _WhereBuilder.And(_lastCondition.Where);
                                          }
                                          _Command.Where = _WhereBuilder;

                                          // The first query only tests whether the page has rows.
                                          // A page with none is skipped before a reader is opened,
                                          // and its progress report is skipped too.
                                          DataTable _Row = Sem.DB.Query(_Command);
                                          if (_Row == null || _Row.Rows.Count <= 0)
                                          {
                                              continue;
                                          }

                                          using (var _DataReader = Sem.DB.ExecuteReader(_Command))
                                          {
                                              while (_DataReader.Read())
                                              {
                                                  _DataCount++;
                                                  _Count++;
                                                  // One array slot per header cell, filled in the same
                                                  // order as the header row. A null reader value
                                                  // becomes an empty string.
                                                  int _ColCount_Temp = _ColCount;
                                                  object[] _NewColValues = new object[_ColCount_Temp];
                                                  int _Index_NewColValue = 0;

                                                  _NewColValues[_Index_NewColValue] = _DataReader[Prilarix.Editor.BaiduSEM.Bll.Entities.PlanList.BPlan.Status.Col] == null ? "" : _DataReader[Prilarix.Editor.BaiduSEM.Bll.Entities.PlanList.BPlan.Status.Col];
                                                  _NewColValues[++_Index_NewColValue] = _DataReader[Sem.PlanList.AccountId.Col.Column] == null ? "" : _DataReader[Sem.PlanList.AccountId.Col.Column];
                                                  for (int m = 8; m < _ColumnsList.Count; m++)
                                                  {
                                                      object _NewColValue = _DataReader[_ColumnsList[m].Column.Column] == null ? "" : _DataReader[_ColumnsList[m].Column.Column];
                                                      if (_ColumnsList[m].Column.Column.Col.Equals(PlanList.BPlan.TgType.Col))
                                                      {
                                                          _NewColValues[++_Index_NewColValue] = _NewColValue.ToString().Replace("API ", "");
                                                          // The second TgType cell holds the "_Name" lookup
                                                          // column. If the code is null or "0", it holds "--"
                                                          // instead.
                                                          _NewColValue = _NewColValue == null || _NewColValue.ToString().Equals("0") ? "--" : _DataReader[Prilarix.Editor.BaiduSEM.Bll.Entities.PlanList.BPlan.TgType.Col + "_Name"];
                                                          _NewColValues[++_Index_NewColValue] = _NewColValue.ToString().Replace("API ", "");
                                                      }
                                                      else
                                                      {
                                                          _NewColValues[++_Index_NewColValue] = _NewColValue.ToString().Replace("API ", "");
                                                      }
                                                  }

                                                  for (int q = 0; q < _NewColValues.Length; q++)
                                                  {
                                                      _CsvWriter.WriteField(_NewColValues[q] == null ? "" : _NewColValues[q].ToString());
                                                  }
                                                  _CsvWriter.NextRecord();
                                              }
                                          }
                                          // Percent = rows written / total selected ids * 100,
                                          // truncated. For example, 1000 of 4000 gives 25.
                                          // Filtered-out ids are never written, so the value can
                                          // end below 100.
                                          _customProgress((int)(((double)_Count / (double)_AccountCount) * 100), _DataCount);
                                      }
                                      // After each account, progress is reported once more so that
                                      // accounts whose pages were all empty still refresh the
                                      // display.
                                      _customProgress((int)(((double)_Count / (double)_AccountCount) * 100), _DataCount);
                                  }
                                  // Flushing before the using blocks close makes sure the last
                                  // buffered rows reach the file.
                                  if (_Writer != null)
                                  {
                                      _Writer.Flush();
                                  }
                              }
                          }
                          catch (Exception ex)
                          {
                              MessageBox.Show("导出失败!请联系管理员!" + ex.Message, "提示", MessageBoxButton.OK);
                              LogMethods.WriteError("计划导出线程", ex);
                          }
                      }, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划导出", ex);
            }
        }
    }
}
