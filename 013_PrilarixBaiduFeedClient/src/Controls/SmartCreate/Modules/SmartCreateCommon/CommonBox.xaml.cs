/*
 * Shows one distribution level of a smart-creation job (plan, idea, strategy, targeting or
 * publish) as a tree, kept in step with the collections and events of PreviewItemData. The
 * constructor subscribes to PreviewItemData's change events. Most handlers ignore any event whose
 * level differs from the one passed to SetDistributionLevel; the rest rebuild or edit the private
 * treeviews list through the supplied mGetTreeViews factory and rebind JwUnionBoxSelectedTree. The
 * add, import and clear buttons work the other way: they write the level onto _ModelLevel, then
 * raise AddChangedEvent, fill PreviewItemData from an import dialog, or clear one store and its
 * count. Callers must set _ModelLevel, mGetTreeViews and the level before any button or event
 * fires. The last region builds fixed-size thumbnail panels from image paths.
 */
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Control;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.IdeaModel;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon
{
    /// <summary>
    /// CommonBox.xaml 的交互逻辑
    /// </summary>
    public partial class CommonBox :UserControlPopup , IResultFilter<object>
    {

        #region 公共参数
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CommonBox));
        /// <summary>
        /// Raised by the add button with the shared _ModelLevel, after its DistributionLevel and
        /// Operation have been set.
        /// </summary>
        public event Action<ModelLevel> AddChangedEvent;
        public event Action<string> IdeaDeleteEvent;
        public int ConfigureAutoKey = 1;
        /// <summary>
        /// Rows bound to JwUnionBoxSelectedTree; each handler mutates this list and then rebinds
        /// it. The ClearEvent subscription sets it to null, after which every handler with a null
        /// check returns at once and the tree keeps what it last showed.
        /// </summary>
        private List<JwTreeViewItemV2> treeviews = new List<JwTreeViewItemV2>();
       
        /// <summary>
        /// 选中账户的 账户名称 和名称 
        /// </summary>
        private List<AccountAndLevelNames> names=new List<AccountAndLevelNames>();
        public int JwTreeViewKeyCount = 1;
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// 需要从外传入的方法
        /// </summary>
        public Func<string, long?, string, ModelLevel, List<JwTreeViewItemV2>> mGetTreeViews;
        public UserControl mUserControl;
        /// <summary>
        /// Context object passed to the factory and to AddChangedEvent. Handlers overwrite its
        /// DistributionLevel, PlanModel and PublicModel in place, so it must be assigned before any
        /// click or plan/publish event, or those writes throw NullReferenceException.
        /// </summary>
        public ModelLevel _ModelLevel { get; set; }
        #endregion
        #region 设置参数
        //添加区域
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(JwTreeView), new PropertyMetadata(string.Empty, CustomGetType));
        /// <summary>
        /// Assigning Title runs CustomGetType, which pushes the text into the tree header and the
        /// add button.
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
        /// <summary>
        /// Change callback for TitleProperty. Example: Title "计划" sets the tree title to "计划" and
        /// the add button caption to "新增计划". A sender that is not a CommonBox returns quietly, and
        /// any exception is logged rather than thrown.
        /// </summary>
        private static void CustomGetType(DependencyObject Pd, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (!(Pd is CommonBox this2))
                {
                    return;
                }
                this2.JwUnionBoxSelectedTree.Title = this2.Title;
                this2.JwButton_Add.Content = "新增" + this2.Title;
            }
            catch (Exception exception)
            {
                log.Error("设置方向类型数据出现异常", exception);
            }
        }
        public CommonBox()
        {
            // Named XAML elements are only created here, so the wiring in InitConfigure must come
            // after this call.
            InitializeComponent();
            InitConfigure();
        }
        /// <summary>
        /// Connects the three buttons and the ten PreviewItemData events to their handlers. Events
        /// are not unsubscribed anywhere in this class.
        /// </summary>
        private void InitConfigure()
        {
            JwButton_Add.Click += JwButton_Add_Click;
            PreviewItemData.ItemChangedEvent += PreviewItemData_ItemChangedEvent;
            PreviewItemData.PlanSubChangedEvent += PreviewItemData_PlanSubChangedEvent;
            PreviewItemData.StrategyClearEvent += PreviewItemData_StrategyClearEvent;
            PreviewItemData.IdeaDeleteEvent += PreviewItemData_IdeaDeleteEvent;
            PreviewItemData.TargetingChangedEvent += PreviewItemData_TargetingChangedEvent;
            PreviewItemData.EditTargetingChangedEvent += PreviewItemData_EditTargetingChangedEvent;
            PreviewItemData.PublicChangedEvent += PreviewItemData_PublicChangedEvent;
            PreviewItemData.ItemDeleteEvent += PreviewItemData_ItemDeleteEvent;
            // The event and handler names are crossed: DataClerDeleteEvent goes to the full reset
            // in PreviewItemData_ClearEvent1, while ClearEvent goes to
            // PreviewItemData_DataClerDeleteEvent, which nulls treeviews. Follow these
            // subscriptions, not the names.
            PreviewItemData.DataClerDeleteEvent += PreviewItemData_ClearEvent1;
            PreviewItemData.ClearEvent += PreviewItemData_DataClerDeleteEvent;
            JwButton_Temp.Click += JwButton_PlanTemp_Click;
            JwButton_Clear.Click += JwButton_Clear_Click;
            // The tree's own count display is off; counts are reported through
            // PreviewItemData.SumStatistic instead.
            JwUnionBoxSelectedTree.ShowCount = false;
        }

      

        /// <summary>
        /// Renames a strategy row: arg2 is the old strategy name and arg1 the new strategy.
        /// Example: with old "A" and new strategy "B", the row keyed "策略-A" is removed, rekeyed to
        /// "策略-B", retagged with arg1 and appended, so it moves to the end of the list. Only
        /// strategy-level boxes react.
        /// </summary>
        private void PreviewItemData_StrategyClearEvent(StrategyDistri arg1, string arg2)
        {
            if (treeviews == null)
            {
                return;
            }
            if (EDistributionLevel.Strategy != distributionLevel)
            {
                return;
            }
            var item = treeviews?.Find(x => x.Key == "策略-" + arg2);
            if (item != null)
            {
                treeviews.Remove(item);
                item.Key = "策略-" +arg1.StrategyName;
                item.Tag = arg1;
                treeviews.Add(item);
            }
         
            // The tree is rebound even when no row matched the old name.
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
            // Marks each strategy in GroupStrategyData that now has a row with IsAddTick. Flags
            // are only set true here, never cleared, so a strategy whose row has gone keeps its
            // tick.
            foreach (var keyValue in PreviewItemData.GroupStrategyData)
            {
                foreach (var values in keyValue.Value)
                {
                    if (treeviews.Where(x => x.Key == "策略-" + values.StrategyName).ToList().Count > 0)
                    {
                        values.IsAddTick = true;
                    }
                }
            }
        }

        /// <summary>
        /// Full reset, run whatever distributionLevel is: it empties the tree and the five
        /// PreviewItemData collections and zeroes five level counts. A treeviews list that was
        /// nulled earlier stays null.
        /// </summary>
        private void PreviewItemData_ClearEvent1()
        {
            JwUnionBoxSelectedTree.ClearDataSource();
            if (treeviews != null)
            {
                treeviews.Clear();
            }
            PreviewItemData.GroupStrategyData.Clear();
            PreviewItemData.TargetingData.Clear();
            PreviewItemData.IdeaData.Clear();
            PreviewItemData.PlanData.Clear();
            PreviewItemData.PubData.Clear();
            PreviewItemData.SumStatistic(EDistributionLevel.Idea, 0);
            PreviewItemData.SumStatistic(EDistributionLevel.Plan, 0);
            PreviewItemData.SumStatistic(EDistributionLevel.Public, 0);
            PreviewItemData.SumStatistic(EDistributionLevel.Strategy, 0);
            PreviewItemData.SumStatistic(EDistributionLevel.Targeting, 0);
         

        }
        /// <summary>
        /// 导入按钮事件 
        /// </summary>
        private void JwButton_PlanTemp_Click(object sender, RoutedEventArgs e)
        {
            // Import button. It records the level on _ModelLevel, then opens a level-specific
            // dialog. Only Plan and Idea import anything; the other cases do nothing.
            _ModelLevel.DistributionLevel = distributionLevel;
            switch (_ModelLevel.DistributionLevel)
            {
                //计划
                case EDistributionLevel.Plan:
                    PlanModel planMode = new PlanModel();
                    var shows0 = ShellWindow.PopupShowDialog("导入计划",planMode, Window.GetWindow(this));
                    // PopupShowDialog returns true only for a confirmed dialog; a cancelled dialog
                    // changes nothing.
                    if(shows0)
                    {
                        foreach (var item in planMode.Result.Data)
                        {
                            // Plans are keyed by name, and a name already present is skipped, so
                            // importing the same plan twice keeps the first copy and avoids a
                            // duplicate-key exception from Add.
                            if (PreviewItemData.PlanData.ContainsKey(item.PlanName))
                            {
                                continue;
                            }
                            //暂存默认模版
                            SmartCreatePlanModel smOne = new SmartCreatePlanModel
                            {
                                TemplateName = item.PlanName,
                                _planModel = item.mPlanModel
                            };
                            // The imported template is stored as non-temporary before it goes into
                            // PlanData.
                            smOne._planModel.IsTemp = false;
                            PreviewItemData.PlanData.Add(item.PlanName, smOne);
                        }
                        // One notification after the loop covers the whole batch, even when every
                        // plan was skipped.
                        PreviewItemData.PlanSubChanged(EDistributionLevel.Plan);
                    }
                    break;
                //创意
                case EDistributionLevel.Idea:
                    IdeaMportModel planMportModels = new IdeaMportModel();
                    // The idea dialog receives the current _ModelLevel before it is shown.
                    planMportModels.SetModelLevel(_ModelLevel);
                    var shows1 = ShellWindow.PopupShowDialog("导入创意",planMportModels, Window.GetWindow(this));
                    if (shows1)
                    {
                        var list = planMportModels.GetValue().Data;
                        if (list.Count > 0)
                        {
                            foreach (var item in list)
                            {
                                // Idea groups are deduplicated by name. Each new group is stored,
                                // then announced through ItemChanged with its own ModelLevel.
                                if (PreviewItemData.IdeaData.Where(x => x.Key == item.IdeaGruopName).ToList().Count <= 0)
                                {
                                    PreviewItemData.IdeaData.Add(item.IdeaGruopName, item.ideaModelLevel.IdeaModel);
                                    PreviewItemData.ItemChanged(item.IdeaGruopName, EDistributionLevel.Idea, null, null, item.ideaModelLevel);
                                }
                              
                            }
                            // The count is the total number of stored groups, not the number just
                            // imported. Example: 3 existing plus 2 new gives 5.
                            PreviewItemData.SumStatistic(EDistributionLevel.Idea, PreviewItemData.IdeaData.Count);
                        }
                    }
                    break;
                //策略
                case EDistributionLevel.Strategy:

                    break;
                //定向
                case EDistributionLevel.Targeting:

                    break;
                case EDistributionLevel.IdeaCommon:
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Level this box represents. Every level-filtered handler compares against it, so
        /// SetDistributionLevel must run before any events arrive.
        /// </summary>
        private EDistributionLevel distributionLevel;
        public void SetDistributionLevel(EDistributionLevel level)
        {
            distributionLevel = level;
        }

        /// <summary>
        /// 计划 模版改变
        /// </summary>
        /// <param name="arg4"></param>
        private void PreviewItemData_PlanSubChangedEvent(EDistributionLevel arg4)
        {
            if (treeviews == null)
            {
                return;
            }
            if (arg4 != distributionLevel)
            {
                return;
            }

            JwUnionBoxSelectedTree.ClearDataSource();
            treeviews.Clear();
            foreach (var item in PreviewItemData.PlanData)
            {
                // Replaced on each pass, so after the loop _ModelLevel.PlanModel holds the last
                // plan's model.
                _ModelLevel.PlanModel = new SmartCreatePlanModel();
                _ModelLevel.PlanModel._planModel = item.Value._planModel;
                var items = mGetTreeViews?.Invoke(item.Key, null, string.Empty, _ModelLevel);
                // AddRange throws ArgumentNullException on a null result, so mGetTreeViews must be
                // assigned and must return a list.
                treeviews.AddRange(items);
            }
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
            PreviewItemData.SumStatistic(arg4, treeviews.Count());
        }
        /// <summary>
        /// 定向 修改
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="arg2"></param>
        private void PreviewItemData_TargetingChangedEvent(Dictionary<long, List<MDataGridItem>> dic, EDistributionLevel arg2)
        {
            if (treeviews == null)
            {
                return;
            }
            if (arg2 != distributionLevel)
            {
                return;
            }
            JwUnionBoxSelectedTree.ClearDataSource();
            treeviews.Clear();
            foreach (var keyValue in dic.Keys)
            {
                foreach (var item in dic[keyValue])
                {
                    // An AudienceID that MyConvert.ToLong turns into 0 is passed on as an empty
                    // string; any other value is passed as the original text.
                    var items = mGetTreeViews?.Invoke(item.AudienceName, item.AccountId, MyConvert.ToLong(item.AudienceID, 0) == 0 ? string.Empty : item.AudienceID, null);
                    treeviews.AddRange(items);
                }
            }
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
            // Rows without a Parent are left out of the count. Example: 2 parentless rows plus 6
            // child rows reports 6.
            PreviewItemData.SumStatistic(arg2, treeviews.FindAll(x => x.Parent != null).Count());
        }
        //编辑定向
        private void PreviewItemData_EditTargetingChangedEvent(SmartCreateTargetingModel arg1, EDistributionLevel arg2, string arg3)
        {
            if (treeviews == null)
            {
                return;
            }
            if (arg2 != distributionLevel)
            {
                return;
            }
            var item = treeviews.Find(x => x.KeyValueItem.Value == arg3);
            // When nothing matches, Remove(null) returns false and the new rows are still
            // appended.
            treeviews.Remove(item);
            var items = mGetTreeViews?.Invoke(arg1.AudienceName, arg1.aAccid, MyConvert.ToLong(arg1.AudienceId, 0) == 0 ? string.Empty : arg1.AudienceId.ToString(), null);
            treeviews.AddRange(items);
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
            PreviewItemData.SumStatistic(arg2, treeviews.FindAll(x => x.Parent != null).Count());
        }
        //添加方案并发布
        private void PreviewItemData_PublicChangedEvent(EDistributionLevel arg4)
        {
            if (treeviews == null)
            {
                return;
            }
            if (arg4 != distributionLevel)
            {
                return;
            }
            JwUnionBoxSelectedTree.ClearDataSource();
            treeviews.Clear();
            foreach (var item in PreviewItemData.PubData)
            {
                _ModelLevel.PublicModel = item.Value;
                var items = mGetTreeViews?.Invoke(item.Key, null, string.Empty, _ModelLevel);
                treeviews.AddRange(items);
            }
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
            PreviewItemData.SumStatistic(arg4, treeviews.Count());
           // Reset afterwards so later uses of _ModelLevel do not carry the last publish model.
           _ModelLevel.PublicModel = null;
         
        }
        /// <summary>
        /// 数据修改
        /// </summary>
        /// <param name="arg1">名称</param>
        /// <param name="arg2">层级</param>
        /// <param name="accId">账户ID</param>
        /// <param name="configureId">物料 的ID</param>
        private void PreviewItemData_ItemChangedEvent(string arg1, EDistributionLevel arg2, long? accId, string configureId, ModelLevel level)
        {
            if (treeviews == null)
            {
                return;
            }
            if (arg2 != distributionLevel)
            {
                return;
            }
            var items = mGetTreeViews?.Invoke(arg1, accId, configureId, level);
            if (arg2 == EDistributionLevel.Strategy)
            {
                treeviews.Clear();
            }
            treeviews.AddRange(items);
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
        }
        /// <summary>
        /// 创意方案删除
        /// </summary>
        /// <param name="arg1"></param>
        private void PreviewItemData_IdeaDeleteEvent(string arg1)
        {
            if (treeviews == null)
            {
                return;
            }
            if (EDistributionLevel.Idea != distributionLevel)
            {
                return;
            }
            var item = treeviews?.Find(x => x.Key == arg1);
            treeviews?.Remove(item);
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
        }
        /// <summary>
        /// 临时
        /// </summary>
        /// <param name="keyName"></param>
        private void IdeaDelete(string keyName)
        {
            if (treeviews == null)
            {
                return;
            }
            if (EDistributionLevel.Idea != distributionLevel)
            {
                return;
            }
            var item = treeviews?.Find(x => x.Key == keyName);
            treeviews?.Remove(item);
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
        }
        /// <summary>
        /// 单个物料删除
        /// </summary>
        /// <param name="arg1"></param>
        private void PreviewItemData_ItemDeleteEvent(string arg1, EDistributionLevel arg2)
        {
            if (treeviews == null)
            {
                return;
            }
            if (arg2 != distributionLevel)
            {
                return;
            }
            var item = treeviews.Find(x => x.Value == arg1);
            if (treeviews.FindAll(x => x.Parent == item.Parent).Count == 1)
            {
                var item1 = treeviews.Find(x => x.Key == item.Parent);
                treeviews.Remove(item1);
            }
            treeviews.Remove(item);
            switch (arg2)
            {
                case EDistributionLevel.Targeting:
                    // For targeting only, the parent key is converted to the dictionary key, and
                    // the audience whose AudienceName equals arg1 is removed from TargetingData,
                    // so the store matches the tree. Other levels change only the tree.
                    if (PreviewItemData.TargetingData.ContainsKey(MyConvert.ToLong(item.Parent)))
                    {
                        var smOne = PreviewItemData.TargetingData[MyConvert.ToLong(item.Parent)].Find(x => x.AudienceName == arg1);
                        PreviewItemData.TargetingData[MyConvert.ToLong(item.Parent)].Remove(smOne);
                    }
                    break;
                case EDistributionLevel.Plan:
                    break;
                case EDistributionLevel.Strategy:
                    break;
                case EDistributionLevel.Idea:
                    break;
                case EDistributionLevel.IdeaCommon:
                    break;
                default:
                    break;
            }
            JwUnionBoxSelectedTree.SetDataSource(treeviews);
            JwUnionBoxSelectedTree.SetExpandAll();
        }
        /// <summary>
        /// 数据清理
        /// </summary>
        private void PreviewItemData_DataClerDeleteEvent()
        {
            treeviews = null;
        }

        private void JwButton_Add_Click(object sender, RoutedEventArgs e1)
        {
            _ModelLevel.DistributionLevel = distributionLevel;
            _ModelLevel.Operation = EOperation.Add;
            AddChangedEvent?.Invoke(_ModelLevel);
        }
        private void ConfirmClearValue(object sender, RoutedEventArgs e)
        {
            try
            {
                if (JwMessageBox.Show("确定清空所有信息？", "确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                 ClearValue();
                }
            }
            catch (Exception exception)
            {
                log.Error("结果过滤异常", exception);
            }
        }
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            JwUnionBoxSelectedTree.ClearDataSource();
            treeviews.Clear();
            _ModelLevel.DistributionLevel = distributionLevel;
            switch (_ModelLevel.DistributionLevel)
            {
                case EDistributionLevel.Plan:
                    PreviewItemData.PlanData.Clear();
                    PreviewItemData.SumStatistic(_ModelLevel.DistributionLevel, 0);
                    break;
                case EDistributionLevel.Strategy:
                    PreviewItemData.SumStatistic(_ModelLevel.DistributionLevel, 0);
                    break;
                case EDistributionLevel.Targeting:
                    PreviewItemData.TargetingData.Clear();
                    PreviewItemData.SumStatistic(_ModelLevel.DistributionLevel, 0);
                    break;
                case EDistributionLevel.Idea:
                    PreviewItemData.IdeaData.Clear();
                    PreviewItemData.SumStatistic(_ModelLevel.DistributionLevel, 0);
                    break;
                case EDistributionLevel.Public:
                    PreviewItemData.PubData.Clear();
                    PreviewItemData.SumStatistic(_ModelLevel.DistributionLevel, 0);
                    break;
                case EDistributionLevel.IdeaCommon:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 清空数值
        /// </summary>
        public void ClearValue()
        {
            try
            {
                treeviews.Clear();
                JwUnionBoxSelectedTree.ItemsSource = treeviews;
              
            }
            catch (Exception exception)
            {
                log.Error("清空搜索结果过滤项数据出现异常", exception);
            }
        }
        public Result<object> Result { get; private set; } = new Result<object>();
        public Result<object> GetValue() { return null; }
        /// <summary>
        /// Only null input has an effect, which clears the box; non-null data is ignored.
        /// </summary>
        public void SetValue(object aData)
        {
            if (aData == null)
            {
                ClearValue();
                return;
            }
        }
        /// <summary>
        /// Returns the result of GetValue, which is null.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion
        #region 图片
        /// <summary>
        /// Builds a 90×52 horizontal tile holding up to three 30-wide thumbnails, one for each
        /// non-null path in order. Null paths are skipped, so two paths give two images packed from
        /// the left.
        /// </summary>
        public StackPanel GetThreePicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel1 = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal
            };
            stackPanel1.Height = 52;
            stackPanel1.Width = 90;
            // ConvertFrom parses the hex string and returns object, hence the cast to Brush.
            stackPanel1.Background = (Brush)new BrushConverter().ConvertFrom("#eff2f7");
            stackPanel1.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            if (imagesPath.Image1Path != null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                // Setting UriSource between BeginInit and EndInit makes the image load once, at
                // EndInit. new Uri needs an absolute URI or file path; a relative string throws
                // UriFormatException.
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path); ;
                bitmapImage.EndInit();
                image.Source = bitmapImage;
                image.Width = 30;
                stackPanel1.Children.Add(image);
            }
            System.Windows.Controls.Image image1 = new System.Windows.Controls.Image();
            if (imagesPath.Image2Path != null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage2 = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage2.BeginInit();
                bitmapImage2.UriSource = new Uri(imagesPath.Image2Path); ;
                bitmapImage2.EndInit();
                image1.Source = bitmapImage2;
                image1.Width = 30;
                stackPanel1.Children.Add(image1);
            }
            System.Windows.Controls.Image image2 = new System.Windows.Controls.Image();
            if (imagesPath.Image3Path != null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage3 = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage3.BeginInit();
                bitmapImage3.UriSource = new Uri(imagesPath.Image3Path); ;
                bitmapImage3.EndInit();
                image2.Source = bitmapImage3;
                image2.Width = 30;
                stackPanel1.Children.Add(image2);
            }
            return stackPanel1;
        }
        /// <summary>
        /// Vertical 90×52 tile with one centered image, 52 high, from Image1Path; the other two
        /// paths are not read. A null Image1Path yields an empty tile.
        /// </summary>
        public StackPanel GetBigPicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel1 = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical
            };
            stackPanel1.Height = 52;
            stackPanel1.Width = 90;
            stackPanel1.Background = (Brush)new BrushConverter().ConvertFrom("#eff2f7");
            stackPanel1.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            image.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            if (imagesPath.Image1Path != null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path); ;
                bitmapImage.EndInit();
                image.Source = bitmapImage;
                image.Margin = new Thickness(1, 1, 1, 1);
                image.Height = 52;
                stackPanel1.Children.Add(image);
            }
            return stackPanel1;
        }
        /// <summary>
        /// Same layout and rules as GetBigPicContent: a single centered image from Image1Path, or
        /// an empty tile when it is null.
        /// </summary>
        public StackPanel GetSmallPicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel1 = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical
            };
            stackPanel1.Height = 52;
            stackPanel1.Width = 90;
            stackPanel1.Background = (Brush)new BrushConverter().ConvertFrom("#eff2f7");
            stackPanel1.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            image.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            if (imagesPath.Image1Path != null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path);
                bitmapImage.EndInit();
                image.Source = bitmapImage;
                image.Margin = new Thickness(1, 1, 1, 1);
                image.Height = 52;
                stackPanel1.Children.Add(image);
            }
            return stackPanel1;
        }
        /// <summary>
        /// Like GetSmallPicContent, but the panel itself is also centered, and only when an image
        /// is added.
        /// </summary>
        public StackPanel GetVerticalPicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel1 = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical
            };
            stackPanel1.Height = 52;
            stackPanel1.Width = 90;
            stackPanel1.Background = (Brush)new BrushConverter().ConvertFrom("#eff2f7");
            stackPanel1.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            image.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            if (imagesPath.Image1Path != null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path);
                bitmapImage.EndInit();
                image.Source = bitmapImage;
                image.Margin = new Thickness(1, 1, 1, 1);
                image.Height = 52;
                stackPanel1.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                stackPanel1.Children.Add(image);
            }

            return stackPanel1;
        }
        #endregion
    }
}
