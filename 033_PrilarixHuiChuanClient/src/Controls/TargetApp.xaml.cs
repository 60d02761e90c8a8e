/*
 * Edits the app-targeting part of a setting, showing either no app targeting or a custom choice
 * made by app category or by app name. The category tree is loaded from the Material_AppCategory
 * table for the optId carried by TargetEvent.ConditionChangedEvent, and it is rebuilt each time
 * that event fires. The two group boxes only switch which inner controls are visible, and GetValue
 * reads the same two selections to decide which list goes into the returned TargetAppData.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.HuiChuan.Helper;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor.Lanmenia;
using Prilarix.Control;
using Column = Prilarix.Data.V3.Column;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary gea-id = '01a9af6a359f685dede6e1f0b86761fb' time = "2019-03-23 00:00:00">
    /// Interaction logic for TargetApp.xaml
    /// </summary>
    
    public partial class TargetApp : UserControl, IEditor
    {
        /// <summary>
        /// Holds the optId from the last ConditionChangedEvent and is used only to load the
        /// category list, so it keeps its default until that event fires once.
        /// </summary>
        long CurrentOptId { get; set; }

        /// <summary gea-id = '2cf6e0c9fcf956ee1edb673a43f454ee' time = "2019-12-17 08:43:59">
        /// 构造函数
        /// </summary>
        public TargetApp()
        {
            InitializeComponent();

            // Load runs once from the constructor, so the event wiring below is set up before the
            // control is ever shown.
            this.Load();
        }

        /// <summary gea-id = '45a953db63ac2e39a6950264dfe93b76' time = "2019-12-19 08:43:59">
        /// 加载
        /// </summary>
        void Load()
        {
            //绑定定向广告更新事件
            TargetEvent.ConditionChangedEvent += UpdateBrand;
            // Removing the handler before adding it again keeps exactly one UpdateBrand
            // subscription when the control is loaded a second time. Without the removal, each
            // reload would add another handler and reload the categories several times per event.
            this.Loaded += (s, e) =>
            {
                TargetEvent.ConditionChangedEvent -= UpdateBrand;
                TargetEvent.ConditionChangedEvent += UpdateBrand;
            };
            // Unsubscribing on unload stops the static event from calling into a control that is
            // no longer shown.
            this.Unloaded += (s, e) => TargetEvent.ConditionChangedEvent -= UpdateBrand;

            //添加应用包事件
            this.MyGroupBox.SelectionChanged += MyGroupBox_SelectionChanged;
            this.MyGroupBox_Custom.SelectionChanged += MyGroupBox_Custom_SelectionChanged;
        }

        /// <summary gea-id = '1d2a3629da32067b091311cfcad00f29' time = "2019-12-20 08:43:59">
        /// 获取下拉框数据源
        /// </summary>
        /// <param name="optId"></param>
        /// <returns></returns>
        List<UnionSelectItem> GetUnionSelectList(long optId)
        {
            List<UnionSelectItem> result = new List<UnionSelectItem>();
            // Each row is read from the database chosen by DBKeyHelper.GetDBIndex(optId), so a
            // different optId can give a different category set.
            var table = Prilarix.Data.FeedHuiChuan.Material_AppCategory;
            var dt = table.Select(DBKeyHelper.GetDBIndex(optId),
                new Column[] { table.Id, table.Level, table.Name, table.ParentId }).ExecuteDataRows();
            foreach (var data in dt)
            {
                var entry = new UnionSelectItem();
                entry.Id = MyConvert.ToInt(data[table.Id], 0);
                entry.Level = MyConvert.ToInt(data[table.Level], 0);
                entry.Name = data[table.Name].ToString();
                entry.Parent = MyConvert.ToInt(data[table.ParentId], 0);
                result.Add(entry);
            }
            // A second pass links the flat rows into a tree by matching each row's Parent to
            // another row's Id. For example, rows (Id 1, Parent 0) and (Id 5, Parent 1) give item
            // 1 the Children list [5]. Every item gets a Children list, and leaves get an empty
            // one. Finding the children costs a full scan for each item.
            foreach (var item in result)
            {
                var subs = result.FindAll(c => c.Parent == item.Id);
                if (subs != null)
                {
                    item.Children = new List<long>();
                    foreach (var sub in subs)
                    {
                        item.Children.Add(sub.Id);
                        sub.Parent = item.Id;
                    }
                }
            }
            return result;
        }

        /// <summary gea-id = '95af9f655f760c55f8aac83ce3f6dc0d' time = "2019-12-22 08:43:59">
        /// 更新事件
        /// </summary>
        /// <param name="optId"></param>
        /// <param name="optTarget"></param>
        /// <param name="objectiveType"></param>
        void UpdateBrand(long optId, QuaveNor.Feed.Lanmenia.EOptTarget optTarget, QuaveNor.Feed.Lanmenia.EObjectiveType objectiveType)
        {
            this.CurrentOptId = optId;
            // The select list is rebuilt from a fresh query on every condition change, so any
            // earlier category selection in it is replaced.
            MyUnionSelectListTwo.InitDataSource(GetUnionSelectList(CurrentOptId), 0);
        }

        /// <summary gea-id = '722d3575b935acbdc8a1f93f52b50144' time = "2019-12-25 08:43:59">
        /// 选项改变时，决定是否显示自定义
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 means no app targeting, so the custom options are hidden. Any other key shows
            // them.
            if (this.MyGroupBox.GetSelectedKey<int>() == 0)
            {
                this.MyGroupBox_Custom.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.MyGroupBox_Custom.Visibility = Visibility.Visible;
            }
        }

        /// <summary gea-id = '0e8d725a50823e5dce0336af647ede1c' time = "2019-12-24 08:43:59">
        /// 切换类型
        /// </summary>
        void MyGroupBox_Custom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.MyGroupBox_Custom.GetSelectedKey<int>() == 0)
            {
                this.Control_Category.Visibility = Visibility.Visible;
                this.Control_Name.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Control_Category.Visibility = Visibility.Collapsed;
                this.Control_Name.Visibility = Visibility.Visible;
            }
        }

        /// <summary gea-id = '24e06ded8d7864a62f63414f0c7a7523' time = "2019-12-23 08:43:59">
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            // The result is always Success. Key 0 on MyGroupBox returns an empty TargetAppData.
            // Otherwise, key 0 on MyGroupBox_Custom fills only Appcategory and any other key fills
            // only App. This mirrors the visibility rules in the two SelectionChanged handlers.
            if (this.MyGroupBox.GetSelectedKey<int>() == 0)
            {
                return new Result() { State = ResultState.Success, Data = new TargetAppData() };
            }
            else if (this.MyGroupBox_Custom.GetSelectedKey<int>() == 0)
            {
                // Appcategory takes whatever MyUnionSelectListTwo reports as selected, so it
                // reflects the tree loaded for the latest optId.
                TargetAppData appData = new TargetAppData();
                appData.Appcategory = MyUnionSelectListTwo.GetSelected().ToArray();
                return new Result() { State = ResultState.Success, Data = appData };
            }
            else
            {
                TargetAppData appData = new TargetAppData();
                appData.App = this.Control_Name.GetRecommendList().ToArray();
                return new Result() { State = ResultState.Success, Data = appData };
            }
        }

        /// <summary gea-id = '7ae37e0e09f9eb55390842b856c7128c' time = "2019-12-26 08:43:59">
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {

        }
    }
}
