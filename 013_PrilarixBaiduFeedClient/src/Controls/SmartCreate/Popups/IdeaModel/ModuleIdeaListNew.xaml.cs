/*
 * A popup that shows idea contents grouped by type: SetValue keeps the full list in datas and puts
 * one representative row per distinct IdeaTypeInt, carrying that type's count, into DataGrid_Idea.
 * Each row button carries its item in Tag. Update raises UpdateIdeaEvent with the row's type.
 * Remove drops every item of that type from datas, raises DeleteIdeaEvent, then rebuilds the
 * grouped rows. GetValue and ResultFilter return the full datas list as a success result, not the
 * grid rows.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.ExControl;

#endregion

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.IdeaModel
{
    /// <summary>
    ///     ModuleIdeaListNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaListNew : UserControlPopup, IResultFilter<List<IdeaContent>>
    {
        
        
        private int _type;

        /// <summary>
        /// Full, ungrouped list; the grid only shows the first item of each type from it.
        /// </summary>
        public List<IdeaContent> datas = new List<IdeaContent>();
        public event Action<int> DeleteIdeaEvent;

        public event Action<int> UpdateIdeaEvent;

        public Func<List<string>> GetFTypes;

        public List<string> frypes = new List<string> { "普通样式(无图)" };

        public ModuleIdeaListNew()
        {
            
            _type = 1;
            Result = new Result<List<IdeaContent>>();
            InitializeComponent();
        }

        private void BtnUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is JwButton button))
            {
                return;
            }

            if (!(button.Tag is IdeaContent aitem))
            {
                return;
            }

            // Only the type number is passed, so handlers act on the whole type group, not on this
            // one item.
            UpdateIdeaEvent?.Invoke(aitem.IdeaTypeInt);
        }

        public void SetType(int _type)
        {
            GetFTypes?.Invoke();
            this._type = _type;
            
        }

        public List<IdeaContent> SelectedItems()
        {
            return DataGrid_Idea.GetSelectedDataList<IdeaContent>();
        }

        public Result<List<IdeaContent>> Result { get; private set; }

        public override IResult ResultFilter() => GetValue();

        public Result<List<IdeaContent>> GetValue()
        {
            var data = DataGrid_Idea.ItemsSource;
            return Result.Success(datas);
        }

        public void SetValue(List<IdeaContent> data)
        {
            var filter = new List<string>();
            var nedata = new List<IdeaContent>();
            // Null input returns early and leaves the previous datas and grid rows as they were.
            if (data == null)
            {
                return;
            }

            // Copied so that later removals do not change the caller's list.
            datas = new List<IdeaContent>(data);

            foreach (var item in data)
            {
                if (!filter.Contains(item.IdeaTypeInt.ToString()))
                {
                    // Counts every item of this type in the input, e.g. types [1,1,2] give the
                    // first type-1 item IdeaCount 2 and the type-2 item IdeaCount 1.
                    item.IdeaCount = (from x in data where x.IdeaTypeInt == item.IdeaTypeInt select x).ToList()
                        .Count;
                    filter.Add(item.IdeaTypeInt.ToString());
                    nedata.Add(item);
                }
            }

            DataGrid_Idea.ItemsSource = nedata;
            // The lambda reads the datas field when it is called, so it reflects later removals.
            DataGrid_Idea.LoadDataSource = () => datas.ToArray();
        }

        public void ShowTitleColumn(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                if (aValue)
                {
                    DataGrid_Idea_Column_IdeaName.Visibility = Visibility.Visible;
                    return;
                }

                DataGrid_Idea_Column_IdeaName.Visibility = Visibility.Collapsed;
            });
        }

        internal void SelectKeys(params string[] aKeyList)
        {
            DataGrid_Idea.SetSelectedKeys(aKeyList);
        }

        private void BtnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is JwButton button))
            {
                return;
            }

            if (!(button.Tag is IdeaContent aitem))
            {
                return;
            }

            // Removed before the event fires, so handlers reading datas already see the type gone;
            // the counts of the remaining rows stay correct because whole types are removed.
            datas.RemoveAll(p => p.IdeaTypeInt == aitem.IdeaTypeInt);

            DeleteIdeaEvent?.Invoke(aitem.IdeaTypeInt);
            var filter = new List<string>();
            var nedata = new List<IdeaContent>();
            foreach (var item in datas)
            {
                if (!filter.Contains(item.IdeaTypeInt.ToString()))
                {
                    filter.Add(item.IdeaTypeInt.ToString());
                    nedata.Add(item);
                }
            }

            DataGrid_Idea.ItemsSource = nedata;
        }
    }
}
