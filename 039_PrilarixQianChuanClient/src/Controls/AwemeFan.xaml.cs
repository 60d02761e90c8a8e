/*
 * Popup control that lets the user choose either whole author categories or individual creators,
 * and reports the choice as a list of AwemeFanData. The constructor keeps any earlier selection
 * and calls InitControl, which loads the category tree when none is passed in. InitControl fills
 * two pickers from that tree, one flat and one with level-prefixed keys, sets up the creator grid
 * with its data-loading callback, and wires the handlers. Picking a category in the creator menu
 * stores its key and refreshes the grid, and TotalCountChanged then re-ticks rows chosen earlier.
 * GetValue, also reached through ResultFilter, reads whichever mode the option group has selected.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using Prilarix.QianChuan.Client.Controls.Target.Models.GridItem;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// AwemeFan.xaml 的交互逻辑
    /// </summary>
    public partial class AwemeFan : UserControlPopup, IResultFilter<List<AwemeFanData>>
    {
        private string levelName = string.Empty;
        /// <summary>
        /// Key of the creator category picked last; LoadDataSource parses it as an int, so while it
        /// is empty the grid gets no rows.
        /// </summary>
        private string add_Talent_CategoryId = string.Empty;
        /// <summary>
        /// Earlier selection passed back in when the popup is reopened. Its keys are used both as
        /// category keys for the class picker and as LabelIds to match creator rows.
        /// </summary>
        private List<JwSelectBoxItem> jwSelectBoxItems = new List<JwSelectBoxItem>();
        public Result<List<AwemeFanData>> Result { get; private set; } =
            new Result<List<AwemeFanData>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AwemeFan(long accountId, EBehaviors[] bTypes, int day, List<JwSelectBoxItem> jwSelectBoxItems, Categories[] categories = null)
        {
            InitializeComponent();
            // Stored before InitControl runs, because InitControl and the grid's count handler
            // read this list to restore the earlier selection; null means nothing is restored.
            this.jwSelectBoxItems = jwSelectBoxItems;
            InitControl(accountId, bTypes, categories);

        }

        #region 初始化控件
        /// <summary>
        /// 初始化界面控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitControl(long accountId, EBehaviors[] bTypes, Categories[] categories = null)
        {
            // Any exception here is only logged, so the popup still opens with whatever was set up
            // before the failure.
            try
            {
                JwUnionBoxList_0.SelectionChanged += JwUnionBoxList_0_SelectionChanged;
                JwUnionBoxList_Add_Talent_0.SelectionChanged += JwUnionBoxList_Add_Talent_0_SelectionChanged;
                JwUnionBox_Add_Talent.Selected += JwUnionBox_Add_Talent_Selected;

                if (categories == null)
                {
                    // Categories are fetched only when the caller did not supply them; if the
                    // reply has no Datas, both converters return empty lists and the pickers stay
                    // empty.
                    var v = Tools.ListAwemeMultiLevelCategory(accountId, new ToolsAwemeSimilarAuthorSearch()
                    {
                        AccountId = accountId,
                        Behaviors = new List<EBehaviors>(bTypes).ToArray(),
                    });

                    categories = v.Datas;
                }

                //精选达人类别
                JwUnionBox_Add_Talent_Class.SetDataSource(ConvertCategories(categories));

                //创作达人类别
                JwUnionBox_Add_Talent.SetDataSource(ConvertCategories_Talent(categories));

                #region 添加达人
                //初始化数据列表头部
                var cols = new List<ExGridMemColumn>();
                // Columns for the creator grid; the bound rows are GridAwemeFunItem objects built
                // in LoadDataSource below.
                cols.Add(new ExGridMemColumn(
                    name: "Badge",
                    title: Controls.Language.StrBadge,
                    width: 90,
                    templateType: ExTemplateType.IMG,
                    sort: new ExGridMemSortText()));
                cols.Add(new ExGridMemColumn(
                    name: "AwemeId",
                    title: Controls.Language.Str20005,
                    width: 80,
                    sort: new ExGridMemSortText()));
                cols.Add(new ExGridMemColumn(
                    name: "AuthorName",
                    title: Controls.Language.Str20006,
                    width: 80,
                    sort: new ExGridMemSortText()));

                JwDataGrid_Add_Talent.InitDataGrid(cols);
                JwDataGrid_Add_Talent.TotalCountChanged += JwDataGrid_TotalCountChanged;
                //设置数据源回调方法
                JwDataGrid_Add_Talent.LoadDataSource = () =>
                {
                    // A key that is not an integer gives null here, and the callback returns null
                    // instead of querying.
                    var selectLevelId = MyConvert.ToNullableInt(this.add_Talent_CategoryId);

                    if (selectLevelId == null) return null;

                    // Loads the top authors for the chosen category under the same behavior types
                    // that were used to load the categories.
                    var v = Tools.ListAwemeCategoryTopAuthor(accountId, new ToolSawemeCategoryTopAuthor()
                    {
                        AccountId = accountId,
                        CategoryId = selectLevelId,
                        Behaviors = new List<EBehaviors>(bTypes).ToArray(),
                    });

                    if (v.Datas != null)
                    {
                        var items = v.Datas.Select(s => new GridAwemeFunItem()
                        {
                            AuthorName = s.AuthorName,
                            Avatar = s.Avatar,
                            AwemeId = s.AwemeId,
                            CategoryName = s.CategoryName,
                            CoverNumStr = s.CoverNumStr,
                            LabelId = s.LabelId,
                            TotalFansNumStr = s.TotalFansNumStr
                        });

                        // The projection is materialized only here, after the null check, so the
                        // grid gets an array of rows.
                        return items.ToArray();
                    }
                    return null;
                };
                //设置表格数据结束

                //添加表格数据
                var gridcols = new List<ExGridMemColumn>();
                gridcols.Add(new ExGridMemColumn(
                    name: "Badge",
                    title: Controls.Language.StrBadge,
                    width: 200,
                    templateType: ExTemplateType.IMG,
                    sort: new ExGridMemSortText()));
                gridcols.Add(new ExGridMemColumn(
                    name: "AwemeId",
                    title: Controls.Language.Str20005,
                    width: 150,
                    sort: new ExGridMemSortText()));
                gridcols.Add(new ExGridMemColumn(
                    name: "AuthorName",
                    title: Controls.Language.Str20006,
                    width: 150,
                    sort: new ExGridMemSortText()));
                #endregion

                // The two "all" buttons select every entry on level 0 or level 1 of the class
                // picker.
                JwButton_All_0.Click += JwButton_All_0_Click;
                JwButton_All_1.Click += JwButton_All_1_Click;

                //选择
                JwGroupBox_AwemeFan_Option.Selected += JwGroupBox_AwemeFan_Option_Selected;

                //如果已选过, 再次打开弹出框
                if (jwSelectBoxItems != null && jwSelectBoxItems.Count > 0)
                {
                    // Restores the earlier selection in the class picker by key; creator rows are
                    // restored later in JwDataGrid_TotalCountChanged, once the grid has data.
                    JwUnionBox_Add_Talent_Class.SetSelectedKeys(jwSelectBoxItems.Select(jw => jw.Key).ToArray());
                }
            }
            catch (Exception ex)
            {
                Log.Error(Controls.Language.Str8018, ex);
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_TotalCountChanged(int count)
        {
            // Runs only when there is an earlier selection to restore; otherwise the grid is left
            // as loaded.
            if (jwSelectBoxItems != null && jwSelectBoxItems.Count > 0)
            {
                List<GridAwemeFunItem> gridAwemeFunItems = new List<GridAwemeFunItem>();
                foreach (var gridAwemeFun in JwDataGrid_Add_Talent.ItemsSource)
                {
                    // The `as` cast turns any row that is not a GridAwemeFunItem into a null entry
                    // in the copy.
                    gridAwemeFunItems.Add(gridAwemeFun as GridAwemeFunItem);
                }

                // Detaches itself before reassigning ItemsSource, so the reassignment does not run
                // this handler again. JwUnionBox_Add_Talent_Selected attaches it again after each
                // refresh.
                JwDataGrid_Add_Talent.TotalCountChanged -= JwDataGrid_TotalCountChanged;
                JwDataGrid_Add_Talent.ItemsSource = gridAwemeFunItems;

                foreach (JwSelectBoxItem item in jwSelectBoxItems)
                {
                    // Each earlier key is parsed as a long, with 0 when parsing fails, and
                    // compared with LabelId. Only the first matching row is ticked, so duplicate
                    // LabelIds leave the other copies unticked.
                    var s = gridAwemeFunItems.FindAll(g => g.LabelId == Prilarix.Common.MyConvert.ToLong(item.Key, 0));
                    if (s.Count > 0)
                    {
                        s[0].ProSelected = true;
                    }
                }
            }
        }

        //左上角双列菜单-选中后填充Title
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwUnionBoxList_Add_Talent_0_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Copies the value of the item picked in the first column into the title of the second
            // column; an empty value leaves the title unchanged.
            var selectedItem = JwUnionBoxList_Add_Talent_0.SelectedItem as JwUnionBoxItem;
            if (selectedItem != null && !string.IsNullOrEmpty(selectedItem.Value))
            {
                JwUnionBoxItem_Add_Talent_1.Title = selectedItem.Value;
            }
        }

        //左上角双列菜单-选中后填充Title
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwUnionBoxList_0_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Same title update as the handler above, for the class picker's column pair.
            var selectedItem = JwUnionBoxList_0.SelectedItem as JwUnionBoxItem;
            if (selectedItem != null && !string.IsNullOrEmpty(selectedItem.Value))
            {
                JwUnionBoxItem_1.Title = selectedItem.Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            JwUnionBox_Add_Talent_Class.SetLevelSelected(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            JwUnionBox_Add_Talent_Class.SetLevelSelected(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_All_2_Click(object sender, RoutedEventArgs e)
        {
            // Selects every entry on level 2 of the class picker; the handler below does the same
            // for level 3.
            JwUnionBox_Add_Talent_Class.SetLevelSelected(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_All_3_Click(object sender, RoutedEventArgs e)
        {
            JwUnionBox_Add_Talent_Class.SetLevelSelected(3);
        }

        //精选达人-创作达人选择切换
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwGroupBox_AwemeFan_Option_Selected(Prilarix.Common.KeyValueItem jwItem)
        {
            // The interpolated strings have no placeholders, so these are plain literal
            // comparisons. Any other key leaves both panels as they were.
            var key = jwItem.Key;
            if (key == $"KeyTalentClass")
            {
                this.JwUnionBox_Add_Talent_Class.Visibility = Visibility.Visible;
                this.Grid_Add_Talent.Visibility = Visibility.Collapsed;
            }
            else if (key == $"KeyTalent")
            {
                this.JwUnionBox_Add_Talent_Class.Visibility = Visibility.Collapsed;
                this.Grid_Add_Talent.Visibility = Visibility.Visible;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwUnionBox_Add_Talent_Selected(KeyValueUnionItem item)
        {
            // For a level-3 entry from ConvertCategories_Talent the key is the raw category id,
            // which is what LoadDataSource parses and sends to the query.
            add_Talent_CategoryId = item.Key;
            JwDataGrid_Add_Talent.ToRefreshData();
            JwDataGrid_Add_Talent.TotalCountChanged += JwDataGrid_TotalCountChanged;
        }

        #region 获取数据

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<AwemeFanData>> GetValue()
        {
            // Key "KeyTalentClass" is the class picker and "KeyTalent" the creator grid; with no
            // option selected the class picker is read. Any other key gives a success holding a
            // null list.
            var key = JwGroupBox_AwemeFan_Option.GetSelectedKey<string>();
            switch (key)
            {
                case null:
                case "KeyTalentClass":
                    {
                        // Tag is the Categories object attached by ConvertCategories, so Tag here
                        // is that object's ToString() text.
                        List<AwemeFanData> awemeFanData = new List<AwemeFanData>();
                        awemeFanData.Add(new AwemeFanData()
                        {
                            AFunType = EAwemeFanType.TalentClass,
                            KvWords = JwUnionBox_Add_Talent_Class.GetSelectedItems(-1).Select(k => new Prilarix.Common.KeyValueItem
                            {
                                Key = k.Key,
                                Value = k.Value,
                                Tag = k.Tag.ToString()
                            }).ToList(),
                        });
                        return Result.Success(awemeFanData);
                    }
                case "KeyTalent":
                    // Key is the row's LabelId, the same value JwDataGrid_TotalCountChanged
                    // compares earlier keys against, so a saved creator choice can be re-ticked on
                    // reopening.
                    List<AwemeFanData> data = new List<AwemeFanData>();

                    data.Add(new AwemeFanData()
                    {
                        AFunType = EAwemeFanType.Talent,
                        KvWords = JwDataGrid_Add_Talent.GetSelectedDataList<GridAwemeFunItem>().Select(k => new Prilarix.Common.KeyValueItem
                        {
                            Key = k.LabelId.ToString(),
                            Value = k.AuthorName,
                            Tag = k.CoverNumStr
                        }).ToList(),
                    });
                    return Result.Success(data);
            }
            return Result.Success(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(List<AwemeFanData> data)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            // The popup's result filter returns the same result as GetValue.
            return GetValue();
        }
        #endregion

        #region 类目转换
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<KeyValueUnionItem> ConvertCategories(IEnumerable<Categories> categories, string parentKey = null)
        {
            // Flattens the tree depth-first. Each node is added before its descendants and carries
            // its parent's id as Parent, with a null Parent for top-level nodes. Keys are raw ids,
            // so an id that appears in two places yields two items with the same key.
            if (categories == null) return new List<KeyValueUnionItem>();
            var list = new List<KeyValueUnionItem>();
            foreach (var item in categories)
            {
                list.Add(new KeyValueUnionItem()
                {
                    Key = item.Id.ToString(),
                    Parent = parentKey,
                    Value = item.Value,
                    Tag = item
                });

                list.AddRange(ConvertCategories(item.Children, item.Id.ToString()));
            }
            return list;
        }

        //创作达人类目转换
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<KeyValueUnionItem> ConvertCategories_Talent(IEnumerable<Categories> categories, string parentKey = null, int level = 1)
        {
            // Builds the three-level creator menu, and keys on levels 1 and 2 get the level number
            // as a prefix. A node with children gets an added first child that copies its id and
            // carries "全部·" plus its name. A leaf above level 3 is repeated under itself on the
            // next level, so every branch reaches level 3, where the key stays the raw id.
            // Example: id 5 "A" with leaf child 7 at level 1 becomes key "15". Its level-2 entries
            // are "25" (the 全部·A copy) and "27". Their level-3 entries are "5" and "7".
            if (categories == null) return new List<KeyValueUnionItem>();
            var list = new List<KeyValueUnionItem>();
            foreach (var item in categories)
            {
                var curitem = new KeyValueUnionItem()
                {
                    Key = item.Id.ToString(),
                    Parent = parentKey,
                    Value = item.Value,
                    Tag = item
                };
                list.Add(curitem);

                // A leaf on level 3 keeps its raw id as key and is not repeated further.
                if (item.Children == null || item.Children.Length == 0)
                {
                    //非最后一级
                    if (level != 3)
                    {
                        curitem.Key = $"{level}{item.Id}";
                        curitem.Value = item.Value;

                        // The leaf is passed back as a single-element array, one level deeper,
                        // with the prefixed key as its parent.
                        list.AddRange(ConvertCategories_Talent(new Categories[] { item }, curitem.Key, level + 1));
                    }
                }
                else
                {
                    // The level prefix keeps this key apart from the 全部 copy one level down, which
                    // has the same id.
                    curitem.Key = $"{level}{item.Id}";

                    var children = item.Children.ToList();
                    // The inserted copy sets no Children, so on the next level it is treated as a
                    // leaf and repeated down to level 3.
                    children.Insert(0, new Categories()
                    {
                        Id = item.Id,
                        Value = $"全部·{item.Value}",
                        CoverNumStr = item.CoverNumStr,
                        FansNumStr = item.FansNumStr,
                    });

                    list.AddRange(ConvertCategories_Talent(children, curitem.Key, level + 1));
                }
            }
            return list;
        }
        #endregion
    }
}
