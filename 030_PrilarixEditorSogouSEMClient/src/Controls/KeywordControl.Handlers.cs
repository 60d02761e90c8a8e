/*
 * Formats raw cell values for the keyword grid and handles the keyword view's toolbar actions:
 * changing URLs, bids and settings, adding, copying, cutting, pasting, restoring and
 * delete-and-re-add. GetValue turns cell values into display text. GetSelected and
 * GetPlatDicItemIDs regroup the grid selection into owner-keyed ID lists, and the copy and bid
 * paths pass such groupings, built by GetDicItemIDs, to the managers. Most action handlers first
 * check CheckSDKIsOk or the grid's selected count. The dialog-based ones open through
 * ShellWindow.PopupShowDialog, and their submit callbacks queue the real work on
 * ThreadPoolHelper.Work. The _lastUrlEdit and _lastWordEdit fields carry a dialog's last result
 * into the next dialog of the same kind.
 */
using EPlatform = Prilarix.Common.EPlatform;
namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
    using Prilarix.Editor.SogouSEM.Client.Controls.Edit;
    using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
    using Prilarix.Editor.SogouSEM.Common;
    using Prilarix.Editor.SogouSEM.Model;
    using Prilarix.ExControl;
    using QuaveNor;
    using QuaveNor.Model;
    using QuaveNor.SEM;
    using QuaveNor.Ellanix;
    using QuaveNor.Ellanix.V4;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Logger = Prilarix.Editor.SogouSEM.Logger;
    // Prilarix.Common's platform (QuaveNor holds one of the same name).
    using EPlatform = Prilarix.Common.EPlatform;

    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// Returns display text for one cell, choosing a case by the lower-cased column name and
        /// falling back to the column's DataType. A null or DBNull cell shows "--". If any step
        /// throws, the error is logged and the raw cellValue is returned unchanged, so a formatting
        /// failure never blanks the cell.
        /// </summary>
        private object GetValue(Column column, object cellValue)
        {
            object result;
            try
            {
                if (cellValue == null || cellValue == DBNull.Value)
                {
                    result = "--";
                }
                else
                {
                    string columnName = column.Name.ToLower();
                    switch (columnName)
                    {
                        // The cell holds a platform number, which is looked up in
                        // EnumFilterManager.PlatformName. An unknown number or an unconvertible
                        // value (which becomes 0) shows "--" unless 0 itself is a key.
                        case "planothername":
                            int plat = MyConvert.ToInt(cellValue, 0);
                            result = EnumFilterManager.PlatformName.ContainsKey(plat) ? EnumFilterManager.PlatformName[plat] : "--";
                            break;
                        case "planstatusexpandname":
                            int planstatus = MyConvert.ToInt(cellValue, 0);
                            // The status lookup always uses the Xiaolu platform, the Plan material
                            // type and the PC device, whatever row the value comes from.
                            StatusItem statusModel = StatusManager.GetStatus(EPlatform.Xiaolu, EMaterialType.Plan, planstatus, EDevice.PC);
                            result = statusModel == null ? "--" : statusModel.Name;
                            break;
                        case "pausedesc":
                            result = CommonTypeManager.GetPauseDesc(cellValue);
                            break;
                        case "wordmatchtypedesc":
                            result = MatchTypeManager.GetXiaoluDesc(cellValue);
                            break;
                        case "word":
                        case "planname":
                        case "adgroupname":
                            // The pattern matches a space only when another space follows it, so
                            // it detects any run of two or more spaces. For example, "a  b"
                            // becomes "  a  b" with two leading spaces, while "a b" is returned as
                            // is.
                            Regex regex = new Regex(@"\ (?=\ )");
                            if (regex.IsMatch(cellValue.ToString()))
                            {
                                result = "  " + cellValue.ToString();
                            }
                            else
                            {
                                result = cellValue.ToString();
                            }
                            break;
                        case "username":
                            result = cellValue.ToString();
                            break;
                        case "price":
                        case "minprice":
                        case "recommendprice":
                        case "maxprice":
                        case "mobileprice":
                            // Unconvertible prices become 0, and 0 shows as "--". For example,
                            // null never gets here, "abc" shows "--", and 1.5 goes through
                            // DisplayHelper.Double.
                            double price = MyConvert.ToDouble(cellValue, 0);
                            if (price == 0)
                            {
                                result = "--";
                            }
                            else
                            {
                                result = Prilarix.Control.DisplayHelper.Double(price);
                            }
                            break;
                        default:
                            if (column.Type == DataType.Float)
                            {
                                double floatValue = MyConvert.ToDouble(cellValue, 0);
                                // Float columns whose title contains the click-rate or
                                // conversion-rate text are shown as percentages. Any other Float
                                // column uses plain number formatting. In both cases a zero value
                                // shows "--".
                                if (column.Title.IndexOf("点击率") >= 0 || column.Title.IndexOf("转化率") >= 0)
                                {
                                    if (floatValue == 0)
                                    {
                                        result = "--";
                                    }
                                    else
                                    {
                                        result = Prilarix.Control.DisplayHelper.DoublePercent(floatValue);
                                    }
                                }
                                else if (floatValue == 0)
                                {
                                    result = "--";
                                }
                                else
                                {
                                    result = Prilarix.Control.DisplayHelper.Double(floatValue);
                                }
                            }
                            else
                            {
                                // Columns that are not Float and have no named case keep their raw
                                // value.
                                result = cellValue;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(@"绑定数据失败：", ex);
                result = cellValue;
            }
            return result;
        }

        /// <summary>
        /// Formats with one decimal place and appends the currency unit. For example, 2.36 gives
        /// "2.4元", and an unconvertible value gives "0.0元".
        /// </summary>
        private string FormatPrice(object price)
        {
            return MyConvert.ToDouble(price, 0).ToString("0.0") + "元";
        }

        private int GetSelectedCount()
        {
            return JwDataGrid_Keyword.SelectedCount;
        }

        /// <summary>
        /// Wraps each owner group from GetDicItemIDs in a SelectedIndex, with the fixed leading 2
        /// and trailing 0 passed as given. If an error occurs it is logged, and the entries added
        /// so far are still returned.
        /// </summary>
        private List<QuaveNor.Model.SelectedIndex<long>> GetSelected()
        {
            List<QuaveNor.Model.SelectedIndex<long>> arrItemIDs = new List<QuaveNor.Model.SelectedIndex<long>>();
            try
            {
                foreach (KeyValuePair<long, List<long>> item in GetDicItemIDs(JwDataGrid_Keyword.GetSelectedKeys()))
                {
                    arrItemIDs.Add(new QuaveNor.Model.SelectedIndex<long>(2, item.Key, item.Value, 0));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("获取选择的数据", ex);
            }
            return arrItemIDs;
        }

        /// <summary>
        /// Groups search keys by platform, then by owner ID (DBIndex.ID), collecting the ID parsed
        /// from Key[1] into a list. Key[1] must be a string, or the cast throws. Duplicates are
        /// kept. For example, (plat 1, ID 5, "10"), (1, 5, "11") and (2, 7, "12") give {1: {5: [10,
        /// 11]}, 2: {7: [12]}}. An empty list gives an empty dictionary.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GetPlatDicItemIDs(List<SearchKey> arrSearchKey)
        {
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] array = arrSearchKey.ToArray();
            if (array == null || array.Length == 0)
            {
                return result;
            }
            foreach (SearchKey searchKey in array)
            {
                int plat = MyConvert.ToInt(searchKey.DBIndex.Plat, 0);
                long ownerIndex = searchKey.DBIndex.ID;
                long uniqueId = MyConvert.ToLong((string)searchKey.Key[1], 0);
                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }
                if (!result[plat].ContainsKey(ownerIndex))
                {
                    result[plat][ownerIndex] = new List<long>();
                }
                result[plat][ownerIndex].Add(uniqueId);
            }
            return result;
        }

        private void ShowKeywordInfo(List<string> keys)
        {
            try
            {
                // isMore stays null with no selection. It becomes false for exactly one row, and
                // only then are the row keys passed. It becomes true for several rows, which sends
                // an empty key list.
                bool? isMore = null;
                List<string> Keys = new List<string>();
                if (JwDataGrid_Keyword.HasSelected)
                {
                    if (JwDataGrid_Keyword.SelectedOne)
                    {
                        isMore = false;
                        Keys = JwDataGrid_Keyword.GetSelectedKeysList();
                    }
                    else
                    {
                        isMore = true;
                    }
                    // The editor is enabled once anything is selected. Nothing here disables it
                    // again when the selection empties.
                    if (!KeywordEdit.IsEnabled)
                    {
                        KeywordEdit.IsEnabled = true;
                    }
                }
                KeywordEdit.LoadData(Keys, isMore);
            }
            catch (Exception ex)
            {
                Logger.Error(@"加载数据关键词视图失败!", ex);
            }
        }
       
        /// <summary>
        /// Uses the same selection-to-editor logic as ShowKeywordInfo, but with the
        /// selection-changed event signature, so it can be attached directly as a grid handler.
        /// </summary>
        private void ShowCreativeInfo(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                bool? isMore = null;
                List<string> Keys = new List<string>();
                if (JwDataGrid_Keyword.HasSelected)
                {
                    if (JwDataGrid_Keyword.SelectedOne)
                    {
                        isMore = false;
                        Keys = JwDataGrid_Keyword.GetSelectedKeysList();
                    }
                    else
                    {
                        isMore = true;
                    }
                    if (!KeywordEdit.IsEnabled)
                    {
                        KeywordEdit.IsEnabled = true;
                    }
                }
                KeywordEdit.LoadData(Keys, isMore);
            }
            catch (Exception ex)
            {
                Logger.Error(@"加载数据创意视图失败!", ex);
            }
        }

        private KeywordItem GetSelectedKeyword()
        {
            // Returns null unless exactly one row is selected, so callers can treat null as "no
            // single keyword".
            if (GetSelectedCount() != 1)
            {
                return null;
            }
            return JwDataGrid_Keyword.GetSelectedData() as KeywordItem;
        }

        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Preview events tunnel down from the window before child controls see them, so any
            // left press inside the window moves focus to the grid.
            JwDataGrid_Keyword.Focus();
        }

        private void URLEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A false CheckSDKIsOk result is reported to the user as "no keyword selected".
                if (!CheckSDKIsOk())
                {
                    JwMessageBox.Show("提示", "您当前没有选择任何关键词", false);
                    return;
                }
                // The previous URL edit result is passed in to prefill the dialog. ReloadData and
                // GetSelectedCount are passed as delegates, so the module reads their values when
                // it calls them.
                ModuleURLEdit crl = new ModuleURLEdit(ELocalMateriayType.Keyword, GetParameter, ReloadData, GetSelectedCount, this._lastUrlEdit);
                ShellWindow.PopupShowDialog("修改URL", crl, Window.GetWindow(this));
                // The stored result is replaced only when the dialog produced data, so cancelling
                // keeps the earlier values for next time.
                if (crl.GetValue().Data != null)
                {
                    this._lastUrlEdit = crl.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("修改关键词匹配方式失败", ex);
            }
        }

        private void Bid_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckSDKIsOk())
                {
                    JwMessageBox.Show("提示", "您当前没有选择任何关键词", false);
                    return;
                }
                double initPrice = 0;
                KeywordItem selectedWord = this.GetSelectedKeyword();
                // The dialog starts at the keyword's maxprice only when exactly one keyword is
                // selected and its maxprice is positive. Otherwise it starts at 0.
                if (selectedWord != null && MyConvert.ToDouble(selectedWord.maxprice, 0) > 0)
                {
                    initPrice = MyConvert.ToDouble(selectedWord.maxprice, 0);
                }
                ModuleBid crl = new ModuleBid()
                {
                    DescText = "",
                    Width = 340,
                    Height = 100,
                    ItemsText = "请输入!",
                };
                // Submitting the bid dialog runs crl_ClickBid, which applies the entered price.
                crl.ClickSubmit += crl_ClickBid;
                crl.SetShow(this.GetSelectedCount, EEditPriceType.PriceSetting, initPrice, 0.01M);
                ShellWindow.PopupShowDialog("修改关键词出价", crl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error("修改关键词出价", ex);
            }
        }

        private IResult crl_ClickBid(UserControlPopup.ButtonType type, UserControlPopup crl)
        {
            ModuleBid mod = (ModuleBid)crl;
            try
            {
                // The entered price is read once here, before the background delegate is queued.
                double itemPrice = mod.Result.Data;

                Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();
                List<long> _MaterPlan = new List<long>();
                ThreadPoolHelper.Work(delegate
                {
                    // The selection is read again inside the delegate, so the count and keys are
                    // those at the time it runs. With no selection, the loading indicator is not
                    // shown.
                    if (this.GetSelectedCount() > 0)
                    {
                        Loading.Show();
                        foreach (KeyValuePair<long, List<long>> kv in this.GetDicItemIDs(this.GetSearchKeys()))
                        {
                            // _Mater is cleared and reused for each owner group, so each
                            // UpdateKeywordWithPrice call receives only that group's IDs. The
                            // group's key is also passed, converted to long, as the first
                            // argument.
                            _Mater.Clear();
                            _Mater.Add(kv.Key, kv.Value);

                            SDK.Sogou.V3.Keyword.UpdateController.UpdateKeywordWithPrice(
                                MyConvert.ToLong(kv.Key),
                                EUpdateControllerType.PriceBatch,
                                new UpdateHelperV4(),
                                _Mater,
                                (decimal)itemPrice
                            );
                            // Progress advances by one per owner group, not per keyword.
                            Loading.IncreasingOne();
                        }
                    }
                }, "");
            }
            catch (Exception ex)
            {
                // This try only covers the code that runs before the delegate is handed to
                // ThreadPoolHelper.Work, not the work inside the delegate.
                Logger.Error("修改关键词出价", ex);
            }
            return mod.Result;
        }

        private void ToMaterialAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This handler has no selection check. It opens the batch-add dialog for keywords
                // with a group-level tree.
                ModuleBatchAdd crl = new ModuleBatchAdd();
                crl.SetType(ELocalMateriayType.Keyword, EExBatchTreeType.Group);
                ShellWindow.PopupShowDialog("批量添加关键词", crl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error("批量添加关键词", ex);
            }
        }

        private void CreativeAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckSDKIsOk())
                {
                    JwMessageBox.Show("复制失败", "您当前没有选择任何关键词", false);
                    return;
                }
                // Works like URLEdit_Click, but for keyword settings, keeping _lastWordEdit
                // between openings.
                ModuleWordEdit crl = new ModuleWordEdit(ELocalMateriayType.Keyword, GetParameter, ReloadData, GetSelectedCount, _lastWordEdit);
                ShellWindow.PopupShowDialog("设置关键词", crl, Window.GetWindow(this));
                if (crl.GetValue().Data != null)
                {
                    this._lastWordEdit = crl.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("修改关键词匹配方式失败", ex);
            }
        }

        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            // This handler checks the grid's selected count directly instead of calling
            // CheckSDKIsOk. It has no try block, so exceptions from CopyManager are not caught
            // here.
            int selectedCount = JwDataGrid_Keyword.SelectedCount;
            if (selectedCount == 0)
            {
                JwMessageBox.Show("复制失败", "您当前没有选择任何关键词", false);
                return;
            }
            // The final argument is 100 when the sender is a JwButtonImage and 0 for any other
            // sender. Both calls cut the same selection.
            if (sender is JwButtonImage)
            {
                CopyManager.CutKeyword(GetSearchKeys, GetDicItemIDs, selectedCount, 100);
                return;
            }
            CopyManager.CutKeyword(GetSearchKeys, GetDicItemIDs, selectedCount, 0);
        }

        private void Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste does nothing unless the copy/cut model currently holds keywords.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Keyword)
                {
                    return;
                }
                ModuleBatchCopy crl = new ModuleBatchCopy();
                crl.SetType(ELocalMateriayType.Keyword, ELocalMateriayType.Plan);
                crl.ClickSubmit += Crl_ClickSubmit;
                // The list is refreshed only when the dialog call returns true.
                if (ShellWindow.PopupShowDialog("复制到", crl, Window.GetWindow(this)))
                {
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("粘贴", ex);
            }
        }

        private IResult Crl_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup crl)
        {
            ModuleBatchCopy mod = (ModuleBatchCopy)crl;
            // The target parent and the clipboard model are captured before the work is queued, so
            // the paste uses the values from the moment of submit.
            object _TargetParent = mod.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            ThreadPoolHelper.Work(delegate
            {
                CopyManager.PasteKeyword(_TargetParent, data);
            }, "");
            return mod.Result;
        }

        private void Copy_Sub_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = JwDataGrid_Keyword.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMessageBox.Show("复制失败", "您当前没有选择任何关键词", false);
                    return;
                }
                // The same 100 and 0 split by sender type applies here as in Copy_Click, with the
                // flag argument fixed to false.
                if (sender is JwButtonImage)
                {
                    CopyManager.CopyKeyword(GetSearchKeys, GetDicItemIDs, selectedCount, false, 100);
                }
                else
                {
                    CopyManager.CopyKeyword(GetSearchKeys, GetDicItemIDs, selectedCount, false, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("复制到账户", ex);
            }
        }

        private void Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckSDKIsOk())
                {
                    JwMessageBox.Show("复制失败", "您当前没有选择任何关键词", false);
                    return;
                }
                // The restore manager runs only after the user confirms with Yes. GetParameter is
                // evaluated now, while GetSelectedCount and RefreshData are passed as delegates.
                if (JwMessageBox.Show("删除回收", "删除关键词后不会真的删除，搜狗会一直保存！是否确定删除？", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    RestoreManager.RestoreKeyword(GetParameter(), 0, RefreshData, GetSelectedCount);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("推广管理 关键词 恢复", ex);
            }
        }

        private void DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckSDKIsOk())
                {
                    JwMessageBox.Show("复制失败", "您当前没有选择任何关键词", false);
                    return;
                }
                // Unlike Restore_Click, this asks for no confirmation here and passes GetParameter
                // as a delegate rather than its current value.
                DeleteManager.DeleReAddKeyword(GetParameter, 0, GetSelectedCount);
            }
            catch (Exception ex)
            {
                Logger.Error("推广管理 关键词 删除重建", ex);
            }
        }
    }
}
