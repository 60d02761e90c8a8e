/*
 * Provides a drawer panel where the user builds idea groups, shown as numbered radio-button cards,
 * for a set of accounts. Each group holds either single ideas (a grid and an editor filtered by
 * style) or procedural ideas. model_dic stores one model per card caption, and draftNID names the
 * card being edited. Before the current card changes, ValidateRequire saves the editors into
 * model_dic under the old draftNID; FreshView then loads the new card's model back into the
 * editors. Submit collects every card through GetValueNew, stops at the first card carrying an
 * error, and otherwise pushes all groups into PreviewItemData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.Common;
using Prilarix.Login.V3;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 新增观点
    /// </summary>
    public partial class AddIdea : SmartCreateControlPopup, IResultFilter<SmartCreateIdeaModel>
    {
        /// <summary>
        /// 进入二级抽屉回调
        /// </summary>
        public event Action<ModelLevel, SmartCreateControlPopup> OpenDrawer2Event;
        /// <summary>
        /// 清除JWTree选择
        /// </summary>
        public event Action ClearJwTreeData;
        /// <summary>
        /// 传敬的模块
        /// </summary>
        public ModelLevel ModelLevel { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public Result<SmartCreateIdeaModel> Result { get; private set; } = new Result<SmartCreateIdeaModel>();
        /// <summary>
        /// Last snapshot built by GetValue, GetValueNew or SetValue. Its Edit flag is copied into
        /// each new snapshot, so editing mode survives rebuilding the model.
        /// </summary>
        private SmartCreateIdeaModel _model = new SmartCreateIdeaModel();
        /// <summary>
        /// Per-card models keyed by card caption ("观点组N"). A value may be null when a card was
        /// created but never saved. Delete handlers renumber the keys so they keep matching the
        /// renumbered captions.
        /// </summary>
        private Dictionary<string, SmartCreateIdeaModel> model_dic = new Dictionary<string, SmartCreateIdeaModel>();
        /// <summary>
        /// Account map passed in by the constructor. Its keys are the account ids handed to the
        /// child editors and used for video lookup.
        /// </summary>
        private Dictionary<long, string> accDic = new Dictionary<long, string>();
        /// <summary>
        /// Set only when a single model is loaded through SetValue(SmartCreateIdeaModel).
        /// </summary>
        private string selIdeaName = "";
        private int IdeaCount = 0;
        /// <summary>
        /// Caption of the card being edited, and the key under which ValidateRequire and
        /// GetValueNew store the editors' content.
        /// </summary>
        private string draftNID = "";
        /// <summary>
        /// Style key last picked in AllIdeaStyle. It is exposed to SelIdeaContent through
        /// GetSelStyleIndex.
        /// </summary>
        public int selStyleIndex = 0;
        /// <summary>
        /// Used on submit to record video information locally for the materials being sent.
        /// </summary>
        private VideoIdeaManagement _VideoIdea = new VideoIdeaManagement();
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="accDic"></param>
        public AddIdea(Dictionary<long, string> accDic)
        {
            // Stored before InitializeComponent and InitEvent, because the batch-add handler and
            // GetSelAccIds read it later.
            this.accDic = accDic;
            // Assigns the grid source only when IdeaContent is non-null; any exception is logged
            // rather than thrown, so construction continues.
            this.ClearIdeaSourceByidStr();
            InitializeComponent();
            // Must run after InitializeComponent, because it subscribes to events on the named
            // child controls created there.
            this.InitEvent();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            JwButton_Submit.Click += this.JwButton_Submit_Click;
            JwButton_Cancle.Click += this.JwButton_Cancle_Click;
            // Style filter: key 0 shows the grid of all ideas; a positive key hides the grid and
            // shows the editor for that style. In every case the editor is cleared and reset to
            // the chosen style.
            AllIdeaStyle.SelectionChanged += (object sender, System.Windows.Controls.SelectionChangedEventArgs e) =>
            {
                try
                {
                    // The selected key is read as an integer; only 0 and positive values change
                    // which view is visible.
                    var styleId = MyConvert.ToInt((sender as JwGroupBox).GetSelectedKey(), 0);
                    if (styleId > 0)
                    {
                        DataGrid_Idea.Visibility = Visibility.Collapsed;
                        SelIdeaContent.Visibility = Visibility.Visible;
                        ClickOpeateAndShowError.Visibility = Visibility.Collapsed;
                    }
                    else if (styleId == 0)
                    {
                        DataGrid_Idea.Visibility = Visibility.Visible;
                        SelIdeaContent.Visibility = Visibility.Collapsed;
                        ClickOpeateAndShowError.Visibility = Visibility.Visible;

                        // Reloads the grid from the editor's current sources, so items edited
                        // under a specific style appear when returning to the full list.
                        if (this.IdeaContent != null)
                            DataGrid_Idea.ItemsSource = SelIdeaContent.SetIdeaSource();
                    }
                    // Clears the editor's children and texts before SetContentValue, so content
                    // from the previous style is not carried into the new one.
                    SelIdeaContent.SelContent.Children.Clear();
                    SelIdeaContent.MyRichText.Text = SelIdeaContent.Idea_Source.Text = "";
                    SelIdeaContent.SetContentValue((EIdeaStyle)styleId);
                    // Remembered after the reset so that GetSelStyleIndex returns the style now
                    // shown.
                    selStyleIndex = styleId;
                }
                catch (Exception ex)
                {
                    Log.Error("2023-07-24 切换选项异常", ex);
                }
            };
            //委托：获取素材样式
            this.SelIdeaContent.GetIdeaStyle += GetSelStyleIndex;
            //委托，获取已经添加的账户
            SelIdeaContent.GetSelAccids += GetSelAccIds;
            // Lets the editor drive the style filter. Changing the key raises SelectionChanged
            // above, which switches views.
            SelIdeaContent.SetSelIndex += setIndex =>
            {
                AllIdeaStyle.SetSelectedByKey(setIndex);
            };
            // Gives the editor the hosting drawer so it can work with it directly.
            SelIdeaContent.GetSelDrawer += () =>
            {
                return this.mJwDrawer;
            };
            //设置文案
            SelIdeaContent.SetAllStyleStr += AllStyleStr;
            // The editor reports per-style lists here, and AllStyleNum rebuilds the filter's
            // summary text from them.
            SelIdeaContent.SetAllStyleNumHandler += AllStyleNum;
            JwGroupBox_IdeaType.Selected += this.JwGroupBox_IdeaType_Selected;
            Procedural_Idea.GetAccIdsFunc += GetSelAccIds;
            //添加试图
            JwButtonImage_Add.Click += JwButtonImage_Add_Click;
            // Batch add opens a second-level drawer. Its callback returns new materials keyed by
            // card name and merges them into model_dic.
            JwButton_BatchAdd.Click += (object sender, RoutedEventArgs e) =>
            {
                try
                {
                    var jwDrawer = new BatchAddIdeaGroup(accDic);
                    // Fires when the batch drawer returns. The map goes from card name to the
                    // items to append to that card.
                    jwDrawer.RefrshIdeaGroup += res =>
                    {
                        try
                        {
                            // Saves the card being edited before merging, so its unsaved editor
                            // content is not lost when FreshView reloads.
                            ValidateRequire();
                            foreach (var item in res.Keys)
                            {
                                SmartCreateIdeaModel templateModel;

                                // A name not yet in model_dic gets a new card, except the current
                                // card, which already has one. A null placeholder is stored first,
                                // and the null check below replaces it with a real model.
                                if (!model_dic.TryGetValue(item, out templateModel))
                                {
                                    if (!item.Equals(draftNID))
                                    {
                                        Grade(0, item, false);
                                    }
                                    model_dic[item] = templateModel;
                                }

                                if (templateModel == null)
                                {
                                    model_dic[item] = templateModel = new SmartCreateIdeaModel();
                                    templateModel.TemplateName = item;
                                }

                                if (templateModel.Materials == null)
                                {
                                    templateModel.Materials = new ItemCollection<IdeaGridItem>();
                                }

                                // Appends rather than replaces, so running batch add twice on the
                                // same card accumulates materials.
                                templateModel.Materials.AddRange(res[item]);
                            }

                            // Redisplays the current card so appended items to it become visible.
                            FreshView();
                        }
                        catch (Exception ex)
                        {
                            Log.Error("2023-08-08 批量添加素创意组", ex);
                        }
                    };
                    var list = new List<string>();
                    // Lists only the cards that can take single ideas, meaning those without a
                    // saved model or without procedural content. The total card count is passed as
                    // well.
                    if (Grid_IdeaGroupList.Children != null)
                    {
                        foreach (var item in Grid_IdeaGroupList.Children)
                        {
                            if (item is MyRadioButton)
                            {
                                var content = MyConvert.ToString(((MyRadioButton)item).Content);
                                SmartCreateIdeaModel value;
                                if (!model_dic.TryGetValue(content,out value) || value == null || value.ProceduralMaterials == null)
                                {
                                    list.Add(content);
                                }
                            }
                        }
                    }
                    jwDrawer.SetIdeaGroupName(list, this.Grid_IdeaGroupList.Children.Count);
                    // The parent opens the drawer at this panel's level.
                    OpenDrawer2Event?.Invoke(ModelLevel, jwDrawer);
                }
                catch (Exception ex)
                {
                    Log.Error("添加创意组失败", ex);
                }
            };
            // Hooks resizing only once the control is loaded, when mJwDrawer is available. The
            // direct call sizes the panels immediately, because SizeChanged fires only on later
            // changes.
            Loaded += (object sender, RoutedEventArgs e) =>
            {
                this.mJwDrawer.SizeChanged += Drawer_SizeChanged;
                Drawer_SizeChanged(this.mJwDrawer, null);
            };
        }

        /// <summary>
        /// 窗口大小发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Drawer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Each panel height is the drawer content's Height minus a fixed margin: 200 for the
            // card list, 300 for the grid, 250 for the procedural editor and 190 for the idea
            // editor. When ActualHeight is below the margin, the full Height is used instead. For
            // example, Height and ActualHeight of 800 give 600, 500, 550 and 610.
            try
            {
                var jwDrawer = sender as JwDrawer;
                if (jwDrawer == null)
                    return;
                var drawerContent = jwDrawer.Content as Grid;
                if (drawerContent == null)
                    return;
                var sclGridHight = drawerContent.ActualHeight < 200 ? drawerContent.Height : drawerContent.Height - 200;
                var datagridHight = drawerContent.ActualHeight < 300 ? drawerContent.Height : drawerContent.Height - 300;
                var procItemHight = drawerContent.ActualHeight < 250 ? drawerContent.Height : drawerContent.Height - 250;
                var ideaContent = drawerContent.ActualHeight < 190 ? drawerContent.Height : drawerContent.Height - 190; ;
                JwScrollViewer_IdeaGroupList.Height = sclGridHight;
                DataGrid_Idea.Height = datagridHight;
                Procedural_Idea.Height = procItemHight;
                SelIdeaContent.Height = ideaContent;
            }
            catch (Exception ex)
            {
                Log.Error("2023-10-24 窗口大小变化异常", ex);
            }
        }

        /// <summary>
        /// 改变创意类型
        /// </summary>
        /// <param name="item"></param>
        private void JwGroupBox_IdeaType_Selected(KeyValueItem item)
        {
            // The idea-type box is also set from code, for example by FreshView and SetValue. The
            // IsMouseOver guard means only a change the user makes with the pointer clears data
            // here.
            try
            {
                if (!JwGroupBox_IdeaType.IsMouseOver)
                    return;
                var selInt = JwGroupBox_IdeaType.GetSelectedKey<int>();
                ClickOpeateAndShowError.Visibility = Visibility.Visible;
                SmartCreateIdeaModel templateModel;
                // The current card's stored model, if any. Switching type drops the other kind of
                // content from it.
                model_dic.TryGetValue(this.draftNID, out templateModel);
                // Key 0 is single ideas and key 1 is procedural. Each branch empties every editor,
                // resets the style filter to all, and shows the matching panel. Batch add is
                // offered only for single ideas.
                if (selInt == 0)//单级观点
                {
                    if (templateModel != null)
                        templateModel.ProceduralMaterials = null;

                    Procedural_Idea.ClearDataSource();
                    SelIdeaContent.ClearData();
                    DataGrid_Idea.ClearDataSource();
                    //新增/删除其他试图,再将单个观点工具栏改成全部；
                    AllIdeaStyle.SetSelectedByKey("0");

                    StackPanel_FeedIdea.Visibility = Visibility.Visible;
                    StackPanel_ProceduralIdea.Visibility = Visibility.Collapsed;
                    JwButton_BatchAdd.Visibility = Visibility.Visible;

                }
                else//程序化
                {
                    if (templateModel != null)
                        templateModel.Materials = null;

                    SelIdeaContent.ClearData();
                    DataGrid_Idea.ClearDataSource();
                    //新增/删除其他试图,再将单个观点工具栏改成全部；
                    AllIdeaStyle.SetSelectedByKey("0");

                    Procedural_Idea.ClearDataSource();
                    StackPanel_FeedIdea.Visibility = Visibility.Collapsed;
                    StackPanel_ProceduralIdea.Visibility = Visibility.Visible;
                    JwButton_BatchAdd.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                Log.Error("2023-07-24 改变创意类型", ex);
            }
        }

        /// <summary>
        /// 文案
        /// </summary>
        /// <param name="str"></param>
        private void AllStyleStr(string str)
        {
            // Writes text supplied by the editor straight into the style filter's summary.
            AllIdeaStyle.ItemsText = str;

        }

        /// <summary>
        /// 各种类型数量
        /// </summary>
        /// <param name="_allstyle"></param>
        private void AllStyleNum(Dictionary<EIdeaStyle, List<ModuleIdeaContentNew.ImageItem>> _allstyle)
        {
            // Counts start at 0 for seven styles, so each style appears in the text even when
            // empty. A style with a non-empty list overwrites its count. A key outside the seeded
            // seven is added to the dictionary and also printed.
            try
            {
                var styleCount = new Dictionary<EIdeaStyle, int>()
                {
                    { EIdeaStyle.现场直出, 0 },
                    { EIdeaStyle.丰富创意, 0 },
                    { EIdeaStyle.原生创意, 0 },
                    { EIdeaStyle.视频素材, 0 },
                    { EIdeaStyle.视频标题, 0 },
                    { EIdeaStyle.视频话题, 0 },
                    { EIdeaStyle.朋友圈单图,0},
                };

                foreach (var item in _allstyle.Keys)
                {
                    if (_allstyle[item] != null && _allstyle[item].Count > 0)
                    {
                        styleCount[item] = _allstyle[item].Count;
                    }
                }

                var str = "";
                foreach (var item in styleCount.Keys)
                {
                    // Each entry reads "   (numeric value)-description-count条". For example, a
                    // style with 3 items adds its numeric value, its description and "3条".
                    str += $"   ({(int)item})-{item.ToDesc()}-{styleCount[item]}条";
                }
                // The total comes from the editor's own source count, not from the sum of the
                // per-style counts.
                var sourceCount = SelIdeaContent.GetIdeaSourceCount();
                AllIdeaStyle.ItemsText = $"共{sourceCount}条：现场直出：{str}";
            }
            catch (Exception ex)
            {
                Log.Error("观点计数数量修改异常", ex);
            }
        }

        /// <summary>
        /// 获取选中的ids
        /// </summary>
        private List<long> GetSelAccIds() => this.accDic.ToList().Count > 0 ? this.accDic.Keys.ToList() : new List<long>();

        /// <summary>
        /// 单个label字符
        /// </summary>
        private int GetSelStyleIndex() => selStyleIndex;

        /// <summary>
        /// 为空时设置
        /// </summary>
        private void ClearIdeaSourceByidStr()
        {
            // Assigns the grid source only when IdeaContent is set. Exceptions are logged, not
            // rethrown.
            try
            {
                if (this.IdeaContent != null)
                    this.DataGrid_Idea.ItemsSource = SelIdeaContent.SetIdeaSource();
            }
            catch (Exception ex)
            {
                Log.Error("初始化观点列表异常", ex);
            }
        }

        /// <summary>
        /// 撤销按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Leaving edit mode resets the flag both on the local snapshot and on the shared
                // ModelLevel.IdeaModel. The drawer then closes without saving anything.
                if (_model.Edit == true)
                {
                    _model.Edit = false;
                    ModelLevel.IdeaModel.Edit = false;
                }
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                Log.Error("2021-12-16", ex);
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            // GetValueNew first saves the current card into model_dic and then returns every
            // card's model.
            try
            {
                var _spResult = GetValueNew();

                // The first card with ErrorInfo stops the submit. It shows that error's first
                // message, or a generic prompt when the JSON yields nothing, and nothing is
                // written to PreviewItemData.
                foreach (var item in _spResult.Data.Keys)
                {
                    if (!string.IsNullOrEmpty(_spResult.Data[item].ErrorInfo))
                    {
                        var _errorInfo = MyJson.Deserialize<ResultFail[]>(_spResult.Data[item].ErrorInfo) as ResultFail[];
                        JwLabel_Error.Visibility = Visibility.Visible;
                        JwLabel_Error.Content = _errorInfo == null || _errorInfo.Length == 0 ? "请完善创意信息" : _errorInfo[0].Message;
                        return;
                    }
                }
                // Asks the owner to clear its tree selection once validation has passed and before
                // the data is replaced.
                ClearJwTreeData?.Invoke();

                // Clearing first means groups deleted in this session do not remain in the preview
                // data.
                PreviewItemData.IdeaData.Clear();
                //提交创意
                foreach (var item in _spResult.Data.Keys)
                {
                    // Each group is stored under "idea_" plus its card caption, for example
                    // "idea_观点组2".
                    PreviewItemData.IdeaData["idea_" + item] = _spResult.Data[item];

                    if (_spResult.Data[item].Materials != null)
                    {
                        PreviewItemData.ItemChanged(item, EDistributionLevel.Idea, null, null, _spResult.Data[item].Materials);

                        //2023-05-18 本地保存视频信息
                        foreach (var materialsItem in _spResult.Data[item].Materials)
                        {
                            // Only these three styles have their Image2 value saved as local video
                            // information.
                            if (materialsItem.Style == EIdeaStyle.丰富创意 || materialsItem.Style == EIdeaStyle.原生创意 || materialsItem.Style == EIdeaStyle.现场直出)
                            {
                                _VideoIdea.SaveLocalVideoMessage(materialsItem.Image2);
                            }
                        }
                    }
                    if(_spResult.Data[item].ProceduralMaterials != null)
                    {
                        // Procedural sources are wrapped in an ItemCollection so both kinds of
                        // group go through the same ItemChanged call.
                        PreviewItemData.ItemChanged(item, EDistributionLevel.Idea, null, null, new ItemCollection<IdeaGridItem>(_spResult.Data[item].ProceduralMaterials.IdeaSource));

                        //2023-05-18 本地保存视频信息
                        foreach (var materialsItem in _spResult.Data[item].ProceduralMaterials.IdeaSource)
                        {
                            if (materialsItem.Style == EIdeaStyle.丰富创意 || materialsItem.Style == EIdeaStyle.原生创意 || materialsItem.Style == EIdeaStyle.现场直出)
                            {
                                _VideoIdea.SaveLocalVideoMessage(materialsItem.Image2);
                            }
                        }
                    }
                }

                // The error label is hidden and the drawer closed only after every group has been
                // pushed.
                JwLabel_Error.Visibility = Visibility.Collapsed;
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                Log.Error("2021-12-16", ex);
                // Any exception during submit is shown to the user and keeps the drawer open.
                JwLabel_Error.Visibility = Visibility.Visible;
                JwLabel_Error.Content = ex.Message;
            }
        }

        /// <summary>
        /// 获取当前创意信息
        /// </summary>
        /// <returns></returns>
        public Result<SmartCreateIdeaModel> GetValue()
        {
            try
            {
                // Builds a single model from the editors, named by the draftName text box, for
                // ResultFilter. Unlike GetValueNew, a procedural failure is returned as a failed
                // Result instead of being stored in ErrorInfo.
                var model = new SmartCreateIdeaModel();

                model.TemplateName = draftName.Text;

                var selInt = JwGroupBox_IdeaType.GetSelectedKey<int>();

                if (selInt == 0 && SelIdeaContent != null)
                {
                    model.Materials = SelIdeaContent.SetIdeaSource();
                }

                if (selInt == 1)
                {
                    var spResult = Procedural_Idea.GetValue();
                    if (spResult.State != ResultState.Success)
                    {
                        return Result.Fail(spResult.Fails);
                    }
                    model.ProceduralMaterials = spResult.Data;
                }
                // Keeps the Edit flag from the previous snapshot, then makes this model the new
                // snapshot.
                model.Edit = _model.Edit;
                _model = model;
                return Result.Success(model);
            }
            catch (Exception ex)
            {
                Log.Error($"2021-07-30 {ex.Message}", ex);
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 获取当前创意信息（顶部切换，需要创意组）
        /// </summary>
        /// <returns></returns>
        public Result<Dictionary<string,SmartCreateIdeaModel>> GetValueNew()
        {
            try
            {
                // Snapshots the current card into model_dic under draftNID and returns the whole
                // dictionary. Validation problems go into each model's ErrorInfo as serialized
                // ResultFail arrays, so the Result itself reports success. On an exception it
                // returns null.
                var result = new Result<Dictionary<string, SmartCreateIdeaModel>>();
                var model = new SmartCreateIdeaModel();
                model.TemplateName = draftNID;

                var selInt = JwGroupBox_IdeaType.GetSelectedKey<int>();

                if (selInt == 0 && SelIdeaContent != null)
                {
                    // In single mode an empty source list marks the card with a prompt to add
                    // ideas. Procedural content is cleared so the card holds one kind only.
                    model.Materials = new ItemCollection<IdeaGridItem>(SelIdeaContent.SetIdeaSource());
                    if (model.Materials == null || model.Materials.Count == 0)
                    {
                        model.ErrorInfo = MyJson.SerializeObject(new ResultFail[] { new ResultFail() { Message = "您创建的创意未添加观点，请先添加" } });
                    }
                    else
                    {
                        model.ErrorInfo = null;
                    }
                    model.ProceduralMaterials = null;
                }

                if (selInt == 1)
                {
                    // In procedural mode any failures from the editor are serialized into
                    // ErrorInfo, and single materials are cleared.
                    var spResult = Procedural_Idea.GetValuePro();
                    if (spResult.Fails != null && spResult.Fails.Count() > 0)
                    {
                        model.ErrorInfo = MyJson.SerializeObject(spResult.Fails);
                    }
                    else
                    {
                        model.ErrorInfo = null;
                    }
                    model.ProceduralMaterials = spResult.Data;
                    model.Materials = null;
                }
                model.Edit = _model.Edit;
                _model = model;
                // Overwrites any earlier entry for this card, including the null placeholder
                // created with the card.
                model_dic[draftNID] = _model;
                return result.Success(model_dic);
            }
            catch (Exception ex)
            {
                Log.Error($"2021-07-30 {ex.Message}", ex);
                return null;
            }
        }

        /// <summary>
        /// 返回Tag到素材
        /// </summary>
        /// <param name="data"></param>
        /// <param name="_selIdeaName"></param>
        public void SetValue(Dictionary<string, SmartCreateIdeaModel> data = null, string _selIdeaName = null)
        {
            try
            {
                // TempName creates the cards and picks draftNID before model_dic is filled. Its
                // own FreshView therefore finds no data, and the FreshView at the end of this
                // method shows the loaded content.
                TempName(data, _selIdeaName);
                if (data == null || data.Count == 0)
                {
                    return;
                }
                // Entries are stored as clones under keys renumbered from 1 in the input's
                // enumeration order. The order matches how TempName named the cards, so card N
                // shows the Nth entry.
                int idea = 1;
                //索引重置
                foreach (var item in data.Keys)
                {
                    model_dic[string.Format("观点组{0}", idea)] = data[item].Clone();
                    ++idea;
                }
                FreshView();
            }
            catch (Exception ex)
            {
                Log.Error($"2021-08-05 素材返回添加的观点{ex.Message}", ex);
            }
        }

        /// <summary>
        /// 返回Tag到素材
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreateIdeaModel data = null)
        {
            try
            {
                // Loads one model into the editors. A non-null Materials selects single mode;
                // procedural content with an IdeaSource selects procedural mode and is applied
                // second. A null argument changes nothing.
                if (data == null)
                    return;

                _model = data;
                // Also fills the name box, which GetValue reads back as TemplateName.
                selIdeaName = draftName.Text = data.TemplateName;
                if (data.Materials != null)
                {
                    DataGrid_Idea.ItemsSource = _model.Materials;
                    SelIdeaContent.SetDataSource(data);
                    JwGroupBox_IdeaType.SetSelectedByKey("0");
                }

                if (data.ProceduralMaterials != null && data.ProceduralMaterials.IdeaSource != null)
                {
                    Procedural_Idea.SetValue(data.ProceduralMaterials);
                    JwGroupBox_IdeaType.SetSelectedByKey("1");
                }
            }
            catch (Exception ex)
            {
                Log.Error($"2021-08-06 返回Tag到素材 {ex.Message}", ex);
            }
        }

        /// <summary>
        /// 结果过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The result filter reports only the single-model view from GetValue, not the per-card
            // dictionary.
            return GetValue();
        }
        /// <summary>
        /// 修改Tap名称
        /// </summary>
        /// <param name="data"></param>
        /// <param name="selName"></param>
        private void TempName(Dictionary<string, SmartCreateIdeaModel> data = null, string selName = null)
        {
            // With no data, one empty card is created, checked and made current. Its null
            // placeholder in model_dic marks that it has no content yet. On a fresh control the
            // card is "观点组1".
            try
            {
                //为空时填写空的
                if (data == null || data.Count == 0)
                {
                    var tempName = GetCardName();
                    Grade(0, tempName, true);
                    this.model_dic[tempName] = null;
                    draftNID = tempName;
                    return;
                }
                // Without a selected name, one card per entry is created, named by GetCardName as
                // the count grows (观点组1, 观点组2, …), and the first card becomes current.
                var idea = 0;
                //为选择观点组的时候就读取排序展示
                if (selName == null)
                {
                    foreach (var item in data.Keys)
                    {
                        Grade(idea, GetCardName(), false);
                        ++idea;
                    }
                    var firstCard = Grid_IdeaGroupList.Children[0] as MyRadioButton;
                    firstCard.IsChecked = true;
                    draftNID = MyConvert.ToString(firstCard.Content);
                    FreshView();
                    return;
                }

                // A selected name is cut at '_' and the second part is kept, for example
                // "idea_观点组2" gives "观点组2". The card whose entry has that TemplateName is created
                // checked.
                var cardName = selName;
                if (!string.IsNullOrEmpty(selName))
                {
                    cardName = selName.Split('_')[1];
                }
                draftNID = cardName;
                //展示选中选项卡
                foreach (var item in data.Keys)
                {
                    // Matching depends on TemplateName holding the card caption, which GetValueNew
                    // and ValidateRequire set from draftNID.
                    Grade(idea, GetCardName(), data[item].TemplateName.Equals(draftNID));
                    ++idea;
                }
            }
            catch (Exception ex)
            {
                Log.Error("2023-08-18 修改标签卡", ex);
            }
        }

        #region 业务处理
        /// <summary>
        /// 添加标签卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImage_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Caps the number of cards at 99 and shows the limit message instead of adding
                // one.
                if (Grid_IdeaGroupList.Children.Count == 99)
                {
                    JwLabel_Error.Visibility = Visibility.Visible;
                    JwLabel_Error.Content = "新增观点的数量不能超过99个，建议将本创意中其他类别的观点移至新建的创意中";
                    return;
                }
                // Saves the card being left before draftNID moves to the new card.
                ValidateRequire();
                foreach (var item in Grid_IdeaGroupList.Children)
                {
                    if (item is MyRadioButton)
                    {
                        if (((MyRadioButton)item).IsChecked == true)
                            ((MyRadioButton)item).IsChecked = false;
                    }
                }
                // The new card is named count + 1. With three cards it becomes "观点组4". It has no
                // model_dic entry, so FreshView shows empty editors.
                var tempName = GetCardName();
                draftNID = tempName;
                Grade((Grid_IdeaGroupList.Children.Count), tempName, true);
                FreshView();
            }
            catch (Exception ex)
            {
                Log.Error("2023-07-12 添加试图异常", ex);
            }
        }

        /// <summary>
        /// 获取标签卡数字
        /// </summary>
        /// <returns></returns>
        private string GetCardName()
        {
            // Captions are positional, so they stay unique only while cards are renumbered after
            // deletion, as the delete handlers do.
            return string.Format("观点组{0}", Grid_IdeaGroupList.Children.Count + 1);
        }

        /// <summary>
        /// 设置标签卡
        /// </summary>
        /// <param name="cardName">名字</param>
        /// <param name="_index">索引</param>
        /// <param name="IsChecked">是否选中</param>
        private void Grade(int _index, string cardName, bool IsChecked = false)
        {
            try
            {
                // Each card uses the "cardImage" style from this control's resources, and
                // cardSel_Checked switches the editors when the card is checked.
                MyRadioButton card = new MyRadioButton();
                card.Style = this.Resources[@"cardImage"] as Style;
                card.Checked += cardSel_Checked;
                card.Content = cardName;
                card.IsChecked = IsChecked;
                Grid_IdeaGroupList.Children.Add(card);
            }
            catch (Exception ex)
            {
                Log.Error("添加标签卡失败", ex);
            }

        }
        /// <summary>
        /// 效验必填项
        /// </summary>
        private void ValidateRequire()
        {
            // Stores the editors' content for the current card, with the same rules GetValueNew
            // applies, and updates that card's error marker. Callers run it before draftNID
            // changes. With no cards it does nothing.
            try
            {
                if (Grid_IdeaGroupList.Children.Count == 0)
                    return;

                SmartCreateIdeaModel _model = new SmartCreateIdeaModel();
                _model.TemplateName = draftNID;
                var selInt = JwGroupBox_IdeaType.GetSelectedKey<int>();
                var visible = Visibility.Collapsed;

                if (selInt == 0 && SelIdeaContent != null)
                {
                    _model.Materials = new ItemCollection<IdeaGridItem>(SelIdeaContent.SetIdeaSource());
                    if (_model.Materials == null || _model.Materials.Count == 0)
                    {
                        _model.ErrorInfo = MyJson.SerializeObject(new ResultFail[] { new ResultFail() { Message = "您创建的创意未添加观点，请先添加" } });
                        visible = Visibility;
                    }
                    else
                    {
                        _model.ErrorInfo = null;
                        visible = Visibility.Collapsed;
                    }
                    _model.ProceduralMaterials = null;
                }

                if (selInt == 1)
                {
                    var spResult = Procedural_Idea.GetValuePro();
                    if (spResult.Fails != null && spResult.Fails.Count() > 0)
                    {
                        _model.ErrorInfo = MyJson.SerializeObject(spResult.Fails);
                        visible = Visibility;
                    }
                    else
                    {
                        _model.ErrorInfo = null;
                        visible = Visibility.Collapsed;
                    }
                    _model.ProceduralMaterials = spResult.Data;
                    _model.Materials = null;
                }
                // Copies the Edit flag from the field, because the local variable here hides the
                // _model field.
                _model.Edit = this._model.Edit;
                // Finds the card whose caption equals draftNID and sets its error marker. The
                // marker is Collapsed when the snapshot has no error.
                foreach (MyRadioButton item in Grid_IdeaGroupList.Children)
                {
                    if (item.Content.Equals(draftNID))
                    {
                        item.ErrorVisibility = visible;
                        break;
                    }
                }
                model_dic[draftNID] = _model;
            }
            catch (Exception ex)
            {
                Log.Error("2024-02-20 校验必填项异常", ex);
            }
        }
        /// <summary>
        /// 删除标签卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImage_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Refuses to delete the last remaining card and shows the error label instead.
                if (Grid_IdeaGroupList.Children.Count == 1)
                {
                    JwLabel_Error.Visibility = Visibility.Visible;
                    JwLabel_Error.Content = "新增观点的数量不能超过99个，建议将本创意中其他类别的观点移至新建的创意中";
                    return;
                }
                var img = sender as JwButtonImage;
                if (img != null)
                {
                    var radsender = img.TemplatedParent as MyRadioButton;
                    if (radsender != null)
                    {
                        // Removes the card's model, then SortKey renumbers the remaining keys from
                        // 1. The cards are renamed the same way below, so keys and captions line
                        // up only while the dictionary order follows the card order.
                        model_dic.Remove(MyConvert.ToString(radsender.Content));
                        //移除
                        SortKey();
                        Grid_IdeaGroupList.Children.Remove(radsender);
                        //从新索引
                        var i = 1;
                        // For example, deleting card 2 of three while card 3 is checked renames
                        // old card 3 to "观点组2" and sets draftNID to "观点组2", which now holds old
                        // card 3's model.
                        foreach (var item in Grid_IdeaGroupList.Children)
                        {
                            //从新索引
                            ((MyRadioButton)item).Content = string.Format("观点组{0}", i);
                            if (((MyRadioButton)item).IsChecked == true)
                            {
                                draftNID = string.Format("观点组{0}", i);
                            }

                            ++i;
                        }
                        //如果删除的是选择的要从新选定义删除后第一个为选择
                        if (radsender.IsChecked == true)
                        {
                            if (Grid_IdeaGroupList.Children.Count > 0)
                            {
                                var firstCard = Grid_IdeaGroupList.Children[0] as MyRadioButton;
                                firstCard.IsChecked = true;
                                //选中标签
                                draftNID = MyConvert.ToString(firstCard.Content);
                                FreshView();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("2023-07-19 删除标签卡异常", ex);
            }
        }

        /// <summary>
        /// 删除标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelectImg_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same removal, renumbering and reselection as JwButtonImage_Delete_Click. Here
                // the guard stops the action when there are 99 cards.
                if (Grid_IdeaGroupList.Children.Count == 99)
                {
                    JwLabel_Error.Visibility = Visibility.Visible;
                    JwLabel_Error.Content = "新增观点的数量不能超过99个，建议将本创意中其他类别的观点移至新建的创意中";
                    return;
                }
                var img = sender as JwButtonImage;
                if (img != null)
                {
                    var radsender = img.TemplatedParent as MyRadioButton;
                    if (radsender != null)
                    {
                        model_dic.Remove(MyConvert.ToString(radsender.Content));
                        //移除
                        SortKey();
                        Grid_IdeaGroupList.Children.Remove(radsender);
                        //从新索引
                        var i = 1;
                        foreach (var item in Grid_IdeaGroupList.Children)
                        {
                            //从新索引
                            ((MyRadioButton)item).Content = string.Format("观点组{0}", i);
                            if (((MyRadioButton)item).IsChecked == true)
                            {
                                draftNID = string.Format("观点组{0}", i);
                            }
                            ++i;
                        }
                        //如果删除的是选择的要从新选定义删除后第一个为选择
                        if (radsender.IsChecked == true)
                        {
                            if (Grid_IdeaGroupList.Children.Count > 0)
                            {
                                var firstCard = Grid_IdeaGroupList.Children[0] as MyRadioButton;
                                firstCard.IsChecked = true;
                                //选中标签
                                draftNID = MyConvert.ToString(firstCard.Content);
                                FreshView();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("2023-07-19 删除标签卡异常", ex);
            }
        }

        /// <summary>
        /// 切换标签卡的点击
        /// </summary>
        /// <param name="sender">选中的标签卡</param>
        /// <param name="e"></param>
        private void cardSel_Checked(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked from code also raises Checked, so the IsMouseOver guard limits
            // switching to clicks. Switching saves the old card first, then loads the clicked one.
            try
            {
                var _radioBox = sender as MyRadioButton;
                if (_radioBox != null)
                {
                    if (!_radioBox.IsMouseOver)
                        return;
                    ValidateRequire();
                    draftNID = MyConvert.ToString(_radioBox.Content);
                    FreshView();
                }
            }
            catch (Exception ex)
            {
                Log.Error("2023-07-19 切换标签卡异常", ex);
            }
        }

        /// <summary>
        /// 刷新显示页面为当前的标签id对应的数据
        /// </summary>
        private void FreshView()
        {
            try
            {
                // Resets all editors to single-idea mode with the style filter on all, then loads
                // the current card's model if one exists. A missing key or null model leaves the
                // editors blank.
                JwGroupBox_IdeaType.SetSelectedByKey("0");
                Procedural_Idea.ClearDataSource();
                SelIdeaContent.ClearData();
                DataGrid_Idea.ClearDataSource();
                //新增/删除其他试图,再将单个观点工具栏改成全部；
                AllIdeaStyle.SetSelectedByKey("0");
                StackPanel_ProceduralIdea.Visibility = Visibility.Collapsed;
                StackPanel_FeedIdea.Visibility = Visibility.Visible;
                JwLabel_Error.Content = "";
                JwLabel_Error.Visibility = Visibility.Collapsed;

                SmartCreateIdeaModel templateModel;


                if (model_dic.TryGetValue(this.draftNID, out templateModel))
                {
                    if (templateModel != null)
                    {
                        // Cards with procedural content open in procedural mode. All others open
                        // in single mode with their Materials, which may be null.
                        if (templateModel.ProceduralMaterials != null)
                        {
                            JwGroupBox_IdeaType.SetSelectedByKey("1");

                            Procedural_Idea.SetValue(templateModel.ProceduralMaterials);

                            StackPanel_ProceduralIdea.Visibility = Visibility.Visible;
                            StackPanel_FeedIdea.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            JwGroupBox_IdeaType.SetSelectedByKey("0");

                            DataGrid_Idea.ItemsSource = templateModel.Materials;

                            SelIdeaContent.SetDataSource(templateModel);
                            StackPanel_ProceduralIdea.Visibility = Visibility.Collapsed;
                            StackPanel_FeedIdea.Visibility = Visibility.Visible;
                        }

                        // ErrorInfo is parsed as a ResultFail array, and each message is followed
                        // by the prompt to complete the idea. If parsing yields null, the raw text
                        // is shown.
                        if (!string.IsNullOrEmpty(templateModel.ErrorInfo))
                        {
                            var _error = "";
                            var serrors = MyJson.Deserialize<ResultFail[]>(templateModel.ErrorInfo) as ResultFail[]; ;
                            if (serrors != null)
                            {
                                foreach (var item in serrors)
                                {
                                    _error = _error + item.Message + "请完善创意信息";
                                }
                            }
                            else
                            {
                                _error = templateModel.ErrorInfo;
                            }
                            JwLabel_Error.Visibility = Visibility.Visible;
                            JwLabel_Error.Content = _error;
                        }
                    }
                }

                // Batch add is offered only when the card ends up in single-idea mode.
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
                {
                    JwButton_BatchAdd.Visibility = Visibility.Visible;
                }
                else
                {
                    JwButton_BatchAdd.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                Log.Error("2023-07-24 刷新观点异常", ex);
            }
        }

        /// <summary>
        /// 排序标签卡
        /// </summary>
        private void SortKey()
        {
            // Renumbers keys as "观点组1".."观点组N" in the order the dictionary enumerates them,
            // keeping every value, nulls included.
            var model_new = new Dictionary<string, SmartCreateIdeaModel>();
            var i = 1;
            foreach (var item in model_dic.Keys)
            {
                model_new[string.Format("观点组{0}", i)] = model_dic[item];
                ++i;
            }
            model_dic = model_new;
        }
        #endregion

        #region 观点-单个观点
        /// <summary>
        /// 现场直出预览原素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mImgmodule_Click(object sender, RoutedEventArgs e)
        {
            // Jumps the style filter to the clicked item's style. That raises SelectionChanged and
            // opens the editor for that style.
            try
            {
                var imgItem = ((e.OriginalSource as JwButton).DataContext as IdeaGridItem).Style;
                AllIdeaStyle.SetSelectedByKey((int)imgItem);
            }
            catch (Exception ex)
            {
                Log.Error("2021-08-27 预览原素材异常", ex);
            }
        }

        /// <summary>
        /// 现场直出删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mImgmodule_Close(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removes the clicked item from the list the editor currently produces, rebinds
                // the grid to that list, tells the editor about the removal, and recounts the
                // summary.
                var imgItem = ((e.OriginalSource as JwButton).DataContext as IdeaGridItem);
                var idearesult = SelIdeaContent.SetIdeaSource();
                idearesult.Remove(imgItem);
                DataGrid_Idea.ItemsSource = idearesult;
                DataGrid_Idea.FreshData();
                //触发一下加载获取到类型的集合
                SelIdeaContent.RemoveIdeaItem(imgItem);
                //重新计算观点数量
                SetTotalCount(idearesult);

            }
            catch (Exception ex)
            {
                Log.Error("2021-08-27 删除素材异常", ex);
            }
        }

        /// <summary>
        /// 计算观点数量
        /// </summary>
        /// <param name="itemss"></param>
        private void SetTotalCount(ItemCollection<IdeaGridItem> itemss)
        {
            try
            {
                // Empty or null lists get a fixed summary text with every count at zero.
                if (itemss == null || itemss.Count == 0)
                {
                    AllIdeaStyle.ItemsText = "共0条：现场直出：   (512)-纯文本-0条   (16)-丰富创意-0条   (32)-原生创意-0条   (1)-Banner创意-0条   (2)-视频创意-0条   (4)-信息流创意-0条   (64)-朋友圈创意-0条";
                }
                else
                {
                    Dictionary<EIdeaStyle, int> styleCount = new Dictionary<EIdeaStyle, int>()
                    {
                        { EIdeaStyle.现场直出, 0 },
                        { EIdeaStyle.丰富创意, 0 },
                        { EIdeaStyle.原生创意, 0 },
                        { EIdeaStyle.视频素材, 0 },
                        { EIdeaStyle.视频标题, 0 },
                        { EIdeaStyle.视频话题, 0 },
                        { EIdeaStyle.朋友圈单图,0},
                    };

                    // Groups the items by Style and writes each group's size over the zero seeds.
                    // For example, two items of one style and one of another give 2 and 1, and the
                    // summary total is 3.
                    foreach (var _outerItem in from g in itemss group g by g.Style)
                    {
                        styleCount[_outerItem.Key] = _outerItem.Count();
                    }

                    var str = "";
                    foreach (var item in styleCount.Keys)
                    {
                        str += $"   ({(int)item})-{item.ToDesc()}-{styleCount[item]}条";
                    }
                    AllIdeaStyle.ItemsText = $"共{itemss.Count}条：现场直出：{str}";
                }
            }
            catch (Exception ex)
            {

                Log.Error("2023-08-21获取图片类型数量",ex);
            }
            
        }

        /// <summary>
        /// 在文件资源管理器中选择(视频)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Img_Video_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Opens the video named by the image's Tag. The file name is the text after the
                // last '/' up to ".mp4", for example "folder/clip.mp4" gives "clip". It is looked
                // up for the first account id, and the item's Url is opened with the shell.
                string fileName = "";

                string selectedString = (sender as System.Windows.Controls.Image).Tag.ToString();

                if (selectedString != "")
                {
                    string openStr = selectedString.Substring(selectedString.LastIndexOf("/") + 1);

                    fileName = openStr.Remove(openStr.IndexOf(".mp4"));
                }

                if (fileName != "")
                {
                    // Uses the first account key, or 0 when the map is empty, and does nothing
                    // when no item comes back.
                    var any = Prilarix.HuiChuan.Bll.BIdea.GetVideoFileItem(accDic.Keys.FirstOrDefault(), fileName);
                    if (any != null)
                    {
                        System.Diagnostics.Process.Start(any.Url);
                    }
                }
            }
            catch (Exception ex)
            {

                Log.Error("打开本地文件夹失败", ex);
            }
        }
        #endregion

        /// <summary>
        /// Simple pair of a name and a value, both strings.
        /// </summary>
        private class NameValueItem
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
    }
}
