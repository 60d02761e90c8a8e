/*
 * Hosts a two-page batch-creation flow inside a drawer. Page one shows the BatchAddMain editor;
 * Next moves to page two only after the editor's values pass GetValue, and Submit runs
 * BatchAddMain.Publish on a pool thread before turning the button into a close action. Templates
 * are a JSON list of BatchAddTemp kept in DataManager draft config slot 303. SaveTemp, the import
 * menu, template deletion and Item_Click each re-read that slot instead of relying on the temps
 * field. The shared isClose flag links Submit to the drawer's Closing handler, which asks for
 * confirmation only while nothing has been published. SetValue expects a Dictionary<long, string>
 * of accounts, and RefreshLeftTree passes the editor's refresh requests on to the owner.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// BatchAddDrawer.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddDrawer : UserControlPopup, IResultFilter<object>
    {
        /// <summary>
        /// Drawer that hosts this control; its Closing and Closed events are hooked in InitEvent
        /// and unhooked again in aDrawer_Closed.
        /// </summary>
        private JwDrawer aDrawer;

        /// <summary>
        /// 批量创建主界面
        /// </summary>
        private BatchAddMain batchAddMain;
        /// <summary>
        /// 预览界面
        /// </summary>
        private BatchAddPreview batchAddPreview;
        /// <summary>
        /// 是否关闭窗口
        /// </summary>
        private bool isClose = false;
        /// <summary>
        /// Created in InitEvent; its Cancel flag is set to true once the drawer has closed.
        /// </summary>
        private BatchAddPublishInfo batchAddPublishInfo;
        public BatchAddDrawer(JwDrawer aDrawer)
        {
            InitializeComponent();
            // Must be assigned before InitEvent, which subscribes to this drawer's Closing and
            // Closed events.
            this.aDrawer = aDrawer;
            batchAddMain = new BatchAddMain();
            // The editor's refresh requests go through RefreshLeftTreeOneself, which reads
            // RefreshLeftTree when the event fires, so the owner may assign it after construction.
            batchAddMain.RefreshLeftTree += RefreshLeftTreeOneself;
            batchAddPreview = new BatchAddPreview();
            InitEvent();
        }
        //更新列表
        public Action<int, long> RefreshLeftTree;
        /// <summary>
        /// 事件
        /// </summary>
        private void InitEvent()
        {
            // An exception during wiring is logged and swallowed, so the control still shows but
            // handlers after the failing line stay unattached.
            try
            {
                batchAddPublishInfo = new BatchAddPublishInfo();
                // Starts on page one; page two is Hidden rather than Collapsed, so it keeps its
                // layout space.
                StackPanel_Page1.Visibility = Visibility.Visible;
                StackPanel_Page2.Visibility = Visibility.Hidden;
                JwButtonBoxItem_Save.Click += ButtonSave_Click;
                // Import reacts to PreviewMouseDown, so the menu items are rebuilt from storage on
                // each mouse press on the import button.
                JwButtonBoxItem_Import.PreviewMouseDown += ButtonImport_Click;
                aDrawer.Closing += new CancelEventHandler(aDrawer_Closing);
                aDrawer.Closed += new RoutedEventHandler(aDrawer_Closed);
                JwButtonImage_Close.Click += JwButtonImageClose_Click;
                //初始化
                this.Loaded += OnLoaded;
                //清除按钮
                JwButton_Clear.Click += ButtonClear_Click;
                //下一步
                JwButton_Next.Click += ButtonNext_Click;
                //上一步
                JwButton_Prev.Click += ButtonPrev_Click;
                //提交
                JwButton_Submit.Click += ButtonSubmit_Click;
                //保存为模板
                JwCheckBox_Temp.Click += JwCheckBox_Temp_Click;
                // Default template name is the prefix plus a 14-digit local timestamp in
                // yyyyMMddHHmmss form.
                draftName.Text = "自定义投放-" + DateTime.Now.ToString("yyyyMMddHHmmss");

                //刷新模板显示
                List<BatchAddTemp> temps = GetTemp();
                // GetTemp returns null when slot 303 is empty; both null and an empty list hide
                // the time label and the import button.
                if (temps == null || temps.Count == 0)
                {
                    JwLabel_TempTime.Content = string.Empty;
                    JwLabel_TempTime.Visibility = Visibility.Collapsed;
                    JwButtonBoxItem_Import.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Shows the time of the first stored entry, which is the earliest surviving
                    // one because SaveTemp appends new templates at the end.
                    JwLabel_TempTime.Content = $"投放模板（{temps[0].Time.ToString("yyyy-MM-dd HH:mm:ss")}";
                    JwLabel_TempTime.Visibility = Visibility.Visible;
                    JwButtonBoxItem_Import.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("事件", ex);
            }
        }
        #region 开始
        
        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            // After a successful publish Submit works as a Close button, and aDrawer_Closing skips
            // its confirmation because isClose is true.
            if (isClose)
            {
                aDrawer.Close();
                return;
            }
            //点击埋点
            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2018000, "批量投放发布按钮点击");
            
            // Prev and Submit are disabled before the background publish so the user cannot step
            // back or submit twice while Publish runs.
            JwButton_Prev.IsEnabled = false;
            JwButton_Submit.IsLoading = true;
            JwButton_Submit.IsEnabled = false;
            // Publish runs on a pool thread; an exception is logged and counts as failure because
            // isPublishSucessed stays false.
            ThreadHelper.Pool(() =>
            {
                bool isPublishSucessed = false;
                try
                {
                    
                    isPublishSucessed = batchAddMain.Publish();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("ButtonSubmit_Click", ex);
                }
                finally
                {
                    // The finally block always re-enables Submit on the UI thread, even when
                    // Publish throws. Prev is re-enabled as well unless the publish
                    // succeeded.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        if (isPublishSucessed)
                        {
                            // isClose is not reset anywhere in this class, so every later Submit
                            // click closes the drawer instead of publishing again.
                            JwButton_Submit.Content = "关　　闭";
                            isClose = true;
                            JwButton_Prev.IsEnabled = false;
                        }
                        else
                        {
                            JwButton_Prev.IsEnabled = true;
                        }
                        //发布完成埋点
                        TrackingManager.ClickAsync(ETrackCode.按钮点击, 2018001, "批量投放发布完成");
                        JwButton_Submit.IsEnabled = true;
                        JwButton_Submit.IsLoading = false;
                    }, JwButton_Submit);
                }
            });
        }

        private void ButtonPrev_Click(object sender, RoutedEventArgs e)
        {
            //点击埋点
            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2017000, "批量投放发布页面上一步");
            // SetPreStep decides whether going back is allowed; on false the pages stay as they
            // are and the second tracking call is skipped.
            if (!batchAddMain.SetPreStep())
            {
                return;
            }
            // Restores the template panel that Next hid.
            StackPanel_Temp.Visibility = Visibility.Visible;
            StackPanel_Page1.Visibility = Visibility.Visible;
            StackPanel_Page2.Visibility = Visibility.Hidden;
            //回到批量投放第一步
            TrackingManager.ClickAsync(ETrackCode.页面浏览, 2017001, "批量投放到达发布页面第一页面");
        }

        private void ButtonNext_Click(object sender, RoutedEventArgs e)
        {
            //点击埋点
            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2002000, "批量投放发布页面下一步");
            // GetValue validates page one. On failure the first entry of Fails is shown, or a
            // generic message when Fails is null or empty, and the flow stays on page one.
            var val = batchAddMain.GetValue();
            if (val.State != ResultState.Success)
            {
                if (val.Fails != null && val.Fails.Length > 0)
                {
                    TextBlock_Error.Text = val.Fails[0].Message;
                }
                else
                {
                    TextBlock_Error.Text = "读取通用配置内容失败";
                }
                return;
            }
            TextBlock_Error.Text = string.Empty;
            // The validated data is handed to the editor before the pages swap.
            batchAddMain.SetNextStep(val.Data);
            StackPanel_Temp.Visibility = Visibility.Hidden;
            StackPanel_Page1.Visibility = Visibility.Hidden;
            StackPanel_Page2.Visibility = Visibility.Visible;
            // On this path the template is saved only when the checkbox is ticked and only after
            // validation passed.
            if (JwCheckBox_Temp.IsChecked == true)
            {
                SaveTemp();
            }
            //进入下一步
            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2002001, "批量投放下一步点击");
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClear_Click(object sender, RoutedEventArgs e)
        {
            //点击埋点
            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2015000, "批量投放清空数据按钮点击");

            // The editor is cleared only on Yes; the result tracking call runs whichever button
            // was chosen.
            if (JwMessageBox.Show("确认要清空数据吗？", "清空数据弹窗", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                batchAddMain.Clear();
            }
            //点击埋点
            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2015001, "批量投放设置界清空数据弹窗结果");
        }
        #endregion
        #region 配置
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The editor is attached only on the first load; a later Loaded event finds
                // Content already set and does nothing.
                if (ContentControl_BatchAdd.Content == null)
                {
                    // The new thread only queues the assignment back onto the UI dispatcher at
                    // ApplicationIdle priority, so the editor is inserted after pending work
                    // rather than inside the Loaded handler.
                    ThreadHelper.NewThread(delegate ()
                    {
                        this.Dispatcher.BeginInvoke(new Action(delegate { ContentControl_BatchAdd.Content = batchAddMain; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("OnLoaded", ex);
            }
        }
        #endregion
        #region 关闭窗口
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImageClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                aDrawer.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwButtonImageClose_Click", ex);
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aDrawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Handlers are removed in Closed rather than Closing because Closing can be
                // cancelled, and a later close attempt must still ask for confirmation.
                batchAddPublishInfo.Cancel = true;
                aDrawer.Closing -= aDrawer_Closing;
                aDrawer.Closed -= aDrawer_Closed;
            }
            catch (Exception ex)
            {
                LogHelper.Error("aDrawer_Closed", ex);
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aDrawer_Closing(object sender, Control.CancelRoutedEventArgs e)
        {
            try
            {
                if (!isClose)  //禁止在还未提交的情况下关闭窗口 
                {
                    //关闭弹窗
                    if (JwMessageBox.Show("确认退出： 退出后将不会创建计划！", "退出弹窗 ", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("aDrawer_Closing", ex);
            }
        }
        #endregion

        /// <summary>
        /// 返回的值
        /// </summary>
        public Result<object> Result { get; private set; } = new Result<object>();
        /// <summary>
        /// 获取值，返回对象以以后根据需求添加
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<object> GetValue()
        {
            // Result is only set by its initializer, because the setter is private and unused
            // here, so this outcome does not depend on anything entered in this control.
            return this.Result.Success();
        }

        /// <summary>
        /// Last account map passed to SetValue; starts empty.
        /// </summary>
        Dictionary<long, string> ThemeIdDic = new Dictionary<long, string>();

        public void SetValue(object data)
        {
            // The caller must pass a Dictionary<long, string>, otherwise this cast throws. It is
            // forwarded to the main panel as its accounts.
            ThemeIdDic = (Dictionary<long, string>)data;
            batchAddMain.SetDicAccounts(ThemeIdDic);
        }

        /// <summary>
        /// 转发主界面的列表更新
        /// </summary>
        private void RefreshLeftTreeOneself(int type, long id)
        {
            // The null-conditional call drops refresh requests while no owner handler is assigned.
            RefreshLeftTree?.Invoke(type, id);
        }

        #region 模板
        /// <summary>
        /// Working list that SaveTemp and JwButtonImage_Click fill from storage and then serialize
        /// back into slot 303.
        /// </summary>
        private List<BatchAddTemp> temps = new List<BatchAddTemp>();
        /// <summary>
        /// 保存模板
        /// </summary>
        private void SaveTemp()
        {
            try
            {
                BatchAddTemp temp = new BatchAddTemp();
                temp.Time = DateTime.Now;
                string timeString = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Name rules: a blank name gets the timestamp default. A name over 20 characters
                // keeps only its first 10 plus "...", so a 25-character name becomes 13
                // characters. A name of 20 or fewer is kept as typed.
                if (draftName.Text.Trim() == "")
                {
                    temp.draftName = "自定义投放-" + timeString;
                }
                else if (draftName.Text.Length > 20)
                {
                    temp.draftName = draftName.Text.Substring(0, 10) + "...";
                }
                else
                {
                    temp.draftName = draftName.Text;
                }
                // The template data is a snapshot taken from the editor through GetBatchAddValue
                // at save time.
                temp.Data = batchAddMain.GetBatchAddValue();
                var Temps = GetTemp();
                if (Temps != null)
                {
                    temps.Clear();
                    // Stored templates are copied in their stored order and the new one is
                    // appended last. Each stored entry whose name equals the new name, as it
                    // stands after earlier suffixes, appends "-" and a random digit from 0 to 9,
                    // so "A" matching "A" becomes for example "A-7".
                    foreach (var T in Temps)
                    {
                        if (T.draftName == temp.draftName)
                        {
                            temp.draftName += "-" + new Random().Next(0, 10).ToString();
                        }
                        temps.Add(T);
                    }
                    temps.Add(temp);
                }
                else
                {
                    temps.Add(temp);
                }
                // The whole list is rewritten into slot 303, replacing the previous JSON.
                DataManager.Methods.SetDraftConfigEvent(303, MyJson.SerializeObject(temps));
                // After a save the label shows the new template's time.
                JwLabel_TempTime.Content = $"投放模板（{temp.Time.ToString("yyyy-MM-dd HH:mm:ss")}";
                JwLabel_TempTime.Visibility = Visibility.Visible;
                JwButtonBoxItem_Import.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存模板", ex);
            }
        }
        /// <summary>
        /// 获取模板
        /// </summary>
        /// <returns></returns>
        private List<BatchAddTemp> GetTemp()
        {
            // A missing or empty slot gives null; a non-empty string goes to MyJson.Deserialize,
            // and any exception from it is not caught here.
            var data = DataManager.Methods.GetDraftConfigEvent(303);
            if (String.IsNullOrEmpty(data))
            {
                return null;
            }
            else
            {
                return MyJson.Deserialize<List<BatchAddTemp>>(data);
            }
        }
        /// <summary>
        /// 打开模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonImport_Click(object sender, MouseButtonEventArgs e)
        {
            // Menu items are rebuilt from storage on every press; with nothing stored an empty
            // list is assigned.
            List<JwButtonBoxItem> items = new List<JwButtonBoxItem>();
            JwButtonBoxItem tem = new JwButtonBoxItem();
            var data = GetTemp();
            if (data != null)
            {
                foreach (var temp in data)
                {
                    // Each item's key is the first five characters of a new GUID string, and its
                    // Tag holds the template that the sort below reads. The template name is what
                    // deletion and loading later compare with the item's Value.
                    JwButtonBoxItem jwButtonBoxItem = new JwButtonBoxItem(new KeyValueItem(MyGuid.NewGuid().Substring(0, 5), temp.draftName, temp));
                    jwButtonBoxItem.RightImage = this.FindResource("图标_模板优先级") as System.Windows.Media.Imaging.BitmapImage;

                    jwButtonBoxItem.Click += Item_Click;
                    jwButtonBoxItem.RightButtonClick += JwButtonImage_Click;
                    jwButtonBoxItem.RightToolTip = "删除模板";
                    items.Add(jwButtonBoxItem);
                }

                //按照时间降序排序
                for (int i = 0; i < items.Count - 1; i++)
                    for (int j = 0; j < items.Count - 1 - i; j++)
                        if (((BatchAddTemp)items[j + 1].Tag).Time > ((BatchAddTemp)items[j].Tag).Time)
                        {
                            tem = items[j + 1];
                            items[j + 1] = items[j];
                            items[j] = tem;
                        }
            }
            JwButtonBoxItem_Import.ItemsSource = items;
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImage_Click(object sender, RoutedEventArgs e)
        {
            // Deletion keeps every stored template whose name differs from the clicked item's
            // Value, so all templates that share that name are removed together.
            var jwButtonBoxItem = sender as JwButtonBoxItem;
            var Temps = GetTemp();
            temps.Clear();
            if (Temps != null)
            {
                foreach (var T in Temps)
                {
                    if (T.draftName != jwButtonBoxItem.Value)
                    {
                        temps.Add(T);
                    }
                }
            }
            else
            {
                // With nothing stored the menu is emptied, and an empty list is still written back
                // below.
                JwButtonBoxItem_Import.ItemsSource = null;
            }
            // The menu's ItemsSource is not rebuilt here; it is rebuilt on the next press of the
            // import button.
            DataManager.Methods.SetDraftConfigEvent(303, MyJson.SerializeObject(temps));
        }

        /// <summary>
        /// 模板点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem jwButtonBoxItem = sender as JwButtonBoxItem;
                if (batchAddMain == null)
                {
                    return;
                }
                List<BatchAddTemp> Temps = GetTemp();
                // When storage is empty the editor is cleared instead of loaded.
                if (Temps == null)
                {
                    batchAddMain.Clear();
                }
                else
                {
                    // Only the first template whose name matches the item's Value is applied,
                    // because of the break.
                    foreach (var temp in Temps)
                    {
                        if (temp.draftName == jwButtonBoxItem.Value)
                        {
                            // The six selector fields are copied first, then SetSelectedValue
                            // runs, and SetValue applies the remaining data only after those
                            // selections.
                            batchAddMain.mMarketingPurpose = temp.Data.mMarketingPurpose;

                            batchAddMain.mLandingType = temp.Data.mLandingType;

                            batchAddMain.mInventoryCatalog = temp.Data.mInventoryCatalog;

                            batchAddMain.mInventoryType = temp.Data.mInventoryType;

                            batchAddMain.mUnionVideoType = temp.Data.mUnionVideoType;

                            batchAddMain.mGroupType = temp.Data.mGroupType;

                            batchAddMain.SetSelectedValue();

                            batchAddMain.SetValue(temp.Data);
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("模板点击事件", ex);
            }
        }

        /// <summary>
        /// 保存模板按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (batchAddMain == null)
                {
                    return;
                }
                // Unlike Next, this saves without validating page one and whether or not the
                // checkbox is ticked.
                SaveTemp();
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存模板按钮事件", ex);
            }

        }


        private void JwCheckBox_Temp_Click(object sender, RoutedEventArgs e)
        {
            // Ticking shows the name box and resets its text to a fresh timestamp default,
            // overwriting anything typed; unticking only hides it, so the typed name is kept for a
            // later save.
            if (JwCheckBox_Temp.IsChecked == true)
            {
                draftName.Visibility = Visibility.Visible;
                string timeString = DateTime.Now.ToString("yyyyMMddHHmmss");
                draftName.Text = "自定义投放-" + timeString;
            }
            else
            {
                draftName.Visibility = Visibility.Hidden;
            }
        }
        #endregion
    }
}
