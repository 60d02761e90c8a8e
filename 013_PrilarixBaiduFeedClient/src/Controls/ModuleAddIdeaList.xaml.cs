/*
 * Collects creative rows for a batch rule in a popup and keeps them in the private _Data list,
 * which backs DataGrid_Idea. Rows come in three ways: from the configuration dialogs opened by
 * Button_Add_Click, from existing creatives picked in Button_RuleSelect_Click, or from SetValue.
 * The per-row and batch handlers then edit or remove rows in place and reassign ItemsSource. The
 * idea-type group box decides which text inputs are visible and clears the list whenever it
 * changes, and mObjectiveType (1 or 7 versus any other value) decides which dialog opens and
 * whether the half-title box appears. GetValue, also reached through ResultFilter, validates the
 * typed name, titles and half-title, writes them into the rows, checks names for duplicates and
 * returns the rows. DicSelectedAccs must be filled before rows can be added, selected or edited.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleAddIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAddIdeaList : UserControlPopup, IResultFilter<List<BatchAddRuleIdeaGridItem>>
    {
        /// <summary>
        /// Objective type passed to ModuleIdeaSelect and ModuleIdeaContentNew; the values 1 and 7
        /// select the first branch of the add and edit paths and keep the half-title box hidden.
        /// </summary>
        public int mObjectiveType { get; set; }
        /// <summary>
        /// Target passed unchanged to ModuleIdeaSelect when existing creatives are picked.
        /// </summary>
        public EOptTarget mOptTarget { get; set; } = EOptTarget.EProduct;
        /// <summary>
        /// Selected units keyed by id. Only the keys are copied into accIdList for the add and edit
        /// dialogs, while the whole dictionary goes to ModuleIdeaSelect; if it is null or empty,
        /// adding, selecting and editing stop with a prompt.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// Type codes handed to the creative dialogs. The procedural edit path for objectives 1 and
        /// 7 parses _ftypes[0] to an int, so that path needs at least one element.
        /// </summary>
        public List<string> _ftypes { get; set; } = new List<string> { "5266" };
        /// <summary>
        /// Backing list for the grid. It is only cleared, added to, inserted into or removed from
        /// and never replaced, so every handler rebinds this same instance; SetValue copies
        /// incoming rows into it rather than keeping the caller's list.
        /// </summary>
        private List<BatchAddRuleIdeaGridItem> _Data = new List<BatchAddRuleIdeaGridItem>();
        public Func<string, bool> CheckName;
        /// <summary>
        /// Set through SetDelivery and read only when ModuleIdeaContentNew opens for objective 1 or
        /// 7 with a non-procedural type.
        /// </summary>
        private int _Delivery = 0;
        private int _Btype;
        /// <summary>
        /// Filled by GetCount; when it is above 1 and the idea-type key is 0, GetValue returns only
        /// the checked grid rows instead of all of _Data.
        /// </summary>
        private int _selectedCount = 0;
        /// <summary>
        /// The named controls exist only after InitializeComponent, so the event subscriptions have
        /// to follow it.
        /// </summary>
        public ModuleAddIdeaList()
        {
            this.InitializeComponent();
            Button_IdeaAdd.Click += Button_Add_Click;
            Button_IdeaClear.Click += OnButtonDeleteClick;
            Button_IdeaSelected.Click += Button_RuleSelect_Click;
            JwGroupBox_IdeaType.Selected += JwGroupBox_RuleType_Selected;
            JwTextBox_Name.TextChanged += JwTextBox_LineName_TextChanged;
            JwButton_WordPackage.Click += DdpButton_WordPackage_Click;
            JwTextBox_Halftitle.TextChanged += JwTextBox_Halftitle_TextChanged;
            DataGrid_Idea.TotalCountChanged += DataGrid_Idea_TotalCountChanged;
            this.JwButton_PaperWork.Click += new RoutedEventHandler(this.JwButton_PaperWork_Click);
        }
        #region 文案库
        /// <summary>
        /// 文案库选择
        /// </summary>
        private void JwButton_PaperWork_Click(object sender, RoutedEventArgs e)
        {
            // Extended selection lets several articles be picked in a single dialog.
            var moduleShowRoute = new ModulePaperWork(DataGridSelectionMode.Extended);
            if (!ShellWindow.PopupShowDialog("选择文案", moduleShowRoute, Window.GetWindow(this))) return;
            var selectDataList = moduleShowRoute.Result.Data;
            if (selectDataList != null)
            {
                // Appends the picked article names to the current title text with "<|>" between
                // them but not before the first one. Example: an empty box and picks "X" and "Y"
                // give "X<|>Y"; a box holding "A" with the same picks gives "AX<|>Y".
                int number = selectDataList.Count;
                for (int i = 0; i < selectDataList.Count; i++)
                {
                    if (i != number - 1)
                    {
                        JwTextBox_Title.Text = JwTextBox_Title.Text + selectDataList[i].ArticleName.ToString() + "<|>";
                    }
                    else
                    {
                        JwTextBox_Title.Text = JwTextBox_Title.Text + selectDataList[i].ArticleName.ToString();
                    }
                }
            }
        }
        #endregion

        private void DataGrid_Idea_TotalCountChanged(int obj)
        {
            // Both batch-edit buttons show only while the grid has at least one row.
            JwButton_EditIdeaTitle.Visibility = obj == 0 ? Visibility.Collapsed : Visibility.Visible;
            JwButton_EditIdeaName.Visibility = obj == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        private void JwTextBox_Halftitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shows the half-title length as a byte count, taken after ReplaceSpecialChar and
            // measured with the platform's default encoding, so characters outside single-byte
            // ranges may count as more than one byte.
            JwLabelCount_Halftitle.Number = System.Text.Encoding.Default.GetByteCount(Prilarix.Baidu.Feed.Client.Common.StringHelper.ReplaceSpecialChar(JwTextBox_Halftitle.Text));
        }
        /// <summary>
        /// 选择创意
        /// </summary>
        private void Button_RuleSelect_Click(object sender, RoutedEventArgs e)
        {
            // The idea type is read before the account check and passed to the selection dialog,
            // which filters by it.
            int ideatype = JwGroupBox_IdeaType.GetSelectedKey<int>();
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请选择推广单元", "提示");
                return;
            }
            var module = new ModuleIdeaSelect(DicSelectedAccs, mObjectiveType, mOptTarget, ideatype)
            {
                Width = 800,
                Height = 425
            };

            if (!ShellWindow.PopupShowDialog("选择创意", module, Window.GetWindow(this))) return;

            // A cancelled dialog or a null result adds nothing. Otherwise each picked creative
            // becomes a new row that copies all twelve image slots with their names and paths,
            // with Poster taken from Image1Path and VideoName from VideoUri.
            List<IdeaContent> result = module.Result.Data;
            if (result == null) return;
            foreach (var item in result)
            {
                // VideoID is converted with ToLong; the source IdeaContent is kept as the row's
                // IdeaContent, so later name and title edits change both objects.
                BatchAddRuleIdeaGridItem data = new BatchAddRuleIdeaGridItem
                {
                    IdeaContent = item,
                    IdeaTitle = item.IdeaTitle,
                    IdeaName = item.Name,
                    Image1 = item.Image1,
                    Image2 = item.Image2,
                    Image3 = item.Image3,
                    Image4 = item.Image4,
                    Image5 = item.Image5,
                    Image6 = item.Image6,
                    Image7 = item.Image7,
                    Image8 = item.Image8,
                    Image9 = item.Image9,
                    Image10 = item.Image10,
                    Image11 = item.Image11,
                    Image12 = item.Image12,
                    VideoId = item.VideoID.ToLong(),
                    Style = item.IdeaTypeInt,
                    VideoUri = item.VideoUri,
                    Image1Name = item.Image1Name,
                    Image2Name = item.Image2Name,
                    Image3Name = item.Image3Name,
                    Image4Name = item.Image4Name,
                    Image5Name = item.Image5Name,
                    Image6Name = item.Image6Name,
                    Image7Name = item.Image7Name,
                    Image8Name = item.Image8Name,
                    Image9Name = item.Image9Name,
                    Image10Name = item.Image10Name,
                    Image11Name = item.Image11Name,
                    Image12Name = item.Image12Name,
                    Image1Path = item.Image1Path,
                    Image2Path = item.Image2Path,
                    Image3Path = item.Image3Path,
                    Image4Path = item.Image4Path,
                    Image5Path = item.Image5Path,
                    Image6Path = item.Image6Path,
                    Image7Path = item.Image7Path,
                    Image8Path = item.Image8Path,
                    Image9Path = item.Image9Path,
                    Image10Path = item.Image10Path,
                    Image11Path = item.Image11Path,
                    Image12Path = item.Image12Path,
                    Poster = item.Image1Path,
                    VideoName = item.VideoUri,
                    HalfTitle = item.HalfTitle,
                    VideoText1 = item.VideoText1,
                    VideoText2 = item.VideoText2,
                };
                _Data.Add(data);
                // Rebinding inside the loop sets ItemsSource to the same list once per picked
                // creative.
                DataGrid_Idea.ItemsSource = _Data;
            }
        }
        /// <summary>
        /// 返回结构
        /// </summary>
        public Result<List<BatchAddRuleIdeaGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleIdeaGridItem>>();
        /// <summary>
        /// 获取数据
        /// </summary>
        public Result<List<BatchAddRuleIdeaGridItem>> GetValue()
        {
            // An empty list fails first, before any text field is checked.
            if (_Data.Count <= 0) return this.Result.Fail("请至少添加一个关键词");
            // The name box is visible only for type keys other than "5266", so the typed name,
            // titles and half-title are checked and written into rows only in that case.
            if (JwGroupBox_Name.Visibility == Visibility.Visible)
            {
                //创意名称
                string ideaName = JwTextBox_Name.Text;
                // Whitespace-only input fails, but the untrimmed text is what later gets written
                // into every row.
                if (string.IsNullOrEmpty(ideaName.Trim()))
                {
                    return this.Result.Fail("请输入创意名称");
                }
                // This limit counts characters, not bytes: 1 to 100 characters pass and 101 fail.
                int ideaNameCount = ideaName.Length;
                if (ideaNameCount <= 0 || ideaNameCount > 100)
                {
                    return this.Result.Fail("创意名称字数过长，仅允许输入1-120字节");
                }

                // title1 serves only to reject an all-blank box; the list of lines is what gets
                // validated and stored.
                List<string> lines = JwTextBox_Title.GetLinesText(true);
                string title1 = JwTextBox_Title.Text.Trim();
                //标题
                if (lines == null || lines.Count == 0 || string.IsNullOrEmpty(title1))
                {
                    return this.Result.Fail("请输入标题");
                }
                // Counts the non-empty lines. A line longer than 60 characters fails at once, and
                // more than six non-empty lines fail after the loop. Example: seven lines of 10
                // characters each pass the length check but reach count 7 and fail.
                int count = 0;
                foreach (var item in lines)
                {
                    if (item.Length > 0)
                    {
                        if (item.Length > 60)
                        {
                            return this.Result.Fail("标题字数过长，仅允许输入1-60字节");
                        }
                        count++;
                    }
                }
                if (count > 6)
                {
                    return this.Result.Fail("最多支持6个标题");
                }
                //半标
                string halfTitle = null;
                // When the half-title box is hidden, halfTitle stays null and each row keeps the
                // half-title it already had.
                if (JwGroupBox_Halftitle.Visibility == Visibility.Visible)
                {
                    halfTitle = JwTextBox_Halftitle.Text.Trim();
                    if (string.IsNullOrEmpty(halfTitle))
                    {
                        return this.Result.Fail("请输入建议子标题");
                    }
                    int halfTitleCount = halfTitle.Length;
                    if (halfTitleCount <= 0 || halfTitleCount > 100)
                    {
                        return this.Result.Fail("建议子标题字数过长，仅允许输入1-120字节");
                    }
                }

                // Every row in _Data gets the same typed name and title list, including rows that
                // are not checked, and the list is stored as a serialized string in both the row
                // and its IdeaContent.
                foreach (var item in _Data)
                {
                    item.IdeaName = ideaName;
                    item.IdeaContent.Name = ideaName;
                    item.IdeaTitle = lines.SerializeObjectIgnoreNull();
                    item.IdeaContent.IdeaTitle = item.IdeaTitle;
                    item.HalfTitle = string.IsNullOrEmpty(halfTitle) ? item.HalfTitle : halfTitle;
                    item.IdeaContent.HalfTitle= string.IsNullOrEmpty(halfTitle) ? item.HalfTitle : halfTitle;
                }
            }
            // Holds the names seen so far, for the duplicate check below; it applies only when the
            // idea-type key is 0.
            List<string> data = new List<string>();
            // 检查创意名称是否被重复使用
            if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
            {
                // With more than one checked source item, only the checked grid rows are checked
                // for duplicates and returned.
                if (_selectedCount > 1)
                {
                    List<BatchAddRuleIdeaGridItem> itemsToCheck = DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                    if (itemsToCheck.Count == 0 || itemsToCheck==null)
                    {
                        return this.Result.Fail("请勾选有创意关键词的数据");
                    }
                    // Compares each name against every earlier one and stops at the first repeat,
                    // reporting its 1-based position. Example: names A, B, A fail at i = 2 with
                    // row 3 in the message.
                    for (int i = 0; i < itemsToCheck.Count; i++)
                    {
                        string IdeaName = itemsToCheck[i].IdeaName;
                        data.Add(IdeaName);
                        if (data.Count >= 2)
                        {
                            for (int j = 0; j < data.Count - 1; j++)
                            {
                                if (data[j] == IdeaName)
                                {
                                    return this.Result.Fail($"第{(i + 1)}行创意名称重复");
                                }
                            }
                        }
                    }
                    // Returns only the checked subset, even though the name and title writes above
                    // applied to every row.
                    return this.Result.Success(itemsToCheck);
                }
                else
                {
                    // Same duplicate scan, this time across the whole list.
                    for (int i = 0; i < _Data.Count; i++)
                    {
                        string IdeaName = _Data[i].IdeaName;
                        data.Add(IdeaName);
                        if (data.Count >= 2)
                        {
                            for (int j = 0; j < data.Count - 1; j++)
                            {
                                if (data[j] == IdeaName)
                                {
                                    return this.Result.Fail($"第{(i + 1)}行创意名称重复");
                                }
                            }
                        }
                    }
                    // Reached only when no name repeats.
                    return this.Result.Success(_Data);
                }
                
            }
            else
            {
                // Other type keys return all rows with no duplicate check.
                return this.Result.Success(_Data);
            }
            
        }
        /// <summary>
        /// 设置勾选数量
        /// </summary>
        public void GetCount(List<MFastAdd> aSelectedItems)
        {
            // Keeps only the count; the items themselves are not stored.
            _selectedCount = aSelectedItems.Count();
        }
        /// <summary>
        /// 设置参数
        /// </summary>
        public void SetDelivery(int delivery = 0, int btype = 3)
        {
            // Both values are simply stored, with defaults of 0 and 3, and are read later by the
            // add path.
            _Delivery = delivery;
            _Btype = btype;
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetValue(List<BatchAddRuleIdeaGridItem> data)
        {
            // A null list resets the whole control through Clear, which empties the inputs as well
            // as the rows.
            if (data == null)
            {
                Clear();
                return;
            }
            bool flag = true;
            // Only the first row is inspected. If its Style is 0 to 3, the type selector moves to
            // key 1 and the name, titles and half-title are loaded into the boxes from that row;
            // if that row also has an empty Image1, no rows are kept.
            var item = data.FirstOrDefault();
            if (item != null)
            {
                if (item.Style == 0 || item.Style == 1 || item.Style == 2 || item.Style == 3)
                {
                    JwGroupBox_IdeaType.SetSelectedByKey<int>(1);
                    JwTextBox_Name.Text = item.IdeaName;
                    //Title
                    var titles = MyJson.Deserialize<string[]>(item.IdeaTitle);
                    if (titles != null)
                    {
                        JwTextBox_Title.Text = string.Join("<|>", titles);
                    }
                    //HalfTitle
                    JwTextBox_Halftitle.Text = item.HalfTitle;
                    if (string.IsNullOrEmpty(item.Image1))
                    {
                        flag = false;
                    }
                }
            }
            // The existing rows are always dropped; the incoming rows are copied in only while
            // flag stays true.
            _Data.Clear();
            if (flag)
            {
                _Data.AddRange(data);
            }
            DataGrid_Idea.ItemsSource = _Data;
        }

        /// <summary>
        /// The popup host receives the same validation and result as a direct GetValue call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 批量编辑（创意名称）
        /// </summary>
        private void Button_EditName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The check happens before the dialog opens, so nothing is shown without a
                // selection.
                List<BatchAddRuleIdeaGridItem> items = DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                if (items.Count == 0 || items == null)
                {
                    JwMessageBox.Show("请勾选要编辑的数据");
                    return;
                }
                var module = new ModuleEditIdeaItem();
                // Sets a limit of 100 and passes the current checked count, which the dialog uses
                // to build its entries.
                module.SetTipName("创意名称", 100, DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = "点击此处输入创意名称";
                module.MinLength(1);//至少1位
                module.IsTitle();
                module.JwButton_PaperWorkList.Visibility = Visibility.Collapsed;
                module.JwButton_PaperWorkCount.Visibility = Visibility.Collapsed;
                if (!ShellWindow.PopupShowDialog("编辑（创意名）", module, Window.GetWindow(this))) return;
                // Type key 0 applies one name to every checked row. Otherwise names are matched by
                // position, so results[i] goes to the i-th checked row and the list needs at least
                // as many entries as there are checked rows.
                if (module.JwGroupBox_Type.GetSelectedKey().ToInt() == 0)
                {
                    string result = module.Result.Data[0];
                    if (result == null) return;
                    List<BatchAddRuleIdeaGridItem> infos = DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                    foreach (var item in infos)
                    {
                        if (item != null)
                        {
                            item.IdeaName = result;
                            item.IdeaContent.Name = result;
                        }
                    }
                    // Rebinding the same list refreshes the grid after the rows change in place.
                    DataGrid_Idea.ItemsSource = _Data;
                }
                else
                {
                    List<string> results = module.Result.Data;
                    if (results == null || results.Count == 0) return;
                    List<BatchAddRuleIdeaGridItem> infos = DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                    for (int i = 0; i < infos.Count; i++)
                    {
                        // The row is written before the null check, which guards only the
                        // IdeaContent write.
                        infos[i].IdeaName = results[i];
                        if (infos[i] != null)
                        {
                            //添加当前行的创意名称
                            infos[i].IdeaContent.Name = results[i];
                        }
                    }
                    DataGrid_Idea.ItemsSource = _Data;

                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged; the user sees no message.
                Log.Error("批量创意名称编辑", ex);
            }
        }
        /// <summary>
        /// 批量编辑（创意标题）
        /// </summary>
        private void Button_EditTitle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same selection check as the name editor.
                List<BatchAddRuleIdeaGridItem> items = DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                if (items.Count == 0 || items == null)
                {
                    JwMessageBox.Show("请勾选要编辑的数据");
                    return;
                }
                var module = new ModuleEditIdeaItem();
                // The title limit here is 60, the same per-line limit GetValue enforces.
                module.SetTipName("标题", 60, DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = "点击此处输入创意标题";
                module.MinLength(1);//至少1位
                if (!ShellWindow.PopupShowDialog("编辑（创意标题）", module, Window.GetWindow(this))) return;
                // Key 0 writes one title string to every checked row; otherwise results[i] is
                // paired with the i-th checked row. Either way the string is stored exactly as the
                // dialog returns it, with no JSON serialization.
                if (module.JwGroupBox_Type.GetSelectedKey().ToInt() == 0)
                {
                    string result = module.Result.Data[0];
                    if (result == null) return;
                    List<BatchAddRuleIdeaGridItem> infos = DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                    foreach (var item in infos)
                    {
                        if (item != null)
                        {
                            //添加当前行的标题
                            item.IdeaTitle = result;
                            item.IdeaContent.IdeaTitle = result;
                        }
                    }
                    // Rebinds so the edited titles show.
                    DataGrid_Idea.ItemsSource = _Data;
                }
                else
                {
                    List<string> results = module.Result.Data;
                    if (results == null || results.Count == 0) return;
                    List<BatchAddRuleIdeaGridItem> infos = DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                    for (int i = 0; i < infos.Count; i++)
                    {
                        if (infos[i] != null)
                        {
                            //添加当前行的标题
                            infos[i].IdeaTitle = results[i];
                            infos[i].IdeaContent.IdeaTitle = results[i];
                        }
                    }
                    DataGrid_Idea.ItemsSource = _Data;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and then swallowed.
                Log.Error("批量创意标题编辑", ex);
            }
        }
        /// <summary>
        /// 添加词包
        /// </summary>
        private void DdpButton_WordPackage_Click(object sender, RoutedEventArgs e)
        {
            // Multi-select picker with check boxes, counts and search over the shared word-package
            // list.
            var module = new ModuleSelectBox { Width = 360, Height = 400 };
            module.SelectBox.Title = "词包选择";
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.CheckBox;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = SelectionMode.Multiple;
            module.SetItemsSource(CommonDataSource.WordPackageSource, true);
            if (!ShellWindow.PopupShowDialog("添加词包", module, System.Windows.Window.GetWindow(this))) return;
            List<KeyValueItem> excutes = module.Result.Data;
            // Each picked key is wrapped in braces and inserted at the current caret position of
            // the title box. Example: key "city" inserts "{city}"; blank keys are skipped.
            if (excutes != null && excutes.Count > 0)
            {
                foreach (var item in excutes)
                {
                    if (!string.IsNullOrEmpty(item.Key?.ToString()))
                    {
                        string s = "{" + item.Key?.ToString() + "}";
                        JwTextBox_Title.Text = JwTextBox_Title.Text.Insert(JwTextBox_Title.SelectionStart, s);
                    }
                }
            }
        }
        /// <summary>
        /// 统计名称字节数
        /// </summary>
        private void JwTextBox_LineName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Same byte count as the half-title counter, applied to the name box.
            JwLabelCount_NameCount.Number = System.Text.Encoding.Default.GetByteCount(Prilarix.Baidu.Feed.Client.Common.StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text));
        }

        /// <summary>
        /// Key "5266" hides the name, title and half-title inputs and shows both batch-edit
        /// buttons, leaving rows to carry their own values. Any other key shows the name and title
        /// inputs, hides the batch-edit buttons, and shows the half-title box unless the objective
        /// is 1 or 7. Both branches call Clear, so changing the type discards every row.
        /// </summary>
        private void JwGroupBox_RuleType_Selected(KeyValueItem item)
        {
            //博文：不显示创意名称
            if (item.EqualsKey("5266"))
            {
                JwGroupBox_Name.Visibility = Visibility.Collapsed;
                JwGroupBox_Title.Visibility = Visibility.Collapsed;
                Button_EditName.Visibility = Visibility.Visible;
                Button_IdeaSelected.Visibility = Visibility.Visible;
                JwGroupBox_Halftitle.Visibility = Visibility.Collapsed;
                Button_EditTitle.Visibility = Visibility.Visible;
                Clear();
            }
            else
            {
                if (mObjectiveType == 1 || mObjectiveType == 7)
                {
                    JwGroupBox_Halftitle.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_Halftitle.Visibility = Visibility.Visible;
                }
                Button_EditTitle.Visibility = Visibility.Collapsed;
                Button_IdeaSelected.Visibility = Visibility.Visible;
                JwGroupBox_Name.Visibility = Visibility.Visible;
                JwGroupBox_Title.Visibility = Visibility.Visible;
                Button_EditName.Visibility = Visibility.Collapsed;
                Clear();
            }
        }
        /// <summary>
        /// 清除
        /// </summary>
        private void OnButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            // Rows are cleared only after the confirmation returns Yes.
            if (JwMessageBox.Show("确定要清除列表中所有内容吗？", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.Yes)
            {
                Clear();
            }
        }
        /// <summary>
        /// 创意添加
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // Units must be selected first, and their ids become the account list for the dialogs.
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请选择推广单元", "提示");
                return;
            }
            var accIdList = new List<long>();
            foreach (var key in DicSelectedAccs)
            {
                accIdList.Add(key.Key);
            }
            // Four paths: objective 1 or 7 against any other objective, crossed with idea type 1
            // (procedural) against any other type.
            int ideatype = JwGroupBox_IdeaType.GetSelectedKey<int>();
            //是否为效果广告
            if (mObjectiveType == 1 || mObjectiveType == 7)
            {
                //是否程序化创意
                if (ideatype == 1)
                {
                    var module = new ModuleProceduralIdeaNew();
                    module.SetAccount(accIdList);
                    // This path passes the type codes with a fixed second argument of 1.
                    module.SetDeliverys(_ftypes, 1);
                    if (!ShellWindow.PopupShowDialog("创意配置", module, Window.GetWindow(this))) return;
                    List<IdeaContent> ideaContents = module.Result.Data;
                    if (ideaContents == null) return;
                    // The variable is reassigned for each returned content, and each new row is
                    // added, so every item appears in the grid.
                    BatchAddRuleIdeaGridItem data = new BatchAddRuleIdeaGridItem();
                    //result.Data 虽然是集合，但其实只有一项
                    foreach (var item in ideaContents)
                    {
                        data = new BatchAddRuleIdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.IdeaTitle,
                            IdeaName = item.Name,
                            Image1 = item.Image1,
                            Image1Path = item.Image1Path,
                            VStyleType = item.VStyleType,
                            Image2 = item.Image2,
                            Image2Path = item.Image2Path,
                            Style = item.IdeaTypeInt,
                            Image3Path = item.Image3Path,
                            VideoUri = item.VideoUri,
                            Poster = item.Poster,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            Image3 = item.Image3
                        };
                        _Data.Add(data);
                    }
                }
                else
                {
                    // Only this path forwards _Delivery, _Btype and _ftypes to the dialog.
                    var module = new ModuleIdeaContentNew(mObjectiveType)
                    {
                        Width = 800
                    };
                    // The dialog's switch group is hidden here.
                    module.JwGroupBox_Switch.Visibility = Visibility.Collapsed;
                    module.SetAccount(accIdList);
                    module.SetDelivery(_Delivery, _Btype, _ftypes);
                    if (!ShellWindow.PopupShowDialog("创意配置", module, Window.GetWindow(this))) return;
                    List<IdeaContent> ideaContents = module.Result.Data;
                    if (ideaContents == null) return;
                    foreach (var item in ideaContents)
                    {
                        BatchAddRuleIdeaGridItem data = new BatchAddRuleIdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.IdeaTitle,
                            IdeaName = item.Name,
                            Image1 = item.Image1,
                            Image1Path = item.Image1Path,
                            VideoText1 = item.VideoText1,
                            VideoText2 = item.VideoText2,
                            VStyleType = item.VStyleType,
                            Image2 = item.Image2,
                            Image2Path = item.Image2Path,
                            Image3 = item.Image3,
                            Image3Path = item.Image3Path,
                            Style = item.IdeaTypeInt,
                            VideoUri = item.VideoUri,
                            Poster = item.Poster,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name
                        };
                        _Data.Add(data);
                    }
                }
            }
            else
            {
                //是否程序化创意
                if (ideatype == 1)
                {
                    var module = new ModuleProceduralIdeaNew();
                    module.SetAccount(accIdList);
                    if (!ShellWindow.PopupShowDialog("创意配置", module, Window.GetWindow(this))) return;
                    List<IdeaContent> ideaContents = module.Result.Data;
                    if (ideaContents == null) return;
                    BatchAddRuleIdeaGridItem data = new BatchAddRuleIdeaGridItem();
                    //result.Data 虽然是集合，但其实只有一项
                    foreach (var item in ideaContents)
                    {
                        // The trimmed text of the half-title box is written into each returned
                        // content before copying, so the row and its IdeaContent share that
                        // half-title.
                        item.HalfTitle = JwTextBox_Halftitle.Text.Trim();
                        data = new BatchAddRuleIdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.IdeaTitle,
                            IdeaName = item.Name,
                            Image1 = item.Image1,
                            Image1Path = item.Image1Path,
                            Style = item.IdeaTypeInt,
                            Image2 = item.Image2,
                            Image2Path = item.Image2Path,
                            HalfTitle = item.HalfTitle,
                            Image3 = item.Image3,
                            Image3Path = item.Image3Path,
                            VideoUri = item.VideoUri,
                            Poster = item.Poster,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                        };
                        _Data.Add(data);
                    }
                }
                else
                {
                    // For other objectives the dialog receives the account list but no delivery
                    // settings.
                    var module = new ModuleIdeaContentNew(mObjectiveType)
                    {
                        Width = 800
                    };
                    module.JwGroupBox_Switch.Visibility = Visibility.Collapsed;
                    module.SetAccount(accIdList);
                    if (!ShellWindow.PopupShowDialog("创意配置", module, Window.GetWindow(this))) return;
                    List<IdeaContent> ideaContents = module.Result.Data;
                    if (ideaContents == null) return;
                    foreach (var item in ideaContents)
                    {
                        BatchAddRuleIdeaGridItem data = new BatchAddRuleIdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.IdeaTitle,
                            IdeaName = item.Name,
                            HalfTitle = item.HalfTitle,
                            Image1 = item.Image1,
                            Image1Path = item.Image1Path,
                            VStyleType = item.VStyleType,
                            Image2 = item.Image2,
                            Image2Path = item.Image2Path,
                            Image3 = item.Image3,
                            Image3Path = item.Image3Path,
                            Style = item.IdeaTypeInt,
                            VideoUri = item.VideoUri,
                            Poster = item.Poster,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name
                        };
                        _Data.Add(data);
                    }
                }
            }
            // A cancelled or empty dialog returns before this line, so rebinding happens only when
            // rows were added.
            DataGrid_Idea.ItemsSource = _Data;
        }
        /// <summary>
        /// 编辑创意
        /// </summary>
        private void Button_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
                {
                    JwMessageBox.Show("请选择推广单元", "提示");
                    return;
                }
                var accIdList = new List<long>();
                foreach (var key in DicSelectedAccs)
                {
                    accIdList.Add(key.Key);
                }
                // The row to edit is carried in the clicked button's Tag; anything else returns
                // silently.
                Button button = sender as Button;
                if (button == null) return;
                BatchAddRuleIdeaGridItem idea = button.Tag as BatchAddRuleIdeaGridItem;
                if (idea == null) return;

                BatchAddRuleIdeaGridItem data = null;
                int ideatype = JwGroupBox_IdeaType.GetSelectedKey<int>();
                //是否为效果广告
                if (mObjectiveType == 1 || mObjectiveType == 7)
                {
                    //是否程序化创意
                    if (ideatype == 0)
                    {
                        var module = new ModuleIdeaContent
                        {
                            Width = 800
                        };
                        module.JwGroupBox_Switch.Visibility = Visibility.Collapsed;
                        module.SetAccount(accIdList);
                        // A row with no account id takes the first selected account before it is
                        // loaded into the dialog.
                        if (idea.IdeaContent.AccId == 0)
                        {
                            idea.IdeaContent.AccId = accIdList[0];
                        }
                        module.SetValue(idea.IdeaContent);
                        //模块类型（用于保存模块类型和当前映射的行业分类是否存在）
                        if (_ftypes.Count == 1)
                        {
                            MaterialStyleHelper.TypeIsBooL isBooL = MaterialStyleHelper.IsFtypes(new int[] { _ftypes[0].ToInt() }, ideatype);
                            module.SetText(isBooL, idea.Style.ToString(), _ftypes);
                        }
                        if (!ShellWindow.PopupShowDialog("编辑创意", module, Window.GetWindow(this))) return;
                        IdeaContent result = module.Result.Data;
                        if (result == null) return;
                        data = new BatchAddRuleIdeaGridItem
                        {
                            IdeaContent = result,
                            IdeaTitle = result.IdeaTitle,
                            IdeaName = result.Name,
                            Image1 = result.Image1,
                            Image1Path = result.Image1Path,
                            Image2 = result.Image2,
                            Image2Path = result.Image2Path,
                            Image3 = result.Image3,
                            Image3Path = result.Image3Path,
                            Style = result.IdeaTypeInt,
                            VideoUri = result.VideoUri,
                            Poster = result.Poster,
                            Image1Name = result.Image1Name,
                            Image2Name = result.Image2Name,
                            Image3Name = result.Image3Name
                        };
                    }
                    else
                    {
                        // The procedural edit path loads the single row as a one-element list in
                        // edit mode, and reads _ftypes[0] for the style check.
                        var module = new ModuleProceduralIdeaNew();
                        module.SetAccount(accIdList);
                        module.SetDeliverys(_ftypes, ideatype);
                        //模块类型（用于保存模块类型和当前映射的行业分类是否存在）
                        MaterialStyleHelper.TypeIsBooL isBooL = MaterialStyleHelper.IsFtypes(new int[] { _ftypes[0].ToInt() }, ideatype);
                        module.SetDates(isBooL);
                        module.SetValue(new List<IdeaContent> { idea.IdeaContent });
                        module.IsEdit = true;
                        if (!ShellWindow.PopupShowDialog("编辑创意", module, Window.GetWindow(this))) return;
                        List<IdeaContent> result = module.Result.Data;
                        if (result == null || result.Count == 0) return;
                        // If several contents come back, only the last one becomes the replacement
                        // row.
                        foreach (var item in result)
                        {
                            data = new BatchAddRuleIdeaGridItem
                            {
                                IdeaContent = item,
                                IdeaTitle = item.IdeaTitle,
                                IdeaName = item.Name,
                                Image1 = item.Image1,
                                Image1Path = item.Image1Path,
                                VStyleType = item.VStyleType,
                                Image2 = item.Image2,
                                Image2Path = item.Image2Path,
                                Image3 = item.Image3,
                                Image3Path = item.Image3Path,
                                Style = item.IdeaTypeInt,
                                VideoUri = item.VideoUri,
                                Poster = item.Poster,
                                Image1Name = item.Image1Name,
                                Image2Name = item.Image2Name,
                                Image3Name = item.Image3Name,
                                Image4 = item.Image4,
                                Image4Name = item.Image4Name,
                                Image4Path = item.Image4Path,
                                Image5 = item.Image5,
                                Image5Name = item.Image5Name,
                                Image5Path = item.Image5Path,
                                Image6 = item.Image6,
                                Image6Name = item.Image6Name,
                                Image6Path = item.Image6Path,
                                Image7 = item.Image7,
                                Image7Name = item.Image7Name,
                                Image7Path = item.Image7Path,
                                Image8 = item.Image8,
                                Image8Name = item.Image8Name,
                                Image8Path = item.Image8Path,
                                Image9 = item.Image9,
                                Image9Name = item.Image9Name,
                                Image9Path = item.Image9Path,
                                Image10 = item.Image10,
                                Image10Name = item.Image10Name,
                                Image10Path = item.Image10Path,
                                Image11 = item.Image11,
                                Image11Name = item.Image11Name,
                                Image11Path = item.Image11Path,
                                Image12 = item.Image12,
                                Image12Name = item.Image12Name,
                                Image12Path = item.Image12Path,
                                
                            };
                        }
                    }
                }
                else
                {
                    //是否程序化创意
                    if (ideatype == 0)
                    {
                        // Other objectives edit through ModuleIdeaappContent, with its half-title
                        // panel hidden.
                        var module = new ModuleIdeaappContent
                        {
                            Width = 800
                        };
                        module.JwGroupBox_Switch.Visibility = Visibility.Collapsed;
                        module.SetAccount(accIdList);
                        module.SetValue(idea.IdeaContent);
                        module.panel_HalfTitle.Visibility = Visibility.Collapsed;
                        if (!ShellWindow.PopupShowDialog("编辑创意", module, Window.GetWindow(this))) return;
                        IdeaContent result = module.Result.Data;
                        if (result == null) return;
                        data = new BatchAddRuleIdeaGridItem
                        {
                            IdeaContent = result,
                            IdeaTitle = result.IdeaTitle,
                            IdeaName = result.Name,
                            Image1 = result.Image1,
                            Image1Path = result.Image1Path,
                            HalfTitle = result.HalfTitle,
                            Image2 = result.Image2,
                            Image2Path = result.Image2Path,
                            Image3 = result.Image3,
                            Image3Path = result.Image3Path,
                            Style = result.IdeaTypeInt,
                            VideoUri = result.VideoUri,
                            Poster = result.Poster,
                            Image1Name = result.Image1Name,
                            Image2Name = result.Image2Name,
                            Image3Name = result.Image3Name,
                            Image4 = result.Image4,
                            Image4Name = result.Image4Name,
                            Image4Path = result.Image4Path,
                            Image5 = result.Image5,
                            Image5Name = result.Image5Name,
                            Image5Path = result.Image5Path,
                            Image6 = result.Image6,
                            Image6Name = result.Image6Name,
                            Image6Path = result.Image6Path,
                            Image7 = result.Image7,
                            Image7Name = result.Image7Name,
                            Image7Path = result.Image7Path,
                            Image8 = result.Image8,
                            Image8Name = result.Image8Name,
                            Image8Path = result.Image8Path,
                            Image9 = result.Image9,
                            Image9Name = result.Image9Name,
                            Image9Path = result.Image9Path,
                            Image10 = result.Image10,
                            Image10Name = result.Image10Name,
                            Image10Path = result.Image10Path,
                            Image11 = result.Image11,
                            Image11Name = result.Image11Name,
                            Image11Path = result.Image11Path,
                            Image12 = result.Image12,
                            Image12Name = result.Image12Name,
                            Image12Path = result.Image12Path
                        };
                    }
                    else
                    {
                        // Procedural editing for other objectives passes no type codes or style
                        // data to the dialog.
                        var module = new ModuleProceduralIdeaNew();
                        module.SetAccount(accIdList);
                        module.IsEdit = true;
                        module.SetValue(new List<IdeaContent> { idea.IdeaContent });
                        if (!ShellWindow.PopupShowDialog("编辑创意", module, Window.GetWindow(this))) return;
                        List<IdeaContent> result = module.Result.Data;
                        if (result == null || result.Count == 0) return;
                        foreach (var item in result)
                        {
                            data = new BatchAddRuleIdeaGridItem
                            {
                                IdeaContent = item,
                                IdeaTitle = item.IdeaTitle,
                                IdeaName = item.Name,
                                Image1 = item.Image1,
                                Image1Path = item.Image1Path,
                                HalfTitle = item.HalfTitle,
                                VStyleType = item.VStyleType,
                                Image2 = item.Image2,
                                Image2Path = item.Image2Path,
                                Image3 = item.Image3,
                                Image3Path = item.Image3Path,
                                Style = item.IdeaTypeInt,
                                VideoUri = item.VideoUri,
                                Poster = item.Poster,
                                Image1Name = item.Image1Name,
                                Image2Name = item.Image2Name,
                                Image3Name = item.Image3Name,
                                Image4 = item.Image4,
                                Image4Name = item.Image4Name,
                                Image4Path = item.Image4Path,
                                Image5 = item.Image5,
                                Image5Name = item.Image5Name,
                                Image5Path = item.Image5Path,
                                Image6 = item.Image6,
                                Image6Name = item.Image6Name,
                                Image6Path = item.Image6Path,
                                Image7 = item.Image7,
                                Image7Name = item.Image7Name,
                                Image7Path = item.Image7Path,
                                Image8 = item.Image8,
                                Image8Name = item.Image8Name,
                                Image8Path = item.Image8Path,
                                Image9 = item.Image9,
                                Image9Name = item.Image9Name,
                                Image9Path = item.Image9Path,
                                Image10 = item.Image10,
                                Image10Name = item.Image10Name,
                                Image10Path = item.Image10Path,
                                Image11 = item.Image11,
                                Image11Name = item.Image11Name,
                                Image11Path = item.Image11Path,
                                Image12 = item.Image12,
                                Image12Name = item.Image12Name,
                                Image12Path = item.Image12Path
                            };
                        }
                    }
                }
                // Replacing the row at its old index keeps the grid order.
                int index = _Data.IndexOf(idea);
                _Data.Remove(idea);
                _Data.Insert(index, data);
                DataGrid_Idea.ItemsSource = _Data;
            }
            catch (Exception ex)
            {
                // Any failure, such as an unexpected null inside the row, is logged and the list
                // is left unchanged from that point on.
                Log.Error("编辑创意", ex);
            }
        }
        /// <summary>
        /// 删除创意
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button == null) return;
            BatchAddRuleIdeaGridItem idea = button.Tag as BatchAddRuleIdeaGridItem;
            if (idea == null) return;
            // Removes the first element of _Data equal to the tagged row, then rebinds.
            _Data.Remove(idea);
            DataGrid_Idea.ItemsSource = _Data;
        }
        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // Empties the rows and all three text boxes and rebinds the grid. It then adjusts only
            // the half-title box: type key 0 with objective 1 or 7 hides it, type key 1 with any
            // other objective shows it, and every other case leaves it as it was.
            _Data.Clear();
            JwTextBox_Name.Clear();
            JwTextBox_Title.Clear();
            JwTextBox_Halftitle.Clear();
            DataGrid_Idea.ItemsSource = _Data;
            if (JwGroupBox_IdeaType.GetSelectedKey().ToInt() == 0)
            {
                if (mObjectiveType == 1 || mObjectiveType == 7)
                {
                    JwGroupBox_Halftitle.Visibility = Visibility.Collapsed;
                }
            }
            else if (JwGroupBox_IdeaType.GetSelectedKey().ToInt() == 1)
            {
                if (mObjectiveType != 1 && mObjectiveType != 7)
                {
                    JwGroupBox_Halftitle.Visibility = Visibility.Visible;
                }
            }
        }
        #region 编辑
        /// <summary>
        /// 设置选中行
        /// </summary>
        internal void SetSelectedKeys(params string[] aKeyList)
        {
            // Forwards the keys to the grid, which marks the matching rows as selected.
            DataGrid_Idea.SetSelectedKeys(aKeyList);
        }
        /// <summary>
        /// 获取选中的行
        /// </summary>
        internal List<BatchAddRuleIdeaGridItem> GetSelectedDataList()
        {
            // Returns the rows currently checked in the grid.
            return DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
        }
        #endregion
    }
}
