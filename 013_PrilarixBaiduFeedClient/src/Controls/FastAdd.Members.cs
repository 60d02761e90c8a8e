using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class FastAdd
    {
        /// <summary>
        /// The imported rows kept for the next drawer (FastAddDrawer's close prompts), as 033
        /// FastAdd.FastBatchAdd MdataSoure does on its list: with fs false and booInt 0 it reports whether rows
        /// are kept (and stops handing them on); fs true hands them on to the next FastAdd
        /// (InitFunc's tsmDataSour) and returns true; fs false with booInt 1 drops them.
        /// </summary>
        public static bool MdataSoure(bool fs, int booInt = 0)
        {
            if (!fs && booInt == 0)
            {
                tsmDataSour = false;
                if (mDataSour != null && mDataSour.Count > 0)
                    return true;
            }
            else if (fs)
            {
                tsmDataSour = true;
                return true;
            }
            else if (booInt == 1)
            {
                mDataSour = null;
                tsmDataSour = false;
            }
            return false;
        }

        /// <summary>
        /// GetValue's submit of the rows: the upload FastAdd.FastBatchAdd runs (plans, groups, then ideas
        /// through the 008/012 feed APIs).
        /// </summary>
        private bool Add(List<MFastAdd> adds) => FastBatchAdd(adds);

        /// <summary>The imported rows (the list the grid, the filters and the upload read).</summary>
        private List<MFastAdd> importRows = new List<MFastAdd>();

        /// <summary>FastBatchAdd's count check: the rows of this import.</summary>
        private List<MFastAdd> list_import => importRows;

        // The batch's subject and bid-type modes (Verify's arguments; .Images clears app and
        // conversion data in mode 3). Nothing in these sources sets them: 0 is a choice.
        private int subjectMode;
        private int bidTypeMode;

        /// <summary>The status column (set in the static constructor).</summary>
        private static List<ColumnConfigEnum> statusColumns;

        /// <summary>The characters escaped in a name search (set in the static constructor).</summary>
        private static List<char> regexSpecialChars;

        /// <summary>Shows or hides the operation area (the subject filter and the column set).</summary>
        private void VisibilityControl(bool aVisible)
        {
            StackPanel_Operate.Visibility = aVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>The template download: FastAdd.Result's copy of the blank template.</summary>
        private void JwButton_DownloadTemplate_Click(object sender, RoutedEventArgs e)
            => btnFastAllAddGetTemple_Click(sender, e);

        /// <summary>The import: FastAdd.Result's read of the chosen file.</summary>
        private void JwButton_Import_Click(object sender, RoutedEventArgs e)
            => btnExportTemple_Click(sender, e);

        /// <summary>The grid's loader: the imported rows.</summary>
        private IJwDataGridItem[] LoadImportData(JwDataGridCondition aCondition)
            => importRows.ToArray();

        /// <summary>Takes rows read from an import file into the list and the grid.</summary>
        private void LoadImportData(List<MFastAdd> aRows)
        {
            if (aRows == null)
                return;
            importRows = aRows;
            InvokeHelper.Invoke(() =>
            {
                DataGrid_Import.SetDataSource(importRows);
                VisibilityControl(importRows.Count > 0);
            }, this);
        }

        private void FastAdd_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataGrid_Import.ItemsSource != null)
                UpdateSubjectCount();
        }

        /// <summary>The subject filter: FastAdd.Result's condition and view handlers.</summary>
        private bool JwGroupBox_Subject_Selecting(List<KeyValueItem> newValue, List<KeyValueItem> oldValue)
            => OnConditionChange(newValue, oldValue);

        private void JwGroupBox_Subject_Selected(KeyValueItem item) => OnItemViewChange(item);

        /// <summary>The import-type column's help icon, as the Id column's (ColumnheaderClick).</summary>
        private void Publishcolumnheader_Click(object sender, RoutedEventArgs e)
            => ColumnheaderClick("导入方式")(sender, e);

        /// <summary>The serial column's cell: the row's import index.</summary>
        private DataTemplate GetColumnBinding(string aColumnName)
        {
            var text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding(nameof(MFastAdd.Idx)));
            return new DataTemplate { VisualTree = text };
        }

        /// <summary>Turns the import and template buttons off while a file is read, and on again.</summary>
        private void EnableBtnsOnCuttingBoard(bool aEnabled)
        {
            JwButton_Import.IsEnabled = aEnabled;
            JwButton_DownloadTemplate.IsEnabled = aEnabled;
        }

        /// <summary>Redraws the rows after the list changed.</summary>
        private void RefreshDataItem()
        {
            DataGrid_Import.Items.Refresh();
        }

        /// <summary>The checked rows (FastAdd.Images's TryGetSelectedData), under the names the pieces use.</summary>
        private bool TryGetSelectedItems(out List<MFastAdd> aItems) => TryGetSelectedData(out aItems);

        private bool GetChecked(out List<MFastAdd> aItems) => TryGetSelectedData(out aItems);

        /// <summary>
        /// An edit cell's button (FastAdd.Ulink's template): the cell's row, in the editor of the
        /// column the cell shows (the scheme link or the link).
        /// </summary>
        private void OnEditClick(object sender, RoutedEventArgs e)
        {
            var cell = e.Source as ModuleGeneralEditorCellTemplateControl;
            if (!(cell?.Tag is MFastAdd row))
                return;
            var path = System.Windows.Data.BindingOperations.GetBinding(cell, ModuleGeneralEditorCellTemplateControl.TextProperty)?.Path?.Path;
            if (path == nameof(MFastAdd.ulinkscheme))
                EditUlinkScheme(new List<MFastAdd> { row });
            else
                EditUlink(new List<MFastAdd> { row });
        }

        /// <summary>Shows a repaired row's new account, plan and group values.</summary>
        private void UpdateSeroInfo(MFastAdd aRow)
        {
            aRow.NotifyPropertyChanged(string.Empty);
        }

        /// <summary>The whole list's group rename (FastAdd.NameBatch's Modify_BatchGroupName on every row).</summary>
        private void ModifyBatchGroupName()
        {
            Modify_BatchGroupName(DataGrid_Import.GetAllDataList<MFastAdd>());
        }

        /// <summary>Closes the floating operation area.</summary>
        private void CloseFloatingLayer()
        {
            VisibilityControl(false);
        }

        /// <summary>Checks the rows again against their own subject and bid type.</summary>
        private void Validate(List<MFastAdd> aItems)
        {
            foreach (var item in aItems)
            {
                item.Verify();
            }
            RefreshDataItem();
        }

        /// <summary>
        /// The local files of a video's poster frames ("id,id,…" of the account's images), as
        /// FastAdd.Images's GetImagePaths reads image files.
        /// </summary>
        private string[] GetPosterImage(long accountId, string aPosterIds)
        {
            var infos = QuaveNor.Baidu.Feed.Image.ImageListFile(accountId, aPosterIds.Split(','));
            return infos?.Datas?.Select(z => z.FullFile).ToArray() ?? new string[0];
        }
    }
}
