/*
 * Hosts a FastAdd editor inside a JwDrawer and controls publishing from it and closing of the
 * drawer. The constructors create the FastAdd and wire drawer, button and grid events, and the
 * editor is placed into the content area only after Loaded, at idle dispatcher priority.
 * Publish_Click runs the editor's SetValue/GetValue pair on a pool thread and refreshes the tree
 * for each selected account. When every item succeeds, it turns the button into a close action
 * through canClose. Draw_Close checks the static FastAdd.MdataSoure and asks the user before the
 * drawer may close, and forceClose skips those prompts.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 快速提取添加
    /// </summary>
    public partial class FastAddDrawer : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// Drawer that hosts this control; its Closing and Closed events are subscribed in
        /// InitializeEvent and released in _myDrawer_Closed.
        /// </summary>
        private JwDrawer _myDrawer;

        /// <summary>
        /// Editor shown in ContentControl_FastAdd; it supplies the import grid and import button
        /// and performs the publish through SetValue/GetValue.
        /// </summary>
        private FastAdd _FastAdd;
        /// <summary>
        /// Replaced by a fresh instance on each publish attempt, on the pool thread; it is null
        /// until the first publish, and GetValue returns whatever it holds at that moment.
        /// </summary>
        private MFastAddInfo _FastAddInfo;

        /// <summary>
        /// Invoked once per entry of FastAddInfo.SelectedIndexes after a publish, with that entry's
        /// plat and accId, and it runs on the pool thread, not the UI thread.
        /// </summary>
        public Action<int, long> RefreshLeftTree;

        /// <summary>
        /// Only its Count is read, in Draw_Close, where the close-confirmation prompt appears only
        /// while the list is empty.
        /// </summary>
        private List<MFastAdd> mFastFailedAdds=new List<MFastAdd>();

        /// <summary>
        /// Becomes true on the UI thread once a publish reports IsAllSucceed, after which
        /// Publish_Click closes instead of publishing again; Draw_Close sets it back to false on
        /// each non-forced close attempt.
        /// </summary>
        private bool canClose = false;//可关闭

        /// <summary>
        /// Set by Publish_Click just before it closes the drawer after a fully successful publish,
        /// so Draw_Close asks nothing for that close.
        /// </summary>
        private bool forceClose = false;

        public MFastAddInfo FastAddInfo
        {
            get
            {
                return _FastAddInfo;
            }
            set { _FastAddInfo = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public FastAddDrawer(JwDrawer aDrawer)
        {
            // Order matters: _FastAdd must exist before InitializeEvent subscribes to its grid.
            // The publish button is enabled here only if the grid already has rows, and after that
            // it follows the row count through DataGrid_Import_ItemSourceCountChanged.
            _myDrawer = aDrawer;
            _FastAdd = new FastAdd();

            InitializeComponent();

            InitializeEvent();
            if (_FastAdd.DataGrid_Import.Items.Count>0)
            {
                //点击上传按钮可点击，否则按钮置灰状态
                JwButton_Publish.IsEnabled = true;
            }
        }

        public FastAddDrawer(JwDrawer aDrawer, MFastModel mFastModel)
        {
            _myDrawer = aDrawer;
            // Same wiring as the parameterless constructor, but the editor is built from
            // mFastModel, so its grid may start with rows and enable the publish button at once.
            _FastAdd = new FastAdd(mFastModel);
            InitializeComponent();
            InitializeEvent();
            //点击上传按钮可点击
            if(_FastAdd.DataGrid_Import.Items.Count > 0){
                JwButton_Publish.IsEnabled = true;
            }
        }

        //初始化事件
        private void InitializeEvent()
        {
            try
            {
                // Handlers are added as new delegate instances and removed in _myDrawer_Closed
                // with equal new instances, which works because delegate removal matches by target
                // and method.
                _myDrawer.Closing += new global::Prilarix.Control.CancelEventHandler(Draw_Close);
                _myDrawer.Closed += _myDrawer_Closed;
                JwButtonImage_Close.Click += new RoutedEventHandler(Close_Click);
                this.Loaded += FastAddDrawer_Loaded;

                JwButton_Publish.Click += new RoutedEventHandler(Publish_Click);
                _FastAdd.DataGrid_Import.ItemSourceCountChanged += new Action<int>(DataGrid_Import_ItemSourceCountChanged);
            }
            catch (Exception ex)
            {
                Logger.Error(StringExtensions.UUInfo(119001), ex);
            }
        }

        private void FastAddDrawer_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The null check stops a repeated Loaded event from assigning the editor again.
                // The assignment is posted from a new thread at ApplicationIdle priority, so it
                // runs after pending UI work.
                if (ContentControl_FastAdd.Content == null)
                {
                    ThreadHelper.NewThread(() =>
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_FastAdd.Content = _FastAdd;
                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }, "");
                }

            }
            catch (Exception ex)
            {
                Logger.Error(StringExtensions.UUInfo(63205), ex);
            }
        }

        //关闭按钮点击事件
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _myDrawer.Close();
            }
            catch (Exception ex)
            {
                Logger.Error(StringExtensions.UUInfo(120917), ex);
            }
        }

        //抽屉关闭时
        private void _myDrawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removing both handlers once the drawer has closed drops the drawer's references
                // to this control's methods.
                _myDrawer.Closing -= new global::Prilarix.Control.CancelEventHandler(Draw_Close);
                _myDrawer.Closed -= _myDrawer_Closed;
            }
            catch (Exception ex)
            {
                Logger.Error(StringExtensions.UUInfo(121031), ex);
            }
        }

        //关闭页面校验
        private void Draw_Close(object sender, CancelRoutedEventArgs e)
        {
            try
            {
                //如果强制关闭
                if (forceClose)
                {
                    // On a forced close the code calls only MdataSoure(false,1), shows no prompt
                    // and never sets e.Cancel.
                    FastAdd.MdataSoure(false,1);
                    return;
                }

                canClose= false;
                // When MdataSoure(false,0) returns true, a three-way prompt follows: Yes calls
                // MdataSoure(true,0), No calls MdataSoure(false,1), and Cancel sets e.Cancel so
                // the drawer stays open.
                if (FastAdd.MdataSoure(false,0))
                {
                    //如果当前有数据源,询问是否清空当前数据源
                    MessageBoxResult result = JwMessageBox.Show(VisualResource.IsClearCurrentDataSource, JwLanguageResource.Warning, JwMessageBoxButton.YesNoCancel, VisualResource.OverlayData, VisualResource.AppendToTheCurrent);
                    if (result == MessageBoxResult.Yes)
                    {
                        FastAdd.MdataSoure(true,0);
                    }
                    else if (result == MessageBoxResult.No)
                    {
                        FastAdd.MdataSoure(false,1);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Without a true result from MdataSoure, a second prompt asks whether to
                    // close; Yes calls MdataSoure(false,0) and clears FastAdd.trues, and any other
                    // answer cancels the close.
                    if (mFastFailedAdds.Count == 0)
                    {
                        if (!canClose)
                        {
                            var result = JwMessageBox.Show(VisualResource.IsClosePublishing, JwLanguageResource.Warning, JwMessageBoxButton.YesNoCancel);
                            if (result == MessageBoxResult.Yes)
                            {
                                FastAdd.MdataSoure(false,0);
                                FastAdd.trues = false;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
                forceClose = false;
            }
            catch (Exception ex)
            {
                Logger.Error(StringExtensions.UUInfo(121189), ex);
            }
        }
        #region IResultFilter
        /// <summary>
        /// Result instance that GetValue reuses on every call, wrapping the current FastAddInfo
        /// through Success.
        /// </summary>
        private Result<MFastAddInfo> _Result = new Result<MFastAddInfo>();
        /// <summary>
        /// 结果
        /// </summary>
        public Result<MFastAddInfo> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }


        /// <summary>
        /// 获取结果值(自动实现)
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取结果值
        /// </summary>
        /// <returns></returns>
        public Result<MFastAddInfo> GetValue()
        {
            // Always reports through Success, whatever happened in the publish; the per-item
            // outcome is carried inside FastAddInfo.
            return this.Result.Success(FastAddInfo);
        }
        /// <summary>
        /// 设置结果值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MFastAddInfo data)
        {

        }
        #endregion
        //上传按钮点击
        //有上传成功的情况，用一个反馈字段总和
        private void Publish_Click(object sender, RoutedEventArgs e)
        {
            // Counts grid rows whose Status is 1. The count is sent only with the AddMoreImport
            // tracking event, so 3 such rows send "3".
            int step1Right = 0;
            foreach (var item in _FastAdd.DataGrid_Import.Items.SourceCollection)
            {
                if (((MFastAdd)item).Status==1)
                {
                    step1Right++;
                }
            }
            if (!JwButton_Publish.Content.Equals(VisualResource.AddMoreImport))
                TrackingManager.ClickAsync(ETrackCode.XLCreativeAdd, 3001001, "Publish", "");
            else
                TrackingManager.ClickAsync(ETrackCode.XLCreativeAdd, 3001003, "AddMoreImport", string.Format("{0}", step1Right));
            if (_FastAdd != null)
            {
                // The import button is disabled on every click, before the code chooses between
                // closing and publishing.
                _FastAdd.JwButton_Import.IsEnabled = false;
            }
            // After a fully successful publish the button only closes the drawer; forceClose is
            // set for that close alone, so no prompt appears.
            if (this.canClose)
            {
                this.forceClose = true;
                _myDrawer.Close();
                return;
            }
            // Disabling the button and showing its loading state blocks a second publish while the
            // pool thread runs; the finally block restores both.
            JwButton_Publish.IsEnabled = false;
            JwButton_Publish.IsLoading = true;
            ThreadHelper.Pool(() =>
            {
                bool isPublishSucessed = false;
                try
                {
                    // A new MFastAddInfo goes to the editor through SetValue, then GetValue
                    // performs the publish and fills it. Only a Success state with IsAllSucceed
                    // counts as success, so a partial success keeps the button in publish mode.
                    FastAddInfo = new MFastAddInfo();
                    _FastAdd.SetValue(FastAddInfo);
                    Result<MFastAddInfo> result = _FastAdd.GetValue();
                    if (result.State == EResultState.Success)
                    {
                        isPublishSucessed = result.Data.IsAllSucceed;
                    }
                    // SelectedIndexes is read even when the result state is not Success; any
                    // exception here is logged, and the finally block still restores the button.
                    foreach (var item in FastAddInfo.SelectedIndexes)
                    {
                        RefreshLeftTree?.Invoke(item.plat, item.accId);
                    }
                    TrackingManager.ClickAsync(ETrackCode.XLCreativeAdd, 3001002, VisualResource.Complete);
                }
                catch (Exception ex)
                {
                    Logger.Error(StringExtensions.UUInfo(130330), ex);
                }
                finally
                {
                    // UI changes are sent back through InvokeHelper because this block runs on a
                    // pool thread.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        if (isPublishSucessed)  //发布成功则按钮显示：返回
                        {
                            JwButton_Publish.Content = VisualResource.AddMoreImport;
                            canClose = true;
                        }
                        JwButton_Publish.IsEnabled = true;
                        JwButton_Publish.IsLoading = false;
                    },JwButton_Publish,true,System.Windows.Threading.DispatcherPriority.Normal);
                }
            }, "");
        }

        /// <summary>
        /// Keeps the publish button enabled only while the import grid has at least one row, so a
        /// count of 0 disables it.
        /// </summary>
        private void DataGrid_Import_ItemSourceCountChanged(int a)
        {
            JwButton_Publish.IsEnabled = a > 0;
        }
    }
}
