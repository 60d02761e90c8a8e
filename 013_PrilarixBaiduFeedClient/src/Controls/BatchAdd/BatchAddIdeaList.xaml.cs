/*
 * Keeps the list of creatives for a batch-add popup. The rows live in dataList, which backs
 * DataGrid_Idea and is assigned again as its ItemsSource after rows are added, removed or
 * replaced. Rows come in through the add button (a dialog chosen by mObjectiveType and the
 * selected idea type), the select button (existing creatives of the chosen accounts) or SetValue.
 * They leave through per-row delete, the clear button, or any change of idea type, since that
 * handler calls Clear. Callers fill DicSelectedAccs first, because adding, selecting and editing
 * content stop with a message when no account is set. GroupStrategy, ftypes and SetDelivery supply
 * the style and delivery settings passed to those dialogs, and GetValue (also reached through
 * ResultFilter) validates the rows before returning them.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    using QuaveNor;
    using QuaveNor.Feed.Baidu;
    using Prilarix.SDKV3.Feed.Baidu;
    using Prilarix.Common;
    using Prilarix.Baidu.Feed.Client.Common;
    using Prilarix.Baidu.Feed.Client.Controls.Common;
    using Prilarix.Control;
    using Prilarix.ExControl;
    using Prilarix.Data.V3.Baidufeed;
    using Prilarix.Data.V3;
    using ShellWindow = Prilarix.Baidu.Feed.Client.Controls.ShellWindow;
    /// <summary>
    /// 批量创意处理控件
    /// </summary>
    public partial class BatchAddIdeaList : UserControlPopup, IResultFilter<List<BatchAddRuleIdeaGridItem>>
    {
        #region 变量
        /// <summary>
        /// 目标类型
        /// </summary>
        public int mObjectiveType { get; set; }

        /// <summary>
        /// 优化目标
        /// </summary>
        public EOptTarget mOptTarget { get; set; } = EOptTarget.MediaId;

        /// <summary>
        /// 文件类型
        /// </summary>
        public int[] ftypes { get; set; } = new int[1];

        /// <summary>
        /// 选中的账户
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        /// <summary>
        /// 候选创意列表
        /// </summary>
        private List<BatchAddRuleIdeaGridItem> dataList = new List<BatchAddRuleIdeaGridItem>();

        /// <summary>
        /// 判定名称是否还有效的回调
        /// </summary>
        public Func<string, bool> CheckName;

        /// <summary>
        /// 投放策略
        /// </summary>
        public List<BatchAddRuleStrategyGridItem> GroupStrategy = new List<BatchAddRuleStrategyGridItem>();

        /// <summary>
        /// 投放设备
        /// </summary>
        private int devices = 0;

        /// <summary>
        /// 投放平台
        /// </summary>
        private int btype;

        /// <summary>
        /// 返回的数据
        /// </summary>
        public Result<List<BatchAddRuleIdeaGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleIdeaGridItem>>();
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchAddIdeaList()
        {
            // Must run before the handlers below are attached, because the named controls such as
            // Button_IdeaAdd and DataGrid_Idea are created by the generated InitializeComponent.
            InitializeComponent();

            // Toolbar and text-box handlers are wired here; each add, clear or select handler
            // changes dataList and then points the grid at it again.
            Button_IdeaAdd.Click += this.ButtonIdeaAdd_Click;
            Button_IdeaClear.Click += this.Button_IdeaClear_Click;
            Button_IdeaSelected.Click += this.Button_IdeaSelected_Click;
            JwGroupBox_IdeaType.Selected += this.JwGroupBox_IdeaType_Selected;
            JwTextBox_Name.TextChanged += this.JwTextBox_Name_TextChanged;
            JwButton_WordPackage.Click += JwButton_WordPackage_Click;
            JwTextBox_Halftitle.TextChanged += this.JwTextBox_Halftitle_TextChanged;

            // The grid's row count drives whether the two bulk edit buttons are shown, so they
            // appear only while there is at least one row to edit.
            DataGrid_Idea.TotalCountChanged += this.DataGridIdea_TotalCountChanged;

            ///编辑图标
            BitmapImage buttonImage = new BitmapImage(new Uri(Global.GetImageIcoUri("icon_btn_edit.png"))); ;
            // One BitmapImage instance is shared by both edit buttons rather than loading the icon
            // twice.
            this.JwButton_EditIdeaName.Image = buttonImage;
            this.JwButton_EditIdeaTitle.Image = buttonImage;
        }

        /// <summary>
        /// 组子行预览行数变化
        /// </summary>
        /// <param name="a"></param>
        private void DataGridIdea_TotalCountChanged(int a)
        {
            // Zero rows collapses both bulk edit buttons; any other count, for example 3, makes
            // them visible again.
            this.JwButton_EditIdeaTitle.Visibility = a == 0 ? Visibility.Collapsed : Visibility.Visible;
            this.JwButton_EditIdeaName.Visibility = a == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// 半标题长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_Halftitle_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The counter shows the byte count under Encoding.Default after ReplaceSpecialChar, so
            // for non-ASCII text it can exceed the number of characters; GetValue limits the half
            // title by character Length, not by this number.
            this.JwLabelCount_Halftitle.Number = System.Text.Encoding.Default.GetByteCount(JwTextBox_Halftitle.Text.ReplaceSpecialChar());
        }

        /// <summary>
        /// Adds creatives that already exist in the chosen accounts. The selection dialog is
        /// filtered by accounts, objective type, optimization target and the current idea type.
        /// </summary>
        private void Button_IdeaSelected_Click(object sender, RoutedEventArgs e)
        {
            // The idea type key is read before the account check so it can be passed to the
            // selection dialog as its filter.
            int optType = JwGroupBox_IdeaType.GetSelectedKey<int>();
            // Without any selected account there is nothing to query, so the user is told and no
            // dialog opens.
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请选择需要使用的账户", "添加创意");
                return;
            }
            ModuleIdeaSelect module=new ModuleIdeaSelect(DicSelectedAccs, mObjectiveType, mOptTarget, optType) { Width = 800, Height = 425 };
            // A cancelled dialog returns false and leaves dataList untouched.
            if (!ShellWindow.PopupShowDialog("选择创意",module,Window.GetWindow(this))) return;
            List<IdeaContent> result = module.Result.Data;
            if(result == null) return;
            // Each picked creative becomes a grid row with all twelve images and their names and
            // paths. Poster takes Image1Path and VideoName takes VideoUri. Rows are appended
            // without checking whether the same creative is already in the list.
            foreach (var content in result)
            {
                var item = new BatchAddRuleIdeaGridItem()
                {
                    IdeaContent = content,
                    IdeaTitle = content.IdeaTitle,
                    IdeaName=content.Name,
                    Image1 =  content.Image1,
                    Image2 =  content.Image2,
                    Image3 =  content.Image3,
                    Image4 =  content.Image4,
                    Image5 =  content.Image5,
                    Image6 =  content.Image6,
                    Image7 =  content.Image7,
                    Image8 =  content.Image8,
                    Image9 =  content.Image9,
                    Image10 =  content.Image10,
                    Image11 =  content.Image11,
                    Image12 =  content.Image12,
                    VideoId = content.VideoID.ToLong(),
                    Style = content.IdeaTypeInt,
                    VideoUri = content.VideoUri,
                    Image1Name = content.Image1Name,
                    Image2Name = content.Image2Name,
                    Image3Name = content.Image3Name,
                    Image4Name = content.Image4Name,
                    Image5Name = content.Image5Name,
                    Image6Name = content.Image6Name,
                    Image7Name = content.Image7Name,
                    Image8Name = content.Image8Name,
                    Image9Name = content.Image9Name,
                    Image10Name = content.Image10Name,
                    Image11Name = content.Image11Name,
                    Image12Name = content.Image12Name,

                    Image1Path = content.Image1Path,
                    Image2Path = content.Image2Path,
                    Image3Path = content.Image3Path,
                    Image4Path = content.Image4Path,
                    Image5Path = content.Image5Path,
                    Image6Path = content.Image6Path,
                    Image7Path = content.Image7Path,
                    Image8Path = content.Image8Path,
                    Image9Path = content.Image9Path,
                    Image10Path = content.Image10Path,
                    Image11Path = content.Image11Path,
                    Image12Path = content.Image12Path,

                    Poster = content.Image1Path,
                    VideoName = content.VideoUri,
                    HalfTitle = content.HalfTitle,
                };
                dataList.Add(item);
                // The same list is assigned again on every pass; when the dialog returns an empty
                // list the grid is not touched.
                DataGrid_Idea.ItemsSource = dataList;
            }
        }
        #region 模块方法
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddRuleIdeaGridItem>> GetValue()
        {
            // An empty list fails first, so no name or title check runs when there are no rows.
            if (dataList.Count <= 0)
            {
                return this.Result.Fail("没有使用的创意");
            }
            // The shared name, title and half title boxes are checked only when the name group is
            // visible, which JwGroupBox_IdeaType_Selected arranges for any idea type other than
            // key "0".
            if(JwGroupBox_Name.Visibility==Visibility.Visible)//验证名称和标题
            {
                string Name = this.JwTextBox_Name.Text;
                // Trim is used only for the emptiness test, so a name of spaces alone is rejected
                // as unset.
                if (string.IsNullOrEmpty(Name.Trim()))
                {
                    return this.Result.Fail("没有设置创意名称");
                }
                else
                {
                    // The length test uses the untrimmed text, so surrounding spaces count toward
                    // the 100-character limit; for example 98 letters plus two spaces is 100 and
                    // still passes.
                    int length = Name.Length;
                    if (length <= 0 || length > 100)
                    {
                        return this.Result.Fail("创意名称不合法");
                    }
                }
                // The title box holds one title per line; the lines are checked here and later
                // stored together on every row.
                List<string> Title = this.JwTextBox_Title.GetLinesText(true);
                // Checking the trimmed full text catches a box that holds only spaces or blank
                // lines, even when line splitting yields entries.
                string str2 = this.JwTextBox_Title.Text.Trim();
                if (Title == null || Title.Count == 0 || string.IsNullOrEmpty(str2))
                {
                    return this.Result.Fail("没有设置创意标题");
                }
                else
                {
                    // Only non-empty lines are counted. Any line longer than 60 characters fails
                    // at once; otherwise more than six counted lines fails, so seven short lines
                    // fail while six lines with blank lines between them pass.
                    int count = 0;
                    foreach (string str3 in Title)
                    {
                        if (str3.Length > 0)
                        {
                            if (str3.Length > 60)
                            {
                                return this.Result.Fail("创意标题不合法");
                            }
                            else
                            {
                                count++;
                            }
                        }
                    }
                    if (count > 6)
                    {
                        return this.Result.Fail("创意标题超出6行");
                    }
                }
                // Stays null when the half title group is hidden, which makes the loop below keep
                // each row's own HalfTitle.
                string Halftitle = null;
                if (JwGroupBox_Halftitle.Visibility == Visibility.Visible)
                {
                    // Trimmed before both the emptiness and the length check, so unlike the name
                    // its surrounding spaces do not count toward the 100-character limit.
                    Halftitle = this.JwTextBox_Halftitle.Text.Trim();
                    if (string.IsNullOrEmpty(Halftitle))
                    {
                        return this.Result.Fail("没有设置创意半标题");
                    }
                    else
                    {
                        int length = Halftitle.Length;
                        if (length <= 0 || length > 100)
                        {
                            return this.Result.Fail("创意半标题不合法");
                        }
                    }
                }
                // With the shared boxes visible, every row and its IdeaContent receive the same
                // name and title list, overwriting what the add or select dialogs put there.
                foreach (var item in dataList)
                {
                    item.IdeaName = Name;
                    item.IdeaContent.Name = Name;
                    // The title lines are stored as a JSON array string; SetValue reads it back by
                    // deserializing a string array and joining it with line breaks.
                    item.IdeaTitle = MyJson.SerializeObjectIgnoreNull(Title);
                    item.IdeaContent.IdeaTitle = item.IdeaTitle;
                    // Both assignments leave HalfTitle unchanged when no shared half title was
                    // entered; the second line reads the value the first has just written, so both
                    // end up equal.
                    item.HalfTitle = (string.IsNullOrEmpty(Halftitle) ? item.HalfTitle : Halftitle);
                    item.IdeaContent.HalfTitle = (string.IsNullOrEmpty(Halftitle) ? item.HalfTitle : Halftitle);
                }
            }

            // Duplicate names are checked only for idea type key 0 with more than one row. When
            // the shared name box is visible, the loop above has just given every row the same
            // name.
            if(this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 0 && this.dataList.Count > 1)
            {
                // The set drops repeats, so a count below the row count means a duplicate: names
                // A, B, A give a set of two against three rows and fail.
                HashSet<string> names = new HashSet<string>();
                foreach (var item in dataList)
                {
                    names.Add(item.IdeaName);
                }
                if (this.dataList.Count != names.Count)
                {
                    return this.Result.Fail("创意名称不能重复");
                }
            }


            // dataList itself is handed to the result, so later edits in this control show up in
            // the list the caller received.
            return this.Result.Success(dataList);
        }

        /// <summary>
        /// 设置投放设备和投放平台
        /// </summary>
        /// <param name="delivery"></param>
        /// <param name="btype"></param>
        public void SetDelivery(int delivery = 0, int btype = 3)
        {
            // Stored for the add dialog of the non-procedural path, which receives devices and
            // btype through ModuleIdeaContentNew.SetDelivery.
            this.devices = delivery;
            this.btype = btype;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<BatchAddRuleIdeaGridItem> data)
        {
            // A null list resets the control as Clear does, emptying the rows and all three text
            // boxes.
            if (data == null)
            {
                this.Clear();
                return;
            }
            // Only the first row decides the mode. Styles 0 through 3 switch the type group to key
            // 1 and copy that row's name, title lines and half title into the shared boxes.
            var obj = data.FirstOrDefault();
            if (obj != null)
            {
                if (obj.Style == 0 || obj.Style == 1 || obj.Style == 2 || obj.Style == 3)
                {
                    // The type is selected before the boxes and dataList are filled, so if this
                    // raises Selected, whose handler calls Clear, the values set afterwards are
                    // kept.
                    this.JwGroupBox_IdeaType.SetSelectedByKey(1);
                    JwTextBox_Name.Text = obj.IdeaName;
                    // IdeaTitle is expected to hold the JSON array written by GetValue; each
                    // element becomes one line of the title box.
                    JwTextBox_Title.Text = string.Join("\r\n", MyJson.Deserialize<string[]>(obj.IdeaTitle));
                    this.JwTextBox_Halftitle.Text = obj.HalfTitle;
                }
            }
            // The caller's rows are copied into the existing dataList instead of replacing it, so
            // the grid and the other handlers keep working on the same list object.
            dataList.Clear();
            dataList.AddRange(data);

            this.DataGrid_Idea.ItemsSource = dataList;
        }

        /// <summary>
        /// 获取结果错误信息
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Routes the popup's result check to GetValue, so the same validation and shared-value
            // writing run when the popup is confirmed.
            return this.GetValue();
        }
        #endregion
        // === 按钮事件开始 ===

        /// <summary>
        /// 创意名称长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Same byte counting as the half title counter; GetValue limits the name by character
            // Length, not by this number.
            this.JwLabelCount_NameCount.Number = System.Text.Encoding.Default.GetByteCount(this.JwTextBox_Name.Text.ReplaceSpecialChar());
        }

        /// <summary>
        /// 修改创意名称事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditIdeaName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog is limited to 100 characters, the same limit GetValue applies to the
                // shared name, and MinLength(1) keeps empty names out.
                ModuleEditIdeaItem module = new ModuleEditIdeaItem();
                module.SetTipName("创意名称", 100, this.DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = "批量修改创意名称";
                module.MinLength(1);
                if (ShellWindow.PopupShowDialog("创意名称", module, Window.GetWindow(this)))
                {
                    // Key 0 of the dialog's type group means one name for all selected rows; any
                    // other key means one name per selected row.
                    if (module.JwGroupBox_Type.GetSelectedKey().ToInt(0) == 0)
                    {
                        // In single-value mode the first entry of the result list is the name
                        // applied to every selected row.
                        string result = module.Result.Data[0];
                        if (result == null)
                        {
                            return;
                        }
                        else
                        {
                            // Only rows selected in the grid are changed; the name is written to
                            // both the grid item and its IdeaContent so both stay equal.
                            var list = this.DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                            foreach (var item in list)
                            {
                                if (item != null)
                                {
                                    item.IdeaName = result;
                                    item.IdeaContent.Name = result;
                                }
                            }
                            // Assigned again so the grid shows the changed names.
                            this.DataGrid_Idea.ItemsSource = dataList;
                        }
                    }
                    else
                    {
                        // Per-row mode pairs results with the selected rows by position: the first
                        // selected row gets results[0], the second gets results[1], and so on.
                        List<string> results = module.Result.Data;
                        if (results == null || results.Count == 0)
                        {
                            return;
                        }
                        else
                        {
                            var list = this.DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                            for (int i = 0; i < list.Count; i++)
                            {
                                list[i].IdeaName = results[i];
                                if (list[i] != null)
                                {
                                    list[i].IdeaContent.Name = results[i];
                                }
                            }
                            this.DataGrid_Idea.ItemsSource = dataList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while editing are logged rather than shown to the user.
                Log4Neter.Error("修改创意标题失败", ex);
            }
        }
        /// <summary>
        /// 修改创意标题事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditIdeaTitle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleEditIdeaItem module = new ModuleEditIdeaItem();
                // Titles are limited to 60 characters, matching the per-line limit GetValue
                // applies to the shared title box.
                module.SetTipName("创意标题",60, this.DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = "批量修改创意标题";
                module.MinLength(1);
                if (ShellWindow.PopupShowDialog("创意标题", module, Window.GetWindow(this)))
                {
                    // As with names, key 0 writes one value to all selected rows and other keys
                    // write one value per row.
                    if (module.JwGroupBox_Type.GetSelectedKey().ToInt(0) == 0)
                    {
                        string result = module.Result.Data[0];
                        if (result == null)
                        {
                            return;
                        }
                        else
                        {
                            var list = this.DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                            foreach (var item in list)
                            {
                                if(item != null)
                                {
                                    // The dialog text is written to IdeaTitle as returned;
                                    // GetValue serializes titles to JSON only for the shared title
                                    // box.
                                    item.IdeaTitle = result;
                                    item.IdeaContent.IdeaTitle = result;
                                }
                            }
                            this.DataGrid_Idea.ItemsSource = dataList;
                        }
                    }
                    else
                    {
                        List<string> results = module.Result.Data;
                        if (results == null || results.Count == 0)
                        {
                            return;
                        }
                        else
                        {
                            // Rows pair with results by position, the first selected row taking
                            // results[0].
                            var list = this.DataGrid_Idea.GetSelectedDataList<BatchAddRuleIdeaGridItem>();
                            for (int i = 0; i < list.Count; i++)
                            {
                                if(list[i] != null)
                                {
                                    list[i].IdeaTitle = results[i];
                                    list[i].IdeaContent.IdeaTitle = results[i];
                                }
                            }
                            this.DataGrid_Idea.ItemsSource = dataList;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions raised while editing are logged rather than shown to the user.
                Log4Neter.Error("修改创意标题失败", ex);
            }
        }

        /// <summary>
        /// 插入选词包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_WordPackage_Click(object sender, RoutedEventArgs e)
        {
            // Opens a multi-select list of word packages and inserts one bracketed token per
            // chosen package into the title box.
            var module = new ModuleSelectBox
            {
                Width = 360,
                Height = 400
            };
            module.SelectBox.Title = "选词包";
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.KeyValue;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = SelectionMode.Multiple;   
            // The list is filled from CommonDataSource.WordPackageSource.
            module.SetItemsSource(CommonDataSource.WordPackageSource, true);
            if (ShellWindow.PopupShowDialog("选词包", module, Window.GetWindow(this)))
            {
                List<KeyValueItem> list = module.Result.Data;
                if (!(list == null || list.Count <= 0))
                {
                    foreach (KeyValueItem keyValueItem in list)
                    {
                        // Entries with an empty or null key are skipped, so no empty token is
                        // inserted.
                        if (!string.IsNullOrEmpty(keyValueItem.Key?.ToString()))
                        {
                            // The token has the form "[选词包-" + key + "]"; for key 5 it reads
                            // "[选词包-5]".
                            string inserString = "[选词包-" + keyValueItem.Key?.ToString() + "]";
                            // The caret position is read again on every pass, and the box's text
                            // is replaced with the token inserted at that position.
                            this.JwTextBox_Title.Text = this.JwTextBox_Title.Text.Insert(JwTextBox_Title.SelectionStart, inserString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 编辑创意内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonIdeaContent_Click(object sender, RoutedEventArgs e)
        {
           
                try
                {
                // Tracking event sent when the edit starts; a second one follows only after the
                // row has been replaced.
                TrackingManager.ClickAsync(ETrackCode.新建创意, 2013000, "修改创意", Prilarix.Common.OperationModel.MyCreation);
                if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
                {
                    JwMessageBox.Show("请选择需要使用的账户", "添加创意");
                    return;
                }
                // The dialogs take account ids only, so the keys of DicSelectedAccs are copied
                // into a list.
                List<long> accId = new List<long>();
                foreach (var acc in DicSelectedAccs)
                {
                    accId.Add(acc.Key);
                }
                // The row's edit button carries its grid item in Tag; if either is missing the
                // click does nothing.
                JwButton button = sender as JwButton;
                if (button == null) return;
                BatchAddRuleIdeaGridItem item = button.Tag as BatchAddRuleIdeaGridItem;
                if (item == null) return;
                BatchAddRuleIdeaGridItem idea=null;
                // The current idea type picks between the single-creative dialogs (0) and the
                // procedural dialog (any other key).
                int optType = JwGroupBox_IdeaType.GetSelectedKey<int>();
                // Objectives 1 and 7 share one set of dialogs and all other objectives use
                // another; each set again splits on the idea type.
                if (mObjectiveType == 1|| mObjectiveType==7)
                {
                    if (optType == 0)
                    {
                        var moduleAdd = new ModuleIdeaContent { Width = 800 };
                        moduleAdd.SetAccount(accId);
                        moduleAdd.SetValue(item.IdeaContent);
                        // The style text is set only when the strategies yield exactly one ftype
                        // combination; for zero or several, SetText is not called.
                        List<string> ftypes = GetFtypes();
                        if (ftypes.Count == 1)
                        {
                            // The combination string is turned into a number for IsFtypes; a
                            // strategy with Ftypes {2, 1} is sorted to "12", which is passed as
                            // 12.
                            MaterialStyleHelper.TypeIsBooL typeBool = MaterialStyleHelper.IsFtypes(new int[] { (ftypes[0]).ToInt(0) }, optType);
                            moduleAdd.SetText(typeBool, item.Style.ToString(), ftypes);
                        }
                        // Cancelling returns before dataList is touched, so the row stays as it
                        // was.
                        if (!ShellWindow.PopupShowDialog("修改创意", moduleAdd, Window.GetWindow(this))) return;
                        IdeaContent contentAdd = moduleAdd.Result.Data;
                        if (contentAdd == null) return;
                        // The new row copies cover, poster and video text fields along with the
                        // first three images and their names and paths.
                        idea = new BatchAddRuleIdeaGridItem()
                        {
                            IdeaContent = contentAdd,
                            IdeaTitle = contentAdd.IdeaTitle,
                            IdeaName = contentAdd.Name,
                            Image1 = contentAdd.Image1,
                            Image1Path = contentAdd.Image1Path,
                            Image2 = contentAdd.Image2,
                            Image2Path = contentAdd.Image2Path,
                            Image3Path = contentAdd.Image3Path,
                            Image3 = contentAdd.Image3,
                            Style = contentAdd.IdeaTypeInt,
                            VideoUri = contentAdd.VideoUri,
                            Poster = contentAdd.Poster,
                            VideoText1 = contentAdd.VideoText1,
                            VideoText2 = contentAdd.VideoText2,
                            HorizontalCover = contentAdd.HorizontalCover,
                            HorizontalCoverId = contentAdd.HorizontalCoverId,
                            Posterid = contentAdd.Posterid,
                            Image1Name = contentAdd.Image1Name,
                            Image2Name = contentAdd.Image2Name,
                            Image3Name = contentAdd.Image3Name,


                        };

                    }
                    else
                    {
                        var ideaVideoAdd = new ModuleProceduralIdeaNew();
                        ideaVideoAdd.SetAccount(accId);
                        List<string> ftypes = GetFtypes();
                        // With no strategy ftypes, this.ftypes is sorted in place and joined; for
                        // example {3, 1} becomes {1, 3} and the string "13", so ftypes[0] below
                        // always exists.
                        if (ftypes.Count == 0)
                        {
                            Array.Sort(this.ftypes);
                            ftypes.Add(string.Join("", this.ftypes));
                        }
                        ideaVideoAdd.SetDeliverys(ftypes, optType);
                        MaterialStyleHelper.TypeIsBooL flag = MaterialStyleHelper.IsFtypes(new int[] { (ftypes[0]).ToInt(0) }, optType);
                        ideaVideoAdd.SetDates(flag);
                        ideaVideoAdd.SetValue(new List<IdeaContent>() { item.IdeaContent });
                        if (!ShellWindow.PopupShowDialog("修改创意", ideaVideoAdd, Window.GetWindow(this))) return;
                        List<IdeaContent> contentV = ideaVideoAdd.Result.Data;
                        if (contentV == null || contentV.Count == 0) return;
                        // A new item is built for each returned creative, and only the last one
                        // ends up in idea to replace the row.
                        foreach (var l in contentV)
                        {
                            idea = new BatchAddRuleIdeaGridItem()
                            {
                                IdeaContent = l,
                                IdeaTitle = l.IdeaTitle,
                                IdeaName = l.Name,
                                Image1 = l.Image1,
                                Image1Path = l.Image1Path,
                                VStyleType = l.VStyleType,
                                Image2 = l.Image2,
                                Image2Path = l.Image2Path,
                                Image3 = l.Image3,
                                Image3Path = l.Image3Path,
                                Style = l.IdeaTypeInt,
                                VideoUri = l.VideoUri,
                                Poster = l.Poster,
                                Image1Name = l.Image1Name,
                                Image2Name = l.Image2Name,
                                Image3Name = l.Image3Name,


                                Image4 = l.Image4,
                                Image4Name = l.Image4Name,
                                Image4Path = l.Image4Path,
                                Image5 = l.Image5,
                                Image5Name = l.Image5Name,
                                Image5Path = l.Image5Path,
                                Image6 = l.Image6,
                                Image6Name = l.Image6Name,
                                Image6Path = l.Image6Path,
                                Image7 = l.Image7,
                                Image7Name = l.Image7Name,
                                Image7Path = l.Image7Path,
                                Image8 = l.Image8,
                                Image8Name = l.Image8Name,
                                Image8Path = l.Image8Path,
                                Image9 = l.Image9,
                                Image9Name = l.Image9Name,
                                Image9Path = l.Image9Path,
                                Image10 = l.Image10,
                                Image10Name = l.Image10Name,
                                Image10Path = l.Image10Path,
                                Image11 = l.Image11,
                                Image11Name = l.Image11Name,
                                Image11Path = l.Image11Path,
                                Image12 = l.Image12,
                                Image12Name = l.Image12Name,
                                Image12Path = l.Image12Path,
                            };
                        }
                    }
                }
                else
                {
                    if(optType == 0)
                    {
                        // The app-type editor is used for objectives other than 1 and 7, with its
                        // half title panel collapsed.
                        var module = new ModuleIdeaappContent { Width = 800 };
                        module.SetAccount(accId);
                        module.SetValue(item.IdeaContent);
                        module.panel_HalfTitle.Visibility = Visibility.Collapsed;
                        // Cancelling returns before dataList is touched.
                        if (!ShellWindow.PopupShowDialog("修改创意", module, Window.GetWindow(this))) return;
                        IdeaContent content = module.Result.Data;
                        if (content == null) return;
                        // This mapping copies the half title, covers, video texts and all twelve
                        // images with names and paths.
                        idea =new BatchAddRuleIdeaGridItem()
                        {
                            IdeaContent = content,
                            IdeaTitle = content.IdeaTitle,
                            IdeaName = content.Name,
                            Image1 = content.Image1,
                            Image1Path = content.Image1Path,
                            HalfTitle = content.HalfTitle,
                            HorizontalCover = content.HorizontalCover,
                            HorizontalCoverId = content.HorizontalCoverId,
                            VideoText1 = content.VideoText1,
                            VideoText2 = content.VideoText2,
                            Image2 = content.Image2,
                            Image2Path = content.Image2Path,
                            Image3 = content.Image3,
                            Image3Path = content.Image3Path,
                            Style = content.IdeaTypeInt,
                            VideoUri = content.VideoUri,
                            Poster = content.Poster,
                            Image1Name = content.Image1Name,
                            Image2Name = content.Image2Name,
                            Image3Name = content.Image3Name,


                            Image4 = content.Image4,
                            Image4Name = content.Image4Name,
                            Image4Path = content.Image4Path,
                            Image5 = content.Image5,
                            Image5Name = content.Image5Name,
                            Image5Path = content.Image5Path,
                            Image6 = content.Image6,
                            Image6Name = content.Image6Name,
                            Image6Path = content.Image6Path,
                            Image7 = content.Image7,
                            Image7Name = content.Image7Name,
                            Image7Path = content.Image7Path,
                            Image8 = content.Image8,
                            Image8Name = content.Image8Name,
                            Image8Path = content.Image8Path,
                            Image9 = content.Image9,
                            Image9Name = content.Image9Name,
                            Image9Path = content.Image9Path,
                            Image10 = content.Image10,
                            Image10Name = content.Image10Name,
                            Image10Path = content.Image10Path,
                            Image11 = content.Image11,
                            Image11Name = content.Image11Name,
                            Image11Path = content.Image11Path,
                            Image12 = content.Image12,
                            Image12Name = content.Image12Name,
                            Image12Path = content.Image12Path,

                        };
                    }
                    else
                    {
                        // Unlike the objective 1 and 7 branch, no delivery styles or dates are
                        // passed to the procedural dialog here.
                        var ideaVideoAdd = new ModuleProceduralIdeaNew();
                        ideaVideoAdd.SetAccount(accId);
                        ideaVideoAdd.SetValue(new List<IdeaContent>() { item.IdeaContent });
                        if (!ShellWindow.PopupShowDialog("修改创意", ideaVideoAdd, Window.GetWindow(this))) return;
                        List<IdeaContent> contentV = ideaVideoAdd.Result.Data;
                        if (contentV == null || contentV.Count == 0) return;
                        // As in the other procedural branch, the last returned creative is the one
                        // that replaces the row.
                        foreach (var l in contentV)
                        {
                            idea = new BatchAddRuleIdeaGridItem()
                            {
                                IdeaContent = l,
                                IdeaTitle = l.IdeaTitle,
                                IdeaName = l.Name,
                                Image1 = l.Image1,
                                Image1Path = l.Image1Path,
                                HalfTitle = l.HalfTitle,
                                VStyleType = l.VStyleType,
                                Image2 = l.Image2,
                                Image2Path = l.Image2Path,
                                Image3 = l.Image3,
                                Image3Path = l.Image3Path,
                                Style = l.IdeaTypeInt,
                                VideoUri = l.VideoUri,
                                Poster = l.Poster,
                                Image1Name = l.Image1Name,
                                Image2Name = l.Image2Name,
                                Image3Name = l.Image3Name,
                                Image4 = l.Image4,
                                Image4Name = l.Image4Name,
                                Image4Path = l.Image4Path,
                                Image5 = l.Image5,
                                Image5Name = l.Image5Name,
                                Image5Path = l.Image5Path,
                                Image6 = l.Image6,
                                Image6Name = l.Image6Name,
                                Image6Path = l.Image6Path,
                                Image7 = l.Image7,
                                Image7Name = l.Image7Name,
                                Image7Path = l.Image7Path,
                                Image8 = l.Image8,
                                Image8Name = l.Image8Name,
                                Image8Path = l.Image8Path,
                                Image9 = l.Image9,
                                Image9Name = l.Image9Name,
                                Image9Path = l.Image9Path,
                                Image10 = l.Image10,
                                Image10Name = l.Image10Name,
                                Image10Path = l.Image10Path,
                                Image11 = l.Image11,
                                Image11Name = l.Image11Name,
                                Image11Path = l.Image11Path,
                                Image12 = l.Image12,
                                Image12Name = l.Image12Name,
                                Image12Path = l.Image12Path,
                            };

                        }
                    }
                }

                // Remove and Insert at the old index keep the edited row in its original position
                // in the grid.
                int index = dataList.IndexOf(item);
                dataList.Remove(item);
                dataList.Insert(index, idea);
                DataGrid_Idea.ItemsSource = dataList;
                // This tracking event is sent only when every step above has completed without an
                // exception.
                TrackingManager.ClickAsync(ETrackCode.新建创意, 2013001, "修改创意1", Prilarix.Common.OperationModel.MyCreation);
                }
                catch(Exception ex)
                {
                    Log4Neter.Error("修改创意失败", ex);
                }
            
        }

        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonIdeaDelete_Click(object sender, RoutedEventArgs e)
        {
            // The row is removed by reference at once, without asking the user to confirm.
            TrackingManager.ClickAsync(ETrackCode.新建创意, 2012001, "删除创意", Prilarix.Common.OperationModel.MyCreation);
            JwButton button = sender as JwButton;
            if (button == null) return;
            BatchAddRuleIdeaGridItem item = button.Tag as BatchAddRuleIdeaGridItem;
            if (item == null) return;
            dataList.Remove(item);
            this.DataGrid_Idea.ItemsSource = dataList;
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonIdeaAdd_Click(object sender, RoutedEventArgs e)
        {
            // Adds new creatives through a dialog picked by objective type and idea type, appends
            // every returned creative to dataList, and refreshes the grid once at the end.
            TrackingManager.ClickAsync(ETrackCode.新建创意, 2009000, "添加创意", "");
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请选择需要使用的账户", "添加创意");
                return;
            }
            List<long> accId = new List<long>();
            foreach (var item in DicSelectedAccs)
            {
                accId.Add(item.Key);
            }
            int optType = JwGroupBox_IdeaType.GetSelectedKey<int>();
            // Holds the IdeaType of the last added creative for the tracking call; the
            // non-procedural branch of objective 1 never sets it, so it sends "".
            string ctId = "";
            // Only objective 1 takes this branch here, so objective 7, unlike in
            // ButtonIdeaContent_Click, uses the dialogs of the else branch.
            if (mObjectiveType == 1)
            {
                 //添加程序化创意
                if (optType == 1)
                {
                    var module = new ModuleProceduralIdeaNew();
                    module.SetAccount(accId);
                    // The style list comes straight from GetFtypes without the this.ftypes
                    // fallback used below, so it can be empty when GroupStrategy is empty.
                    module.SetDeliverys(GetFtypes(),1);//加载样式类型
                    if (!ShellWindow.PopupShowDialog("添加创意", module, Window.GetWindow(this))) return;
                    List<IdeaContent> content = module.Result.Data;
                    // A null result adds nothing and skips the refresh at the end, since the
                    // method returns early.
                    if (content == null) return;
                    BatchAddRuleIdeaGridItem item = new BatchAddRuleIdeaGridItem();
                     
                    // Each returned creative becomes one appended row; the item created before the
                    // loop is always replaced.
                    foreach (var l in content)
                    {
                        item = new BatchAddRuleIdeaGridItem()
                        {
                            IdeaContent = l,
                            IdeaTitle = l.IdeaTitle,
                            IdeaName = l.Name,
                            Image1 = l.Image1,
                            Image1Path = l.Image1Path,
                            VStyleType = l.VStyleType,
                            Image2 = l.Image2,
                            Image2Path = l.Image2Path,
                            Style = l.IdeaTypeInt,
                            Image3Path = l.Image3Path,
                            VideoUri = l.VideoUri,
                            Poster = l.Poster,
                            Image1Name = l.Image1Name,
                            Image2Name = l.Image2Name,
                            Image3Name = l.Image3Name,
                            Image3 = l.Image3,
                        };
                        ctId = l.IdeaType;
                        dataList.Add(item);
                    }
                    TrackingManager.ClickAsync(ETrackCode.新建创意, 2009001, "添加创意1", ctId);
                }
                else
                {
                    // The non-procedural dialog takes the objective type, the account ids and the
                    // delivery settings from SetDelivery.
                    var module = new ModuleIdeaContentNew(mObjectiveType) { Width = 800 };
                    module.SetAccount(accId);
                    BatchAddStrategyList strategyList = new BatchAddStrategyList();

                    List<string> ftypes = GetFtypes();
                    // Falls back to this.ftypes when no strategy provides ftypes: the array is
                    // sorted in place and joined, so {3, 1} becomes "13".
                    if (ftypes.Count == 0)
                    {
                        Array.Sort(this.ftypes);
                        ftypes.Add(string.Join("", this.ftypes));
                    }
                    // devices and btype are the values last given to SetDelivery, 0 and 0 if it
                    // was never called.
                    module.SetDelivery(devices, btype, ftypes);
                    if (!ShellWindow.PopupShowDialog("添加创意", module, Window.GetWindow(this))) return;
                    List<IdeaContent> content = module.Result.Data;
                    if (content == null) return;
                    foreach (var l in content)
                    {
                        var item = new BatchAddRuleIdeaGridItem()
                        {
                            IdeaContent = l,
                            IdeaTitle = l.IdeaTitle,
                            IdeaName = l.Name,
                            Image1 = l.Image1,
                            Image1Path = l.Image1Path,
                            VStyleType = l.VStyleType,
                            Image2 = l.Image2,
                            Image2Path = l.Image2Path,
                            Image3 = l.Image3,
                            Image3Path = l.Image3Path,
                            Style = l.IdeaTypeInt,
                            VideoUri = l.VideoUri,
                            Poster = l.Poster,
                            Image1Name = l.Image1Name,
                            Image2Name = l.Image2Name,
                            Image3Name = l.Image3Name,
                            VideoText1=l.VideoText1,
                            VideoText2=l.VideoText2,
                        };
                        dataList.Add(item);
                    }
                    TrackingManager.ClickAsync(ETrackCode.新建创意, 2009001, "添加创意1", ctId);
                }
                
            }
            else
            {
                //添加程序化创意
                if (optType == 1)
                {
                    // For objectives other than 1, the procedural dialog opens without delivery
                    // styles.
                    var module = new ModuleProceduralIdeaNew();
                    module.SetAccount(accId);
                    if (!ShellWindow.PopupShowDialog("添加创意", module, Window.GetWindow(this))) return;
                    List<IdeaContent> content = module.Result.Data;
                    if (content == null) return;
                    BatchAddRuleIdeaGridItem item = new BatchAddRuleIdeaGridItem();
                    foreach (var l in content)
                    {
                      
                       // Each returned creative's HalfTitle is overwritten with the trimmed half
                       // title box text, even when that text is empty.
                       l.HalfTitle = this.JwTextBox_Halftitle.Text.Trim();
                        item = new BatchAddRuleIdeaGridItem()
                        {
                            IdeaContent = l,
                            
                            IdeaTitle = l.IdeaTitle,
                            IdeaName = l.Name,
                            Image1 = l.Image1,
                            Image1Path = l.Image1Path,
                            Style = l.IdeaTypeInt,

                            Image2 = l.Image2,
                            Image2Path = l.Image2Path,
                            HalfTitle = l.HalfTitle,

                            Image3 = l.Image3,
                            Image3Path = l.Image3Path,
                            VideoUri = l.VideoUri,
                            Poster = l.Poster,
                            Image1Name = l.Image1Name,
                            Image2Name = l.Image2Name,
                            Image3Name = l.Image3Name,
                        };
                        ctId = l.IdeaType;
                        dataList.Add(item);
                    }
                    TrackingManager.ClickAsync(ETrackCode.新建创意, 2009001, "添加创意1", ctId);
                }
                else
                {

                    var module = new ModuleIdeaContentNew(mObjectiveType) { Width = 800 };
                    module.SetAccount(accId);
                    // No fallback to this.ftypes here, so the dialog receives an empty list when
                    // GroupStrategy is empty.
                    List<string> ftypes = GetFtypes();
                    module.SetDelivery(devices, btype, ftypes);
                    if (!ShellWindow.PopupShowDialog("添加创意", module, Window.GetWindow(this))) return;
                    List<IdeaContent> content = module.Result.Data;
                    if (content == null) return;
                    foreach (var l in content)
                    {
                        var item = new BatchAddRuleIdeaGridItem()
                        {
                            IdeaContent = l,
                            IdeaTitle = l.IdeaTitle,
                            IdeaName = l.Name,
                            HalfTitle = l.HalfTitle,
                            Image1 = l.Image1,
                            Image1Path = l.Image1Path,
                            VStyleType = l.VStyleType,
                            Image2 = l.Image2,
                            Image2Path = l.Image2Path,
                            Image3 = l.Image3,
                            Image3Path = l.Image3Path,
                            Style = l.IdeaTypeInt,
                            VideoUri = l.VideoUri,
                            Poster = l.Poster,
                            Image1Name = l.Image1Name,
                            Image2Name = l.Image2Name,
                            Image3Name = l.Image3Name,

                        };
                        ctId = l.IdeaType;
                        dataList.Add(item);
                    }
                    TrackingManager.ClickAsync(ETrackCode.新建创意, 2009001, "添加创意1", ctId);
                }

            }

            // One refresh after any of the four branches; early returns on cancel or null skip it.
            this.DataGrid_Idea.ItemsSource = dataList;
        }
        /// <summary>
        /// 清空创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_IdeaClear_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.新建创意, 2014000, "清空", Prilarix.Common.OperationModel.MyCreation);
            // Clear runs only after the user answers Yes; the second tracking event marks the
            // confirmation.
            if (JwMessageBox.Show("确认执行此操作?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                TrackingManager.ClickAsync(ETrackCode.新建创意, 2014001, "确认", Prilarix.Common.OperationModel.MyCreation);
                Clear();
            }
        }

        /// <summary>
        /// 样式按钮点击
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_IdeaType_Selected(KeyValueItem obj)
        {
            // Key "0" means each row keeps its own name and title, so the shared boxes are hidden
            // and the per-row edit columns shown; any other key does the reverse.
            if (obj.EqualsKey("0"))
            {
                this.JwGroupBox_Name.Visibility = Visibility.Collapsed;
                this.JwGroupBox_Title.Visibility = Visibility.Collapsed;
                this.JwColumn_IdeaNameSet.Visibility = Visibility.Visible;
                this.Button_IdeaSelected.Visibility = Visibility.Visible;

                this.JwGroupBox_Halftitle.Visibility = Visibility.Collapsed;
                this.JwColumn_IdeaTitleSet.Visibility = Visibility.Visible;
                // Switching to key "0" discards all rows and text, since rows built for one mode
                // are not kept.
                Clear();
            }
            else
            {
                // The half title box is shown only for objectives other than 1 and 7.
                if(mObjectiveType==1 || mObjectiveType == 7)
                {
                    this.JwGroupBox_Halftitle.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_Halftitle.Visibility = Visibility.Visible;
                }


                this.JwColumn_IdeaTitleSet.Visibility = Visibility.Collapsed;
                this.Button_IdeaSelected.Visibility = Visibility.Visible;
                this.JwGroupBox_Name.Visibility = Visibility.Visible;
                this.JwGroupBox_Title.Visibility = Visibility.Visible;
                this.JwColumn_IdeaNameSet.Visibility = Visibility.Collapsed;
                // Any other key also clears the rows and the text boxes.
                Clear();
            }
        }

        /// <summary>
        /// Builds the distinct ftype combinations of all strategies: each strategy's Ftypes is
        /// sorted in place and joined, and a null Ftypes counts as "0". Strategies {3, 1}, {1, 3}
        /// and null give "13" and "0". An empty or null GroupStrategy gives an empty list, which
        /// the callers either fill from this.ftypes or pass on as is.
        /// </summary>
        private List<string> GetFtypes()
        {
            HashSet<string> hashset = new HashSet<string>();
            if (GroupStrategy!=null && GroupStrategy.Count >0)
            {
                foreach(var l in GroupStrategy)
                {
                    if (l.Ftypes == null)
                    {
                        hashset.Add("0");
                        
                    }
                    else
                    {
                        Array.Sort(l.Ftypes);
                        hashset.Add(string.Join("", l.Ftypes));
                    }

                    
                }
                return hashset.ToList();
                
            }
            return new List<string>();
        }
        // === 按钮事件结束 ===

        // === 内部方法开始 ===
        public void Clear()
        {
            // Empties dataList in place so the grid and the other handlers keep the same list
            // object.
            this.dataList.Clear();
            this.JwTextBox_Name.Clear();
            this.JwTextBox_Title.Clear();
            this.JwTextBox_Halftitle.Clear();
            this.DataGrid_Idea.ItemsSource = dataList;
            // Half title visibility is adjusted only in two cases: hidden for key 0 with objective
            // 1 or 7, shown for key 1 with other objectives; all other cases leave it as it was.
            if(this.JwGroupBox_IdeaType.GetSelectedKey().ToInt(0) == 0)
            {
                if(mObjectiveType==1 || mObjectiveType == 7)
                {
                    this.JwGroupBox_Halftitle.Visibility = Visibility.Collapsed;
                }
            }
            else if(this.JwGroupBox_IdeaType.GetSelectedKey().ToInt(0) == 1)
            {
                if (mObjectiveType != 1 && mObjectiveType != 7)
                {
                    this.JwGroupBox_Halftitle.Visibility = Visibility.Visible;
                }
            }
            
        }
        // === 内部方法结束 ===

        /// <summary>
        /// 当弹出层主动关闭或被动关闭
        /// </summary>
        public void DrawerClosed()
        {
            // Called when the popup closes; hands the grid's cleanup to its Disposed method.
            DataGrid_Idea.Disposed();
        }


    }
}
