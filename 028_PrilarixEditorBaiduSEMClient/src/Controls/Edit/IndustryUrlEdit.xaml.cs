/*
 * Edits the URL, URL price, visit URL, mobile visit URL and pause state of the industry-URL
 * keywords selected in a grid. LoadData queues the selected keys to a task timer. Its callback,
 * LoadDate, fills Keys and then either loads one record into _Item and the controls, or, for
 * several keys, blanks the controls and shows the Watermark hint. When a text box loses focus or a
 * pause entry is chosen, the handler checks EditCheck and skips values equal to the loaded record.
 * Otherwise it calls Edit, which pushes the change through BIndustryUrl.UpdataEditor under a
 * progress dialog and then calls RefreshGrid. Edits rely on the host-supplied GetSelectedKey,
 * GetSelectedCount and RefreshGrid delegates.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Helper;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using EPlatform = QuaveNor.EPlatform;


namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    /// <summary>
    /// IndustryUrlEdit.xaml 的交互逻辑
    /// </summary>
    public partial class IndustryUrlEdit : UserControl
    {
        /// <summary>
        /// Hint placed in all four text boxes when more than one key is selected, because their
        /// values are left blank then.
        /// </summary>
        private readonly string Watermark = "(多个关键词编辑不支持网址预览)";
        /// <summary>
        /// False from the moment LoadData queues a new selection until LoadDate finishes, so
        /// EditCheck rejects edits made against a half-loaded selection.
        /// </summary>
        bool _Load = false;
        /// <summary>
        /// Set at the end of Init, after the handlers and the pause data source are in place.
        /// </summary>
        bool _Inited = false;
        /// <summary>获取选择的IndustryUrlKeyword</summary>
        public Func<List<SelectedIndex<long>>> GetSelectedKey;
        /// <summary>获取选择的IndustryUrlKeyword的数量</summary>
        public Func<int> GetSelectedCount;
        /// <summary>刷新表格</summary>
        public Action RefreshGrid;
        List<long> KeyWordIds = new List<long>();
        /// <summary>
        /// Keys of the current selection; more than one entry means a batch selection, and an empty
        /// list makes EditCheck fail.
        /// </summary>
        List<string> Keys = new List<string>();
        /// <summary>
        /// Guards the joint update of Keys, _Item and _Load inside LoadDate.
        /// </summary>
        object _lockDataReaderItem = MyGuid.NewGuid();
        public IndustryUrlEdit()
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            TextBox_Url.LostFocus += TextBox_Url_LostFocus;
            TextBox_UrlPrice.LostFocus += TextBox_UrlPrice_LostFocus;
            TextBox_VisitUrl.LostFocus += TextBox_VisitUrl_LostFocus;
            TextBox_MobileVisitUrl.LostFocus += TextBox_MobileVisitUrl_LostFocus;

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.Selected += ComboBox_Pause_Selected;
            // The timer is given LoadDate as its callback, so every task queued by LoadData is
            // processed there.
            _CommandTimer = new LIFOTaskTimer(LoadDate);

            _Inited = true;
        }
        private void ComboBox_Pause_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                string value = ComboBox_Pause.GetSelectedKey();
                // _Item is only set for a single selection, so with several keys the comparison is
                // skipped and the chosen value is always applied to all of them.
                if (_Item != null)
                {
                    // The stored pause is an int, so it is turned into the same string form as the
                    // combo-box key before comparing; choosing the current value again does
                    // nothing.
                    if (value == ((int)_Item.Value[IndustryUrlEditor.Pause]).ToString())
                    {
                        return;
                    }
                }
                Edit(IndustryUrlEditor.Pause, value);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("IndustryUrlEdit.ComboBox_PauseSelected", e);
            }
        }

        /// <summary>
        /// Same flow as ComboBox_Pause_Selected, but compares the key with the stored pause value
        /// cast to string.
        /// </summary>
        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                string value = ComboBox_Pause.GetSelectedKey();
                if (_Item != null)
                {
                    if (value == (string)_Item.Value[IndustryUrlEditor.Pause])
                    {
                        return;
                    }
                }
                Edit(IndustryUrlEditor.Pause, value);
            }
            catch (Exception exc)
            {
                LogHelper.Log.Error("IndustryUrlEdit.ComboBox_PauseSelected", exc);
            }
        }


        private void TextBox_MobileVisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                string value = TextBox_MobileVisitUrl.Text;
                if (_Item != null)
                {
                    // Leaving the box with the text unchanged from the loaded record does not send
                    // an update.
                    if (value.Equals((string)_Item.Value[IndustryUrlEditor.MobileTarGetUrl]))
                    {
                        return;
                    }
                }
                Edit(IndustryUrlEditor.MobileTarGetUrl, value);
            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.TextBox_MobileVisitUrl_LostFocus", e0);
            }
        }

        private void TextBox_VisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                string value = TextBox_VisitUrl.Text;
                if (_Item != null)
                {
                    if (value.Equals((string)_Item.Value[IndustryUrlEditor.IndustryTarGetUrl]))
                    {
                        return;
                    }
                }
                Edit(IndustryUrlEditor.IndustryTarGetUrl, value);
            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.TextBox_VisitUrl_LostFocus", e0);
            }
        }

        private void TextBox_UrlPrice_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                string value = TextBox_UrlPrice.Text;
                if (_Item != null)
                {
                    // The stored price is formatted with two decimals to match how ReloadComponent
                    // shows it, e.g. 1.5 becomes "1.50"; typing "1.5" therefore counts as a change
                    // and is sent.
                    if (value.Equals(((double)_Item.Value[IndustryUrlEditor.UrlPrice]).ToString("f2")))
                    {
                        return;
                    }
                }
                Edit(IndustryUrlEditor.UrlPrice, value);
            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.TextBox_UrlPrice_LostFocus", e0);
            }
        }

        private void TextBox_Url_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                string value = TextBox_Url.Text;
                if (_Item != null)
                {
                    if (value.Equals((string)_Item.Value[IndustryUrlEditor.Url]))
                    {
                        return;
                    }
                }
                Edit(IndustryUrlEditor.Url, value);
            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.TextBox_Url_LostFocus", e0);
            }
        }
        /// <summary>
        /// 编辑状态管理
        /// </summary>
        /// <returns></returns>
        public bool EditCheck()
        {
            try
            {
                // True only after Init has run, the latest LoadData has been processed and at
                // least one key is selected.
                return _Load && _Inited && Keys != null && Keys.Count > 0;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        private void Edit(Column aColumn, object aValue)
        {
            try
            {
                // Shared lock target for summing the per-account results from the parallel loop
                // below.
                string str_lock = "";
                int _Count = 0;
                // Total number of selected keywords, used as the maximum of the progress report.
                int? _MaxCount = GetSelectedCount?.Invoke();
                string _Title = "正在批量更新";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(_Title, null);
                List<SelectedIndex<long>> _Indexs = null;
                // The update runs inside the progress callback; afterwards _Progress.IsCancel and
                // _Indexs decide whether the grid is refreshed.
                ProgressHelper.Run(_Progress, _Title, "", (CustomProgress Cp) =>
                {
                    Cp.ReportProgress(0, _MaxCount.Value);
                    // Each entry groups the selected keys of one account; a null or empty result
                    // ends the run without updates or refresh.
                    _Indexs = GetSelectedKey?.Invoke();
                    if (_Indexs == null || _Indexs.Count == 0)
                        return;

                    // Accounts are updated in parallel; each call gets the shared _Progress so it
                    // can report and observe cancellation, and returns a count that is added to
                    // _Count.
                    System.Threading.Tasks.Parallel.ForEach(_Indexs, item =>
                    {
                        int iResust = 0;
                        iResust = BIndustryUrl.UpdataEditor(item.accId, item.keys, aColumn, aValue, _Progress);
                        lock (str_lock)
                        {
                            _Count += iResust;
                        }

                    });

                    // A cancelled run returns without marking the progress complete.
                    if (_Progress.IsCancel)
                        return;

                    Cp.Complete();
                }, null, 0);

                // No refresh after cancellation or when nothing was selected; only a completed run
                // reaches RefreshGrid.
                if (_Progress.IsCancel)
                    return;
                if (_Indexs == null || _Indexs.Count == 0)
                    return;
                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("IndustryUrlEdit.Edit", ex);
            }
        }

        /// <summary>行业url_关键词对象,多个为null</summary>
        private DataReaderItem? _Item;
        /// <summary>
        /// Receives the LoadData tasks and runs LoadDate for each.
        /// </summary>
        private LIFOTaskTimer _CommandTimer;
        /// <summary>
        /// 编辑选中对象
        /// </summary>
        /// <param name="obj"></param>
        public void LoadData(List<string> obj)
        {
            // Blocks edits until the queued selection has been loaded.
            _Load = false;
            _CommandTimer.AddTask(new TaskQueueState()
            {
                TaskParam = new object[]
                {
                    obj
                }
            });
        }
        /// <summary>
        /// Timer callback for LoadData: reads the key list from TaskParam[0], rebuilds Keys, and
        /// chooses between clearing the form (no keys), the batch view (several keys) and loading
        /// one record.
        /// </summary>
        private void LoadDate(TaskQueueState aState)
        {
            try
            {
                // A cancelled or empty task leaves the current state untouched, including _Load.
                if (aState == null || aState.TaskCancel || aState.TaskParam == null)
                    return;
                List<string> obj = aState.TaskParam[0] as List<string>;
                if (aState.TaskCancel)
                    return;
                Keys.Clear();
                // With no selection the form is cleared and _Item reset; _Load becomes true, but
                // EditCheck still fails because Keys is empty.
                if (obj == null || obj.Count == 0)
                {
                    lock (_lockDataReaderItem)
                    {
                        ReloadComponent();
                        _Item = null;
                        _Load = true;
                    }
                    return;
                }

                lock (_lockDataReaderItem)
                {
                    Keys.AddRange(obj);
                    if (Keys.Count > 1)
                    {
                        ReloadComponent2();
                    }
                    else
                    {
                        // A single key is expected to have three parts separated by '_', with the
                        // second and third parsed as account and plan id, e.g. "k_12_34" gives
                        // SetValue(12, 34); a key with another number of parts loads nothing and
                        // leaves the controls as they were.
                        string[] strings = obj[0].Split('_');
                        if (strings != null && strings.Length == 3)
                        {
                            SetValue(MyConvert.ToLong(strings[1], 0), MyConvert.ToLong(strings[2], 0));
                        }
                    }
                    // Set even when a single key could not be split into three parts, so edits
                    // then go through without an _Item to compare against.
                    _Load = true;
                }
            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.DoWork", e0);
            }

        }
        /// <summary>
        /// 获取选中对象
        /// </summary>
        void SetValue(long accId, long planId)
        {
            try
            {
                // Loads the one record for the account and plan; a null result clears the form,
                // otherwise its values fill the controls.
                DataReaderItem? item = BIndustryUrl.GetSelectedItem(accId, planId);
                _Item = item;
                if (item == null)
                {
                    ReloadComponent();
                }
                else
                {
                    ReloadComponent(item.Value);
                }
            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.GetValue", e0);
            }
        }
        /// <summary>
        /// 清空编辑内容
        /// </summary>
        void ReloadComponent()
        {
            try
            {
                RefreshDetails(null);
                // Resets the four text boxes, their hints and the pause choice, and re-enables the
                // pause box and the URL box that the single-record view may have disabled.
                InvokeHelper.Invoke(delegate
                {
                    TextBox_Url.Text = "";
                    TextBox_VisitUrl.Text = "";
                    TextBox_UrlPrice.Text = "";
                    TextBox_MobileVisitUrl.Text = "";

                    TextBox_Url.Watermark = "";
                    TextBox_UrlPrice.Watermark = "";
                    TextBox_VisitUrl.Watermark = "";
                    TextBox_MobileVisitUrl.Watermark = "";

                    ComboBox_Pause.SelectedItem = null;
                    ComboBox_Pause.IsEnabled = true;
                    TextBox_Url.IsEnabled = true;
                });
            }
            catch (Exception e0)
            {
                LogHelper.Log.Error(e0);
            }
        }
        /// <summary>
        /// 刷新选中对象
        /// </summary>
        /// <param name="_EditOperationModel">选中对象</param>
        void ReloadComponent(DataReaderItem _EditOperationModel)
        {
            try
            {
                // Starts from a cleared form so no value, hint or error from the previous
                // selection remains.
                ReloadComponent();
                RefreshDetails(_EditOperationModel);
                InvokeHelper.Invoke(delegate
                {
                    TextBox_VisitUrl.Watermark = "";
                    TextBox_UrlPrice.Watermark = "";
                    TextBox_MobileVisitUrl.Watermark = "";
                    TextBox_UrlPrice.Watermark = "";
                    // When Tag is 1 the URL box is editable and the pause box is locked; for any
                    // other Tag the URL box is locked and the pause box is editable.
                    if (((int)_EditOperationModel[IndustryUrlEditor.Tag] != 1))
                        TextBox_Url.IsEnabled = false;
                    else
                        TextBox_Url.IsEnabled = true;

                    TextBox_Url.Text = (string)_EditOperationModel[IndustryUrlEditor.Url];
                    TextBox_VisitUrl.Text = (string)_EditOperationModel[IndustryUrlEditor.IndustryTarGetUrl];
                    TextBox_MobileVisitUrl.Text = (string)_EditOperationModel[IndustryUrlEditor.MobileTarGetUrl];
                    double Price = (double)_EditOperationModel[IndustryUrlEditor.UrlPrice];
                    // Shown with two decimals, the same format the price handler compares against.
                    TextBox_UrlPrice.Text = Price.ToString("f2");


                    int iPauseType = (int)_EditOperationModel[IndustryUrlEditor.Pause];

                    if ((int)_EditOperationModel[IndustryUrlEditor.Tag] == 1)
                        ComboBox_Pause.IsEnabled = false;
                    else
                        ComboBox_Pause.IsEnabled = true;

                    // Selects the combo-box entry whose key is the stored pause number in string
                    // form.
                    ComboBox_Pause.SetSelectedByKey(new string[1] { iPauseType.ToString() });
                });

            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.ReloadComponent", e0);
            }
        }
        /// <summary>
        /// 刷新详情
        /// </summary>
        /// <param name="_EditOperationModel"></param>
        void RefreshDetails(DataReaderItem? _EditOperationModel)
        {
            try
            {
                // Null clears the error list shown in Record_Error.
                if (_EditOperationModel == null)
                {
                    InvokeHelper.Invoke(delegate
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }
                DataReaderItem item = _EditOperationModel.Value;

                List<string> errors = new List<string>();
                // A non-zero RepeatTag is looked up as a Baidu error code and added as one
                // message.
                if ((int)item[IndustryUrlEditor.RepeatTag] != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(EPlatform.Baidu, (long)item[IndustryUrlEditor.RepeatTag], ""));
                }
                // LocalStatus holds a JSON list of status entries; each entry's ErrorCode adds one
                // message, and a list that is null or empty adds none.
                List<LocalStatusModel> lsm = MyJson.Deserialize<List<LocalStatusModel>>((string)item[IndustryUrlEditor.LocalStatus]);
                if (lsm?.Count > 0)
                {
                    foreach (var status in lsm)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.Baidu, status.ErrorCode, ""));
                    }
                }

                InvokeHelper.Invoke(delegate
                {
                    Record_Error.ErrorSource = errors;
                });

            }
            catch (Exception e0)
            {
                LogHelper.Log.Error("IndustryUrlEdit.RefreshDetails", e0);
            }
        }
        /// <summary>
        /// 批量选择
        /// </summary>
        void ReloadComponent2()
        {
            try
            {
                // No single record is loaded in the batch view, so the change handlers cannot
                // compare and send whatever is in a box when it loses focus.
                _Item = null;
                ReloadComponent();
                RefreshDetails(null);
                InvokeHelper.Invoke(delegate
                {
                    TextBox_Url.Text = "";
                    TextBox_VisitUrl.Text = "";
                    TextBox_UrlPrice.Text = "";
                    TextBox_MobileVisitUrl.Text = "";

                    // The hint explains to the user why the boxes stay blank while several
                    // keywords are selected.
                    TextBox_Url.Watermark = Watermark;
                    TextBox_UrlPrice.Watermark = Watermark;
                    TextBox_VisitUrl.Watermark = Watermark;
                    TextBox_MobileVisitUrl.Watermark = Watermark;
                    TextBox_UrlPrice.Watermark = Watermark;

                    ComboBox_Pause.SelectedItem = null;
                });

            }
            catch (Exception e0)
            {
                LogHelper.Log.Error(e0);
            }
        }
    }
}
