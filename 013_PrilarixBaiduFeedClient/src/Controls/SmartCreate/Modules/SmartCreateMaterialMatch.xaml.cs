/*
 * Runs the material-matching step of a WPF smart-creation popup, which manages five lists: plans,
 * promotion groups, targeting audience packages, creatives (ideas) and promotion units. Each
 * list's add button opens an editor popup that the host shows through ListChangedEvent or
 * Opendrawer2EVent, but only after account ids are known, which GetAccidsall may ask the user for.
 * Each list's tree-builder callback turns a saved item into a tree row with edit, copy or delete
 * buttons. The row handlers read and change the shared PreviewItemData dictionaries and then
 * refresh the list titles. The constructor's ModelLevel is shared by the edit and copy handlers,
 * which overwrite its level and model slots before raising events.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EPlatform = QuaveNor.EPlatform;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using Video = QuaveNor.Baidu.Feed.Video;
using VideoFileInfo = QuaveNor.Baidu.Feed.Model.VideoFileInfo;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules
{
    /// <summary>
    /// 素材匹配
    /// </summary>
    public partial class SmartCreateMaterialMatch : UserControlPopup, IResultFilter<ModuleBatchAddRule>
    {
        /// <summary>
        /// 添加账户事件
        /// </summary>
        public event Action<long, string> AccountItemAddEvent;
        /// <summary>
        /// 删除账户事件
        /// </summary>
        public event Action<long, string> AccountItemRemoveEvent;
        /// <summary>
        /// 列表更改事件（添加，刷新）
        /// </summary>
        public event Action<ModelLevel, SmartCreateControlPopup> ListChangedEvent;
        /// <summary>
        /// 删除列表操作时事件
        /// </summary>
        public event Action<ModelLevel> ListChangedDeleteEvent;
        /// <summary>
        /// 展开新增编辑框2层
        /// </summary>
        public event Action<SmartCreateControlPopup> Opendrawer2EVent;
        /// <summary>
        /// 选中账户发生改变
        /// </summary>
        public event Action<Dictionary<long, string>> AccountChangeEvent;

        /// <summary>
        /// Account ids handed to every editor popup. Each add handler checks this list first and
        /// calls GetAccidsall while it is empty; SetValueAccids replaces it with the caller's list
        /// instance.
        /// </summary>
        private List<long> accids;
        /// <summary>
        /// Video metadata searched by the horizontal-video thumbnail case to choose wide or narrow
        /// layout. The constructor creates it empty, so a lookup finds no match unless entries are
        /// added to the list.
        /// </summary>
        private List<VideoSelectorItem> listVSI;
        /// <summary>
        /// The ModelLevel given to the constructor. The plan, unit and group edit or copy handlers
        /// reuse it, overwriting DistributionLevel and sometimes PlanModel or PublicModel before
        /// they raise events.
        /// </summary>
        private ModelLevel _modelLevel;
        /// <summary>
        /// Running counter used as the key of each plan, targeting and unit tree row; it starts at
        /// 1 and is incremented after every row is built, so keys do not repeat within this
        /// control's lifetime.
        /// </summary>
        private int UnitContentIndex;
        private SmartCreateIdeaModel _SmartCreateIdeaModel;
        /// <summary>
        /// Public cache of the accounts picked in the account dialog. GetAccidsall shows the dialog
        /// only when this is null or empty, and it empties the cache again after raising
        /// AccountChangeEvent.
        /// </summary>
        public Dictionary<long, string> mdicSelectedAccount;

        private bool _onValueChange;
        bool _bValueChange
        {
            get { return _onValueChange; }
            set { _onValueChange = value; }
        }
        private Result<ModuleBatchAddRule> _Result;
        /// <summary>构造函数</summary>
        public SmartCreateMaterialMatch(ModelLevel modelLevel)
        {
            // The collections and the result are created before InitializeComponent so that
            // nothing triggered while the XAML loads finds them null.
            accids = new List<long>();
            listVSI = new List<VideoSelectorItem>();
            UnitContentIndex = 1;
            _Result = new Result<ModuleBatchAddRule>();
            _modelLevel = modelLevel;
            InitializeComponent();
            // The wiring must come after InitializeComponent, because it reaches the named list
            // controls and the group box that only exist once the XAML has been loaded.
            LoaddGlobEvent();
        }

        /// <summary>
        /// 监听定向包人群包时发布计划数量变化 
        /// </summary>
        private void LoaddGlobEvent()
        {
            try
            {
                // Switching the matching mode updates label visibility and PreviewItemData.Method;
                // see JwGroupBox_Match_SelectionChanged.
                JwGroupBox_Match.SelectionChanged += JwGroupBox_Match_SelectionChanged;

                #region 计划列表
                // Titles start at zero and are rewritten later by the count handlers and the row
                // buttons.
                PlanList.JwUnionBoxSelectedTree.Title = "计划列表:0";
                PlanList.JwButton_Add.Content = "新增计划";
                PlanList.SetDistributionLevel(EDistributionLevel.Plan);
                // AddChangedEvent opens the plan editor and mGetTreeViews builds the plan rows
                // with edit, copy and delete buttons.
                PlanList.AddChangedEvent += PlanList_AddChangedEvent;
                PlanList.mGetTreeViews += PlanList_mGetTreeViews;

                #endregion

                #region 推广组列表
                ObjectiveList.JwUnionBoxSelectedTree.Title = "推广组列表:0";
                ObjectiveList.JwButton_Add.Content = "新增推广组";
                ObjectiveList.SetDistributionLevel(EDistributionLevel.Strategy);
                // The Temp button is hidden on every list except the plan list.
                ObjectiveList.JwButton_Temp.Visibility = Visibility.Collapsed;
                ObjectiveList.AddChangedEvent += Box_ObjectiveList_AddChangedEvent;
                ObjectiveList.mGetTreeViews += Box_ObjectiveList_mGetTreeViews;
                #endregion

                #region 定向人群包列表
                TargetingList.JwUnionBoxSelectedTree.Title = "定向人群包列表:0";
                TargetingList.JwButton_Add.Content = "新增定向人群包";
                TargetingList.SetDistributionLevel(EDistributionLevel.Targeting);
                TargetingList.AddChangedEvent += TargetingList_AddChangedEvent;
                TargetingList.mGetTreeViews += Box_TargetList_mGetTreeViews;
                TargetingList.JwButton_Temp.Visibility = Visibility.Collapsed;
                #endregion
                #region 创意列表
                IdeaList.JwUnionBoxSelectedTree.Title = "创意列表:0";
                IdeaList.JwButton_Add.Content = "新增创意";
                IdeaList.JwButton_Temp.Visibility = Visibility.Collapsed;
                IdeaList.SetDistributionLevel(EDistributionLevel.Idea);
                IdeaList.AddChangedEvent += IdeaList_AddChangedEvent;
                IdeaList.mGetTreeViews += Box_01_mGetTreeViews;
                #endregion

                #region 推广单元列表
                PublicList.JwUnionBoxSelectedTree.Title = "推广单元列表:0";
                PublicList.JwButton_Add.Content = "新增推广单元";
                PublicList.SetDistributionLevel(EDistributionLevel.Public);
                PublicList.AddChangedEvent += Box_PublicList_AddChangedEvent;
                PublicList.mGetTreeViews += Box_PublicList_mGetTreeViews;
                PublicList.JwButton_Temp.Visibility = Visibility.Collapsed;
                #endregion

                // The main window's distribution method selects the matching mode here, and count
                // reports from PreviewItemData rewrite the list titles through
                // PreviewItemData_SumStatisticEvent.
                SmartCreateMain.DistributionMethodEvent += SmartCreateMain_DistributionMethodEvent;
                PreviewItemData.SumStatisticEvent += PreviewItemData_SumStatisticEvent;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SmartCreateMaterialMatch_LoaddGlobEvent解析异常:", ex);
            }
        }

        /// <summary>
        /// Translates a distribution method into a group-box index: All selects index 0 and any
        /// other value selects index 1. Changing the index fires JwGroupBox_Match_SelectionChanged,
        /// which sets PreviewItemData.Method from the selected key rather than from the index.
        /// </summary>
        private void SmartCreateMain_DistributionMethodEvent(DistributionMethod obj)
        {
            if (obj == DistributionMethod.All)
            {
                JwGroupBox_Match.SelectedIndex = 0;
                return;
            }
            JwGroupBox_Match.SelectedIndex = 1;
        }

        /// <summary>
        /// Opens the promotion-group editor. It first makes sure accounts are known, loads the
        /// group templates into PreviewItemData if none are cached, and copies each strategy's tick
        /// into its display flag. It then fills the AddGroup popup and hands it to the host through
        /// ListChangedEvent.
        /// </summary>
        private void Box_ObjectiveList_AddChangedEvent(ModelLevel obj)
        {
            try
            {
                // With no account ids yet, the user must pick accounts first. If the dialog is
                // cancelled or yields nothing, no editor opens.
                if (accids.Count == 0)
                {
                    if (!GetAccidsall()) { return; }
                };
                AddGroup popup_AddGroup = new AddGroup
                {
                    modelLevel = obj
                };
                // The templates are loaded before the popup is filled, so the popup's guide sees
                // GroupStrategyData already filtered by this ModelLevel's subject and operation
                // types.
                SetStrageyData(obj);
                // The popup's guide reports list changes and close requests back to the popup
                // itself, not to this control.
                popup_AddGroup.Control_RightGuide.ListChangedEvent += popup_AddGroup.MaterialMatch_AddChangedNewEvent;
                popup_AddGroup.Control_RightGuide.StrategyCloseEvent += popup_AddGroup.Control_RightGuide_StrategyCloseEvent;
                // Copies each strategy's IsAddTick into IsAddTickExhibition before the popup
                // opens, so the popup starts from the current selection.
                UpdataNewAddChecked();
                // Only a non-null level is passed to the popup and raised to the host. When it is
                // null, the popup is built but never shown.
                if (obj != null)
                {
                    // The popup gets the same List instance, not a copy, so changes either side
                    // makes to the list are seen by both.
                    popup_AddGroup.accids = accids;
                    popup_AddGroup.SetValue(obj.GroupModel);
                    popup_AddGroup.SetModelLevel(obj);
                    ListChangedEvent?.Invoke(obj, popup_AddGroup);
                }
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("Box_ObjectiveList_AddChangedEvent:" + ex);
            }
        }

        /// <summary>
        /// Walks every account's strategy list in GroupStrategyData and sets IsAddTickExhibition
        /// equal to IsAddTick. For example, a strategy ticked for adding gets true and an unticked
        /// one gets false.
        /// </summary>
        private void UpdataNewAddChecked()
        {
            foreach (var item in PreviewItemData.GroupStrategyData)
            {
                foreach (var item2 in item.Value)
                {
                    if (item2.IsAddTick)
                    {
                        item2.IsAddTickExhibition = true;
                    }
                    else
                    {
                        item2.IsAddTickExhibition = false;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the targeting audience-package editor for the known accounts and forwards the
        /// editor's request for a second drawer level to this control's own Opendrawer2EVent.
        /// </summary>
        private void TargetingList_AddChangedEvent(ModelLevel obj)
        {
            try
            {
                if (accids.Count == 0)
                {
                    if (!GetAccidsall()) { return; }
                };
                // The editor receives the current account ids through its constructor and the
                // triggering level through mModelLevel.
                AudienceItem audienceItem = new AudienceItem(accids)
                {
                    mModelLevel = obj
                };
                audienceItem.Opendrawer2EVent += AudienceItem_Opendrawer2EVent;

                // The host receives the audience editor as the popup to show, tagged with the same
                // level it came with.
                ListChangedEvent?.Invoke(obj, audienceItem);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("人群包新增出错：", ex);
            }
        }

        /// <summary>
        /// Passes a nested popup from the audience editor straight on to this control's
        /// Opendrawer2EVent subscriber.
        /// </summary>
        private void AudienceItem_Opendrawer2EVent(SmartCreateControlPopup obj)
        {
            Opendrawer2EVent(obj);
        }

        /// <summary>
        /// Opens an empty creative editor for the triggering level. The editor receives the account
        /// ids, the level and its IdeaModel. Count refreshes come back through
        /// AddGroup_ListCountRefreshEvent, and delete requests close this popup through
        /// DeleteIdeaAndClose.
        /// </summary>
        private void IdeaList_AddChangedEvent(ModelLevel obj)
        {
            try
            {
                if (accids.Count == 0)
                {
                    if (!GetAccidsall()) { return; }
                };
                AddIdea addGroup = new AddIdea();
                addGroup.SetAccids(accids);
                addGroup.SetModelLevel(obj);
                addGroup.SetValue(obj.IdeaModel);
                addGroup.ListCountRefreshEvent += AddGroup_ListCountRefreshEvent;

                // The editor's distribution group box is set to the key selected in this control's
                // match group box, so both use the same matching mode.
                addGroup.CustomIdeasName.JwGroupBox_Distribution.SetSelectedByKey(new int[] { JwGroupBox_Match.GetSelectedKey<int>() });
                // Adding one event to another subscribes the delegate list that
                // ListChangedDeleteEvent holds right now. Handlers added to this control's event
                // later are not reached from this editor, and if the event has no handlers at this
                // point nothing is added.
                addGroup.ListChangedDeleteEvent += ListChangedDeleteEvent;
                addGroup.ListDeleteEvent += DeleteIdeaAndClose;
                addGroup.StackPanel_Style.Margin = new Thickness(30, 10, 0, 20);
                ListChangedEvent?.Invoke(obj, addGroup);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("创意点击+号后新增界面弹出异常:", ex);
            }
        }

        /// <summary>
        /// Sets the creative list title to the current IdeaData count, for example 创意列表:3条 when
        /// three creatives are stored.
        /// </summary>
        private void AddGroup_ListCountRefreshEvent()
        {
            IdeaList.JwUnionBoxSelectedTree.Title = "创意列表:" + PreviewItemData.IdeaData.Count.ToString() + "条";
        }

        /// <summary>
        /// Builds one tree row for a creative. The row's key is 临时 followed by the template name,
        /// its data is a copy of the given level, and it holds a column of edit, delete and copy
        /// buttons followed by one thumbnail panel per idea content. Any exception, including a
        /// null modelLevel, is logged and returns null.
        /// </summary>
        private List<JwTreeViewItemV2> Box_01_mGetTreeViews(string path, long? accId = null, string showName = null, ModelLevel modelLevel = null)
        {
            try
            {
                List<JwTreeViewItemV2> dataSource = new List<JwTreeViewItemV2>();

                JwTreeViewItemV2 node = null;
                // The level and its IdeaModel are both copied so that the row holds its own
                // object, independent of the editor's. The original TemplateName is then written
                // back onto the copied model.
                ModelLevel copyJu = new ModelLevel();
                copyJu = modelLevel.NewCopy();
                string strname = modelLevel.IdeaModel.TemplateName;
                copyJu.IdeaModel = modelLevel.IdeaModel.Copy();
                copyJu.IdeaModel.TemplateName = strname;
                List<IdeaContent> mapList = copyJu.IdeaModel.IdeaContents;
                string templatename = "临时" + strname;
                string ideatype = "";
                // A null account id gives a null account text instead of an empty string.
                string accid = accId != null ? accId.ToString() : null;
                // This assigns the Tag of the control itself, not of the row, so after a build it
                // holds the last creative built.
                Tag = copyJu;
                // The 临时 prefix matters: DeleteIdeaClick removes the row through
                // PreviewItemData.IdeaDelete with that same prefix, but removes the IdeaData entry
                // by the bare template name.
                node = new JwTreeViewItemV2(new KeyValueUnionItem(templatename, ideatype, accid, copyJu));
                UnitContentIndex++;
                // The outer horizontal panel holds the button column first and the thumbnails
                // after it. The grid around it shows the path as a tooltip.
                StackPanel stackPanelexa = new StackPanel() { Orientation = Orientation.Horizontal, CanHorizontallyScroll = true };
                StackPanel stackPanelexb = new StackPanel() { Orientation = Orientation.Vertical, CanVerticallyScroll = true };
                Grid gridP = new Grid();
                gridP.Children.Add(stackPanelexa);
                gridP.ToolTip = path;
                stackPanelexa.Margin = new Thickness(-20, 5, 0, 5);
                stackPanelexa.Height = 60;
                stackPanelexb.Margin = new Thickness(-15, 0, 0, 0);
                stackPanelexb.Height = 60;
                // Every button carries the row itself in Tag. EditIdeaClick and CopyIdeaClick read
                // the row from Tag, while DeleteIdeaClick also reads the button's DataContext.
                var btn = new JwButton
                {
                    ToolTip = "编辑",
                    Image = FindResource("ico_22") as BitmapImage,
                    Style = FindResource("JwButton_Blank_Bg") as Style,
                    Tag = node,
                    Margin = new Thickness(20, 0, 0, 0),
                    Height = 20
                };
                btn.Click += EditIdeaClick;
                var btn2 = new JwButton()
                {
                    ToolTip = "删除",
                    Image = FindResource("ico_29") as BitmapImage,
                    Style = FindResource("JwButton_Blank_Bg") as Style,
                    Tag = node,
                    Margin = new Thickness(20, 0, 0, 0),
                    Height = 20
                };
                btn2.Click += DeleteIdeaClick;
                var btn3 = new JwButton()
                {
                    ToolTip = "复制",
                    Image = FindResource("ico_16") as BitmapImage,
                    Style = FindResource("JwButton_Blank_Bg") as Style,
                    Tag = node,
                    Margin = new Thickness(20, 0, 0, 0),
                    Height = 20
                };
                btn3.Click += CopyIdeaClick;
                // IdeaType 1 changes only the tooltip of the single-picture cases.
                bool ishts = copyJu.IdeaModel.IdeaType == 1 ? true : false;
                stackPanelexb.Children.Add(btn);
                stackPanelexb.Children.Add(btn2);
                stackPanelexb.Children.Add(btn3);
                stackPanelexa.Children.Add(stackPanelexb);
                // Each content adds at most one thumbnail panel. Types 103, 110 and unknown codes
                // add nothing, so a creative with only such contents shows just the buttons.
                foreach (var item in mapList)
                {
                    IdeaContent imagesPath = item;
                    StackPanel smallpanel = new StackPanel();
                    // The numeric type code picks the thumbnail builder and its tooltip. Codes
                    // that share a layout fall through to the same builder.
                    switch (imagesPath.IdeaTypeInt)
                    {
                        case 0:             //小图创意
                        case 101://'单图创意'
                        case 105://第三方单图创意
                            // Several builders catch their own errors and return null. Setting
                            // ToolTip on null then throws, the outer catch logs it, and the whole
                            // row is dropped.
                            smallpanel = GetSmallPicContent(imagesPath);
                            if (ishts)
                            {
                                smallpanel.ToolTip = "视频预览图,2元/条";
                            }
                            else
                            {
                                smallpanel.ToolTip = "图片";
                            }
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 1://大图创意
                        case 106://'图集创意'
                        case 107://'图集创意2'
                            smallpanel = GetBigPicContent(imagesPath);
                            smallpanel.ToolTip = "视频预览图,1元/条";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 2://三小图创意
                        case 102://'三小图创意'
                        case 104://'三小图创意2'
                            smallpanel = GetThreePicContent(imagesPath);
                            smallpanel.ToolTip = "视频预览图,1元/条";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 3://横版视频创意 
                            // The video is matched by VideoID in listVSI to decide between the
                            // wide and the narrow layout.
                            VideoSelectorItem v = listVSI.Where(x => x.VideoId == imagesPath.VideoID).FirstOrDefault();
                            // When no video matches, v is null, both sides of the comparison are
                            // null, the lifted comparison yields null and == true gives false, so
                            // the narrow layout is used. A video 1280 wide and 720 high gives true
                            // and the wide layout.
                            smallpanel = GetVerHorVideo(imagesPath, (v?.Width > v?.Height) == true);
                            smallpanel.ToolTip = "视频";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 108://'横版图片创意'
                        case 109://'横版图片创意2'
                            smallpanel = GetHorizontalVideo(imagesPath);
                            smallpanel.ToolTip = "横图组合创意,1元/条";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 111://'竖版视频创意'
                        case 112://'竖版视频创意2'
                            smallpanel = GetVerticalVideo(imagesPath);
                            smallpanel.ToolTip = "竖图组合创意,3元/条";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 401://'开屏横版图片创意'
                        case 403://'开屏横版图片创意2'
                            smallpanel = GetOpenScreenContent(imagesPath);
                            smallpanel.ToolTip = "开屏图片创意,5元/条";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 402://'横幅创意'
                        case 404://'横幅创意2'
                            smallpanel = GetBannerContent(imagesPath);
                            smallpanel.ToolTip = "横幅创意,4元/条";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 405://'开屏横版视频创意'
                        case 406://'开屏横版视频创意2'
                            smallpanel = GetOpenScreenVideo(imagesPath);
                            smallpanel.ToolTip = "开屏视频创意,3元/条";
                            stackPanelexa.Children.Add(smallpanel);
                            break;
                        case 103://横版图片创意3
                            break;
                        case 110://'原文'
                            break;

                        default:
                            break;
                    }

                }
                // The thumbnails go in the row's center slot; plan and unit rows put their buttons
                // in the tail slot instead.
                node.CenterControl = gridP;
                dataSource.Add(node);
                // The title is refreshed from IdeaData.Count, not from the number of rows returned
                // here.
                AddIdeaDataFor();

                return dataSource;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("tree树节点创意数据异常:", ex);
                return null;
            }
        }

        /// <summary>
        /// Opens the creative editor on a fresh copy of the row's level. The row is read from the
        /// button's Tag and the level from the row's Tag. The copy and its IdeaModel are marked as
        /// an edit, so the editor never changes the object stored in the tree.
        /// </summary>
        private void EditIdeaClick(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btn = sender as JwButton;
                JwTreeViewItemV2 nodeEdit = (JwTreeViewItemV2)btn.Tag;
                ModelLevel modelLevell = new ModelLevel();
                ModelLevel modelLe = (ModelLevel)nodeEdit.Tag;
                // The level and its IdeaModel are copied separately; flagging Edit on the copy
                // leaves the row's model untouched.
                modelLevell = modelLe.Copy();
                modelLevell.IdeaModel = modelLe.IdeaModel.Copy();
                modelLevell.IdeaModel.Edit = true;
                modelLevell.Operation = EOperation.Edit;

                OpenEditIdea(modelLevell);
            }
            catch (Exception exce)
            {
                log4net.LogHelper.Error("创意界面的EditIdeaClick出错:", exce);
            }
        }

        /// <summary>
        /// 删除创意
        /// </summary>
        private void DeleteIdeaClick(object sender, RoutedEventArgs e)
        {
            try
            {
                FrameworkElement btn = sender as JwButton;
                string key = (btn.DataContext as JwTreeViewItemV2).Value;
                // The level comes from the row in the button's Tag, which Box_01_mGetTreeViews set
                // when it built the row.
                ModelLevel modelLe = (btn.Tag as JwTreeViewItemV2).Tag as ModelLevel;
                PreviewItemData.IdeaDelete("临时" + modelLe.IdeaModel.TemplateName);
                PreviewItemData.IdeaData.Remove(modelLe.IdeaModel.TemplateName);
                IdeaList.JwUnionBoxSelectedTree.Title = "创意列表:" + PreviewItemData.IdeaData.Count.ToString() + "条";
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("删除创意出错：", ex);
            }
        }

        /// <summary>
        /// 复制创意
        /// </summary>
        private void CopyIdeaClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModelLevel modelCopy = (((sender as JwButton).Tag as JwTreeViewItemV2).Tag as ModelLevel).NewCopy();
                // The name is 复制, then the date as yyyyMMdd, then the TimeSpan format hhmmss,
                // which gives the hour, minute and second of the time of day. Two copies made
                // within the same second get the same name.
                modelCopy.IdeaModel.TemplateName = "复制" + DateTime.Now.Date.ToString("yyyyMMdd") + DateTime.Now.TimeOfDay.ToString("hhmmss");
                string name = modelCopy.IdeaModel.TemplateName;
                // ItemChanged is called with an empty name and the whole copied level; the
                // IdeaData entry is keyed by the new template name.
                PreviewItemData.ItemChanged("", EDistributionLevel.Idea, null, null, modelCopy);
                PreviewItemData.IdeaData.Add(name, modelCopy.IdeaModel);
                IdeaList.JwUnionBoxSelectedTree.Title = "创意列表:" + PreviewItemData.IdeaData.Count.ToString() + "条";
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("复制创意出错：", ex);
            }
        }

        /// <summary>
        /// Refreshes the creative list title from IdeaData.Count after a row has been built.
        /// </summary>
        private void AddIdeaDataFor()
        {
            IdeaList.JwUnionBoxSelectedTree.Title = "创意列表:" + PreviewItemData.IdeaData.Count.ToString() + "条";
        }

        /// <summary>
        /// Opens the creative editor for an existing creative. Unlike the add path, its delete
        /// request goes to PreviewItemData.IdeaDelete through AddGroup_IdeaDeleteEvent, and it
        /// neither hooks the count refresh nor copies the match group box key.
        /// </summary>
        private void OpenEditIdea(ModelLevel modelLevell)
        {
            try
            {
                AddIdea addGroup = new AddIdea();
                addGroup.SetModelLevel(modelLevell);
                addGroup.SetAccids(accids);
                addGroup.SetValue(modelLevell.IdeaModel);
                addGroup.IdeaDeleteEvent += AddGroup_IdeaDeleteEvent;
                // As on the add path, only the handlers subscribed at this moment are passed on to
                // the editor.
                addGroup.ListChangedDeleteEvent += ListChangedDeleteEvent;
                addGroup.ListDeleteEvent += DeleteIdeaAndClose;

                addGroup.StackPanel_Style.Margin = new Thickness(30, 10, 0, 20);
                // The host shows the editor; this control keeps no reference to it.
                ListChangedEvent?.Invoke(modelLevell, addGroup);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("修改创意失败：", ex);
            }
        }

        /// <summary>
        /// Deletes a creative from the preview by the name the editor reports.
        /// </summary>
        private void AddGroup_IdeaDeleteEvent(string obj)
        {
            PreviewItemData.IdeaDelete(obj);
        }

        /// <summary>
        /// Stores the model the editor passes on and closes this whole popup with a true result.
        /// </summary>
        private void DeleteIdeaAndClose(SmartCreateIdeaModel model)
        {
            _SmartCreateIdeaModel = model;
            Close(true);
        }

        /// <summary>
        /// Rewrites list titles from the count reports of PreviewItemData. Plan, targeting and unit
        /// titles are set through InvokeHelper, while the creative title is set on the calling
        /// thread. A strategy-level report ignores the count and clears every promotion-group tick
        /// instead.
        /// </summary>
        private void PreviewItemData_SumStatisticEvent(EDistributionLevel arg1, int arg2)
        {
            switch (arg1)
            {
                case EDistributionLevel.Plan:
                    InvokeHelper.Invoke(() => { PlanList.JwUnionBoxSelectedTree.Title = "计划列表:" + arg2 + "个"; });
                    break;
                case EDistributionLevel.Strategy:
                    // Any strategy-level report resets the promotion-group selection and its title
                    // to zero, whatever the reported count.
                    ClearStrategyTick();
                    break;
                case EDistributionLevel.Targeting:
                    InvokeHelper.Invoke(() => { TargetingList.JwUnionBoxSelectedTree.Title = "定向人群包列表:" + arg2 + "个"; });
                    break;
                case EDistributionLevel.Idea:
                    IdeaList.JwUnionBoxSelectedTree.Title = "创意列表:" + arg2 + "条";
                    break;
                case EDistributionLevel.Public:
                    InvokeHelper.Invoke(() => { PublicList.JwUnionBoxSelectedTree.Title = "推广单元列表:" + arg2 + "条"; });
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Finds the first free name of the form name-index for plans or units. It checks PlanData
        /// keys for the Plan level and PubData keys for the Public level, and recurses with index +
        /// 1 while the candidate is taken. For example, with Plan-1 and Plan-2 taken, name Plan
        /// yields Plan-3.
        /// </summary>
        private string GetPublicName(ModelLevel modelLevel, string name, int index = 1)
        {
            if (modelLevel.DistributionLevel == EDistributionLevel.Plan)
            {
                // Find returns null when no key equals the candidate, which means that name is
                // free.
                var names = PreviewItemData.PlanData.Keys.ToList().Find(a =>
                {
                    return a == string.Format("{0}-{1}", name, index);
                });
                if (names == null)
                {
                    return string.Format("{0}-{1}", name, index);
                }
                else
                {
                    return GetPublicName(modelLevel, name, index + 1);
                }
            }
            else if (modelLevel.DistributionLevel == EDistributionLevel.Public)
            {
                var names = PreviewItemData.PubData.Keys.ToList().Find(a =>
                {
                    return a == string.Format("{0}-{1}", name, index);
                });
                if (names == null)
                {
                    return string.Format("{0}-{1}", name, index);
                }
                else
                {
                    return GetPublicName(modelLevel, name, index + 1);
                }
            }
            // Any other level gets 临时 followed by the current time as yyyyMMddHHmmss; this branch
            // does not check for duplicates.
            return "临时" + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 新增计划
        /// </summary>
        private void PlanList_AddChangedEvent(ModelLevel obj)
        {
            // Stops before opening the editor if no accounts are known and none are picked.
            if (accids.Count == 0)
            {
                if (!GetAccidsall()) { return; }
            };
            // The plan editor is built for the level's subject type cast to int and receives the
            // account list instance itself.
            PlanCreat popup_AddGroup = new PlanCreat((int)obj.SubjectType) {
                mModelLevel = obj,accids=accids };
            popup_AddGroup.StackPanel_Style.Margin = new Thickness(30, 10, 0, 0);
            // The editor is padded and handed to the host together with the triggering level.
            ListChangedEvent?.Invoke(obj, popup_AddGroup);
        }
        /// <summary>
        /// 计划列表节点数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="accId"></param>
        /// <param name="showName"></param>
        /// <returns></returns>
        private List<JwTreeViewItemV2> PlanList_mGetTreeViews(string path, long? accId = null, string showName = null, ModelLevel modelLevel = null)
        {
            try
            {
                List<JwTreeViewItemV2> dataSource = new List<JwTreeViewItemV2>();
                JwTreeViewItemV2 node = null;
                // The header check compares row keys with the account id text, so a second plan
                // for the same account adds no new header.
                if (accId != null && PlanList.JwUnionBoxSelectedTree.ItemsSource.Find(a => (a.Key == accId.ToString())) == null)
                {
                    node = new JwTreeViewItemV2(
                    new KeyValueUnionItem(accId.To<long>(), showName
                        ));
                }
                // The row key comes from UnitContentIndex; the row also holds the path, the
                // account text and the level's PlanModel. The click handlers later read the row's
                // Value as the PlanData key.
                JwTreeViewItemV2 node2 = new JwTreeViewItemV2(new KeyValueUnionItem(UnitContentIndex, path, accId?.ToString(), modelLevel.PlanModel));
                UnitContentIndex++;
                if (node != null)
                    dataSource.Add(node);
                StackPanel stackPanelex = new StackPanel() { Orientation = Orientation.Horizontal };
                JwButton btn = new JwButton()
                {
                    ToolTip = "编辑",
                    Image = FindResource("ico_22") as BitmapImage,
                    Style = FindResource("JwButton_Blank_Bg") as Style,
                    Tag = node2
                };
                btn.Click += Control_PlanButtonEdit_Click;
                JwButton btnCopy = new JwButton { ToolTip = "复制", Image = FindResource("ico_16") as BitmapImage, Style = FindResource("JwButton_Blank_Bg") as Style, Tag = node2 };
                btnCopy.Click += Control_PlanButtonCopy_Click;
                JwButton btn2 = new JwButton { ToolTip = "删除", Image = FindResource("ico_29") as BitmapImage, Style = FindResource("JwButton_Blank_Bg") as Style, Tag = node2 };
                btn2.Click += Control_PlanButtonDelete_Click;
                stackPanelex.Children.Add(btn);
                stackPanelex.Children.Add(btnCopy);
                stackPanelex.Children.Add(btn2);

                // The buttons sit in the row's tail slot, after the text.
                node2.TailControl = stackPanelex;
                dataSource.Add(node2);

                return dataSource;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计划列表tree树节点数据异常:", ex);
                return null;
            }
        }
        /// <summary>
        /// Opens the plan editor on the stored plan. The row is read from the button's DataContext
        /// and its Value looks up PlanData; a missing key throws KeyNotFoundException, which is
        /// logged.
        /// </summary>
        private void Control_PlanButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwTreeViewItemV2 nodeEdit = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                var modelshell = PreviewItemData.PlanData[nodeEdit.Value];
                // The shared level is relabelled as Plan because it is the level passed with the
                // editor to ListChangedEvent.
                _modelLevel.DistributionLevel = EDistributionLevel.Plan;
                PlanCreat popup_AddGroup = new PlanCreat((int)_modelLevel.SubjectType);
                // The editor is filled in Edit mode with the stored plan's inner _planModel
                // object; no copy is made here.
                popup_AddGroup.SetValue(EOperation.Edit, modelshell._planModel);
                popup_AddGroup.StackPanel_Style.Margin = new Thickness(30, 10, 0, 0);
                ListChangedEvent?.Invoke(_modelLevel, popup_AddGroup);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("Control_PlanButtonEdit_Click编辑计划节点出错:", ex);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void Control_PlanButtonCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwTreeViewItemV2 nodeCopy = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                SmartCreatePlanModel planModel2;
                if (PreviewItemData.PlanData.TryGetValue(nodeCopy.Value, out planModel2))
                {
                    _modelLevel.DistributionLevel = EDistributionLevel.Plan;
                    // GetPublicName checks PlanData because the shared level was just set to Plan;
                    // for example, copying Plan-1 when only Plan-1 exists gives Plan-1-1.
                    string name = GetPublicName(_modelLevel, planModel2.TemplateName, 1);
                    SmartCreatePlanModel planModelcopy = new SmartCreatePlanModel()
                    {
                        Edit = planModel2.Edit,
                        TemplateName = name,
                        _planModel = planModel2._planModel.Copy(),
                    };
                    // The template name and the inner PlanName both take the new name; IsTemp is
                    // cleared so the copy is not treated as a temporary plan.
                    planModelcopy.TemplateName = name;
                    planModelcopy._planModel.PlanName = name;
                    planModelcopy._planModel.IsTemp = false;
                    // The copy stays attached to the shared level's PlanModel after this method
                    // returns.
                    _modelLevel.PlanModel._planModel = planModelcopy._planModel;
                    PreviewItemData.ItemChanged(name, EDistributionLevel.Plan, null, null, _modelLevel);
                    PreviewItemData.PlanData.Add(name, planModelcopy);
                    // The count is reported under the Plan level.
                    PreviewItemData.SumStatistic(EDistributionLevel.Plan, PreviewItemData.PlanData.Count());
                    
                }
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("Control_PlanButtonCopy_Click复制计划节点出错:", ex);
            }

        }

        /// <summary>
        /// 删除
        /// </summary>
        private void Control_PlanButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // Deletes a plan: it removes the preview item keyed by the row's Value, removes the
            // same key from PlanData, then recounts the title through InvokeHelper.
            try
            {
                JwTreeViewItemV2 nodeDelete = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                string key = nodeDelete.Value;
                PreviewItemData.ItemDelete(key, EDistributionLevel.Plan);
                PreviewItemData.PlanData.Remove(key);
                InvokeHelper.Invoke(() =>
                {
                    PlanList.JwUnionBoxSelectedTree.Title = "计划列表:" + PreviewItemData.PlanData.Count.ToString() + "个";
                });
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计划删除出错；", ex);
            }
        }
        //定向人群包tree
        private List<JwTreeViewItemV2> Box_TargetList_mGetTreeViews(string path, long? accId = null, string showName = null, ModelLevel modelLevel = null)
        {
            try
            {
                List<JwTreeViewItemV2> dataSource = new List<JwTreeViewItemV2>();
                JwTreeViewItemV2 node = null;
                JwTreeViewItemV2 node2 = null;
                // The header's display name comes from QuaveNor.Auth for the Baidu platform,
                // queried with the account id.
                if (accId != null && TargetingList.JwUnionBoxSelectedTree.ItemsSource.Find(a => (a.Key == accId.ToString())) == null)
                {
                    node = new JwTreeViewItemV2(
                    new KeyValueUnionItem(accId.To<long>(), QuaveNor.Auth.GetAuth(EPlatform.Baidu, accId.To<long>(), DataOperation.Query).GetUserName()
                        ));                  
                }
                // The package row stores showName where the plan and unit rows store their model
                // object.
                node2 = new JwTreeViewItemV2(new KeyValueUnionItem(UnitContentIndex, path, accId?.ToString(), showName));     
                UnitContentIndex++;
                if (node != null)
                    dataSource.Add(node);

                StackPanel stackPanelex = new StackPanel() { Orientation = Orientation.Horizontal };
                JwButton btn=null;
                JwButton btnDel = null; 
                // A null Tag makes ToString throw, the catch logs it, and no rows are returned.
                if (node2.Tag.ToString()==string.Empty || node2.Tag.ToString()=="临时")
                {
                     btn = new JwButton()
                    {
                        ToolTip = "编辑",
                        Image = FindResource("ico_22") as BitmapImage,
                        Style = FindResource("JwButton_Blank_Bg") as Style,
                        Tag = node2
                    };
                     btnDel = new JwButton { ToolTip = "删除", Image = FindResource("ico_29") as BitmapImage, Style = FindResource("JwButton_Blank_Bg") as Style, Tag = node2 };
                }               
                else
                {
                    btnDel = new JwButton { ToolTip = "删除", Image = FindResource("ico_29") as BitmapImage, Style = FindResource("JwButton_Blank_Bg") as Style, Tag = node2 };
                }
                if (btn != null)
                {
                // Edit opens the audience editor as a second drawer level instead of going through
                // ListChangedEvent.
                btn.Click += TargeEdit_ClickAsync;
                stackPanelex.Children.Add(btn);
                }             
                if (btnDel != null)
                {
                    btnDel.Click += Control_PlanButtonDeleteTarget_Click;
                    stackPanelex.Children.Add(btnDel);
                }

                node2.TailControl = stackPanelex;
                dataSource.Add(node2);


                return dataSource;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("tree树节点数据异常:", ex);
                return null;
            }
        }
        //人群包tree
        private void TargeEdit_ClickAsync(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btn = sender as JwButton;
                JwTreeViewItemV2 nodeEdit = btn.DataContext as JwTreeViewItemV2;
                SmartCreateTargetingModel copyStrategDistri = PreviewItemData.TargetingData[MyConvert.ToLong(nodeEdit.Parent, 0)].Find(a => a.AudienceName == nodeEdit.Value);

                // The editor is built for the shared level's subject type with true as its second
                // argument, and it is given the account id before its value.
                var pupopAdd = new AudienceltemAdd((int)_modelLevel.SubjectType, true);
                pupopAdd.GetAccid(MyConvert.ToLong(nodeEdit.Parent, 0));
                pupopAdd.SetValue(copyStrategDistri);
                pupopAdd.StackPanel_Style.Margin = new Thickness(30, 10, 8, 0);
                // Invoked without a null check, so the host is expected to subscribe before a row
                // can be edited.
                Opendrawer2EVent(pupopAdd);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("定向人群包推广编辑弹出异常:", ex);
            }
        }
        //人群包tree的复制操作
        private void TargeCopy_ClickAsync(object sender, RoutedEventArgs e)
        {
            try
            {
                JwTreeViewItemV2 nodeCopy = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                SmartCreateTargetingModel copyStrategDistri = null;
                foreach (var item in PreviewItemData.TargetingData[MyConvert.ToLong(nodeCopy.Parent, 0)])
                {
                    if (item.AudienceName == nodeCopy.Value)
                    {
                        copyStrategDistri = item;
                    }
                }

                var copyAudienceName = "复制" + (PreviewItemData.TargetingCount);
                copyStrategDistri.AudienceName = copyAudienceName;
                PreviewItemData.TargetingCount = PreviewItemData.TargetingCount + 1;
                PreviewItemData.ItemChanged(copyAudienceName, EDistributionLevel.Targeting, copyStrategDistri.aAccid, copyStrategDistri.AudienceName, null);
                PreviewItemData.TargetingData[MyConvert.ToLong(nodeCopy.Parent, 0)].Add(copyStrategDistri);
            }
            catch (Exception ex)
            {

                log4net.LogHelper.Error("定向人群包复制操作操作时异常:", ex);
            }
        }

        /// <summary>
        /// Deletes a package by name from the preview and from its account's list in TargetingData,
        /// then counts the packages of all accounts for the title. For example, accounts holding 3
        /// and 2 packages give 4 after one is deleted.
        /// </summary>
        private void Control_PlanButtonDeleteTarget_Click(object sender, RoutedEventArgs e)
        {
            int sum = 0;
            try
            {
                JwTreeViewItemV2 nodeDelete = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                string key = nodeDelete.Value;
                PreviewItemData.ItemDelete(key, EDistributionLevel.Targeting);
                SmartCreateTargetingModel delMol = null;
                // The loop keeps the last package with the matching name. If none matches, delMol
                // stays null and List.Remove(null) removes nothing.
                foreach (var item in PreviewItemData.TargetingData[MyConvert.ToLong(nodeDelete.Parent, 0)])
                {
                    if (item.AudienceName == key)
                    {
                        delMol = item;
                    }
                }
                PreviewItemData.TargetingData[MyConvert.ToLong(nodeDelete.Parent, 0)].Remove(delMol);

                // The count runs over every account in TargetingData, not only the one deleted
                // from.
                foreach (var item in PreviewItemData.TargetingData.Keys)
                {
                    foreach (var item2 in PreviewItemData.TargetingData[item])
                    {
                        sum++;
                    }
                }
                // The title is written through InvokeHelper with the total computed above.
                InvokeHelper.Invoke(() =>
                {
                    TargetingList.JwUnionBoxSelectedTree.Title = "定向人群包列表:" + sum.ToString() + "个";
                });

            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("定向人群包删除出错；", ex);
            }
        }

        /// <summary>
        /// Opens the promotion-unit editor with the triggering level and the shared account list,
        /// after making sure accounts are known.
        /// </summary>
        private void Box_PublicList_AddChangedEvent(ModelLevel obj)
        {
            try
            {
                if (accids.Count == 0)
                {
                    if (!GetAccidsall()) { return; }
                }
                ;
                PublicCreat popup_AddGroup = new PublicCreat
                {
                    mModelLevel = obj,
                    accids = accids
                };
                popup_AddGroup.StackPanel_Style.Margin = new Thickness(30, 10, 0, 0);
                ListChangedEvent?.Invoke(obj, popup_AddGroup);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("新增推广单元出错", ex);
            }
        }

        /// <summary>
        /// Builds the rows for a promotion unit: an optional account header, then the unit row
        /// holding the edit, copy and delete buttons. The row's Value is the PubData key that these
        /// buttons use. A null modelLevel throws when PublicModel is read, and the catch logs it
        /// and returns null.
        /// </summary>
        private List<JwTreeViewItemV2> Box_PublicList_mGetTreeViews(string path, long? accId = null, string showName = null, ModelLevel modelLevel = null)
        {
            try
            {
                List<JwTreeViewItemV2> dataSource = new List<JwTreeViewItemV2>();
                JwTreeViewItemV2 node = null;
                // The header check looks in PublicList's own tree, so a unit gets an account
                // header only the first time that account appears there.
                if (accId != null && PublicList.JwUnionBoxSelectedTree.ItemsSource.Find(a => (a.Key == accId.ToString())) == null)
                {
                    node = new JwTreeViewItemV2(
                    new KeyValueUnionItem(accId.To<long>(), showName
                        ));
                }
                // The row key comes from the running UnitContentIndex, as with plans.
                JwTreeViewItemV2 node2 = new JwTreeViewItemV2(new KeyValueUnionItem(UnitContentIndex, path, accId?.ToString(), modelLevel.PublicModel));
                UnitContentIndex++;
                if (node != null)
                    dataSource.Add(node);

                StackPanel stackPanelex = new StackPanel() { Orientation = Orientation.Horizontal };
                JwButton btn = new JwButton()
                {
                    ToolTip = "编辑",
                    Image = FindResource("ico_22") as BitmapImage,
                    Style = FindResource("JwButton_Blank_Bg") as Style,
                    Tag = node2
                };
                btn.Click += Box_PublicList_Edit_Click;
                JwButton btnCopy = new JwButton { ToolTip = "复制", Image = FindResource("ico_16") as BitmapImage, Style = FindResource("JwButton_Blank_Bg") as Style, Tag = node2 };
                btnCopy.Click += BoxPubList_Copy_Click;
                JwButton btn2 = new JwButton { ToolTip = "删除", Image = FindResource("ico_29") as BitmapImage, Style = FindResource("JwButton_Blank_Bg") as Style, Tag = node2 };
                btn2.Click += Box_PublicList_Delete_Click;
                stackPanelex.Children.Add(btn);
                stackPanelex.Children.Add(btnCopy);
                stackPanelex.Children.Add(btn2);
                node2.TailControl = stackPanelex;
                dataSource.Add(node2);
                return dataSource;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("tree树节点数据异常:", ex);
                return null;
            }
        }

        /// <summary>
        /// Opens the unit editor filled from the stored unit's Model with true as the first
        /// argument. The shared level is relabelled Public and passed with the editor. A row Value
        /// not found in PubData throws, and the exception is logged.
        /// </summary>
        private void Box_PublicList_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwTreeViewItemV2 nodeEdit = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                SmartCreatePublicModel publicModel2 = PreviewItemData.PubData[nodeEdit.Value];
                _modelLevel.DistributionLevel = EDistributionLevel.Public;
                PublicCreat popup_AddGroup = new PublicCreat();
                popup_AddGroup.SetValue(true, publicModel2.Model);
                popup_AddGroup.StackPanel_Style.Margin = new Thickness(30, 10, 0, 0);
                ListChangedEvent?.Invoke(_modelLevel, popup_AddGroup);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("点击编辑推广单元节点出错:", ex);
            }
        }
        /// <summary>
        /// Duplicates a stored unit under the next free name-index name from PubData. It copies the
        /// unit's Model, attaches the copy to the shared level only for the ItemChanged call,
        /// stores it in PubData and reports the new count. A row whose Value is not in PubData does
        /// nothing.
        /// </summary>
        private void BoxPubList_Copy_Click(object sender, RoutedEventArgs e)
        {
            
                try
            {
                JwTreeViewItemV2 nodeCopy = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                SmartCreatePublicModel publicModel2;
                if (PreviewItemData.PubData.TryGetValue(nodeCopy.Value, out publicModel2))
                {
                    _modelLevel.DistributionLevel = EDistributionLevel.Public;
                    // Because the shared level is Public here, GetPublicName checks PubData;
                    // copying Unit-1 when only Unit-1 exists gives Unit-1-1.
                    string name = GetPublicName(_modelLevel, publicModel2.TemplateName, 1);
                    SmartCreatePublicModel planModelcopy = new SmartCreatePublicModel()
                    {
                        Model = publicModel2.Model.Copy(),
                    };
                    planModelcopy.TemplateName = name;
                    planModelcopy.Model.TemplateName = name;
                    // ItemChanged reads the unit through the shared level, so a holder is created
                    // when the level has none.
                    if (_modelLevel.PublicModel==null)
                        {
                        _modelLevel.PublicModel = new SmartCreatePublicModel();
                    }
                    _modelLevel.PublicModel.Model = planModelcopy.Model;                  
                    PreviewItemData.ItemChanged(name, EDistributionLevel.Public, null, null,_modelLevel);
                    PreviewItemData.PubData.Add(name, planModelcopy);
                    PreviewItemData.SumStatistic(EDistributionLevel.Public, PreviewItemData.PubData.Count());
                    // The shared level's PublicModel is cleared afterwards, so later plan or group
                    // handlers using _modelLevel do not carry this copied unit.
                    _modelLevel.PublicModel = null;

                }
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("推广单元的复制点击事件异常:", ex);
            }

        }
        /// <summary>
        /// Deletes a unit from the preview and from PubData by the row's Value, then reports the
        /// new PubData count at the Public level.
        /// </summary>
        private void Box_PublicList_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwTreeViewItemV2 nodeDelete = (JwTreeViewItemV2)((sender as JwButton).DataContext);
                string key = nodeDelete.Value;
                PreviewItemData.ItemDelete(key, EDistributionLevel.Public);
                PreviewItemData.PubData.Remove(key);
                PreviewItemData.SumStatistic(EDistributionLevel.Public, PreviewItemData.PubData.Count());
            }
            catch (Exception ex)
            {

                log4net.LogHelper.Error("推广单元的删除点击事件异常:", ex);
            }
        }



        /// <summary>
        /// 推广组列表节点数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="accId"></param>
        /// <param name="showName"></param>
        /// <returns></returns>
        private List<JwTreeViewItemV2> Box_ObjectiveList_mGetTreeViews(string path, long? accId = null, string showName = null, ModelLevel modelLevel = null)
        {
            try
            {
                List<JwTreeViewItemV2> dataSource = new List<JwTreeViewItemV2>();
                // The tree is cleared first because this builder returns every row, not only the
                // new one as the other builders do.
                ObjectiveList.JwUnionBoxSelectedTree.ClearDataSource();
                foreach (var dict in PreviewItemData.GroupStrategyData)
                {
                    List<StrategyDistri> _List = new List<StrategyDistri>();
                    // Only strategies with IsAddTick set are shown. Unticking a strategy removes
                    // its row on the next rebuild while it stays in GroupStrategyData.
                    _List = dict.Value.Where(a => a.IsAddTick).ToList();
                    // Accounts with no ticked strategies, including those emptied by the template
                    // filter, get no header.
                    if (_List.Count == 0)
                    {
                        continue;
                    }
                    // The header key is the account id as text, and its display name comes from
                    // the Baidu authorization lookup for that account.
                    dataSource.Add(new JwTreeViewItemV2(new KeyValueUnionItem(dict.Key.ToString(), QuaveNor.Auth.GetAuth(EPlatform.Baidu, MyConvert.ToLong(dict.Key, 0), DataOperation.Query).GetUserName())));
                    JwTreeViewItemV2 node = null;
                    foreach (var item in _List)
                    {
                        StrategyDistri coptStra = new StrategyDistri();
                        coptStra = item;
                        StackPanel stackPanelex = new StackPanel() { Orientation = Orientation.Horizontal };
                        // Rows are keyed 临时 plus the strategy name and hold the StrategyDistri
                        // itself, not a copy, because copyStrategDistri ends up as the same object
                        // as item.
                        string templatename = "临时" + item.StrategyName;
                        string name = item.StrategyName;
                        string accid = dict.Key.ToString();
                        StrategyDistri copyStrategDistri = coptStra;

                        // The control's own Tag is overwritten on every pass, so it ends up
                        // holding the last strategy listed.
                        Tag = copyStrategDistri;
                        node = new JwTreeViewItemV2(new KeyValueUnionItem(templatename, name, accid, copyStrategDistri));

                        // Unlike the other lists, these buttons carry the StrategyDistri in Tag,
                        // so their handlers need neither the row nor the tree.
                        JwButton btnEdit = new JwButton()
                        {
                            ToolTip = "编辑",
                            Image = FindResource("ico_22") as BitmapImage,
                            Style = FindResource("JwButton_Blank_Bg") as Style,
                            Tag = item
                        };
                        JwButton btndel = new JwButton()
                        {
                            ToolTip = "删除",
                            Image = FindResource("ico_29") as BitmapImage,
                            Style = FindResource("JwButton_Blank_Bg") as Style,
                            Tag = item
                        };
                        btnEdit.Click += BoxObjectiveList_Edit;
                        btndel.Click += BoxObjectiveListDel_Click;
                        stackPanelex.Children.Add(btnEdit);
                        stackPanelex.Children.Add(btndel);
                        node.TailControl = stackPanelex;
                        dataSource.Add(node);
                    }
                }
                // The title is recounted from GroupStrategyData and may differ from the number of
                // rows when headers are included.
                RefSeleTree();
                return dataSource;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("新增团队推广组列表tree树节点数据异常:", ex);
                return null;
            }
        }
        /// <summary>
        /// 刷新推广组个数
        /// </summary>
        private void RefSeleTree()
        {
            int sum = 0;
            foreach (var item in PreviewItemData.GroupStrategyData)
            {
                sum += item.Value.Where(a => a.IsAddTick).ToList().Count;
            }
            ObjectiveList.JwUnionBoxSelectedTree.Title = "推广组列表:" + sum.ToString() + "条";
        }
        /// <summary>
        /// 清除推广组选中
        /// </summary>
        private void ClearStrategyTick()
        {
            foreach (var item in PreviewItemData.GroupStrategyData)
            {
                foreach (var item2 in item.Value)
                {
                    item2.IsAddTick = false;
                }
            }
            ObjectiveList.JwUnionBoxSelectedTree.Title = "推广组列表:" + 0.ToString() + "条";
        }
        /// <summary>
        /// Opens the group-strategy editor in edit mode for one strategy. It builds a new level
        /// carrying the operation, subject and campaign types of the shared level and a group model
        /// holding the strategy object itself; no copy is made here.
        /// </summary>
        private void BoxObjectiveList_Edit(object sender, RoutedEventArgs e)
        {
            try
            {
                StrategyDistri Strateg = (sender as JwButton).Tag as StrategyDistri;
                SmartCreateGroupModel smartCreateGroupModel = new SmartCreateGroupModel();
                smartCreateGroupModel.Edit = true;
                smartCreateGroupModel.strategy = Strateg;
                ModelLevel modelLevel2 = new ModelLevel();
                modelLevel2.OptType = _modelLevel.OptType;
                modelLevel2.SubjectType = _modelLevel.SubjectType;
                modelLevel2.CampaignType = _modelLevel.CampaignType;
                modelLevel2.GroupModel = smartCreateGroupModel;
                modelLevel2.Operation = EOperation.Edit;
                // The strategy's AccID is converted with a default of 0, so a strategy without an
                // account opens for account 0.
                AddGroupStrategy popupAddGroup = new AddGroupStrategy(MyConvert.ToLong(Strateg.AccID, 0), modelLevel2);
                popupAddGroup.RowDefinition_Top.Height = new GridLength(40);
                popupAddGroup.Grid_TopLable.Margin = new Thickness(0);
                // OCPC settings are passed only when the strategy has them; the nullable account
                // id and pay mode fall back to their defaults.
                if (Strateg.OcpcType != null)
                {
                    popupAddGroup.SetOcpc(Strateg.OcpcType, Strateg.AccID.GetValueOrDefault(), (int)modelLevel2.SubjectType, (int)modelLevel2.CampaignType, Strateg.OcpcType.PayMode.GetValueOrDefault());
                }
                // The editor is shown through the host with the newly built level, not the shared
                // one.
                ListChangedEvent?.Invoke(modelLevel2, popupAddGroup);
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("编辑推广组出错：", ex);
            }
        }
        /// <summary>
        /// Removes a promotion group from the preview by strategy name. When the strategy's account
        /// is found in GroupStrategyData, it also deletes creatives stored under that name and
        /// unticks the first strategy with that name. The title is recounted; the tree itself
        /// changes on the next rebuild.
        /// </summary>
        private void BoxObjectiveListDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StrategyDistri Strateg = (sender as JwButton).Tag as StrategyDistri;
                PreviewItemData.ItemDelete(Strateg.StrategyName, EDistributionLevel.Strategy);
                // The account id falls back to 0 when AccID is missing, and an account absent from
                // GroupStrategyData skips the creative delete and the untick.
                if (PreviewItemData.GroupStrategyData.TryGetValue(MyConvert.ToLong(Strateg.AccID, 0), out List<StrategyDistri> _List))
                {
                    PreviewItemData.IdeaDelete(Strateg.StrategyName);
                    // The loop breaks after one item, so only the first strategy with a duplicate
                    // name is unticked.
                    foreach (var item in _List.Where(x => x.StrategyName == Strateg.StrategyName).ToList())
                    {
                        item.IsAddTick = false;
                        break;
                    }
                }
                RefSeleTree();
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("删除推广组:", ex);
            }
        }

        /// <summary>
        /// 加载推广组模板数据
        /// </summary>
        private void SetStrageyData(ModelLevel modelLevel)
        {
            try
            {
                if (PreviewItemData.GroupStrategyData.Count == 0)
                {
                    // The templates come from a JSON string holding a dictionary of account id to
                    // strategy list; a null result leaves GroupStrategyData empty.
                    Dictionary<long, List<StrategyDistri>> dicData = MyJson.Deserialize<Dictionary<long, List<StrategyDistri>>>(DataManager.Methods.GetSmartCreatStrategyTempEvent(304));
                    if (dicData == null)
                    {
                        return;
                    }
                    foreach (var item in dicData)
                    {
                        // Strategies whose subject type or operation type differs from the level
                        // are removed; an account can end up with an empty list and stays as a
                        // key.
                        item.Value.RemoveAll(x => x.eSubjectType != modelLevel.SubjectType || !(x.OptType == modelLevel.OptType));
                    }
                    foreach (var item in dicData)
                    {
                        foreach (var item2 in item.Value)
                        {
                            // Every template starts unticked, so nothing is listed until the user
                            // ticks strategies in the group editor.
                            item2.IsAddTick = false;
                        }
                    }
                    PreviewItemData.GroupStrategyData = dicData;
                    if (PreviewItemData.GroupStrategyData == null)
                    {
                        PreviewItemData.GroupStrategyData = new Dictionary<long, List<StrategyDistri>>();
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("加载推广组模板数据出错：" + ex);
            }
        }

        /// <summary>
        /// Sets the matching mode from the group box's selected key. Key 1 shows the four hint
        /// labels and sets PreviewItemData.Method to All; any other key hides them and sets Order.
        /// </summary>
        private void JwGroupBox_Match_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_Match.GetSelectedKey<int>() == 1)
            {
                JwLabel1.Visibility = Visibility.Visible;
                JwLabel_IdeaTag.Visibility = Visibility.Visible;
                JwLabel_Public.Visibility = Visibility.Visible;
                JwLabel_Public1.Visibility = Visibility.Visible;
                 PreviewItemData.Method = DistributionMethod.All;
                return;
            }
            JwLabel1.Visibility = Visibility.Collapsed;
            JwLabel_IdeaTag.Visibility = Visibility.Collapsed;
            JwLabel_Public.Visibility = Visibility.Collapsed;
            JwLabel_Public1.Visibility = Visibility.Collapsed;
            PreviewItemData.Method = DistributionMethod.Order;
        }
        /// <summary>
        /// 设置账户
        /// </summary>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {

        }

        /// <summary>
        /// 移除账户
        /// </summary>
        private void AccountItemRemove(JwComboBoxItem item)
        {
            if (item == null)
            {
                return;
            }
            long aid = MyConvert.ToLong(item.Key, 0);
            AccountItemRemoveEvent?.Invoke(aid, item.Value);
        }

        /// <summary>
        /// 添加账户
        /// </summary>
        private void AccountItemAdd(JwComboBoxItem item)
        {
            if (item == null)
            {
                return;
            }
            long aid = MyConvert.ToLong(item.Key, 0);
            AccountItemAddEvent?.Invoke(aid, item.Value);

        }

        #region 获取返回值

        /// <summary>结果</summary>
        public Result<ModuleBatchAddRule> Result
        {
            // Backing result object created in the constructor; GetValue fills it through Success.
            get { return _Result; }
            private set { _Result = value; }
        }

        /// <summary>取值</summary>
        public Result<ModuleBatchAddRule> GetValue()
        {
            Dictionary<long, string> dictionary = new Dictionary<long, string>();
            ModuleBatchAddRule mol = new ModuleBatchAddRule();
            mol.DicAccounts = dictionary;
            return this.Result.Success(mol);
        }

        /// <summary>设置值</summary>
        public void SetValue(ModuleBatchAddRule aData)
        {
            if (aData == null) return;
            _bValueChange = true;
            if (aData.DicAccounts != null)
            {
                if (aData.DicAccounts.Count > 0)
                {
                    string[] accountNames = aData.DicAccounts.Keys.ToList().Select(a => a.ToString()).ToArray();
                }
            }
            _bValueChange = false;
        }

        internal void ResetValueChange()
        {
            _bValueChange = true;
            _bValueChange = false;
        }

        /// <summary>结果筛选</summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Builds a thumbnail panel with up to three 30-unit-wide images, one for each non-null
        /// image path, so three images fill the 90-unit panel. The Uri constructor needs an
        /// absolute URI; an empty or relative path throws, the catch logs it and the method returns
        /// null.
        /// </summary>
        public StackPanel GetThreePicContent(IdeaContent imagesPath)
        {
            try
            {
                StackPanel stackPaneled = new StackPanel();
                stackPaneled.Orientation = Orientation.Horizontal;
                stackPaneled.Height = 52;
                stackPaneled.Width = 90;
                stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB"); ;
                stackPaneled.Margin = new Thickness(0, 0, 5, 0);
                Image img1 = new Image();
                // A null check only, so an empty string still reaches new Uri and throws.
                if (imagesPath.Image1Path != null)
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image1Path);
                    src.EndInit();
                    img1.Source = src;
                    img1.Width = 30;
                    stackPaneled.Children.Add(img1);
                }
                Image img2 = new Image();
                if (imagesPath.Image2Path != null)
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image2Path);
                    src.EndInit();
                    img2.Source = src;
                    img2.Width = 30;
                    stackPaneled.Children.Add(img2);
                }
                Image img3 = new Image();
                if (imagesPath.Image3Path != null)
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image3Path);
                    src.EndInit();
                    img3.Source = src;
                    img3.Width = 30;
                    stackPaneled.Children.Add(img3);
                }
                return stackPaneled;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计算播放数出错：", ex);
                return null;
            }
        }
        #endregion

        public void SetValueAccids(List<long> accIDs)
        {
            accids = accIDs;
        }
        /// <summary>
        /// 获取视频列表
        /// </summary>
        /// <returns></returns>
        private List<VideoSelectorItem> GetVideoixure(long accid)
        {
            List<VideoSelectorItem> datas = new List<VideoSelectorItem>();
            ReturnArray<VideoFileInfo> video = Video.VideoList(accid);
            if (video.Status != EStatus.Success || video.Datas == null)
            {
                return datas;
            }
            foreach (VideoFileInfo item in video.Datas)
            {
                VideoSelectorItem item1 = new VideoSelectorItem
                {
                    VideoId = item.VideoId,
                    VideoUri = new MyUriEx(EPlatform.Baidu, accid, item.Url),
                    ThumbnailImagePath = item.ThumbnailImagePath,//预览图
                    Height = item.Height,
                    Md5 = item.Md5,
                    VideoName = item.Name,
                    Width = item.Width,
                    Image = item.ThumbnailImagePath,
                    Duration = item.Duration,
                    Capacity = MyConvert.ToDouble(item.Capacity, 0)                                     
                };
                datas.Add(item1);
            }
            return datas;
        }
        /// <summary>
        /// 视频播放数
        /// <returns></returns>
        /// </summary>
        public StackPanel GetBigPicContent(IdeaContent imagesPath)
        {
            // Builds a 90-unit panel with one image 52 high, moved 20 units right, when Image1Path
            // is not null. Bad paths are logged and give null.
            try
            {
                StackPanel stackPaneled = new StackPanel();
                stackPaneled.Orientation = Orientation.Horizontal;
                stackPaneled.Height = 52;
                stackPaneled.Width = 90;
                stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB"); ;
                stackPaneled.Margin = new Thickness(0, 0, 5, 0);
                Image img1 = new Image();
                img1.HorizontalAlignment = HorizontalAlignment.Center;
                if (imagesPath.Image1Path != null)
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image1Path);
                    src.EndInit();
                    img1.Source = src;
                    img1.Margin = new Thickness(20, 0, 0, 0);
                    img1.Height = 52;
                    stackPaneled.Children.Add(img1);
                }
                return stackPaneled;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计算播放数出错：", ex);
                return null;
            }
        }
        /// <summary>
        /// Same layout as GetBigPicContent: one image 52 high, moved 20 units right, in a 90-unit
        /// panel, with null returned on a bad path.
        /// </summary>
        public StackPanel GetSmallPicContent(IdeaContent imagesPath)
        {
            try
            {
                StackPanel stackPaneled = new StackPanel();
                stackPaneled.Orientation = Orientation.Horizontal;
                stackPaneled.Height = 52;
                stackPaneled.Width = 90;
                stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB");
                stackPaneled.Margin = new Thickness(0, 0, 5, 0);
                Image img1 = new Image();
                if (imagesPath.Image1Path != null)
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image1Path);
                    src.EndInit();
                    img1.Source = src;
                    img1.Margin = new Thickness(20, 0, 0, 0);
                    img1.Height = 52;
                    stackPaneled.Children.Add(img1);
                }
                return stackPaneled;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计算播放数出错：", ex);
                return null;
            }
        }
        /// <summary>
        /// 横版视频计算播放数
        /// </summary>
        /// <param name="imagesPath"></param>
        /// <returns></returns>
        public StackPanel GetHorizontalVideo(IdeaContent imagesPath)
        {
            try
            {
                StackPanel stackPaneled = new StackPanel();
                stackPaneled.Orientation = Orientation.Horizontal;
                stackPaneled.Height = 52;
                stackPaneled.Width = 170;
                stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB");
                stackPaneled.Margin = new Thickness(0, 0, 10, 0);
                Image img1 = new Image();
                Image img2 = new Image();
                if (!string.IsNullOrWhiteSpace(imagesPath.Image1Path))
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image1Path);
                    src.EndInit();
                    img1.Source = src;
                    img1.Margin = new Thickness(2, 0, 0, 0);
                    img1.Width = 80;
                    img1.Height = 52;
                    stackPaneled.Children.Add(img1);
                }
                if (!string.IsNullOrWhiteSpace(imagesPath.Image2Path))
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image2Path);
                    src.EndInit();
                    img2.Source = src;
                    img2.Margin = new Thickness(2, 0, 0, 0);
                    img2.Width = 80;
                    img2.Height = 52;
                    stackPaneled.Children.Add(img2);
                }
                return stackPaneled;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计算播放数出错：", ex);
                return null;
            }
        }
        /// <summary>
        /// 竖版视频计算播放数
        /// </summary>
        /// <param name="imagesPath"></param>
        /// <returns></returns>
        public StackPanel GetVerticalVideo(IdeaContent imagesPath)
        {
            StackPanel stackPaneled = new StackPanel();
            stackPaneled.Orientation = Orientation.Horizontal;
            stackPaneled.Height = 52;
            stackPaneled.Width = 170;
            stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB");
            stackPaneled.Margin = new Thickness(0, 0, 5, 0);
            Image img1 = new Image();
            Image img2 = new Image();
            Image img3 = new Image();
            // Blank or whitespace paths are skipped rather than passed to the Uri constructor.
            if (!string.IsNullOrWhiteSpace(imagesPath.Image1Path))
            {
                BitmapImage src = new BitmapImage();
                src.BeginInit();
                src.UriSource = new Uri(imagesPath.Image1Path);
                src.EndInit();
                img1.Source = src;
                img1.Margin = new Thickness(2, 0, 0, 0);
                img1.Width = 40;
                img1.Height = 52;
                stackPaneled.Children.Add(img1);
            }
            if (!string.IsNullOrWhiteSpace(imagesPath.Image2Path))
            {
                BitmapImage src = new BitmapImage();
                src.BeginInit();
                src.UriSource = new Uri(imagesPath.Image2Path);
                src.EndInit();
                img2.Source = src;
                img2.Margin = new Thickness(2, 0, 0, 0);
                img2.Width = 40;
                img2.Height = 52;
                stackPaneled.Children.Add(img2);
            }

            if (!string.IsNullOrWhiteSpace(imagesPath.Image3Path))
            {
                BitmapImage src = new BitmapImage();
                src.BeginInit();
                src.UriSource = new Uri(imagesPath.Image3Path);
                src.EndInit();
                img3.Source = src;
                img3.Margin = new Thickness(2, 0, 0, 0);
                img3.Width = 80;
                img3.Height = 52;
                stackPaneled.Children.Add(img3);
            }
            return stackPaneled;
        }
        /// <summary>
        /// 开屏视频计算播放数
        /// </summary>
        /// <param name="imagesPath"></param>
        /// <returns></returns>
        public StackPanel GetOpenScreenVideo(IdeaContent imagesPath)
        {
            try
            {
                StackPanel stackPaneled = new StackPanel();
                stackPaneled.Orientation = Orientation.Horizontal;
                stackPaneled.Height = 52;
                stackPaneled.Width = 85;
                stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB");
                stackPaneled.Margin = new Thickness(0, 0, 10, 0);
                Image img1 = new Image();
                Image img2 = new Image();
                if (!string.IsNullOrWhiteSpace(imagesPath.Image1Path))
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image1Path);
                    src.EndInit();
                    img1.Source = src;
                    img1.Margin = new Thickness(2, 0, 0, 0);
                    img1.Width = 40;
                    img1.Height = 52;
                    stackPaneled.Children.Add(img1);
                }
                if (!string.IsNullOrWhiteSpace(imagesPath.Image2Path))
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image2Path);
                    src.EndInit();
                    img2.Source = src;
                    img2.Margin = new Thickness(2, 0, 0, 0);
                    img2.Width = 40;
                    img2.Height = 52;
                    stackPaneled.Children.Add(img2);
                }
                return stackPaneled;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计算播放数出错：", ex);
                return null;
            }
        }
        /// <summary>
        /// 开屏计算播放数
        /// </summary>
        /// <param name="imagesPath"></param>
        /// <returns></returns>
        public StackPanel GetOpenScreenContent(IdeaContent imagesPath)
        {
            StackPanel stackPaneled = new StackPanel();
            stackPaneled.Orientation = Orientation.Horizontal;
            stackPaneled.Height = 52;
            stackPaneled.Width = 50;
            stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB"); ;
            stackPaneled.Margin = new Thickness(0, 0, 5, 0);
            Image img1 = new Image();
            img1.HorizontalAlignment = HorizontalAlignment.Center;
            if (imagesPath.Image1Path != null)
            {
                BitmapImage src = new BitmapImage();
                src.BeginInit();
                src.UriSource = new Uri(imagesPath.Image1Path);
                src.EndInit();
                img1.Source = src;
                img1.Margin = new Thickness(2, 0, 0, 0);
                img1.Height = 52;
                stackPaneled.Children.Add(img1);
            }
            return stackPaneled;
        }

        /// <summary>
        /// 横版计算播放数
        /// </summary>
        /// <param name="imagesPath"></param>
        /// <returns></returns>
        public StackPanel GetBannerContent(IdeaContent imagesPath)
        {
            try
            {
                StackPanel stackPaneled = new StackPanel();
                stackPaneled.Orientation = Orientation.Horizontal;
                stackPaneled.Height = 52;
                stackPaneled.Width = 70;
                stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB"); ;
                stackPaneled.Margin = new Thickness(0, 0, 5, 0);
                Image img1 = new Image();
                if (imagesPath.Image1Path != null)
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image1Path);
                    src.EndInit();
                    img1.Source = src;
                    img1.Margin = new Thickness(2, 0, 0, 0);
                    img1.Height = 52;
                    stackPaneled.Children.Add(img1);
                }
                return stackPaneled;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("计算播放出错：", ex);
                return null;
            }
        }

        /// <summary>
        /// 横幅图片竖幅视频创意计算播数
        /// </summary>
        /// <param name="imagesPath"></param>
        /// <returns></returns>
        public StackPanel GetVerHorVideo(IdeaContent imagesPath, bool ish)
        {
            try
            {
                StackPanel stackPaneled = new StackPanel();
                stackPaneled.Orientation = Orientation.Horizontal;
                stackPaneled.Height = 52;
                stackPaneled.Width = 170;
                stackPaneled.Background = (Brush)new BrushConverter().ConvertFrom("#1296DB");
                stackPaneled.Margin = new Thickness(0, 0, 5, 0);
                Image img1 = new Image();
                Image img2 = new Image();
                Image img3 = new Image();
                if (!string.IsNullOrWhiteSpace(imagesPath.Image1Path))
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(imagesPath.Image1Path);
                    src.EndInit();
                    img1.Source = src;
                    img1.Margin = new Thickness(2, 0, 0, 0);
                    img1.Width = 40;
                    img1.Height = 52;
                    stackPaneled.Children.Add(img1);
                }

                if (ish)
                {
                    // The wider size is set after the image was added and still applies at layout.
                    // It is also set when Image1 was skipped, which has no visible effect.
                    img1.Width = 80;
                    if (!string.IsNullOrWhiteSpace(imagesPath.Image2Path))
                    {
                        BitmapImage src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(imagesPath.Image2Path);
                        src.EndInit();
                        // In the wide layout Image2 goes into img3 and takes the 80-unit slot.
                        img3.Source = src;
                        img3.Margin = new Thickness(2, 0, 0, 0);
                        img3.Width = 80;
                        img3.Height = 52;
                        stackPaneled.Children.Add(img3);
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(imagesPath.Image2Path))
                    {
                        BitmapImage src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(imagesPath.Image2Path);
                        src.EndInit();
                        img2.Source = src;
                        img2.Margin = new Thickness(2, 0, 0, 0);
                        img2.Width = 40;
                        img2.Height = 52;
                        stackPaneled.Children.Add(img2);
                    }
                    if (!string.IsNullOrWhiteSpace(imagesPath.Image8Path))
                    {
                        BitmapImage src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(imagesPath.Image8Path);
                        src.EndInit();
                        img3.Source = src;
                        img3.Margin = new Thickness(2, 0, 0, 0);
                        img3.Width = 80;
                        img3.Height = 52;
                        stackPaneled.Children.Add(img3);
                    }
                }
                return stackPaneled;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("横版视频图片创意计算播数出错：", ex);
                return null;
            }
        }
        /// <summary>
        /// Makes sure accounts have been chosen before an editor opens. When the cached selection
        /// is empty it shows the account dialog, copies the picked accounts into the cache, raises
        /// AccountChangeEvent, empties the cache and returns true. A cancelled dialog or a missing
        /// result returns false. A non-empty cache returns true without a dialog.
        /// </summary>
        private bool GetAccidsall()
        {
            try
            {
                if (mdicSelectedAccount == null || mdicSelectedAccount.Count == 0)
                {
                    mdicSelectedAccount = new Dictionary<long, string>();
                    // The selector is built with false and its description label is hidden before
                    // it is shown modally over this control's window.
                    ModuleSelectAccount moduleSelectAccount = new ModuleSelectAccount(false);
                    moduleSelectAccount.JwLabel_Desc.Visibility = Visibility.Collapsed;
                    moduleSelectAccount.JwLabel_Title.Content = "选择账户";
                    if (ShellWindow.PopupShowDialog("选择账户", moduleSelectAccount, Window.GetWindow(this)))
                    {
                        // A confirmed dialog with no result data still counts as a failure, so the
                        // add handler opens nothing.
                        if (moduleSelectAccount.Result == null || moduleSelectAccount.Result.Data == null)
                        {
                            return false;
                        }
                        // Accounts are keyed by id, so a repeated id keeps the last name.
                        foreach (AccItem item in moduleSelectAccount.Result.Data)
                        {
                            mdicSelectedAccount[item.Aid] = item.AName;
                        }
                        // accids is not filled here. The calling add handler goes on with whatever
                        // accids holds after the AccountChangeEvent subscribers have run.
                        AccountChangeEvent?.Invoke(mdicSelectedAccount);
                        // Emptying the cache means that any later call made while accids is still
                        // empty shows the dialog again.
                        mdicSelectedAccount.Clear();
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while showing or reading the dialog is logged and treated as no
                // accounts chosen.
                log4net.LogHelper.Error("获取账户按钮请求接口出错;", ex);
                return false;
            }
        }

    }

}
