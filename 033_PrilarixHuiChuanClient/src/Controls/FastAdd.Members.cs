// Members FastAdd.xaml.cs, its view and its pieces (FastAdd.*.cs) call and no file holds, written from their callers.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using GetFeatureMap = QuaveNor.BelnoDex.Account.GetFeatureMap;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd
    {
        // importRows: every imported row (the pieces count, copy, filter and remove on it; MdataSoure drops it).
        private List<MFastAdd> importRows = new List<MFastAdd>();
        // shownRows: the rows shown under the chosen objective, the grid's DataSource (FilterDataGrid fills it).
        private ObservableCollectionHelper<MFastAdd> shownRows => DataSource;
        // SelectedObjective: the objective chosen in JwGroupBox_Objective (null: all).
        private EObjectiveType? SelectedObjective { get => mSelectedObjective; set => mSelectedObjective = value; }
        // accountKeyValues: each account's key values, read once per account on publish.
        private readonly Dictionary<long, List<KeyValueItem>> accountKeyValues = new Dictionary<long, List<KeyValueItem>>();
        // checkedRows: the rows checked in the grid, that the batch edits change.
        private List<MFastAdd> checkedRows => DataGrid_Import.GetSelectedDataList<MFastAdd>();
        // VideoManagement: the uploaded videos' ids.
        private VideoIdeaManagement VideoManagement => mVManagement;

        // The import grid's columns from their configs: FastAdd.ImportColumns's CreateColumn (the state filter, the templated columns
        // with their row and header buttons, the plain "viewpage" columns).
        private ExGridMemColumn GetExColumnByCode(ExColumnConfigModel aModel) => CreateColumn(aModel);

        // The rows shown again under the chosen objective.
        private void LoadData(bool aRefresh) => FilterDataGrid();
        private void RefreshGrid() => FilterDataGrid();

        private void JwGroupBox_Objective_Selected(KeyValueItem aItem) => OptTargetChecked(aItem);
        // RebindAccountList (FastAdd.ChangeFields, after the row list changes): the objective group's counts over the rows again.
        private void RebindAccountList() => UpdateObjectiveCount();

        // The rows an import left in mDelayImport join the row list, and the grid and buttons follow.
        private void ImportResource()
        {
            if (importRows == null) importRows = new List<MFastAdd>();
            importRows.AddRange(mDelayImport);
            mDelayImport.Clear();
            RefreshImportList();
            UpdatebtnBachAddfd();
            EnableImportButton();
        }



        // The batch buttons and a row's button (wired by FastAdd.ImportColumns's column templates): the edit named by the tag,
        // FastAdd.EditDialogs's Fast.
        private void OpenBatchAddBtn(string aTag, List<MFastAdd> aItems) => Fast(aTag, aItems);

        // The toolbar and panels as the rows stand: data shown when rows exist, publish and retry when they can run.
        private void UpdatebtnBachAddfd()
        {
            bool hasRows = importRows != null && importRows.Count > 0;
            Grid_Import_HasData.Visibility = hasRows ? Visibility.Visible : Visibility.Collapsed;
            Grid_Import_NoData.Visibility = hasRows ? Visibility.Collapsed : Visibility.Visible;
            JwButton_Update.Enabled = btn_Publish.Enabled = btn_showCreativeList.Enabled = hasRows;
            btn_RetryError.Enabled = hasRows && importRows.Any(o => (EBachAddState)o.Status == EBachAddState.PublishedErro);
        }

        // The edit bar over the grid, on the checked rows: the ideas' titles, words and new ideas in the idea-content
        // dialog, the address and the bid in theirs (FastAdd.ImportUpdate's callbacks write the result to the rows).
        private void btUpdateTitle_Click(object sender, RoutedEventArgs e) => OpenIdeaContent("创意标题改写", true);
        private void btUpdateCreativeWord_Click(object sender, RoutedEventArgs e) => OpenIdeaContent("创意词改写", true);
        private void btnUpdateIdea_Click(object sender, RoutedEventArgs e) => OpenIdeaContent("创意添加", false);
        private void btUpdateSchemeUrl_Click(object sender, RoutedEventArgs e)
        {
            var module = new ModuleName();
            module.ClickSubmit += UpdateUrlCommad;
            ShellWindow.PopupShowDialog("地址改写", module, Window.GetWindow(this));
        }
        private void btUpdatePrice_Click(object sender, RoutedEventArgs e)
        {
            var rows = checkedRows;
            var module = new ModuleBid();
            module.ClickSubmit += (a, d) => UpdatePrice(a, d, rows, ChangeGroupBudget);
            ShellWindow.PopupShowDialog("出价改写", module, Window.GetWindow(this));
        }
        private void OpenIdeaContent(string aTitle, bool aDefaultSelect)
        {
            var rows = checkedRows;
            var module = new ModuleFastIdeaContent();
            // The dialog's submit writes the ideas back to the checked rows (FastAdd.ImportUpdate's UpdateIdeaContentAction).
            module.ClickSubmit += (a, d) => UpdateIdeaContentAction(a, d, rows, aDefaultSelect);
            ShellWindow.PopupShowDialog(aTitle, module, Window.GetWindow(this));
        }
        private void btnImportIdea_Click(object sender, RoutedEventArgs e) => JwButton_Import_Click(sender, e);
        private void btnDownloadIdea_Click(object sender, RoutedEventArgs e) => JwButton_Template_Click(sender, e);

        // The toolbar: pack (the publish run's first step, the checked rows), publish all, retry the failed, show the ideas, clear, template.
        private void JwButton_Update_Click(object sender, RoutedEventArgs e) => AllowSubmit(checkedRows);
        private void btn_Publish_Click(object sender, RoutedEventArgs e) => AllowSubmit(importRows.ToList());
        private void RetryFailItem(object sender, RoutedEventArgs e)
        {
            var failed = importRows.Where(o => (EBachAddState)o.Status == EBachAddState.PublishedErro).ToList();
            failed.ForEach(o => o.Status = (int)EBachAddState.Loading);
            AllowSubmit(failed);
        }
        // The ideas' publish results: the publish panel on its idea tab.
        private void showIdeasList(object sender, RoutedEventArgs e)
        {
            Canvas_Publish_Panel.Visibility = Visibility.Visible;
            VerTabLog.SelectedIndex = 1;
        }
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            importRows.Clear();
            FilterDataGrid();
            UpdatebtnBachAddfd();
            SetButtonEnabled(true);
        }
        // The template button brings the templates' download panel (ImportPlansDownload) into view.
        private void JwButton_Template_Click(object sender, RoutedEventArgs e) => ImportPlansDownload.BringIntoView();

        // The log tabs show what they hold; nothing to do on a switch.
        private void tabLogTypes_SelectionChanged(object sender, SelectionChangedEventArgs e) => e.Handled = true;
        // A click in the data area ends a cell edit.
        private void Grid_Import_HasData_MouseDown(object sender, MouseButtonEventArgs e) => DataGrid_Import.CommitEdit();

        // The window's title buttons.
        private void MinWin(object sender, RoutedEventArgs e) => Window.GetWindow(this).WindowState = WindowState.Minimized;
        private void MaxWin(object sender, RoutedEventArgs e)
        {
            var w = Window.GetWindow(this);
            w.WindowState = w.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }
        private void CloseWin(object sender, RoutedEventArgs e) => Window.GetWindow(this).Close();
    }
}
