/*
 * Hosts a SmartCreateMain editor in a two-step drawer. Page one (StackPanel_Page1) holds the
 * editor with Clear and Next, and page two (StackPanel_Page2) holds the preview with Prev and
 * Submit; the buttons swap the pages by toggling their visibility. Next checks the editor through
 * GetValue, builds preview data on a background thread and hands it back with SetNextStep. Submit
 * runs Publish on the thread pool; after a success, _IsSmartCreate makes the next Submit click
 * close the outer drawer and lets it close without confirmation. Editor events open nested
 * right-docked drawers that host the popup each event passes in, and the editor's RefreshLeftTree
 * is forwarded to this control's own delegate.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Models;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Common;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public partial class SmartCreateDrawer : UserControlPopup, IResultFilter<object>
    {

        #region 属性
        /// <summary>
        /// Outer drawer given to the constructor. Init hooks its Closing and Closed events,
        /// JwDrawer_Closed unhooks them, and the close button and the post-publish Submit both call
        /// Close on it.
        /// </summary>
        JwDrawer _JwDrawer;

        /// <summary>
        /// Editor created in the constructor and placed into ContentControl_SmartCreate on the
        /// first Loaded in which that slot is still empty.
        /// </summary>
        SmartCreateMain _SmartCreateMain = null;
        /// <summary>
        /// Becomes true only after Publish reports success. From then on Submit closes the drawer
        /// instead of publishing again, and JwDrawer_Closing skips its prompt.
        /// </summary>
        bool _IsSmartCreate = false;

        List<BatchAddTemp> _BatchAddTemps;

        /// <summary>
        /// 添加到Drawer行事件
        /// </summary>
        public Action<int, long> RefreshLeftTree;
        #endregion

        /// <summary>
        /// Copied into the editor by SetValue and passed to CompletePreviewData when Next builds
        /// the preview.
        /// </summary>
        public Modules.ModelLevel ModelLevel { get; set; }
        #region 构造
        /// <summary>
        /// Editor events are wired before InitializeComponent. Init runs afterwards because it
        /// touches named XAML elements, which exist only once InitializeComponent has run.
        /// </summary>
        public SmartCreateDrawer(JwDrawer aDrawer) : base()
        {
            _BatchAddTemps = new List<BatchAddTemp>();
            Result = new Result<object>();
            // Placeholder until SetValue replaces it with the caller's dictionary.
            _Datas = new Dictionary<long, string>();
            _JwDrawer = aDrawer;
            _SmartCreateMain = new SmartCreateMain();
            _SmartCreateMain.ChangedEvent += _SmartCreateMain_ChangedEvent;
            _SmartCreateMain.OpenDrawer2Event += _SmartCreateMain_OpenDrawer2Event;
            _SmartCreateMain.RefreshLeftTree += _SmartCreateMain_RefreshLeftTree;

            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Popup passed by the editor's ChangedEvent. JwDrawer_Opened reads it later, when the
        /// nested drawer opens, so it must be stored before Drawer runs.
        /// </summary>
        public SmartCreateControlPopup mDrawerWindow;
        /// <summary>
        /// Stores the popup first and then builds the drawer, because the drawer's Opened handler
        /// looks up this field rather than receiving the popup.
        /// </summary>
        private void _SmartCreateMain_ChangedEvent(Modules.ModelLevel modelLevel, SmartCreateControlPopup mDrawerWindow)
        {
            this.mDrawerWindow = mDrawerWindow;
            Drawer();
        }
        /// <summary>
        /// Popup passed by OpenDrawer2Event. It is read by JwDrawer_Opened2, which adds it to the
        /// second nested drawer's grid.
        /// </summary>
        public SmartCreateControlPopup mDrawerWindow2;
        /// <summary>
        /// Same order as the first handler: the field is set before Drawer2 builds the drawer that
        /// will read it.
        /// </summary>
        private void _SmartCreateMain_OpenDrawer2Event(Modules.ModelLevel modelLevel, SmartCreateControlPopup mDrawerWindow)
        {
            this.mDrawerWindow2 = mDrawerWindow;
            Drawer2();
        }

        #region 开始页面

        /// <summary>
        /// Starts on page one and hooks the outer drawer, the buttons, the template checkbox,
        /// Loaded and SizeChanged. Any exception is logged instead of being thrown out of the
        /// constructor.
        /// </summary>
        private void Init()
        {
            try
            {
                StackPanel_Page1.Visibility = Visibility.Visible;
                StackPanel_Page2.Visibility = Visibility.Collapsed;

                _JwDrawer.Closing += JwDrawer_Closing;
                _JwDrawer.Closed += JwDrawer_Closed;




                JwButtonImage_Close.Click += JwButtonImage_Close_Click;
                Loaded += SmartCreateDrawer_Loaded;
                JwButton_Clear.Click += JwButton_Clear_Click;
                JwButton_Next.Click += JwButton_Next_Click;
                JwButton_Prev.Click += JwButton_Prev_Click;
                JwButton_Submit.Click += JwButton_Submit_Click;

                JwCheckBox_Temp.Click += JwCheckBox_Temp_Click;
                // Default draft name: a fixed prefix plus the current time in yyyy-MM-dd HH:mm
                // form. Checking the template box replaces it with a different prefix.
                draftName.Text = "右侧信息流计划" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                this.SizeChanged += SmartCreateDrawer_SizeChanged;


            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("11-使用SmallCreateDrawer.Init()，组件初始化出错", ex);
            }
        }

        /// <summary>
        /// Keeps each nested drawer's grid at aBorder's height plus 39, the same height Drawer and
        /// Drawer2 set at creation. For example, a 600 high border gives a 639 high grid.
        /// </summary>
        private void SmartCreateDrawer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {

                // If the first slot holds no drawer with a Grid, the method returns before it
                // reaches the second slot, so the second grid is resized only while the first one
                // exists too.
                if (!(ContentControl_JwDrawer.Content is JwDrawer jw && jw.Content is Grid grid))
                {
                    return;
                }
                grid.Height = aBorder.ActualHeight + 39;
                if (!(ContentControl_JwDrawer2.Content is JwDrawer jw2 && jw2.Content is Grid grid2))
                {
                    return;
                }
                grid2.Height = aBorder.ActualHeight + 39;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("创作添加侧滑窗SizeChanged", ex);
            }
        }

        /// <summary>
        /// 发布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // After a successful publish the button acts as a close button. Closing passes
                // without a prompt because _IsSmartCreate is set, and the shared preview tree
                // items are cleared.
                if (_IsSmartCreate)
                {
                    _JwDrawer.Close();
                    PreviewItemData.ClearJwTreeViewItems();
                    return;
                }

                //投放
                TrackingManager.ClickAsync(ETrackCode.Effect, 4010000, "SmartCreate_Submit", "");
                // Prev and Submit stay disabled while Publish runs, so the user can neither
                // publish twice nor step back during the call.
                JwButton_Prev.IsEnabled = false;
                JwButton_Submit.IsLoading = true;
                JwButton_Submit.IsEnabled = false;

                // Publish runs on a pool thread. Its exception is caught inside, so the finally
                // block always posts the UI restore, and isPublishSucessed stays false on failure.
                ThreadHelper.Pool(() =>
                {
                    bool isPublishSucessed = false;
                    try
                    {
                        isPublishSucessed = _SmartCreateMain.Publish();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Log.Error("智能创作添加，发布出错", ex);
                    }
                    finally
                    {
                        // Button state may change only on the UI thread, so the restore is posted
                        // through InvokeHelper with the Submit button as its target.
                        InvokeHelper.BeginInvoke(() =>
                        {
                            // Only a successful publish turns the submit button into a close
                            // button and suppresses the close confirmation. After a failure,
                            // submit and Prev are enabled again, for a retry or to go back.
                            if (isPublishSucessed)
                            {
                                JwButton_Submit.Content = "已投放";
                                _IsSmartCreate = true;
                                JwButton_Prev.IsEnabled = false;
                            }
                            else
                            {
                                JwButton_Prev.IsEnabled = true;
                            }
                            // Re-enabled after either outcome; after a success the button keeps
                            // working as the close action described above.
                            JwButton_Submit.IsEnabled = true;
                            JwButton_Submit.IsLoading = false;
                        }, JwButton_Submit);
                    }
                }, "ThreadPool_SmartCreateDrawer4");

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ThreadPool_SmartCreateDrawer4", ex);
            }
        }

        /// <summary>
        /// 上一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Prev_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                //投放
                TrackingManager.ClickAsync(ETrackCode.Effect, 4009000, "SmartCreate_Prev", "");
                // If the editor refuses to step back, the pages stay as they are.
                if (!_SmartCreateMain.SetPreStep())
                {
                    return;
                }

                // Shows the editor again and swaps back to the page-one buttons.
                ContentControl_SmartCreate.Visibility = Visibility.Visible;

                StackPanel_Page1.Visibility = Visibility.Visible;
                StackPanel_Page2.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("11-使用SmallCreateDrawer，上一步", ex);
            }
        }

        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //投放
                TrackingManager.ClickAsync(ETrackCode.Effect, 4006000, "SmartCreate_Next", "");
                // Only a non-null result whose State is not Success stops here. The first failure
                // message is shown, or the generic preview-failure text when Fails is null or
                // empty, and a pass clears any old error.
                var _SmartCreateMainResult = _SmartCreateMain.GetValue();
                if (_SmartCreateMainResult != null && _SmartCreateMainResult.State != EResultState.Success)
                {
                    if (_SmartCreateMainResult.Fails != null && _SmartCreateMainResult.Fails.Length > 0)
                    {
                        TextBlock_Error.Text = _SmartCreateMainResult.Fails[0].Message;
                    }
                    else
                    {
                        TextBlock_Error.Text = "预览失败！";
                    }
                    return;
                }
                else
                {
                    TextBlock_Error.Text = string.Empty;
                }


                // The page-two buttons are shown at once, before the preview data is ready, and
                // the template panel is hidden.
                StackPanel_Temp.Visibility = Visibility.Collapsed;
                StackPanel_Page1.Visibility = Visibility.Collapsed;
                StackPanel_Page2.Visibility = Visibility.Visible;

                // The template is saved only when the checkbox is checked, and this runs before
                // the preview is built.
                if (JwCheckBox_Temp.IsChecked == true)
                {
                    SaveBatchaddTemplate();
                }

                //批量调整预览
                TrackingManager.ClickAsync(ETrackCode.Effect, 4006001, "SmartCreate_BatchPreview", "");
                // Next stays disabled until the preview result is posted back, so repeated clicks
                // cannot start parallel builds.
                JwButton_Next.IsEnabled = false;
                // CompletePreviewData runs on a new thread. Its result is sent back to the
                // dispatcher at ApplicationIdle priority, so SetNextStep and the error text run on
                // the UI thread after pending work.
                ThreadHelper.NewThread(() =>
                {
                    var _Source = PreviewItemData.CompletePreviewData(_SmartCreateMainResult.Data, ModelLevel);
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // On a null or empty result the Next button is enabled again and the bottom
                        // bar stays on the page-two buttons. The user can go back with Prev and
                        // advance again.
                        if(_Source == null || _Source.Count == 0)
                        {
                            TextBlock_Error.Text = "生成数据错误！";
                            JwButton_Next.IsEnabled = true;
                            return;
                        }
                        // Hands the completed preview list to the editor.
                        _SmartCreateMain.SetNextStep(_Source);
                        JwButton_Next.IsEnabled = true;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

                });

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("11-使用SmallCreateDrawer，下一步", ex);
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //投放
                TrackingManager.ClickAsync(ETrackCode.Effect, 4004000, "SmartCreate_Clear", "");
                // The editor is cleared only after the user answers Yes.
                if (JwMessageBox.Show("确定清空当前内容？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    _SmartCreateMain.Clear();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("11-使用SmallCreateDrawer/清空", ex);
            }
        }

        /// <summary>
        /// The editor is attached only while the slot is empty, so later Loaded events do not
        /// assign it again. The new thread only queues the assignment on the dispatcher at
        /// ApplicationIdle priority, so it runs after pending layout and input work.
        /// </summary>
        private void SmartCreateDrawer_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ContentControl_SmartCreate.Content == null)
                {
                    ThreadHelper.NewThread(() =>
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_SmartCreate.Content = _SmartCreateMain;
                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }, "");

                }

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("11-使用SmallCreateDrawer.SmallCreateDrawer_Loaded()", ex);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImage_Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Preview tree items are cleared only when the drawer reports IsOpen false after
                // Close, so a close declined in the confirmation leaves them in place.
                _JwDrawer.Close();
                if (!_JwDrawer.IsOpen)
                {
                    PreviewItemData.ClearJwTreeViewItems();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("创建计划时关闭信息流添加侧滑窗出错", ex);
            }
        }
        /// <summary>
        /// Both outer-drawer handlers come off once it has closed, so this instance no longer
        /// reacts to that drawer's later events.
        /// </summary>
        private void JwDrawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                _JwDrawer.Closing -= JwDrawer_Closing;
                _JwDrawer.Closed -= JwDrawer_Closed;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("11-使用SmallCreateDrawer.JwDrawer_Closed()", ex);
            }
        }

        /// <summary>
        /// Before a successful publish, closing needs a Yes answer and any other answer cancels it.
        /// If showing the prompt throws, the exception is logged and e.Cancel stays unset, so the
        /// close goes ahead.
        /// </summary>
        private void JwDrawer_Closing(object sender, CancelRoutedEventArgs e)
        {
            try
            {
                if (!_IsSmartCreate)
                {
                    if (JwMessageBox.Show("确定关闭？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("11-使用SmallCreateDrawer.JwDrawer_Closing()", ex);
            }
        }
        #endregion

        #region 其他事件

        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_Temp_Click(object sender, RoutedEventArgs e)
        {

            // Each time the box is checked, the draft name box appears with a freshly stamped
            // name, which replaces any text typed earlier. Unchecking only hides it.
            if (JwCheckBox_Temp.IsChecked == true)
            {
                draftName.Visibility = Visibility.Visible;
                string Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                draftName.Text = "智能创作草稿" + Time;
            }
            else
            {
                draftName.Visibility = Visibility.Collapsed;
            }
        }


        #endregion
        #endregion

        #region 事件
        /// <summary>
        /// Replaces any earlier first nested drawer with a fresh right-docked one that has a
        /// closable mask. Its white Grid is sized like SizeChanged sizes it, and the popup is added
        /// later by JwDrawer_Opened, not here.
        /// </summary>
        public void Drawer()
        {
            ContentControl_JwDrawer.Content = null;
            JwDrawer jwDrawer = new JwDrawer
            {
                Dock = Dock.Right,
                MaskCanClose = true,
                ShowMask = true,
                ShowMode = JwDrawerShowMode.Icon
            };
            jwDrawer.Opened += JwDrawer_Opened;
            jwDrawer.Closed += JwDrawer_Closed1;

            jwDrawer.Content = new Grid()
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Height = aBorder.ActualHeight + 39,
                MinWidth = 700,
                Background = Brushes.White,
            };
            ContentControl_JwDrawer.Content = jwDrawer;
            jwDrawer.IsOpen = true;
            // The outer close button stays usable while this drawer is shown, unlike in Drawer2.
            JwButtonImage_Close.IsEnabled = true;
        }
        /// <summary>
        /// Builds the second nested drawer in its own slot the same way. It disables the outer
        /// close button while open, and JwDrawer_Closed2 enables it again.
        /// </summary>
        public void Drawer2()
        {
            ContentControl_JwDrawer2.Content = null;
            JwDrawer jwDrawer = new JwDrawer
            {
                Dock = Dock.Right,
                MaskCanClose = true,
                ShowMask = true,
                ShowMode = JwDrawerShowMode.Icon
            };
            jwDrawer.Opened += JwDrawer_Opened2;
            jwDrawer.Closed += JwDrawer_Closed2;

            jwDrawer.Content = new Grid()
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Height = aBorder.ActualHeight + 39,
                MinWidth = 700,
                Background = Brushes.White,
            };
            ContentControl_JwDrawer2.Content = jwDrawer;
            jwDrawer.IsOpen = true;
            JwButtonImage_Close.IsEnabled = false;
        }
        /// <summary>
        /// Once the drawer opens, the popup is added after a hop through the pool to the dispatcher
        /// at ApplicationIdle priority. The grid gets width 820 and a bottom margin of -40, and the
        /// popup is given the hosting drawer through mJwDrawer.
        /// </summary>
        private void JwDrawer_Opened(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is JwDrawer drawer) || drawer.Content == null)
                {
                    return;
                }
                ThreadHelper.Pool(() =>
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        // Sender was checked above to be a JwDrawer with content. The cast expects
                        // that content to be the Grid that Drawer created.
                        JwDrawer jwDrawer = (JwDrawer)sender;
                        Grid grid = (jwDrawer.Content as Grid);
                        grid.Margin = new Thickness(0, 0, 0, -40);
                        grid.Width = 820;
                        mDrawerWindow.mJwDrawer = jwDrawer;
                        // mDrawerWindow is read when this posted action runs, so it is whichever
                        // popup the latest ChangedEvent stored.
                        grid.Children.Add(mDrawerWindow);
                    }, this, true, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }, "");

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("创建计划时打开信息流添加侧滑窗出错", ex);
            }
        }

        /// <summary>
        /// Same deferred setup as JwDrawer_Opened, but for the second drawer and mDrawerWindow2.
        /// Unlike the first handler, it has no try/catch around the scheduling.
        /// </summary>
        private void JwDrawer_Opened2(object sender, RoutedEventArgs e)
        {
            if (!(sender is JwDrawer drawer) || drawer.Content == null)
            {
                return;
            }
            string _Key = MyConvert.ToString(mDrawerWindow2.Tag);
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    JwDrawer jwDrawer = (JwDrawer)sender;
                    Grid grid = (jwDrawer.Content as Grid);
                    grid.Margin = new Thickness(0, 0, 0, -40);
                    grid.Width = 820;
                    mDrawerWindow2.mJwDrawer = jwDrawer;
                    grid.Children.Add(mDrawerWindow2);
                }, this, true, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
            }, "ThreadPool_SmartCreateDrawer_Opened2");
        }
        /// <summary>
        /// Calls Close on the first nested drawer after it has closed. The drawer stays in
        /// ContentControl_JwDrawer until the next Drawer call empties the slot.
        /// </summary>
        private void JwDrawer_Closed1(object sender, RoutedEventArgs e)
        {
            (sender as JwDrawer).Close();
        }

        /// <summary>
        /// Empties both the drawer and its slot so the next Drawer2 starts from nothing, then
        /// re-enables the outer close button that Drawer2 disabled.
        /// </summary>
        private void JwDrawer_Closed2(object sender, RoutedEventArgs e)
        {
            (sender as JwDrawer).Content = null;
            ContentControl_JwDrawer2.Content = null;
            JwButtonImage_Close.IsEnabled = true;
        }
        #endregion

        #region 接口
        /// <summary>
        /// Created in the constructor. GetValue returns whatever Result.Success() gives, without
        /// checking this control's state, and ResultFilter forwards that value.
        /// </summary>
        public Result<object> Result { get; private set; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<object> GetValue()
        {
            return Result.Success();
        }

        Dictionary<long, string> _Datas = new Dictionary<long, string>();
        /// <summary>
        /// The cast throws InvalidCastException unless data is a Dictionary&lt;long, string&gt;. A
        /// null passes the cast and reaches SetDatas as null.
        /// </summary>
        public void SetValue(object data)
        {
            _Datas = (Dictionary<long, string>)data;
            _SmartCreateMain.SetDatas(_Datas);

            // ModelLevel is copied at call time, so a later change to the property does not reach
            // the editor until SetValue runs again.
            _SmartCreateMain._ModelLevel = ModelLevel;
        }

        /// <summary>
        /// Forwards the editor's id and value to this control's public delegate. If nothing is
        /// attached, the event is dropped.
        /// </summary>
        private void _SmartCreateMain_RefreshLeftTree(int id, long arg2)
        {
            RefreshLeftTree?.Invoke(id, arg2);
        }

        public void SaveBatchaddTemplate()
        {
        }

        FastCreateCondition _Condition;
        public void SetCondition(FastCreateCondition aCondition)
        {
            _Condition = aCondition;
        }
        #endregion
    }
}
