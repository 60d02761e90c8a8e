/*
 * A WPF popup control that shows a list of IdeaContent items in DataGrid_Idea. It lets the user
 * bulk-edit the Name, IdeaTitle and HalfTitle of the selected rows, or replace one row through a
 * separate editor. The list lives in the data field: SetValue loads it and points the grid's
 * LoadDataSource at it, and the handlers change its items in place or swap one item at its index.
 * GetValue and ResultFilter then return that same list as a success result. The frypes keys feed
 * the single-row editors, both directly and through GetingStyle, which sorts and concatenates them
 * into a style key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Common;
using log4net;
using WPSMessageBox = Prilarix.Control.JwMessageBox;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaList : UserControlPopup, IResultFilter<List<IdeaContent>>
    {
        /// <summary>
        /// Stored by SetType; starts at 1.
        /// </summary>
        private int _type = 1;


        /// <summary>
        /// Backing list for the grid and the value GetValue returns; SetValue replaces it, the bulk
        /// editors change its items, and JwButton_Content_Click swaps single entries.
        /// </summary>
        private List<IdeaContent> data = new List<IdeaContent>();
        /// <summary>
        /// Account ids handed to ModuleIdeaContent in the non-procedural branch of
        /// JwButton_Content_Click.
        /// </summary>
        public List<long> accids=new List<long>();


        /// <summary>
        /// Invoked by SetType, which discards the returned list.
        /// </summary>
        public Func<List<string>> GetFTypes;
        /// <summary>
        /// Type keys read by JwButton_Content_Click and GetingStyle; GetingStyle sorts this list in
        /// place, so its order can change after any call to it.
        /// </summary>
        public List<string> frypes = new List<string> { "5" };
        public bool Isbrock = true;//是否是程序化创意

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleIdeaList()
        {
            // Must run first, because DataGrid_Idea and the buttons are created by the XAML load.
            InitializeComponent();

            // Keeps the Name and IdeaTitle edit buttons hidden while the grid has no rows.
            DataGrid_Idea.TotalCountChanged += DataGrid_Idea_TotalCountChanged;
        }

        /// <summary>
        /// 修改智能标题
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_EditIdeaTitle_Click(object a, RoutedEventArgs b)
        {
            // Errors from the dialog or the assignments are logged and swallowed, so a failure
            // part-way leaves the earlier rows already changed.
            try
            {
                ModuleEditIdeaItem win = new ModuleEditIdeaItem();
                win.SetTipName("智能标题", 70, DataGrid_Idea.SelectedCount, false);
                win.JwTextBox_Name.Watermark = "请输入智能标题";
                win.MinLength(1);
                // The branches below run only when the dialog returns true; on cancel nothing is
                // changed, but the selection is still reset further down.
                if (ShellWindow.PopupShowDialog("编辑智能标题", win, Window.GetWindow(this)))
                {
                    // ToInt(0) maps a missing or non-numeric key to 0, which also selects this
                    // same-value branch.
                    if (win.JwGroupBox_Type.GetSelectedKey().ToInt(0) == 0)//修改为同一内容
                    {
                        // Only the first entry of the dialog result is applied, to every selected
                        // row.
                        var value = win.Result.Data[0];
                        if (value == null)
                            return;
                        foreach (var ideaContent in DataGrid_Idea.GetSelectedDataList<IdeaContent>())
                        {
                            ideaContent.Name = value;
                            if (ideaContent != null)
                            {
                                ideaContent.Name = value;
                            }
                        }
                        DataGrid_Idea.ItemsSource = data;
                    }
                    else//依次修改为不同内容
                    {
                        // In this branch row i receives datas[i], so datas needs at least as many
                        // entries as there are selected rows; surplus entries are ignored.
                        var datas = win.Result.Data;
                        if (datas == null || datas.Count == 0)
                            return;

                        var selectedDataList = DataGrid_Idea.GetSelectedDataList<IdeaContent>();
                        for (int i = 0; i < selectedDataList.Count; i++)
                        {
                            selectedDataList[i].Name = datas[i];
                            if (selectedDataList[i] != null)
                            {
                                selectedDataList[i].Name = datas[i];
                            }
                        }
                        DataGrid_Idea.ItemsSource = data;
                    }
                }
                // Called with no keys after the dialog closes, confirmed or not, unless a branch
                // returned early on an empty result.
                DataGrid_Idea.SetSelectedKeys();
            }
            catch (Exception ex)
            {
                LogHelper.Error("操作失败", ex);
            }
        }

        /// <summary>
        /// 创意标题
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_EditIdeaName_Click(object a, RoutedEventArgs b)
        {
            try
            {
                var selectItem = DataGrid_Idea.GetSelectedDataList<IdeaContent>();

                // Unlike the Name and HalfTitle editors, this one checks for a selection before
                // opening the dialog and shows a prompt instead.
                if (selectItem == null || selectItem.Count == 0)
                {
                    WPSMessageBox.Show("请选择数据后再执行操作。","提示", false);
                    return;
                }
                ModuleEditIdeaItem win = new ModuleEditIdeaItem();
                win.SetTipName("创意标题", 60, DataGrid_Idea.SelectedCount, false);
                win.JwTextBox_Name.Watermark = "请输入创意标题";
                win.JwTextBlock_Tips.Text = $"已选中 {DataGrid_Idea.SelectedCount} 个项目";
                win.MinLength(1);
                // The selected items are handed to the dialog before it is shown.
                win.GetSelectItem(selectItem);
                if (ShellWindow.PopupShowDialog("编辑创意标题", win, Window.GetWindow(this)))
                {
                    if (win.JwGroupBox_Type.GetSelectedKey().ToInt(0) == 0)//修改为同一内容
                    {
                        var value = win.Result.Data[0];
                        if (value == null)
                            return;
                        // The selection is read again after the dialog closes rather than reusing
                        // the list captured before it opened; unlike the Name editor, this handler
                        // leaves the selection in place afterwards.
                        selectItem = DataGrid_Idea.GetSelectedDataList<IdeaContent>();
                        foreach (var ideaContent in selectItem)
                        {
                            ideaContent.IdeaTitle = value;
                            if (ideaContent != null)
                            {
                                ideaContent.IdeaTitle = value;
                            }
                        }
                        DataGrid_Idea.ItemsSource = data;
                    }
                    else//依次修改为不同内容
                    {
                        var datas = win.Result.Data;
                        if (datas == null || datas.Count == 0)
                            return;
                        selectItem = DataGrid_Idea.GetSelectedDataList<IdeaContent>();
                        for (int i = 0; i < selectItem.Count; i++)
                        {
                            selectItem[i].IdeaTitle = datas[i];
                            if (selectItem[i] != null)
                            {
                                selectItem[i].IdeaTitle = datas[i];
                            }
                        }
                        DataGrid_Idea.ItemsSource = data;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("操作失败", ex);
            }
        }


        /// <summary>
        /// 半标题文案
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_EditIdeaHalfTitle_Click(object a, RoutedEventArgs b)
        {
            try
            {
                ModuleEditIdeaItem win = new ModuleEditIdeaItem();
                win.SetTipName("半标题文案", 24, DataGrid_Idea.SelectedCount, false);
                win.JwTextBox_Name.Watermark = "请输入半标题文案";
                win.JwTextBlock_Tips.Text = $"已选中 {DataGrid_Idea.SelectedCount} 个项目";
                win.MinLength(1);
                if (ShellWindow.PopupShowDialog("编辑半标题文案", win, Window.GetWindow(this)))
                {
                    if (win.JwGroupBox_Type.GetSelectedKey().ToInt(0) == 0)//修改为同一内容
                    {
                        var value = win.Result.Data[0];
                        if (value == null)
                            return;
                        foreach (var ideaContent in DataGrid_Idea.GetSelectedDataList<IdeaContent>())
                        {
                            // Here only rows whose HalfTitle is already non-empty are overwritten,
                            // while the positional branch below writes every selected row.
                            if (ideaContent != null && !string.IsNullOrEmpty(ideaContent.HalfTitle))
                            {
                                ideaContent.HalfTitle = value;
                            }
                        }

                        DataGrid_Idea.ItemsSource = data;
                    }
                    else//依次修改为不同内容
                    {
                        var datas = win.Result.Data;
                        if (datas == null || datas.Count == 0)
                            return;

                        var selectedDataList = DataGrid_Idea.GetSelectedDataList<IdeaContent>();
                        for (int i = 0; i < selectedDataList.Count; i++)
                        {
                            selectedDataList[i].HalfTitle = datas[i];
                            if (selectedDataList[i] != null)
                            {
                                selectedDataList[i].HalfTitle = datas[i];
                            }
                        }
                        DataGrid_Idea.ItemsSource = data;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("操作失败", ex);
            }
        }

        /// <summary>
        /// 单独修改创意
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Content_Click(object a, RoutedEventArgs b)
        {
            // The clicked button's Tag carries its row's IdeaContent; any other sender or an
            // untagged button is ignored.
            var ev = a as JwButton;
            if (ev == null)
                return;

            var idea = ev.Tag as IdeaContent;
            if (idea == null)
                return;
            // This local shadows the field, which the rest of the method reaches through
            // this.data.
            var data = new IdeaContent();

            //程序化创意
            if (idea.IdeaTypeInt == 3 || idea.IdeaTypeInt == 1 || idea.IdeaTypeInt == 2 || idea.IdeaTypeInt == 0)
            {
                Isbrock = true;
            }

            if (Isbrock)
            {
                var win = new ModuleProceduralIdeaNew();
                win.SetAccount(new List<long> { idea.AccId });
                // Only the first frypes key is used, or 5 when the list is empty; with the default
                // list {"5"} this calls IsFtypes with {5} and 1.
                var type=MaterialStyleHelper.IsFtypes(new[] { frypes.Count == 0 ? "5".ToInt(0) : frypes[0].ToInt(0) }, 1);

                win.SetDates(type);
                win.SetDeliverys(frypes, 1);
                // Edit mode is on only when the button's caption equals the literal "编辑".
                win.SetIsEdits((ev.Content.ToString() == "编辑"));
                win.SetValue(new List<IdeaContent> {idea});
                if (!ShellWindow.PopupShowDialog("修改创意内容", win, Window.GetWindow(this)))
                    return;

                var value = win.Result.Data;
                if (value == null||value.Count==0) return;

                // The loop keeps only the last returned item; if the editor returns two items, the
                // second replaces the row.
                foreach (var item in value)
                {
                    data = item;
                }
                // The replacement keeps the row's position: the index is taken before removal and
                // the new item is inserted there, so idea must be an element of this.data.
                var index = this.data.IndexOf(idea);
                this.data.Remove(idea);
                this.data.Insert(index, data);
                DataGrid_Idea.ItemsSource = this.data;
            }
            else
            {
                // Non-procedural path: the editor gets all accids rather than just this row's
                // account.
                var win = new ModuleIdeaContent();
                win.Width = 800;
                win.SetAccount(accids);
                win.SetValue(idea);
                var list = GetingStyle();
                // Style and type text are passed only when GetingStyle yields exactly one distinct
                // key.
                if (list.Count == 1)
                {
                    var type = MaterialStyleHelper.IsFtypes(new[] { list[0].ToInt() }, 0);
                    win.SetText(type, idea.IdeaTypeInt.ToString(),list);
                }
          
                if (!ShellWindow.PopupShowDialog("修改创意内容", win, Window.GetWindow(this)))
                    return;

                var value = win.Result.Data;
                if (value == null)
                    return;

                data = value;


                var index = this.data.IndexOf(idea);
                this.data.Remove(idea);
                this.data.Insert(index, data);
                DataGrid_Idea.ItemsSource = this.data;
            }

           
        }

        public void SetType(int _type)
        {
            // Runs the callback before storing the type; its result is not kept.
            GetFTypes?.Invoke();

            this._type = _type;
        }

        /// <summary>
        /// 列表数量变化
        /// </summary>
        /// <param name="count"></param>
        private void DataGrid_Idea_TotalCountChanged(int count)
        {
            // Only the Name and IdeaTitle buttons follow the row count; the HalfTitle button is
            // left as it is.
            JwButton_EditIdeaTitle.Visibility = count == 0 ? Visibility.Collapsed : Visibility.Visible;
            JwButton_EditIdeaName.Visibility = count == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns></returns>
        public List<IdeaContent> SelectedItems()
        {
            return DataGrid_Idea.GetSelectedDataList<IdeaContent>();
        }

        #region 【IResultFilter】 接口方法
        /// <summary>
        /// 结果筛选输出
        /// </summary>
        public Result<List<IdeaContent>> Result { get; private set; } = new Result<List<IdeaContent>>();

        /// <summary>
        /// Wraps the data field, the list the handlers edited, in Result.Success.
        /// </summary>
        public Result<List<IdeaContent>> GetValue()
        {
            var m_Data = DataGrid_Idea.ItemsSource;

            return Result.Success(data);
        }
        #endregion


        /// <summary>
        /// 载入数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<IdeaContent> data)
        {
            // For null or empty input the grid receives the argument as given and LoadDataSource
            // is left unchanged.
            if (data == null || data.Count == 0)
            {
                DataGrid_Idea.ItemsSource = data;
                this.data = data ?? new List<IdeaContent>();
                return;
            }

            // Column visibility is set per item, so the last item wins: for types [3, 7] the first
            // shows OEM and hides the ribbon column, then the second shows the ribbon column and,
            // while Isbrock is true, hides OEM again.
            foreach (var item in data)
            {
                //OEM,EOM样式
                if ((item.IdeaTypeInt == 3)||( item.IdeaTypeInt==0)||(item.IdeaTypeInt == 1) || (item.IdeaTypeInt == 2)||(item.IdeaTypeInt==114))
                {
                    JwDataGridColumen_RibbonCreateTitle.Visibility = Visibility.Hidden;
                    JwDataGridColumen_OEM.Visibility = Visibility.Visible;
                }
                else
                {
                    JwDataGridColumen_RibbonCreateTitle.Visibility = Visibility.Visible;
                    if (Isbrock)JwDataGridColumen_OEM.Visibility = Visibility.Hidden;
                }
            }
            DataGrid_Idea.ItemsSource = data;
            // The delegate reads this.data when it is called, so it sees the list assigned next
            // and any later swaps, and returns a fresh array each time.
            DataGrid_Idea.LoadDataSource = delegate ()
            {
                return this.data.ToArray();
            };
            // For null or empty input the grid is cleared and the field is reset above.
            this.data = data;
        }


        /// <summary>
        /// 设置样式（300 300*250, 200*200, 250*250,信息流卡片,900*500）
        /// </summary>
        /// <returns></returns>
        List<string> GetingStyle()
        {
            // Collects one key per item plus a final key, then removes duplicates.
            var fryps = new List<string>();

            if (data != null)
            {
                foreach (var item in data)
                {
                    // When frypes is null, each item adds the key "5".
                    if (frypes == null)
                    {
                        fryps.Add("5");
                        continue;
                    }

                    string vc = "";
                    // An in-place bubble sort by numeric value, repeated for every item; swapped
                    // entries are rewritten through ToString, so a key such as "05" becomes "5".
                    for (int i = 0; i < frypes.Count; i++)
                    {

                        for (int j = 0; j < frypes.Count - i - 1; j++)
                        {
                            if (frypes[j].ToInt() > frypes[j + 1].ToInt())
                            {
                                var temp = frypes[j].ToInt();
                                frypes[j] = frypes[j + 1];
                                frypes[j + 1] = temp.ToString();

                            }

                        }


                    }

                    // Concatenates the sorted keys with no separator, so {"7","3"} gives "37".
                    foreach (var st in frypes)
                    {
                        vc += st;
                    }

                    fryps.Add(vc);
                }


                // The final key repeats the same concatenation. With frypes {"3","1"} and three
                // items, each adds "13", the final key is "13", and Distinct returns ["13"]. If
                // data is empty, no sort runs and the keys keep their given order.
                var last = "";
                foreach (var st in frypes)
                {
                    last += st;
                }
                fryps.Add(last);
                return fryps.Distinct().ToList();
            }
            else
            {
                // When data is null, frypes is joined unsorted into the only key.
                var last = "";
                foreach (var st in frypes)
                {
                    last += st;
                }
                fryps.Add(last);
                return fryps.Distinct().ToList();
            }
        }

        /// <summary>
        /// 筛选数据
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup host gets the same list instance that GetValue returns.
            return GetValue();
        }


        public void ShowTitleColumn(bool aValue)
        {
            InvokeHelper.Invoke(delegate ()
            {
                if (aValue)
                {
                    this.JwDataGridColumen_Title.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden keeps the column's layout space, whereas Collapsed would release it.
                    this.JwDataGridColumen_Title.Visibility = Visibility.Hidden;
                }
            });
        }

        internal void FItems(params string[] aKeyList)
        {
            // Forwards the given keys to the grid's selection.
            DataGrid_Idea.SetSelectedKeys(aKeyList);
        }
    }
}
