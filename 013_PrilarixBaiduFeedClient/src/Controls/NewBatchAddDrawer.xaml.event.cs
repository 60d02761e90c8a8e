/*
 * Handles drawer closing and drafts. Closing asks for confirmation until a publish has succeeded,
 * and handlers are unhooked once the drawer closes. Save, delete and load each re-read slot 304
 * through GetTemp. Save and delete rebuild mTempList and write it back as JSON, and load hands the
 * matching draft's data to mBatchAddMain. BatchAddMain's RefreshLeftTree is passed on to this
 * control's own delegate.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class NewBatchAddDrawer : IResultFilter<object>
    {
        /// <summary>
        /// Until AnalyseSuccessful is set, any answer other than Yes cancels the close.
        /// </summary>
        private void Drawer_Closing(object sender, CancelRoutedEventArgs e)
        {
            try
            {
                if (!this.AnalyseSuccessful && JwMessageBox.Show("确认放弃创建计划？", "离开提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Log.Error("关闭确认", ex);
            }
        }

        /// <summary>
        /// Unsubscribing stops the drawer from referencing and calling back into this instance
        /// after it closes.
        /// </summary>
        private void Drawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                this.mDrawer.Closing -= Drawer_Closing;
                this.mDrawer.Closed -= Drawer_Closed;
            }
            catch (Exception ex)
            {
                Log.Error("关闭", ex);
            }
        }

        /// <summary>
        /// Every stored draft whose name equals the item's Value is dropped, and the rest are
        /// written back; the open dropdown's items are reset only when storage was already empty.
        /// </summary>
        private void Item_RightButtonClick(object sender, RoutedEventArgs e)
        {
            JwButtonBoxItem jwButtonBoxItem = sender as JwButtonBoxItem;
            if (JwMessageBox.Show("确认删除" + jwButtonBoxItem.Value + "的缓存记录？", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                var tempInfo = GetTemp();
                this.mTempList.Clear();
                if (tempInfo != null)
                {
                    foreach (BatchAddTemp item in tempInfo)
                    {
                        if (item.draftName != jwButtonBoxItem.Value)
                        {
                            this.mTempList.Add(item);
                        }
                    }
                }
                else
                {
                    this.JwButtonBoxItem_Import.ItemsSource = null;
                }
                DataManager.Methods.SetDraftConfigEvent(304, MyJson.SerializeObject(this.mTempList, ""));
            }
        }

        /// <summary>
        /// Name rules: a blank name gets a timestamped default, and a name over 20 characters
        /// becomes its first 10 plus "..." (25 characters become 13). A clash adds "_" and a digit
        /// 0–9, checked against each stored draft in order.
        /// </summary>
        private void Temp_Save()
        {
            try
            {
                BatchAddTemp t = new BatchAddTemp();
                t.Time = System.DateTime.Now;
                string _dt = DateTime.Now.ToString("MM-dd HH:mm:ss");
                if (draftName.Text.Trim() == "")
                {
                    t.draftName = "缓存" + _dt;
                }
                else if (draftName.Text.Length > 20)
                {
                    t.draftName = draftName.Text.Substring(0, 10) + "...";
                }
                else
                {
                    t.draftName = draftName.Text;
                }
                // The snapshot comes from TestValue, not the validating GetValue used by Next
                // step.
                t.Data = this.mBatchAddMain.TestValue();
                var tempInfo = GetTemp();
                if (tempInfo != null)
                {
                    this.mTempList.Clear();
                    foreach (BatchAddTemp item in tempInfo)
                    {
                        if (item.draftName == t.draftName)
                        {
                            t.draftName = t.draftName + "_" + new Random().Next(0, 10).ToString();
                        }
                        this.mTempList.Add(item);
                    }
                    // The new draft is appended after all existing ones.
                    this.mTempList.Add(t);
                }
                else
                {
                    this.mTempList.Add(t);
                }
                DataManager.Methods.SetDraftConfigEvent(304, MyJson.SerializeObject(this.mTempList, ""));
                JwLabel_TempTime.Content = "上次缓存：" + t.Time.ToString("yyyy-MM-dd HH:mm.ss");
                JwLabel_TempTime.Visibility = Visibility.Visible;
                JwButtonBoxItem_Import.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                Log.Error("模板保存", ex);
            }
        }

        /// <summary>
        /// The first draft whose name matches wins; OptTarget and ObjectiveType are set before
        /// SetSelectedValue and SetValue, and an empty store just clears the editor.
        /// </summary>
        private void item_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem jwItem = sender as JwButtonBoxItem;
                if (this.mBatchAddMain == null)
                {
                    return;
                }
                List<BatchAddTemp> tempInfo = GetTemp();
                if (tempInfo == null)
                {
                    this.mBatchAddMain.Clear();
                    return;
                }
                foreach (BatchAddTemp item in tempInfo)
                {
                    if (jwItem.Value == item.draftName)
                    {
                        mBatchAddMain.OptTarget = item.Data.OptTarget;
                        mBatchAddMain.ObjectiveType = item.Data.ObjectiveType;
                        this.mBatchAddMain.SetSelectedValue();
                        this.mBatchAddMain.SetValue(item.Data);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("加载模板记录", ex);
            }
        }

        /// <summary>
        /// Returns null when the slot is missing or empty, otherwise a freshly deserialized list
        /// that callers may change freely.
        /// </summary>
        private List<BatchAddTemp> GetTemp()
        {
            var info = DataManager.Methods.GetDraftConfigEvent(304);
            if (string.IsNullOrEmpty(info))
            {
                return null;
            }
            return MyJson.Deserialize<List<BatchAddTemp>>(info);
        }

        /// <summary>
        /// Forwards the editor's refresh request; nothing happens if RefreshLeftTree is unset.
        /// </summary>
        private void BatchAddMain_RefreshLeftTree(int arg1, long arg2)
        {
            this.RefreshLeftTree?.Invoke(arg1, arg2);
        }
    }
}
