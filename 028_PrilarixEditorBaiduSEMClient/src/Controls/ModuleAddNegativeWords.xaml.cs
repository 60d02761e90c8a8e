/*
 * Collects a list of search words, one per line in a rich text box, together with a selection of
 * keyword targets, and returns them as a Model. The type group box sets isPlan. That flag decides
 * which selector dialog the button opens, and which of two separate selection lists and totals is
 * shown and returned. Each mode keeps its own selection, so switching back and forth does not lose
 * either one. ResultFilter hands off to GetValue, which checks in order that words are present,
 * that there are at most 1000 of them, and that the current mode has a non-empty selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Ellanix.V4;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using Prilarix.Data.V3;
using System.Windows.Threading;
using Prilarix.Common;
using log4net;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleAddNegativeWords.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAddNegativeWords : UserControlPopup, IResultFilter<ModuleAddNegativeWords.Model>
    {
        /// <summary>
        /// Defaults to true, which matches key 0 of the type group box; it chooses between the two
        /// parallel list and count pairs below.
        /// </summary>
        bool isPlan = true;
        /// <summary>
        /// The counts are the sum of keys across all entries, not the number of entries; two
        /// entries holding 3 and 4 keys give 7.
        /// </summary>
        int KeywordCount;
        List<SelectedIndex<long>> Keywords = new List<SelectedIndex<long>>();
        int PlanKeywordCount;
        List<SelectedIndex<long>> PlanKeywords = new List<SelectedIndex<long>>();
        public Result<ModuleAddNegativeWords.Model> Result { get; private set; } = new Result<ModuleAddNegativeWords.Model>();

        public ModuleAddNegativeWords()
        {
            InitializeComponent();

            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;

            JwButton_Selected.Click += JwButton_Selected_Click;
            JwTextBoxRich_KeywordList.TextChanged += JwTextBoxRich_KeywordList_TextChanged;
        }

        private void JwTextBoxRich_KeywordList_TextChanged(object sender, EventArgs e)
        {
            // Shows the raw line count before GetValue removes duplicates, so it can be higher
            // than the number of words finally returned.
            JwLabelCount_Count.Number = JwTextBoxRich_KeywordList.LineCount;
        }

        private void JwButton_Selected_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.isPlan)
                {
                    ModuleSelectorPlan obj = new ModuleSelectorPlan()
                    {
                        Width = 1024,
                        Height = 500
                    };
                    // The stored selection and count change only when the dialog returns true;
                    // cancelling keeps the earlier plan selection.
                    if (ShellWindow.PopupShowDialog("《關鍵錄延遲啟動》", obj, Window.GetWindow(this)))
                    {
                        Result<List<SelectedIndex<long>>> r = obj.Result;
                        // The previous plan selection is replaced wholesale, not merged.
                        this.PlanKeywords = r.Data;

                        int sum = 0;
                        foreach (SelectedIndex<long> item in this.PlanKeywords)
                        {
                            sum += item.keys.Count;
                        }

                        this.PlanKeywordCount = sum;
                        JwLabel_Count.Content = "計畫已選:" + this.PlanKeywordCount;
                    }
                }
                else
                {
                    ModuleSelectorGroup obj = new ModuleSelectorGroup()
                    {
                        Width = 1024,
                        Height = 500
                    };
                    if (ShellWindow.PopupShowDialog("《關鍵錄》", obj, Window.GetWindow(this)))
                    {
                        Result<List<SelectedIndex<long>>> r = obj.Result;
                        this.Keywords = r.Data;

                        int sum = 0;
                        foreach (SelectedIndex<long> item in this.Keywords)
                        {
                            sum += item.keys.Count;
                        }

                        this.KeywordCount = sum;
                        JwLabel_Count.Content = "關鍵字已選:" + this.KeywordCount;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the popup stays open.
                logger.Error("选择关键词出错", ex);
            }
        }

        private void JwGroupBox_Type_Selected(KeyValueItem obj)
        {
            // Key 0 means plan mode and any other key means group mode; the label is rebuilt from
            // the stored total for that mode.
            if (JwGroupBox_Type.GetSelectedKey<int>() == 0)
            {
                isPlan = true;
                JwButton_Selected.Content = "《關鍵錄延遲啟動》";
                JwLabel_Count.Content = "計畫已選:" + this.PlanKeywordCount;
                return;
            }

            isPlan = false;
            JwButton_Selected.Content = "《關鍵錄》";
            JwLabel_Count.Content = "關鍵字已選:" + this.KeywordCount;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ModuleAddNegativeWords.Model> GetValue()
        {
            try
            {
                // Duplicates are removed from the box itself before reading, so the 1000-word
                // limit applies after deduplication: 1001 lines containing one duplicate pass.
                JwTextBoxRich_KeywordList.Distinct();
                var words = JwTextBoxRich_KeywordList.GetLinesText(true);
                if (words == null || words.Count <= 0)
                {
                    return this.Result.Fail(Properties.Resources.Text025);
                }

                if (words.Count > 1000)
                {
                    return this.Result.Fail(Properties.Resources.Text146);
                }

                // Only the active mode's selection is checked, and the other mode's selection is
                // ignored.
                if (this.isPlan)
                {
                    if (this.PlanKeywords == null || this.PlanKeywords.Count <= 0)
                    {
                        return this.Result.Fail(Properties.Resources.Text024);
                    }
                }
                else
                {
                    if (this.Keywords == null || this.Keywords.Count <= 0)
                    {
                        return this.Result.Fail(Properties.Resources.Text026);
                    }
                }

                // IsExNegativeWord is true only when the negative-word type key is 1; Items comes
                // from whichever mode is active.
                return this.Result.Success(new Model()
                {
                    IsExNegativeWord = JwGroupBox_NegativeWordType.GetSelectedKey<int>() == 1,
                    Items = this.isPlan ? this.PlanKeywords : this.Keywords,
                    SearchWords = words,
                    IsPlan = this.isPlan
                });
            }
            catch (Exception ex)
            {
                logger.Error("检查数据时捕捉到致命错误", ex);
                // Any exception becomes a generic failed result instead of propagating.
                return this.Result.Fail(Properties.Resources.Text008);
            }
        }

        public void SetValue(Model data)
        {
            // Restores only the words, joined with a resource separator; the mode and selections
            // are not restored, and the count label is updated only for a non-null list.
            JwTextBoxRich_KeywordList.Text = string.Join(Properties.Resources.Text_20, data.SearchWords?.ToArray());
            if (data.SearchWords != null)
            {
                JwLabelCount_Count.Number = data.SearchWords.Count;
            }
        }

        /// <summary>
        /// IsPlan tells the consumer whether Items came from the plan selector or the group
        /// selector.
        /// </summary>
        public class Model
        {
            public List<SelectedIndex<long>> Items { get; set; }
            public List<string> SearchWords { get; set; }
            public bool IsExNegativeWord { get; set; }

            public bool IsPlan { get; set; }
        }
    }
}
