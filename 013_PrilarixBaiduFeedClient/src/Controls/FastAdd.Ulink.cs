/*
 * Partial FastAdd control logic for editing the landing-page link and scheme link of grid rows.
 * Toolbar buttons act on the current selection through TryGetSelectedItems, while per-row image
 * buttons act on the MFastAdd held in their Tag. Both routes open the same ModuleName input dialog
 * and, on submit, write one value into every chosen row. A static constructor seeds shared static
 * fields, a cell-template builder wires row editors to OnEditClick, and a nested comparer matches
 * idea grid items by four fields.
 */
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// Runs once per type before first use, so these static values are shared by every FastAdd
        /// instance.
        /// </summary>
        static FastAdd()
        {
            statusColumns = new List<ColumnConfigEnum>
            {
                ColumnConfigEnum.BatchAddRuleIdea_AdStatus
            };
            // Characters with special meaning in regular expressions, plus the full-width question
            // mark.
            regexSpecialChars = new List<char>() { '[', '+', '.', '?', '\\', '^', '$', '*', '？', '(', ')', '|', '{' };
            trues = false;
            bofs = true;
            mDataSour = null;
            tsmDataSour = false;
        }

        private void UpdateUI()
        {
            // Rebinds the import grid to importRows under the Extra_InputData condition type.
            DataGrid_Import.SetDataSource(importRows, JwDataGridConditionType.Extra_InputData);
        }

        private DataTemplate buildTemplateFonductForEdit(string bindingPath)
        {
            var view = new FrameworkElementFactory(typeof(ModuleGeneralEditorCellTemplateControl));

            // An empty Binding binds Tag to the row's data context itself, so the whole row object
            // travels with the cell control.
            view.SetBinding(ModuleGeneralEditorCellTemplateControl.TagProperty, new Binding());
            view.SetBinding(ModuleGeneralEditorCellTemplateControl.EditVisibilityProperty, new Binding(nameof(MFastAdd.FastAdd_State)));
            view.SetBinding(ModuleGeneralEditorCellTemplateControl.TextProperty, new Binding(bindingPath));

            // EditClick is a routed event, so this one handler on the template root serves every
            // cell the template generates.
            view.AddHandler(ModuleGeneralEditorCellTemplateControl.EditClickEvent, new RoutedEventHandler(OnEditClick));
            return new DataTemplate() { VisualTree = view };
        }

        private void JwButton_Ulink_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when TryGetSelectedItems reports no usable selection.
            if (!TryGetSelectedItems(out var selectedItems))
            {
                return;
            }
            EditUlink(selectedItems);
        }

        private void JwButtonImage_Ulink_Click(object sender, RoutedEventArgs e)
        {
            // The row button carries its MFastAdd in Tag; a missing Tag, or a Tag of another type,
            // makes the click a no-op.
            var contentScope = (sender as JwButtonImage).Tag as MFastAdd;
            if (contentScope == null)
                return;
            EditUlink(new List<MFastAdd> { contentScope });
        }

        private void EditUlink(List<MFastAdd> selectedItems)
        {
            try
            {
                var win = new ModuleName();
                // Identity formatter, so the typed text is kept exactly as entered.
                win.CustomFormatResultFunc = p => p;
                win.SetTipName("落地页链接：请输入落地页地址", 1024, false);
                win.JwCheckBox_url.Visibility = Visibility.Collapsed;

                // 选中的只有一个时，则预填充值
                if (selectedItems.Count == 1 && !string.IsNullOrEmpty(selectedItems[0].ulink))
                {
                    // With several rows selected the box starts empty even when they share a
                    // value, because only a single selection is prefilled.
                    win.SetValue(selectedItems[0].ulink);
                }

                // Runs only on submit: the same ValueString overwrites ulink on every captured
                // row, then win.Result is handed back to the dialog.
                win.ClickSubmit += (s, args) =>
                {
                    foreach (var item in selectedItems)
                    {
                        item.ulink = win.ValueString;
                    }
                    return win.Result;
                };
                ShellWindow.PopupShowDialog("输入落地页链接", win, Window.GetWindow(this));
            }
            catch (Exception exc)
            {
                // Failures are only logged, with an empty message; no error is shown to the user.
                LogHelper.Error("", exc);
            }
        }

        private void JwButton_UlinkScheme_Click(object sender, RoutedEventArgs e)
        {
            if (!TryGetSelectedItems(out var selectedItems))
            {
                return;
            }
            EditUlinkScheme(selectedItems);
        }

        private void JwButtonImage_UlinkScheme_Click(object sender, RoutedEventArgs e)
        {
            var contentScope2 = (sender as JwButtonImage).Tag as MFastAdd;
            if (contentScope2 == null)
                return;
            EditUlinkScheme(new List<MFastAdd> { contentScope2 });
        }

        /// <summary>
        /// Mirrors EditUlink step for step but reads and writes ulinkscheme instead of ulink.
        /// </summary>
        private void EditUlinkScheme(List<MFastAdd> selectedItems2)
        {
            try
            {
                var win = new ModuleName();
                win.CustomFormatResultFunc = p => p;
                win.SetTipName("落地页：同一创意下图片的ID，只能输入不带短线的纯数字", 1024, false);
                win.JwCheckBox_url.Visibility = Visibility.Collapsed;

                // 选中的只有一个时，则预填充值
                if (selectedItems2.Count == 1 && !string.IsNullOrEmpty(selectedItems2[0].ulinkscheme))
                {
                    win.SetValue(selectedItems2[0].ulinkscheme);
                }

                win.ClickSubmit += (s, args) =>
                {
                    foreach (var item in selectedItems2)
                    {
                        item.ulinkscheme = win.ValueString;
                    }
                    return win.Result;
                };
                ShellWindow.PopupShowDialog("输入ScHema链接", win, Window.GetWindow(this));
            }
            catch (Exception exc)
            {
                LogHelper.Error("", exc);
            }
        }

        private class IdeaGridItemComparer : IEqualityComparer<BatchAddRuleIdeaGridItem>
        {
            public bool Equals(BatchAddRuleIdeaGridItem x, BatchAddRuleIdeaGridItem y)
            {
                // Two items are equal only when Image1, IdeaName, IdeaTitle and Style all match.
                if (x.Image1 != y.Image1 || x.IdeaName != y.IdeaName || x.IdeaTitle != y.IdeaTitle || x.Style != y.Style) { return false; }
                return true;
            }

            public int GetHashCode(BatchAddRuleIdeaGridItem item)
            {
                // Hashes the same four fields joined with '' separators, so equal items hash
                // equal; for example Image1 a, IdeaName b, IdeaTitle c and Style d give the string
                // ''a''b''c''d.
                return string.Format("''{0}''{1}''{2}''{3}", item.Image1, item.IdeaName, item.IdeaTitle, item.Style).GetHashCode();
            }
        }
    }
}
