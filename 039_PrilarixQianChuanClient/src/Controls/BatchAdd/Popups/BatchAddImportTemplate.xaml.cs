/*
 * Shows saved batch-add templates for one distribution level in a grid, lets the user filter them
 * by name, pick some and delete one. SetValue with a level must run after construction to fill
 * allTemps from the templates that BatchAddManager loads. Search text narrows allTemps into temps
 * for display. GetValue, through ResultFilter, maps the grid's selected keys back to templates by
 * name. Delete removes a template from allTemps and writes the remaining stored list back through
 * DataManager.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// BatchAddImportTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddImportTemplate : UserControlPopup, IResultFilter<List<BatchAddTemp>>
    {
        /// <summary>
        /// Templates that match the current search text; only the search handler fills it.
        /// </summary>
        List<BatchAddTemp> temps = new List<BatchAddTemp>();
        /// <summary>
        /// Templates loaded by SetValue for one level, used for searching, looking up the selection
        /// and deleting.
        /// </summary>
        List<BatchAddTemp> allTemps = new List<BatchAddTemp>();
        public BatchAddImportTemplate()
        {
            this.InitializeComponent();

            this.aJwTextBoxSearch.TextChanged += AJwTextBoxSearch_TextChanged;

            // allTemps is still empty here, so the grid stays empty until SetValue loads
            // templates.
            this.JwDataGrid_Template.ItemsSource = allTemps.ToArray();
        }

        private void AJwTextBoxSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            temps.Clear();
            var key = this.aJwTextBoxSearch.Text.Trim();

            if (!string.IsNullOrEmpty(key))
            {
                // Commas separate several name pieces, and a template is listed when its name
                // contains a piece, case-sensitively. Within each piece, matches are added
                // starting from the end of allTemps.
                string[] keys = key.Split(',');
                foreach (var item in keys)
                {
                    for (int i = allTemps.Count - 1; i >= 0; i--)
                    {
                        if (allTemps[i].TemplateName.Contains(item))
                        {
                            temps.Add(allTemps[i]);
                        }
                    }
                }

                // The grid gets an array copy of the temps list, which is cleared and refilled on
                // each text change.
                this.JwDataGrid_Template.ItemsSource = temps.ToArray();
            }
            else
            {
                // With no search text, the grid is bound to allTemps itself rather than to an
                // array copy.
                this.JwDataGrid_Template.ItemsSource = allTemps;
            }
        }

        public Result<List<BatchAddTemp>> Result { get; private set; } = new Result<List<BatchAddTemp>>();
        public Result<List<BatchAddTemp>> GetValue()
        {
            // This local list hides the search field of the same name.
            List<BatchAddTemp> temps = new List<BatchAddTemp>();

            // Each selected key is compared with TemplateName, so it is taken as a template name.
            // Find returns the first template with that name, or null when none has it.
            var keys = this.JwDataGrid_Template.GetSelectedKeysList();
            if(keys != null)
            {
                foreach (var item in keys)
                {
                    temps.Add(allTemps.Find(a => a.TemplateName == item));
                }
            }

            // With no selection, or null keys, the success result holds an empty list.
            return Result.Success(temps);
        }

        public override IResult ResultFilter()
        {
            // The popup's result is therefore the grid selection at the time it is asked for.
            return GetValue();
        }

        public void SetValue(List<BatchAddTemp> datas)
        {

        }

        public void SetValue(EDistributionLevel data)
        {
            var uuu = BatchAddManager.LoadBatchAddTemp();
            if (uuu != null)
            {
                foreach (var item in uuu)
                {
                    // Only templates of the requested level are kept.
                    if (item.DistributionLevel == data)
                    {
                        if (data == EDistributionLevel.Plan)
                        {
                            // At plan level the stored Data JSON is read as plan settings. The
                            // template is offered only when its promotion way, marketing goal and
                            // marketing scene all equal those in
                            // BatchAddPreviewItemData.ModuleBatchMarketing.
                            var o = MyJson.Deserialize<BatchAddPlanData>(item.Data);
                            if (o.mPromotionWay == BatchAddPreviewItemData.ModuleBatchMarketing.mPromotionWay
                                && o.mMarketingGoal == BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal
                                && o.mMarketingScene == BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingScene)
                            {
                                allTemps.Add(item);
                            }
                        }
                        else
                        {
                            allTemps.Add(item);
                        }
                    }
                }
            }

            // Matches are appended to allTemps, which is not cleared here, and the grid then gets
            // a fresh array copy.
            this.JwDataGrid_Template.ItemsSource = allTemps.ToArray();
        }

        private void JwButtonImage_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button sits in a grid row, so its DataContext is that row's template.
            var item = (sender as JwButtonImage).DataContext as BatchAddTemp;
            allTemps.Remove(item);
            // The grid is rebound to allTemps, so any search filter stops showing after a delete.
            this.JwDataGrid_Template.ItemsSource = allTemps.ToArray();

            List<BatchAddTemp> temps1 = new List<BatchAddTemp>();

            // The store is reloaded so that the kept list covers every saved template, not only
            // those of this level.
            var uuu = BatchAddManager.LoadBatchAddTemp();
            if (uuu != null)
            {
                foreach (var item1 in uuu)
                {
                    // A stored template is kept when its level differs or its name differs, so
                    // deleting removes every stored entry of the same level with that name,
                    // and at audience level only those of the same account.
                    if (item1.DistributionLevel != item.DistributionLevel
                        || (item.DistributionLevel == EDistributionLevel.Audience && item.AccountId != item1.AccountId)
                        || item.TemplateName != item1.TemplateName)
                    {
                        temps1.Add(item1);
                    }
                }

                // The kept templates are serialized back as the whole saved list. When the load
                // returned null, nothing is written.
                DataManager.Methods.SetDraftConfigEvent(308, MyJson.SerializeObject(temps1));
            }
        }
    }
}
