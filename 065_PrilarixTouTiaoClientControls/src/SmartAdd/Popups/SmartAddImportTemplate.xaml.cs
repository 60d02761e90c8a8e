/*
 * Shows saved smart-add templates in a grid and lets the user filter them by name, delete them,
 * and return the selected ones as the popup result. SetValue(EDistributionLevel) fills sat_list
 * from SmartAddManager.LoadSmartAddTemp and binds it, so it must run before search, selection or
 * delete have anything to work on. Typing in the search box rebuilds sat_filter from sat_list.
 * ResultFilter calls GetValue, which maps the grid's selected keys back to templates by
 * TemplateName. Deleting updates the grid and writes the remaining stored templates back through
 * SetDraftConfigEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Data.V3.Toutiao;
using Prilarix.Data.V3;
using System.Windows.Threading;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups
{
    /// <summary>
    /// SmartAddImportTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddImportTemplate : UserControlPopup, IResultFilter<List<SmartAddTemp>>
    {
        /// <summary>
        /// Holds the matches for the current search text and is cleared on every text change.
        /// </summary>
        private List<SmartAddTemp> sat_filter;
        /// <summary>
        /// Master list behind the grid; search, selection lookup and delete all read from it.
        /// </summary>
        private List<SmartAddTemp> sat_list;
        public SmartAddImportTemplate()
        {
            InitializeComponent();
            #region EVENT
            aJwTextBoxSearch.TextChanged += SearchBox_TextChanged;
            #endregion

            sat_filter = new List<SmartAddTemp>();
            sat_list = new List<SmartAddTemp>();
            // An array copy is bound, so later changes to sat_list only show once ItemsSource is
            // assigned again.
            JwDataGrid_Template.ItemsSource = sat_list.ToArray();
        }

        #region EVENT
        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            sat_filter.Clear();
            // Trimmed text that is empty, including whitespace-only input, restores the full list.
            string text = aJwTextBoxSearch.Text.Trim();
            if (!string.IsNullOrEmpty(text))
            {
                //按搜索词过滤
                var searchWords = text.Split(',');
                // Words are not trimmed, so "a, b" also searches for " b" with its leading space.
                foreach (var searchWord in searchWords)
                {
                    // Scanning from the end lists each word's matches in reverse order. For
                    // example, [A1, A2] searched with "A" shows A2 and then A1.
                    for (int j = sat_list.Count - 1; j >= 0; j--)
                    {
                        //匹配搜索词
                        if (sat_list[j].TemplateName.Contains(searchWord))
                        {
                            //添加到筛选集
                            sat_filter.Add(sat_list[j]);
                        }
                    }
                }
                //展示过滤结果
                JwDataGrid_Template.ItemsSource = sat_filter.ToArray();
            }
            //还原搜索结果
            else
            {
                JwDataGrid_Template.ItemsSource = sat_list;
            }
        }
        #endregion

        public Result<List<SmartAddTemp>> Result { get; private set; } = new Result<List<SmartAddTemp>>();

        public Result<List<SmartAddTemp>> GetValue()
        {
            //获取SmartAddTemp对象
            List<SmartAddTemp> list = new List<SmartAddTemp>();
            // Keys are treated as template names, so the lookup depends on TemplateName
            // identifying a template in sat_list.
            List<string> keys = JwDataGrid_Template.GetSelectedKeysList();
            if (keys != null)
            {
                foreach (string item in keys)
                {
                    list.Add(sat_list.Find(sat => sat.TemplateName == item));
                }
            }
            // With no selection, the result is a success holding an empty list.
            return Result.Success(list);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<SmartAddTemp> datas)
        {
        }

        //全量赋值
        public void SetValue(EDistributionLevel data)
        {
            // sat_list is not cleared first, so each call appends to what is already held.
            List<SmartAddTemp> list = SmartAddManager.LoadSmartAddTemp();
            if (list != null)
            {
                foreach (var d in list)
                {
                    if (d.DistributionLevel == data)
                    {
                        if (data == EDistributionLevel.Project)
                        {
                            // Project-level templates keep their plan as JSON in Data. It is
                            // compared with the current ModuleSmartAddRule on group type,
                            // marketing purpose and landing.
                            SmartAddPlanData plan = MyJson.Deserialize<SmartAddPlanData>(d.Data);
                            if (plan.GroupType == SmartAddPreviewItemData.ModuleSmartAddRule.GroupType
                                && plan.SmartAddMarketingPurpose == SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddMarketingPurpose
                                && plan.SmartAddLanding == SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding)
                            {
                                sat_list.Add(d);
                            }
                        }
                        else
                            sat_list.Add(d);
                    }
                }
            }

            this.JwDataGrid_Template.ItemsSource = this.sat_list.ToArray();
        }

        //删除
        private void DeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the template of its row.
            SmartAddTemp item = (sender as JwButtonImage).DataContext as SmartAddTemp;
            sat_list.Remove(item);
            JwDataGrid_Template.ItemsSource = sat_list.ToArray();

            List<SmartAddTemp> list = new List<SmartAddTemp>();

            // Stored templates are reloaded so the saved copy can be rewritten. Entries at another
            // level are kept, and entries at the same level are dropped when they share the
            // deleted TemplateName.
            var configs = SmartAddManager.LoadSmartAddTemp();
            if (configs != null)
            {
                foreach (var config in configs)
                {
                    if (config.DistributionLevel != item.DistributionLevel || (item.DistributionLevel != EDistributionLevel.Audience || item.AccountId != config.AccountId || item.TemplateName != config.TemplateName)
                        && item.TemplateName != config.TemplateName)
                        list.Add(config);
                }
                // Runs only when the load returned a list; the kept entries are serialized and
                // passed with key 303.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDraftConfigEvent(303, MyJson.SerializeObject(list, ""));
            }
        }

    }
}
