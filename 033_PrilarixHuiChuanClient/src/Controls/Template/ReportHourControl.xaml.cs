using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Template.Controls;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using Prilarix.HuiChuan.Common;
using EDialogResult = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Template {
    public partial class ReportHourControl : MainControlContent, IComponentConnector {
        private List<ReportHourTempItem> _templateList = new List<ReportHourTempItem>();

        private Dictionary<long, string> _bindingAccounts;

        private JwDataGridCondition _lastCondition;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportHourControl() {
            InitializeComponent();
            InitControl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitControl() {
            Control_SeniorReport_ColumnSet.DateFrame_SelectRange.Visibility = Visibility.Collapsed;
            Control_SeniorReport_ColumnSet.CheckBox_Compare.Visibility = Visibility.Collapsed;

            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Delete.Click += Button_Delete_Click;
            RefreshList();
            JwDataGrid_Content.SearchWatermark = "搜索";
            JwDataGrid_Content.SearchUnique = "0FCF0576-67BA-40ED-B997-8C15AFAF7FC1" + 307;
            JwDataGrid_Content.ColumnHeaderChanged += OnColumnHeaderChanged;
            JwDataGrid_Content.LoadDataDelegate += LoadData;
            JwDataGrid_Content.TrackingFilterEvent += OnTrackingFilter;
            JwDataGrid_Content.TrackingSortChangedEvent += OnTrackingSortChanged;
            JwDataGrid_Content.TrackingTextSearchEvent += OnTrackingTextSearch;
            JwDataGrid_Content.ColumnHeaderWidthChanged += OnColumnHeaderWidthChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnHeaderWidthChanged() {
            ((Column_Template.CellTemplate.LoadContent() as StackPanel).Children[0]
             as JwTextBlock).Width = 10;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReportHourTempItem[] LoadData(JwDataGridCondition a) {
            if (null == a) return _templateList.ToArray();

            var list = new List<ReportHourTempItem>();
            if (string.IsNullOrEmpty(a.SearchText))
                list = new List<ReportHourTempItem>(_templateList);
            else
                list = new List<ReportHourTempItem>(_templateList.FindAll(b => b.TemplateName.Contains(a.SearchText)));

            switch (a.ConditionType) {
                case JwDataGridConditionType.Default:
                    return JwDataGrid_Content.GetAllDataList<ReportHourTempItem>().ToArray();
                case JwDataGridConditionType.PageLoad: {
                    foreach (var item in a.FilterList) {
                        var filter = item.Filter;
                        switch (filter.FilterTag.ToLower()) {
                            case "templatename": {
                                var filterItem = filter.FilterItem;
                                var modelList = new List<ReportHourTempItem>();
                                switch (filterItem.FilterSign) {
                                    case EFilterSign.IsContain:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.TemplateName.Contains(text)));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                    case EFilterSign.NotContain:
                                        foreach (var text in filterItem.TextList)
                                            list.RemoveAll(q => q.TemplateName.Contains(text));

                                        break;
                                    case EFilterSign.IsEqual:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.TemplateName == text));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                    case EFilterSign.NotEqual:
                                        foreach (var text in filterItem.TextList)
                                            list.RemoveAll(q => q.TemplateName == text);

                                        break;
                                    case EFilterSign.IsStartWith:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.TemplateName.StartsWith(text)));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                    case EFilterSign.IsEndWith:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.TemplateName.EndsWith(text)));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                }

                                break;
                            }
                            case "bindingaccount": {
                                var filterItem = filter.FilterItem;
                                var modelList = new List<ReportHourTempItem>();
                                switch (filterItem.FilterSign) {
                                    case EFilterSign.IsContain:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.BindingAccount.Contains(text)));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                    case EFilterSign.NotContain:
                                        foreach (var text in filterItem.TextList)
                                            list.RemoveAll(q => q.BindingAccount.Contains(text));

                                        break;
                                    case EFilterSign.IsEqual:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.BindingAccount == text));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                    case EFilterSign.NotEqual:
                                        foreach (var text in filterItem.TextList)
                                            list.RemoveAll(q => q.BindingAccount == text);

                                        break;
                                    case EFilterSign.IsStartWith:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.BindingAccount.StartsWith(text)));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                    case EFilterSign.IsEndWith:
                                        foreach (var text in filterItem.TextList)
                                            modelList.AddRange(
                                                list.FindAll(q => q.BindingAccount.EndsWith(text)));

                                        list = DistinctByTemplateName(modelList);
                                        break;
                                }

                                break;
                            }
                        }
                    }

                    break;
                }
            }

            _lastCondition = a;
            return list.ToArray();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnHeaderChanged() {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Delete_Click(object a, RoutedEventArgs b) {
            try {
                var list = GetTempSelected();
                if (list.Count < 1) {
                    ShellWindow.ShowMessageBox("请先选择数据", "提示", false);
                    return;
                }

                foreach (var text in list) SmartCreateManager.DeleteSmartCreateTemp(null, EDistributionLevel.ReportHour, text);

                RefreshList();
                JwDataGrid_Content.SetDataSource(LoadData(_lastCondition), JwDataGridConditionType.Refresh);
            }
            catch (Exception e) {
                baseLog.Error("ReportHourControl Button_Delete_Click() 异常：", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object a, RoutedEventArgs b) {
            try {
                if (!CommonCommand.IsActionAllow()) return;

                if (JwDataGrid_Content.SelectedCount == 0) {
                    ShellWindow.ShowMessageBox("请先选择数据", "提示", false);
                    return;
                }

                var listAll = ReportTempColumnConfig.GetReportHourTempByName(JwDataGrid_Content.GetSelectedKeysList());
                foreach (var item in listAll) {
                    var templateSmart = MyJson.SerializeObject(item);
                    SmartCreateManager.SaveSmartCreateTemp(null, EDistributionLevel.ReportHour, templateSmart, item.TemplateName);
                }

                RefreshList();
                JwDataGrid_Content.SetDataSource(LoadData(_lastCondition), JwDataGridConditionType.Refresh);
            }
            catch (Exception e) {
                baseLog.Error("vT4WIUcYSti  Button_Copy_Click() 异常：", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object a, RoutedEventArgs b) {
            try {
                if (!CommonCommand.IsActionAllow()) return;

                var reportTempColumnConfigControl = new ReportTempColumnConfig(true);
                reportTempColumnConfigControl.SetAccounts();
                ShellWindow.PopupShowDialog("新建汇川报表模版", reportTempColumnConfigControl, Window.GetWindow(this));
                RefreshList();
                JwDataGrid_Content.SetDataSource(LoadData(_lastCondition), JwDataGridConditionType.Refresh);
            }
            catch (Exception e) {
                baseLog.Error("ReportHourControl Button_More_Click() 异常：", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_Edit_Click(object a, RoutedEventArgs b) {
            try {
                if (!CommonCommand.IsActionAllow()) return;

                var jwButton = a as JwButton;
                var reportTempColumnConfigControl = new ReportTempColumnConfig(false, jwButton.Tag.ToString());
                ShellWindow.PopupShowDialog("修改汇川报表模版", reportTempColumnConfigControl, Window.GetWindow(this));
                RefreshList();
                JwDataGrid_Content.SetDataSource(LoadData(_lastCondition), JwDataGridConditionType.Refresh);
            }
            catch (Exception e) {
                baseLog.Error("ReportHourControl Btn_Edit_Click() 异常：", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_SetAccount_Click(object a, RoutedEventArgs b) {
            try {
                if (!CommonCommand.IsActionAllow()) return;

                var btn = a as JwButton;
                var model = ReportTempColumnConfig.GetReportHourTempByName(btn.Tag.ToString());
                var dictionary = MyJson.Deserialize<Dictionary<long, string>>(model.BindingAccount);
                _bindingAccounts = dictionary;
                ModuleTree.GetSelectedTrees += GetSelectedTrees;
                var setAccountModule = new SetAccountModule();
                if (dictionary != null && dictionary.Count > 0) setAccountModule.SetValue(_bindingAccounts);

                ShellWindow.PopupShowDialog("账户和关键词配置", setAccountModule, Window.GetWindow(this));
                if (EDialogResult.OK == setAccountModule.Result.State && setAccountModule.Result.Data != null) {
                    model.BindingAccount = MyJson.SerializeObject(setAccountModule.Result.Data);
                    var json = MyJson.SerializeObject(model);
                    SmartCreateManager.UpdateSmartCreateTemp(null, EDistributionLevel.ReportHour, json, model.TemplateName, model.TemplateName);
                }

                RefreshList();
                JwDataGrid_Content.SetDataSource(LoadData(_lastCondition), JwDataGridConditionType.Refresh);
            }
            catch (Exception e) {
                baseLog.Error("ReportHourControl Btn_SetAccount_Click() 异常：", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData() {
            JwDataGrid_Content.ToRefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Export_Click(object a, RoutedEventArgs b) {
            try {
                if (!CommonCommand.IsActionAllow()) return;

                GetSelectedCount();
                var selectedReportTemp = JwDataGrid_Content.GetSelectedDataList<ReportHourTempItem>();
                var createReport = new CreateReport();
                createReport.SetValue(selectedReportTemp);
                createReport.AccountListChanged += OnAccountListChanged;
                ShellWindow.PopupShowDialog("生成汇川报表", createReport, Window.GetWindow(this));
            }
            catch (Exception e) {
                baseLog.Error("ReportHourControl Button_Export_Click() 异常：", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAccountListChanged(List<string> a) {
            JwDataGrid_Content.SetSelectedNone();
            JwDataGrid_Content.SetSelectedKeys(a.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedCount() {
            return JwDataGrid_Content.SelectedCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetTempSelected() {
            var list = new List<string>();
            try {
                list = JwDataGrid_Content.GetSelectedKeysList();
            }
            catch (Exception e) {
                baseLog.Error("ReportHourControl GetTempSelected() 异常：", e);
            }

            return list;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrackingTextSearch(object a) {
            TrackingManager.ClickAsync(ETrackCode.GridEvent, 2001001L,
                TrackCodeManager.TID_ReportHourControl_Desc_01_GridTextSearch,
                "REPORTER_ReportHourControl_TrackingSortChangedEvent");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrackingSortChanged(object a) {
            var columnName = string.Empty;
            var jwDataGridColumnSort = a as JwDataGridColumnSort;
            if (null != jwDataGridColumnSort) columnName = jwDataGridColumnSort.ColumnSortName;

            TrackingManager.ClickAsync(ETrackCode.GridEvent, 2003001L,
                $"{TrackCodeManager.TID_ReportHourControl_Desc_01_GridSortChanged}:列名：{columnName}",
                "REPORTER_ReportHourControl_TrackingSortChangedEvent");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrackingFilter(object a) {
            var exGridDataColumn = a as ExGridDataColumn;
            if (null != exGridDataColumn)
                TrackingManager.ClickAsync(ETrackCode.GridEvent, 2002001L,
                    $"{TrackCodeManager.TID_ReportHourControl_Desc_01_GridFilter}:{exGridDataColumn.ColumnName}",
                    "REPORTER_ReportHourControl_TrackingSortChangedEvent");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshList() {
            _templateList = new List<ReportHourTempItem>();
            try {
                var list = new List<SmartCreateTemp>();
                var list2 = SmartCreateManager.LoadSmartCreateTemp();
                list.AddRange(list2);
                if (null != list) {
                    foreach (var smartCreateTemp in list) {
                        var reportHourTempModel = MyJson.Deserialize<ReportHourTempModel>(smartCreateTemp.Data);
                        if (smartCreateTemp.DistributionLevel == EDistributionLevel.ReportHour)
                            _templateList.Add(new ReportHourTempItem {
                                TemplateName = smartCreateTemp.TemplateName,
                                Rebate = reportHourTempModel.Rebate,
                                BindingAccount = GetBindingAccountStr(reportHourTempModel.BindingAccount),
                                DataIndicators = GetDataIndicatorsStr(reportHourTempModel.DataIndicators),
                                LastTime = smartCreateTemp.AddTemplateTime
                            });
                    }
                }

                JwDataGrid_Content.ItemsSource = _templateList;
                InvokeHelper.Invoke(ClearSelection, null, true, DispatcherPriority.Normal);
            }
            catch (Exception e) {
                baseLog.Error("ReportHourControl RefreshList() 异常：", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ReportHourTempItem> DistinctByTemplateName(List<ReportHourTempItem> a) {
            return a.GroupBy(x => x.TemplateName).Select(y => y.First()).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetBindingAccountStr(string aBindingAccount) {
            var dictionary = MyJson.Deserialize<Dictionary<long, string>>(aBindingAccount);
            var text = "";
            if (dictionary == null) return text;
            foreach (var keyValuePair in dictionary) text = $"{text}{keyValuePair.Value};";

            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDataIndicatorsStr(string aDataIndicators) {
            var dictionary = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(aDataIndicators);
            var text = "";
            foreach (var keyValuePair in dictionary)
            foreach (var exColumnConfigModel in keyValuePair.Value)
                if (exColumnConfigModel.IsShow)
                    text = $"{text}{exColumnConfigModel.Name};";

            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees() {
            var concurrentDictionary = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            if (null != _bindingAccounts)
                foreach (var keyValuePair in _bindingAccounts)
                    concurrentDictionary.TryAdd(keyValuePair.Key, new ConcurrentDictionary<long, List<long>>());

            return concurrentDictionary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearSelection() {
            var array = new List<string>().ToArray();
            JwDataGrid_Content.SetSelectedKeys(array);
        }
    }
}
