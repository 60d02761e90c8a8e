/*
 * Runs a two-page wizard inside a host drawer: page one hosts a SmartAddMain editor, page two
 * shows its prepared result and the publish button. Edit requests from SmartAddMain open the first
 * nested side drawer, and requests from the shared static SmartAddPreviewItem open the second.
 * Each nested drawer's editor is chosen from the current rule's DistributionLevel, IsSubmitEdit
 * and Operation and built by the Set...Operation methods. Publishing runs on a pool thread and
 * reports back on the UI thread, resetting the static SmartAddPreviewItemData stores on success.
 * Closing the host drawer asks for confirmation unless publishing succeeded, and the close button
 * arranges a store reset once the drawer has actually closed.
 */
#pragma warning disable
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.SmartAdd;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Modules;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Popups;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using EState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class SmartAddDrawer : UserControlPopup, IResultFilter<object>
    {
        /// <summary>
        /// Host drawer passed to the constructor; this control listens to its Closing and Closed
        /// events and closes it from the submit and close buttons.
        /// </summary>
        JwDrawer mJwDrawer { get; set; }
        /// <summary>
        /// Editor created in the constructor and placed into ContentControl_BatchAdd lazily on
        /// Loaded; GetValue, SetNextStep, SetPreStep, Publish and Clear on it drive the wizard's
        /// steps.
        /// </summary>
        SmartAddMain OperationUserControl { get; set; }

        /// <summary>
        /// Raised with the same two arguments SmartAddMain passes to its own RefreshLeftTree;
        /// nothing is raised when no handler is attached.
        /// </summary>
        public Action<int, long> RefreshLeftTree;
        /// <summary>
        /// Becomes true only after Publish returns true; from then on Submit closes the host drawer
        /// and Closing skips the confirmation prompt.
        /// </summary>
        private bool IsSuccessed
        {
            get;
            set;
        } = false;
        /// <summary>
        /// Rule most recently received from a change event; the Opened handlers read it to pick
        /// which editor to build, and every built editor receives this same instance.
        /// </summary>
        public ModuleSmartAddRule ModuleSmartAddRule { get; set; }
        private List<SmartAddTemp> mValuesTemp { get; set; } = new List<SmartAddTemp>();
        /// <summary>
        /// Set only by SmartEditChangedEvent and starts empty; the Edit branches of
        /// SetTargetOperation and SetStrategyItemOperation pass it to the new editor.
        /// </summary>
        private string AudienceType { get; set; } = "";
        /// <summary>
        /// SmartAddMain exists and is subscribed before InitializeComponent; Initialize runs
        /// afterwards because it uses elements that InitializeComponent creates.
        /// </summary>
        public SmartAddDrawer(JwDrawer aDrawer)
        {

            mJwDrawer = aDrawer;
            OperationUserControl = new SmartAddMain();
            // Changes coming from SmartAddMain rebuild the first nested drawer, while the preview
            // item's events rebuild the second one through Drawer2.
            OperationUserControl.ChangedEvent += mu => mJwDrawer_ChangedEvent(mu);
            OperationUserControl.RefreshLeftTree += OperationUserControl_RefreshLeftTree;
            this.InitializeComponent();
            this.Initialize();
           
        }

        /// <summary>
        /// Stores the rule first, because Drawer and the Opened handler read ModuleSmartAddRule
        /// rather than taking it as an argument.
        /// </summary>
        private void mJwDrawer_ChangedEvent(ModuleSmartAddRule mu)
        {
            this.ModuleSmartAddRule = mu;
            Drawer();
        }
        /// <summary>
        /// Same as the handler above, but rebuilds the second nested drawer, whose editor choice is
        /// limited to the audience and strategy package editors.
        /// </summary>
        private void mJwDrawer_ChangedEvent2(ModuleSmartAddRule mu)
        {
            this.ModuleSmartAddRule = mu;
            Drawer2();
        }

        /// <summary>
        /// Keeps the string argument in AudienceType so that the Edit branches of the package
        /// editors can hand it to SetAudienceType or SetStrategyType.
        /// </summary>
        private void SmartAddPreviewItem_SmartEditChangedEvent(ModuleSmartAddRule mu, string arg2)
        {
            this.ModuleSmartAddRule = mu;
            this.AudienceType = arg2;
            Drawer2();
        }
        private void Initialize()
        {
            try
            {
                // The wizard always starts on page one; Hidden keeps page two's layout space
                // reserved instead of collapsing it.
                this.StackPanel_Page1.Visibility = Visibility.Visible;
                this.StackPanel_Page2.Visibility = Visibility.Hidden;

                this.mJwDrawer.Closing += MJwDrawer_Closing;
                this.mJwDrawer.Closed += MJwDrawer_Closed;
                this.JwButtonImage_Close.Click += JwButtonImage_Close_Click;
                this.Loaded += SmartAddDrawer_Loaded;

                this.JwButton_Clear.Click += JwButton_Clear_Click;
                this.JwButton_Next.Click += JwButton_Next_Click;
                this.JwButton_Prev.Click += JwButton_Prev_Click;
                this.JwButton_Submit.Click += JwButton_Submit_Click;

                // These handlers attach to the SmartAddPreviewItem instance held at this moment;
                // Clear later assigns a new instance, and that new object does not carry these
                // subscriptions.
                SmartAddPreviewItemData.SmartAddPreviewItem.SmartAddChangedEvent += mJwDrawer_ChangedEvent2;
                SmartAddPreviewItemData.SmartAddPreviewItem.SmartEditChangedEvent += SmartAddPreviewItem_SmartEditChangedEvent;
                // Keeps the grids of both nested drawers as tall as aBorder; because every missing
                // piece returns early, the second grid is resized only when the first drawer also
                // holds a Grid.
                this.SizeChanged += (a, b) =>
                {
                    JwDrawer wJwDrawer = this.ContentControl_JwDrawer.Content as JwDrawer;
                    if (wJwDrawer == null)
                        return;
                    Grid mGrid = wJwDrawer.Content as Grid;
                    if (mGrid == null)
                        return;
                    mGrid.Height = this.aBorder.ActualHeight;

                    JwDrawer wJwDrawer2 = this.ContentControl_JwDrawer2.Content as JwDrawer;
                    if (wJwDrawer2 == null)
                        return;
                    Grid mGrid2 = wJwDrawer2.Content as Grid;
                    if (mGrid2 == null)
                        return;
                    mGrid2.Height = this.aBorder.ActualHeight;
                };
            }
            catch (Exception ex)
            {
                // A failure while wiring is logged and swallowed, so the control stays up with
                // only the handlers attached before the exception.
                LogHelper.Error("SmartAddDrawer/Initialize", ex);
            }
        }

        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            // After a successful publish the button's text has been replaced and a click only
            // closes the host drawer; Closing shows no prompt because IsSuccessed is already true.
            if (this.IsSuccessed)
            {
                this.mJwDrawer.Close();
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.智能计划_投放设置, 2018000, "智能计划-点击已投放页面[发布计划]按钮", "");
            // Prev and Submit are disabled and Submit shows loading while Publish runs, so neither
            // step can be triggered a second time mid-publish.
            JwButton_Prev.IsEnabled = false;
            JwButton_Submit.IsLoading = true;
            JwButton_Submit.IsEnabled = false;
            // Publish runs off the UI thread; if it throws, isPublishSucessed keeps its false
            // value, so an exception is handled exactly like a false return.
            ThreadHelper.Pool(() =>
            {
                var isPublishSucessed = false;
              
                try
                {                    
                    isPublishSucessed = OperationUserControl.Publish();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("Publish", ex);
                }
                finally
                {
                    // Running in finally guarantees the buttons are restored on every outcome, and
                    // the work is posted back to the dispatcher because it touches UI elements.
                    InvokeHelper.BeginInvoke(() =>
                    {                       
                        if (isPublishSucessed)
                        {                           
                            this.JwButton_Submit.Content = "返回智能计划列表";
                            this.IsSuccessed = true;
                            this.JwButton_Prev.IsEnabled = false;
                            // On success, Clear resets the static stores and Prev stays disabled,
                            // so the user cannot step back into data that has just been cleared.
                            this.Clear();
                        }
                        else
                        {
                            // On failure only Prev is re-enabled; IsSuccessed stays false, so the
                            // next Submit click calls Publish again.
                            this.JwButton_Prev.IsEnabled = true;
                        }
                        TrackingManager.ClickAsync(ETrackCode.智能计划_投放设置, 2018001, "智能计划-点击投放结果页[继续创建一个智能计划]按钮", "");
                        // Submit is re-enabled on both outcomes, either to retry the publish or,
                        // after success, to close the drawer.
                        this.JwButton_Submit.IsEnabled = true;
                        this.JwButton_Submit.IsLoading = false;                        
                    }, JwButton_Submit, true, DispatcherPriority.Normal);
                }
            }, "智能计划发布");


        }

        private void JwButton_Prev_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.智能计划_投放设置, 1009000, "智能计划-全部五项模块设置，上一步按钮", "");
            // SetPreStep decides whether going back is allowed; when it returns false, page two
            // stays visible and the heading is left unchanged.
            if (!this.OperationUserControl.SetPreStep())
                return;
            this.JwTextBlock_BatchAdd.Text = "批量添加-添加计划";
            this.StackPanel_Page1.Visibility = Visibility.Visible;
            this.StackPanel_Page2.Visibility = Visibility.Hidden;
        }

        private void JwButton_Next_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.智能计划_投放设置, 1006000, "智能计划-全部五项模块设置，下一步按钮", "");
            // GetValue validates the editor's input; any state other than Success keeps the user
            // on page one and shows an error in TextBlock_Error.
            Result<SmartAddPublishInfo> info = OperationUserControl.GetValue();
            if (info.State != EState.Success)
            {//出现错误时处理   
                // Only the first failure's message is shown; a null or empty Fails array falls
                // through to the generic message.
                if (info.Fails != null && info.Fails.Length > 0)
                {
                    this.TextBlock_Error.Text = info.Fails[0].Message;
                    return;
                }
                this.TextBlock_Error.Text = "点击下一步按钮时，错误未知！";
                return;
            }
            // The previous error text is cleared before moving on, and SetNextStep receives only
            // data that passed validation.
            this.TextBlock_Error.Text = String.Empty;
            this.OperationUserControl.SetNextStep(info.Data);
            this.JwTextBlock_BatchAdd.Text = "批量添加-推广计划";
            this.StackPanel_Page1.Visibility = Visibility.Hidden;
            this.StackPanel_Page2.Visibility = Visibility.Visible;
            TrackingManager.ClickAsync(ETrackCode.智能计划_投放设置, 1006001, "智能计划-投放结果页", "");
        }

        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer clears the editor and refreshes the preview item's distribution
            // mode count; any other answer leaves every input as it was.
            if (JwMessageBox.Show("清空后，所有填写内容将会丢失，是否确认清空重新填写?", "智能推广", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                TrackingManager.ClickAsync(ETrackCode.智能计划_投放设置, 1004000, "智能计划-全部五项模块设置", "");
                this.OperationUserControl.Clear();
                SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
            }
            TrackingManager.ClickAsync(ETrackCode.智能计划_投放设置, 2015001, "智能计划-点击[添加智能计划]按钮", "");
        }

        private void SmartAddDrawer_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again when the control re-enters the visual tree; the null check
                // makes sure the editor is placed only once.
                if (this.ContentControl_BatchAdd.Content == null)
                {
                    // The assignment is posted from a new thread at ApplicationIdle priority, so
                    // it runs after the dispatcher's pending higher-priority work.
                    ThreadHelper.NewThread(() =>
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.ContentControl_BatchAdd.Content = OperationUserControl;
                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }, "");

                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SmartAddDrawer_Loaded", ex);
            }
        }

        private void JwButtonImage_Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // The close button resets the shared preview stores once the drawer has closed,
                // so input is kept when Closing is cancelled.
                mClearOnClosed = true;
                // If Closing is cancelled, MJwDrawer_Closing resets mClearOnClosed, so no later
                // close unexpectedly clears the stores.
                this.mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error("SmartAddDrawer/JwButtonImage_Close_Click", ex);
            }
        }

        /// <summary>
        /// Set by the close button and cleared either by a cancelled Closing or when Closed
        /// consumes it; closes started elsewhere, such as Submit after success, never trigger this
        /// reset.
        /// </summary>
        private bool mClearOnClosed;

        /// <summary>
        /// Both host-drawer handlers are removed after the first Closed, so this control stops
        /// reacting to later closes of the same drawer.
        /// </summary>
        private void MJwDrawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (mClearOnClosed)
                {
                    mClearOnClosed = false;
                    Clear();
                }
                this.mJwDrawer.Closing -= MJwDrawer_Closing;
                this.mJwDrawer.Closed -= MJwDrawer_Closed;
            }
            catch (Exception ex)
            {
                LogHelper.Error("SmartAddDrawer/MJwDrawer_Closed", ex);
            }
        }

        private void MJwDrawer_Closing(object sender, CancelRoutedEventArgs e)
        {
            try
            {
                // The prompt appears only while IsSuccessed is false; any answer other than Yes
                // cancels the close. An exception here is logged and the close is not cancelled.
                if (!IsSuccessed && JwMessageBox.Show("退出后所有数据都将丢失，是否确认退出？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                    mClearOnClosed = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SmartAddDrawer/MJwDrawer_Closing", ex);
            }
        }

        /// <summary>
        /// Creates a fresh nested drawer on every call; clearing the slot first drops any previous
        /// drawer and its editor.
        /// </summary>
        public void Drawer()
        {
            this.ContentControl_JwDrawer.Content = null;

            JwDrawer wJwDrawer = new JwDrawer();
            wJwDrawer.Dock = Dock.Right;
            wJwDrawer.MaskCanClose = true;
            wJwDrawer.ShowMask = true;
            wJwDrawer.ShowMode = JwDrawerShowMode.Disabled;
            wJwDrawer.Opened += WJwDrawer_Opened;
            wJwDrawer.Closed += WJwDrawer_Closed;
            // The grid starts at aBorder's current height and is kept in step afterwards by the
            // SizeChanged handler; the editor itself is added later by WJwDrawer_Opened.
            wJwDrawer.Content = new Grid() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Bottom, Height = this.aBorder.ActualHeight, Background = System.Windows.Media.Brushes.White };
            this.ContentControl_JwDrawer.Content = wJwDrawer;
            wJwDrawer.IsOpen = true;
            // The close button stays disabled while a nested drawer is open and is re-enabled by
            // that drawer's Closed handler.
            this.JwButtonImage_Close.IsEnabled = false;
        }

        private void WJwDrawer_Opened(object sender, RoutedEventArgs e)
        {
            JwDrawer wJwDrawer = sender as JwDrawer;
            if (wJwDrawer.Content != null)
            {
                // The pool hop only posts the build back to the dispatcher at ApplicationIdle, so
                // the editor is created on the UI thread once higher-priority work is done.
                ThreadHelper.Pool(() =>
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        Grid mGrid = wJwDrawer.Content as Grid;
                        // Editor choice: Plan builds a plan item, Idea an idea item, TagList a tag
                        // item; Audience and Strategy build the package editor when IsSubmitEdit
                        // is set and the list editor otherwise. For example, Strategy with
                        // IsSubmitEdit true builds SetStrategyItemOperation's editor, and any
                        // other level leaves the grid empty.
                        if (this.ModuleSmartAddRule.DistributionLevel == EDistributionLevel.Plan)
                        {
                            mGrid.Children.Add(SetPlanOperation(this.ModuleSmartAddRule, wJwDrawer));
                        }
                        else if (this.ModuleSmartAddRule.DistributionLevel == EDistributionLevel.Audience)
                        {
                            if (!this.ModuleSmartAddRule.IsSubmitEdit)
                            {
                                mGrid.Children.Add(SetAudienceOperation(this.ModuleSmartAddRule, wJwDrawer));
                            }
                            else
                            {
                                mGrid.Children.Add(SetTargetOperation(this.ModuleSmartAddRule, wJwDrawer));
                            }
                        }
                        else if (this.ModuleSmartAddRule.DistributionLevel == EDistributionLevel.Strategy)
                        {
                            if (!this.ModuleSmartAddRule.IsSubmitEdit)
                            {
                                mGrid.Children.Add(SetStrategyOperation(this.ModuleSmartAddRule, wJwDrawer));
                            }
                            else
                            {
                                mGrid.Children.Add(SetStrategyItemOperation(this.ModuleSmartAddRule, wJwDrawer));
                            }
                        }
                        else if (this.ModuleSmartAddRule.DistributionLevel == EDistributionLevel.Idea)
                        {
                            mGrid.Children.Add(SetIdeaOperation(this.ModuleSmartAddRule, wJwDrawer));
                        }
                        else if (this.ModuleSmartAddRule.DistributionLevel == EDistributionLevel.TagList)
                        {
                            mGrid.Children.Add(SetIdeaTagOperation(this.ModuleSmartAddRule, wJwDrawer));
                        }
                    }, this, true, DispatcherPriority.ApplicationIdle);
                }, "");
            }
        }

        /// <summary>
        /// Emptying the drawer and its slot releases the editor, and re-enabling the close button
        /// undoes the disabling done in Drawer.
        /// </summary>
        private void WJwDrawer_Closed(object sender, RoutedEventArgs e)
        {
            JwDrawer wJwDrawer = sender as JwDrawer;
            wJwDrawer.Content = null;
            this.ContentControl_JwDrawer.Content = null;
            this.JwButtonImage_Close.IsEnabled = true;
        }

        /// <summary>
        /// Mirrors Drawer but uses ContentControl_JwDrawer2 and its own handlers, so a second
        /// nested drawer can be open alongside the first.
        /// </summary>
        public void Drawer2()
        {
            this.ContentControl_JwDrawer2.Content = null;

            JwDrawer wJwDrawer = new JwDrawer();
            wJwDrawer.Dock = Dock.Right;
            wJwDrawer.MaskCanClose = true;
            wJwDrawer.ShowMask = true;
            wJwDrawer.ShowMode = JwDrawerShowMode.Disabled;
            wJwDrawer.Opened += WJwDrawer2_Opened;
            wJwDrawer.Closed += WJwDrawer_Closed2;
            wJwDrawer.Content = new Grid() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Bottom, Height = this.aBorder.ActualHeight, Background = System.Windows.Media.Brushes.White };
            this.ContentControl_JwDrawer2.Content = wJwDrawer;
            wJwDrawer.IsOpen = true;
            this.JwButtonImage_Close.IsEnabled = false;
        }

        private void WJwDrawer2_Opened(object sender, RoutedEventArgs e)
        {
            JwDrawer wJwDrawer = sender as JwDrawer;
            if (wJwDrawer.Content != null)
            {
                ThreadHelper.Pool(() =>
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        Grid mGrid = wJwDrawer.Content as Grid;
                        // Only Audience and Strategy levels build anything here, and they always
                        // get the package editors whatever IsSubmitEdit is; any other level leaves
                        // the grid empty.
                        if (this.ModuleSmartAddRule.DistributionLevel == EDistributionLevel.Audience)
                        {
                            mGrid.Children.Add(SetTargetOperation(this.ModuleSmartAddRule, wJwDrawer));
                        }
                        else if (this.ModuleSmartAddRule.DistributionLevel == EDistributionLevel.Strategy)
                        {
                            mGrid.Children.Add(SetStrategyItemOperation(this.ModuleSmartAddRule, wJwDrawer));
                        }
                    }, this, true, DispatcherPriority.ApplicationIdle);
                }, "");
            }
        }

        private void WJwDrawer_Closed2(object sender, RoutedEventArgs e)
        {
            JwDrawer wJwDrawer = sender as JwDrawer;
            wJwDrawer.Content = null;
            this.ContentControl_JwDrawer2.Content = null;
            this.JwButtonImage_Close.IsEnabled = true;
        }

        /// <summary>
        /// This class never puts editor data into Result; ResultFilter and GetValue return whatever
        /// Success() produces on this instance.
        /// </summary>
        public Result<object> Result { get; private set; } = new Result<object>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<object> GetValue()
        {
            return this.Result.Success();
        }
        private Dictionary<long, string> mAccounts = new Dictionary<long, string>();
        public void SetValue(object data)
        {
            // The argument must be a Dictionary<long, string>, otherwise the cast throws; the
            // accounts and the current rule, which is still null until a change event or a caller
            // sets it, are then handed to SmartAddMain.
            mAccounts = (Dictionary<long, string>)data;
            OperationUserControl.SetAccounts(mAccounts);
            OperationUserControl._ModuleSmartAddRule = ModuleSmartAddRule;

        }
        private void OperationUserControl_RefreshLeftTree(int arg1, long arg2)
        {
            // Forwards SmartAddMain's refresh request to the external handler, or does nothing
            // when no handler is attached.
            RefreshLeftTree?.Invoke(arg1, arg2);
        }
        /// <summary>
        /// 计划操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aJwDrawer"></param>
        /// <returns></returns>
        public SmartAddPlanItem SetPlanOperation(ModuleSmartAddRule data, JwDrawer aJwDrawer)
        {

            // Only Edit and Add build an editor; any other Operation returns null.
            if (data.Operation == EOperation.Edit)
            {
                SmartAddPlanItem wSmartAddTemplateOperationPanel = new SmartAddPlanItem() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
                // In submit-edit mode the template checkbox is hidden and the old plan name and
                // serialized Data are passed on before SetValue() loads the editor and
                // SetValue(name) selects the plan.
                if (data.IsSubmitEdit)
                {
                    wSmartAddTemplateOperationPanel.JwCheckBox_Temp.Visibility = Visibility.Hidden;
                    wSmartAddTemplateOperationPanel.oldPlanName = data.mName;
                    wSmartAddTemplateOperationPanel.IsSubmitEdit = true;
                    wSmartAddTemplateOperationPanel.NewData = data.Data;
                }
                wSmartAddTemplateOperationPanel.SetValue();
                wSmartAddTemplateOperationPanel.SetValue(data.mName);//编辑哪个计划
                return wSmartAddTemplateOperationPanel;
            }
            else if (data.Operation == EOperation.Add)
            {
                SmartAddPlanItem wSmartAddTemplateOperationPanel = new SmartAddPlanItem() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
                wSmartAddTemplateOperationPanel.SetValue();//添加累加
                return wSmartAddTemplateOperationPanel;
            }
            return null;
        }

        /// <summary>
        ///  受众 操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aJwDrawer"></param>
        /// <returns></returns>
        public SmartAddAudienceItem SetAudienceOperation(ModuleSmartAddRule data, JwDrawer aJwDrawer)
        {
            //新增
            SmartAddAudienceItem mSmartAddAudienceItem = new SmartAddAudienceItem() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
            // Edit only sets IsEdit; any other Operation is handled as a new audience, and the
            // account list always comes from the rule's DicAccounts.
            if (data.Operation == EOperation.Edit)
            {
                mSmartAddAudienceItem.IsEdit = true;
            }
            mSmartAddAudienceItem.SetValue();
            mSmartAddAudienceItem.InitData(this.ModuleSmartAddRule.DicAccounts);
            return mSmartAddAudienceItem;
        }

        /// <summary>
        ///  策略编辑 操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aJwDrawer"></param>
        /// <returns></returns>
        public SmartAddStrategy SetStrategyOperation(ModuleSmartAddRule data, JwDrawer aJwDrawer)
        {
            //新增
            SmartAddStrategy wSmartAddStrategy = new SmartAddStrategy() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
            // Same pattern as the audience editor: Edit only sets IsEdit, and SetValue runs before
            // the account lookup is filled from DicAccounts.
            if (data.Operation == EOperation.Edit)
            {
                wSmartAddStrategy.IsEdit = true;
            }
            wSmartAddStrategy.SetValue();
            wSmartAddStrategy.AccountId_Lookup_SetValues(this.ModuleSmartAddRule.DicAccounts);
            return wSmartAddStrategy;
        }

        /// <summary>
        /// 创意编辑 操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aJwDrawer"></param>
        /// <returns></returns>
        public SmartAddIdeaItem SetIdeaOperation(ModuleSmartAddRule data, JwDrawer aJwDrawer)
        {
            //新增
            SmartAddIdeaItem wSmartAddTemplateOperationPanel = new SmartAddIdeaItem() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
            //创意组内容编辑
            if (data.IsSubmitEdit && data.Operation != EOperation.Add)
            {
                // Submit-edit wins over plain Edit; IsSubmitEdit combined with Add falls through
                // to the Add branch, and an Operation that is neither Edit nor Add returns the
                // editor without calling SetValue.
                wSmartAddTemplateOperationPanel.IsSubmitEdit = data.IsSubmitEdit;
                wSmartAddTemplateOperationPanel.IdeaGroupName = this.ModuleSmartAddRule.mName;
                wSmartAddTemplateOperationPanel.SetValue();
            }
            else if (data.Operation == EOperation.Edit)
            {
                wSmartAddTemplateOperationPanel.IdeaGroupName = this.ModuleSmartAddRule.mName;
                wSmartAddTemplateOperationPanel.SetValue();
            }
            else if (data.Operation == EOperation.Add)
            {
                wSmartAddTemplateOperationPanel.SetValue();
            }

            return wSmartAddTemplateOperationPanel;
        }

        /// <summary>
        /// 受众包编辑 操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aJwDrawer"></param>
        /// <returns></returns>
        public SmartAddTarget SetTargetOperation(ModuleSmartAddRule data, JwDrawer aJwDrawer)
        {
            try
            {//新增               
                // IsSubmitEdit is checked before Operation, so a submit edit always deserializes
                // the rule's Data as SmartAddTargetData, while plain Edit starts from empty target
                // data plus AudienceType.
                SmartAddTarget wSmartAddTemplateOperationPanel = new SmartAddTarget() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
                if (data.IsSubmitEdit)
                {
                    SmartAddTargetData wSmartAddTargetData = MyJson.Deserialize<SmartAddTargetData>(this.ModuleSmartAddRule.Data);
                    wSmartAddTemplateOperationPanel.JwCheckBox_Temp.Visibility = Visibility.Hidden;
                    wSmartAddTemplateOperationPanel.oldAudienceName = data.mName;
                    wSmartAddTemplateOperationPanel.IsSubmitEdit = data.IsSubmitEdit;
                    wSmartAddTemplateOperationPanel.SetValue(this.ModuleSmartAddRule);
                    wSmartAddTemplateOperationPanel.SetValue(wSmartAddTargetData);
                }
                else if (data.Operation == EOperation.Edit)
                {
                    wSmartAddTemplateOperationPanel.SetAudienceType(this.AudienceType);
                    wSmartAddTemplateOperationPanel.SetValue(this.ModuleSmartAddRule);
                    wSmartAddTemplateOperationPanel.SetValue(new SmartAddTargetData());
                }
                else if (data.Operation == EOperation.Add)
                {
                    // Add passes only the rule and no target data; any other Operation skips
                    // SetValue entirely.
                    wSmartAddTemplateOperationPanel.SetValue(this.ModuleSmartAddRule);
                }

                return wSmartAddTemplateOperationPanel;
            }
            catch (Exception ex)
            {
                // A failure, for example a Data string that does not deserialize, is logged and
                // the method returns null instead of an editor.
                LogHelper.Error("SmartAddDrawer/SetTargetOperation", ex);
            }

            return null;
        }

        /// <summary>
        /// 策略包编辑 操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aJwDrawer"></param>
        /// <returns></returns>
        public SmartAddStrategyItem SetStrategyItemOperation(ModuleSmartAddRule data, JwDrawer aJwDrawer)
        {
            try
            {//新增
                // Follows the target editor's branch order, but SetValue() takes no rule here, and
                // the Data is deserialized as SmartAddStrategyData.
                SmartAddStrategyItem wSmartAddTemplateOperationPanel = new SmartAddStrategyItem() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
                if (data.IsSubmitEdit)
                {
                    SmartAddStrategyData wSmartAddTargetData = MyJson.Deserialize<SmartAddStrategyData>(this.ModuleSmartAddRule.Data);
                    wSmartAddTemplateOperationPanel.JwCheckBox_Temp.Visibility = Visibility.Hidden;
                    wSmartAddTemplateOperationPanel.oldStrategyName = data.mName;
                    wSmartAddTemplateOperationPanel.IsSubmitEdit = data.IsSubmitEdit;
                    wSmartAddTemplateOperationPanel.SetValue();
                    wSmartAddTemplateOperationPanel.SetValue(wSmartAddTargetData);
                }
                else if (data.Operation == EOperation.Edit)
                {
                    // Plain Edit receives the AudienceType string through SetStrategyType and
                    // starts from empty strategy data.
                    wSmartAddTemplateOperationPanel.SetStrategyType(this.AudienceType);
                    wSmartAddTemplateOperationPanel.SetValue();
                    wSmartAddTemplateOperationPanel.SetValue(new SmartAddStrategyData());
                }
                else if (data.Operation == EOperation.Add)
                {
                    wSmartAddTemplateOperationPanel.SetValue();
                }

                return wSmartAddTemplateOperationPanel;
            }
            catch (Exception ex)
            {
                LogHelper.Error("SmartAddDrawer/SetTargetOperation", ex);
            }
            return null;
        }

        /// <summary>
        /// 创意标签编辑 操作
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aJwDrawer"></param>
        /// <returns></returns>
        public SmartAddIdeaTagItem SetIdeaTagOperation(ModuleSmartAddRule data, JwDrawer aJwDrawer)
        {
            try
            {//新增
                // IsSubmitEdit is checked before Operation; both edit paths load the editor first
                // and then select the tag by the rule's mName.
                SmartAddIdeaTagItem wSmartAddTemplateOperationPanel = new SmartAddIdeaTagItem() { ModuleSmartAddRule = this.ModuleSmartAddRule, mJwDrawer = aJwDrawer };
                //创意标签内容编辑
                if (data.IsSubmitEdit)
                {
                    wSmartAddTemplateOperationPanel.JwCheckBox_Temp.Visibility = Visibility.Hidden;
                    wSmartAddTemplateOperationPanel.oldIdeaTagName = data.mName;
                    wSmartAddTemplateOperationPanel.IsSubmitEdit = data.IsSubmitEdit;
                    wSmartAddTemplateOperationPanel.SetValue();
                    wSmartAddTemplateOperationPanel.SetValue(data.mName);

                }
                else if (data.Operation == EOperation.Edit)
                {
                    wSmartAddTemplateOperationPanel.SetValue();
                    wSmartAddTemplateOperationPanel.SetValue(this.ModuleSmartAddRule.mName);
                }
                else if (data.Operation == EOperation.Add)
                {
                    wSmartAddTemplateOperationPanel.SetValue();
                }

                return wSmartAddTemplateOperationPanel;
            }
            catch (Exception ex)
            {
                // Any exception while building or loading the editor is logged, and null is
                // returned in place of an editor.
                LogHelper.Error("SmartAddDrawer/SetIdeaTagOperation", ex);
                return null;
            }

        }

        public void Clear()
        {
            // Each store is replaced with a new empty instance rather than cleared in place, so
            // code still holding the old collections or the old preview item keeps their old
            // contents.
            SmartAddPreviewItemData.SmartAddPreviewItem = new SmartAddPreviewItemData();

            SmartAddPreviewItemData.PlanData = new Dictionary<string, SmartAddPlanData>();

            SmartAddPreviewItemData.StrategyByAccountIdDataItems = new Dictionary<long, List<SmartAddStrategyData>>();
            SmartAddPreviewItemData.StrategyData = new List<SmartAddStrategyData>();

            SmartAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<SmartAddTargetData>>();
            SmartAddPreviewItemData.AudienceData = new List<SmartAddTargetData>();

            SmartAddPreviewItemData.IdeaData = new Dictionary<string, SmartCreateIdeaModel>();
            SmartAddPreviewItemData.IdeaTagData = new Dictionary<string, SmartAddIdeaTagData>();

            SmartAddPreviewItemData.ModuleSmartAddRule = new ModuleSmartAddRule();
        }
    }
}
