/*
 * Shows a grid of idea items and lets the user pick or edit them inside a popup. SetValue keeps
 * the caller's list in List and hands the grid two loaders that both read from it, so searches and
 * reloads see the same rows. GetValue and ResultFilter return the selected rows. Button_Click
 * opens an edit dialog for one row and swaps the edited copy into List at the same position, so
 * later loads show the change.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaList : UserControlPopup, IResultFilter<List<IdeaGridItem>>
    {
        /// <summary>
        /// Backing rows for the grid; SetValue points it at the caller's list instead of copying
        /// it, and Button_Click edits that list in place.
        /// </summary>
        List<IdeaGridItem> List = new List<IdeaGridItem>();
        Result<List<IdeaGridItem>> result = new Result<List<IdeaGridItem>>();
        /// <summary>
        /// Optional callback giving the objective type passed to the edit dialog; when it is unset,
        /// the null-conditional call yields null before conversion.
        /// </summary>
        public Func<int> GetObjectiveType;
        string ObjectiveName { get; set; }
        public List<IdeaGridItem> SelectedItems()
        {
            return this.DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
        }

        public Result<List<IdeaGridItem>> Result { get => result; private set => result = value; }
        /// <summary>
        /// Account passed to the edit dialog; Button_Click refuses to edit only when it is
        /// negative, so zero passes the check.
        /// </summary>
        public long AccountId { get; internal set; }

        public ModuleIdeaList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<List<IdeaGridItem>> GetValue()
        {
            // No check is made for an empty selection, unlike the logo picker, so whatever the
            // grid reports is wrapped as a success.
            var selectItem = this.DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();

            return Result.Success(selectItem);
        }
        /// <summary>
        /// 设置一个值
        /// </summary>
        public void SetValue(List<IdeaGridItem> data)
        {
            this.List = data;
            this.DataGrid_Idea.ItemsSource = data;
            // Both loaders read List, so rows swapped in by Button_Click are what the grid gets on
            // its next load or search.
            this.DataGrid_Idea.LoadDataSource = LoadDataSource;
            this.DataGrid_Idea.LoadDataDelegate = LoadDataDelegateTest;
        }

        IdeaGridItem[] LoadDataSource()
        {
            return List.ToArray();
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        internal void SetSelectRows(params string[] aKeyList)
        {
            this.DataGrid_Idea.SetSelectedKeys(aKeyList);
        }

        private Prilarix.Control.IJwDataGridItem[] LoadDataDelegateTest(Prilarix.Control.JwDataGridCondition condition)
        {
            // An empty search returns all rows; otherwise a row matches when IdeaTitle contains
            // the text case-sensitively, e.g. "Sale" matches "Summer Sale" but not "summer sale".
            if (string.IsNullOrEmpty(condition.SearchText)) return List.ToArray();
            return List.FindAll(x => x.IdeaTitle.Contains(condition.SearchText)).ToArray();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AccountId < 0)
                {
                    JwMessageBox.Show("请选择账户！", "编辑");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.模块控件, 2013000, "idea编辑创意", "模块控件-编辑创意选中框");
                List<long> accountid = new List<long>();
                accountid.Add(AccountId);
                // The clicked button carries its row in Tag; a click from any other sender, or a
                // button without an IdeaGridItem tag, does nothing.
                var sender_Button = sender as JwButton;
                if (sender_Button == null) return;
                var gridItem = sender_Button.Tag as IdeaGridItem;
                if (gridItem == null) return;
                int Type = MyConvert.ToInt(GetObjectiveType?.Invoke());
                
                var EditWindow = new ModuleIdeaContent() { Width = 800, Height = 425 };
                EditWindow.SetAccount(accountid);
                EditWindow.SetObjType(Type);
                EditWindow.SetValue(gridItem.IdeaContent);//赋值 需要修改的数据
                // A cancelled dialog or one that returns no data leaves List untouched.
                if (!ShellWindow.PopupShowDialog("编辑原创创意", EditWindow, Window.GetWindow(this)))
                    return;
                var info = EditWindow.Result.Data;
                if (info == null)
                    return;
                // A new item is built instead of changing gridItem: it keeps the whole edited
                // content and also copies its fields onto the row's own properties.
                var addItem = new IdeaGridItem()
                {
                    IdeaContent = info,
                    IdeaTitle = info.Title,
                    HalfTitle = info.HalfTitle,
                    Source = info.Source,
                    Description = info.Description,
                    Image1 = info.Image1,
                    Image2 = info.Image2,
                    Image3 = info.Image3,
                    Style = info.Style,
                    VideoUri = info.VideoUri,
                    Image1Name = info.Image1Name,
                    Image2Name = info.Image2Name,
                    Image3Name = info.Image3Name,
                    VideoName = info.VideoName
                };
                // Removing and reinserting at the old index keeps the row's position, e.g. editing
                // the third of five rows puts the new item back at index 2.
                int addIndex = List.IndexOf(gridItem);
                List.Remove(gridItem);
                List.Insert(addIndex, addItem);
                DataGrid_Idea.ItemsSource = List;
                TrackingManager.ClickAsync(ETrackCode.模块控件, 2013001, "编辑创意编辑成功", "模块控件-编辑创意选中框");
            }
            catch(Exception ex)
            {
                // Any exception in the dialog or the swap is logged, and List keeps whatever state
                // it had reached.
                logger.Error("同步发布", ex);
            }
        }
    }
}
