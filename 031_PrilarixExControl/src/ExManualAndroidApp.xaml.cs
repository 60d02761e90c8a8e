/*
 * Lists one image-selection row per account and collects the chosen image URL for each. InitAccs
 * rebuilds the list and AddAcc appends a row, tagging it with the account's Aid so Remove can find
 * it later. GetResult walks the rows and reads each row's current account and URL back through
 * ExSelectImage.GetValue. InitAccs, AddAcc, Remove and GetResult each catch and log their own
 * exceptions instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExManualAndroidApp.xaml 的交互逻辑
    /// </summary>
    public partial class ExManualAndroidApp : UserControl
    {
        public ExManualAndroidApp()
        {
            InitializeComponent();
        }

        public void InitAccs(List<ExSelectImageModel> aModels)
        {
            try
            {
                this.StackPanel_Children.Children.Clear();
                if (aModels == null || aModels.Count == 0) return;

                foreach (var item in aModels)
                {
                    // AddAcc logs its own failures, so one bad model doesn't stop the remaining
                    // ones from being added.
                    this.AddAcc(item);
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error("初始化默认APP", ex);
            }

        }

        public void AddAcc(ExSelectImageModel aModel)
        {
            try
            {
                ExSelectImage Item = new ExSelectImage();
                Item.SetValue(aModel);
                // A null model throws here once SetValue has returned early, so the exception is
                // logged and no row is added.
                Item.Tag = aModel.Acc.Aid;

                this.StackPanel_Children.Children.Add(Item);
            }
            catch (Exception ex)
            {
                Log4Net.Error("增加账户", ex);
            }
        }

        public void Remove(long aAccID)
        {
            try
            {
                ExSelectImage result = null;
                foreach (var item in this.StackPanel_Children.Children)
                {
                    ExSelectImage Item = item as ExSelectImage;
                    if (Item == null) continue;
                    if (Item.Tag == null) continue;

                    if (MyConvert.ToLong(Item.Tag, 0) == aAccID)
                    {
                        result = Item;
                        // Only the first row with the matching id is removed.
                        break;
                    }
                }

                if (result == null) return;
                this.StackPanel_Children.Children.Remove(result);
            }
            catch (Exception ex)
            {
                Log4Net.Error("移除账户", ex);
            }
        }

        public Dictionary<long, string> GetResult()
        {
            try
            {
                Dictionary<long, string> result = new Dictionary<long, string>();

                foreach (var item in this.StackPanel_Children.Children)
                {
                    ExSelectImage _Item = item as ExSelectImage;
                    if (_Item == null) continue;

                    if (_Item.Tag != null)
                    {
                        var tag = _Item.GetValue();
                        if (tag != null)
                        {
                            // The key comes from the row's stored account, not from its Tag; two
                            // rows for the same account leave only the later URL.
                            result[tag.Acc.Aid] = tag.ImageUrl;
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Log4Net.Error("获取值失败", ex);
                // Callers get null on failure and an empty dictionary when there are no rows.
                return null;
            }
        }

    }
}
