/*
 * A WPF search box that turns typing into a delayed search. Each text change restarts a one-shot
 * DispatcherTimer, unless an IME composition is in progress or the text is being set from code.
 * When the timer fires, the trimmed text goes to the SearchEvent callback on the thread pool, the
 * drop-down popup is shown or hidden, and the text is added to a most-recent-first history. The
 * history is kept in a list plus a dictionary used as a set, and is saved to the config store
 * under the Unique key. Several dependency properties are copied into plain private fields so that
 * the thread-pool work can read them without touching the dependency property system.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Logging;

namespace Prilarix.Control
{
    public class JwTextBoxSearch : TextBox
    {
        // 依赖属性定义

        public static readonly DependencyProperty UniqueProperty = DependencyProperty.Register(nameof(Unique),
            typeof(string), typeof(JwTextBoxSearch), new PropertyMetadata(string.Empty, UniquePropertyChanged));

        /// <summary>
        /// Copies the new value into _Unique. AddSearchRecord runs on the thread pool, and calling
        /// GetValue there would fail the WPF dispatcher access check.
        /// </summary>
        private static void UniquePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwTextBoxSearch ctrl)
            {
                ctrl._Unique = (string)e.NewValue;
            }
        }

        public string Unique
        {
            get => (string)GetValue(UniqueProperty);
            set { _Unique = value; SetValue(UniqueProperty, value); }
        }

        /// <summary>
        /// Key under which the search history is read and written in the config store. Both the
        /// Unique setter and the change callback keep it in step with the dependency property.
        /// </summary>
        private string _Unique { get; set; } = string.Empty;



        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(nameof(Watermark),
            typeof(string), typeof(JwTextBoxSearch), new PropertyMetadata(null));


        public string Watermark
        {
            get => (string)GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }



        public static readonly DependencyProperty ShowSearchPanelProperty =
            DependencyProperty.Register(nameof(ShowSearchPanel),
            typeof(bool), typeof(JwTextBoxSearch), new PropertyMetadata(false, ShowSearchPanelPropertyChanged));

        /// <summary>
        /// Keeps _ShowSearchPanel in step with the dependency property. UpdatbrilaViaPanel itself
        /// reads ShowSearchPanel inside its dispatcher callback.
        /// </summary>
        private static void ShowSearchPanelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwTextBoxSearch ctrl)
            {
                ctrl._ShowSearchPanel = (bool)e.NewValue;
            }
        }

        public bool ShowSearchPanel
        {
            get => (bool)GetValue(ShowSearchPanelProperty);
            set { _ShowSearchPanel = value; SetValue(ShowSearchPanelProperty, value); }
        }

        private bool _ShowSearchPanel { get; set; } = true;





        public static readonly DependencyProperty SearchPanelControlProperty =
            DependencyProperty.Register(nameof(SearchPanelControl), typeof(FrameworkElement), typeof(JwTextBoxSearch));

        public FrameworkElement SearchPanelControl
        {
            get => (FrameworkElement)GetValue(SearchPanelControlProperty);
            set => SetValue(SearchPanelControlProperty, value);
        }



        public static readonly DependencyProperty ShowSearchRecordProperty =
            DependencyProperty.Register(nameof(ShowSearchRecord),
            typeof(bool), typeof(JwTextBoxSearch), new PropertyMetadata(true, ShowSearchRecordPropertyChanged));

        /// <summary>
        /// Copies the new value into _ShowSearchRecord, which gates AddSearchRecord,
        /// RemovbrilaViaRecord and ClearSearchRecords, including when they run off the UI thread.
        /// </summary>
        private static void ShowSearchRecordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwTextBoxSearch ctrl)
            {
                ctrl._ShowSearchRecord = (bool)e.NewValue;
            }
        }

        public bool ShowSearchRecord
        {
            get => (bool)GetValue(ShowSearchRecordProperty);
            set { _ShowSearchRecord = value; SetValue(ShowSearchRecordProperty, value); }
        }

        private bool _ShowSearchRecord { get; set; } = true;




        public static readonly DependencyProperty ShowSearchLogoProperty =
            DependencyProperty.Register(nameof(ShowSearchLogo),
            typeof(bool), typeof(JwTextBoxSearch), new PropertyMetadata(true));

        public bool ShowSearchLogo
        {
            get => (bool)GetValue(ShowSearchLogoProperty);
            set => SetValue(ShowSearchLogoProperty, value);
        }






        public static readonly DependencyProperty SearchDelayProperty = DependencyProperty.Register(nameof(SearchDelay),
            typeof(int), typeof(JwTextBoxSearch), new PropertyMetadata(200, SearchDelayPropertyChanged));

        private static void SearchDelayPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwTextBoxSearch ctrl && ctrl._Timer != null)
            {
                ctrl._Timer.Interval = new TimeSpan(0, 0, 0, 0, ctrl.SearchDelay);
            }
        }

        /// <summary>
        /// 设置或获取搜索触发的延迟时间（以毫秒为单位）。
        /// </summary>
        public int SearchDelay
        {
            get => (int)GetValue(SearchDelayProperty);
            set
            {
                SetValue(SearchDelayProperty, value);
                if (_Timer != null)
                {
                    // The interval is set here as well as in the callback, which gives the same
                    // result. The value is in milliseconds, so the default 200 becomes a 0.2 s
                    // debounce.
                    _Timer.Interval = new TimeSpan(0, 0, 0, 0, SearchDelay);
                }
            }
        }




        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius),
            typeof(JwTextBoxSearch), new PropertyMetadata(ValueBoxes.CornerRadius0));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }



        public static readonly DependencyProperty RecordMaxCountProperty = DependencyProperty.Register(
            nameof(RecordMaxCount), typeof(int), typeof(JwTextBoxSearch),
            new PropertyMetadata(ValueBoxes.Int50, RecordMaxCountPropertyChanged));

        /// <summary>
        /// Mirrors the limit into _RecordMaxCount. It is used both when loading saved records and
        /// when trimming the list in AddSearchRecord.
        /// </summary>
        private static void RecordMaxCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwTextBoxSearch ctrl)
            {
                ctrl._RecordMaxCount = (int)e.NewValue;
            }
        }

        /// <summary>
        /// 设置或获取搜索记录的最大保存数量。
        /// </summary>
        public int RecordMaxCount
        {
            get => (int)GetValue(RecordMaxCountProperty);
            set { _RecordMaxCount = value; SetValue(RecordMaxCountProperty, value); }
        }

        private int _RecordMaxCount { get; set; } = 50;






        public static readonly DependencyProperty ShowBoderProperty =
            DependencyProperty.Register(nameof(ShowBoder), typeof(bool),
            typeof(JwTextBoxSearch), new PropertyMetadata(ValueBoxes.True));

        public bool ShowBoder
        {
            get => (bool)GetValue(ShowBoderProperty);
            set => SetValue(ShowBoderProperty, value);
        }






        /// <summary>
        /// The default is taken from the primary screen once, when the property is registered. For
        /// example, a 1080-pixel-high screen gives 1080 / 3 = 360.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty =
            DependencyProperty.Register(nameof(MaxDropDownHeight), typeof(double),
            typeof(JwTextBoxSearch), new PropertyMetadata(SystemParameters.PrimaryScreenHeight / 3));

        public double MaxDropDownHeight
        {
            get => (double)GetValue(MaxDropDownHeightProperty);
            set => SetValue(MaxDropDownHeightProperty, value);
        }

        private Popup _Popup { get; set; }

        private Button BtnClear { get; set; }

        /// <summary>
        /// Receives the trimmed search text. It is invoked from Task.Run, so handlers run on a
        /// thread-pool thread and must marshal any UI work themselves.
        /// </summary>
        public Action<string> SearchEvent { get; set; }

        private DispatcherTimer _Timer;

        /// <summary>
        /// True while an IME composition is open. It suppresses the timer restart in TextChanged,
        /// so intermediate composition text is not searched.
        /// </summary>
        private bool _IsChinese;

        /// <summary>
        /// Set while code assigns Text, so that the resulting TextChanged does not start a second,
        /// timer-driven search.
        /// </summary>
        private bool _IsClear;

        private List<string> _Record = new List<string>();

        /// <summary>
        /// Holds the same strings as _Record and is used only as a set for fast duplicate checks;
        /// the int values are always 0. It is also the lock object for all history changes.
        /// </summary>
        private Dictionary<string, int> _RecordDict = new Dictionary<string, int>();




        /// <summary>
        /// Makes the theme style for this type apply, which supplies the template parts named
        /// Button_Clear and PopupSearch.
        /// </summary>
        static JwTextBoxSearch()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBoxSearch), new FrameworkPropertyMetadata(typeof(JwTextBoxSearch)));
        }

        /// <summary>
        /// 当模板已被应用时调用，初始化搜索框控件并添加事件处理程序。
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (this.BtnClear != null)
            {
                // Detaches the Click handler from the old template's clear button before the new
                // template part is fetched.
                this.BtnClear.Click -= new RoutedEventHandler(Button_Clear_Click);
                BtnClear = null;
            }
            // The cast fails if the part exists but is not a Button. If the template has no such
            // part, BtnClear stays null and no Click handler is attached.
            this.BtnClear = (Button)this.GetTemplateChild("Button_Clear");

            _Popup = (Popup)this.GetTemplateChild("PopupSearch");

            if (this.BtnClear != null)
            {
                this.BtnClear.Click += new RoutedEventHandler(Button_Clear_Click);
            }

            // PreviewTextInput fires when text is committed and before it is inserted. The flag is
            // therefore already false when the resulting TextChanged runs, so committed IME text
            // does start a search.
            TextCompositionManager.AddPreviewTextInputHandler(this, TextCompositionHandler);
            // A composition start marks IME input as in progress. The update handler clears the
            // flag again when the composition text becomes empty, as when the user cancels it.
            TextCompositionManager.AddPreviewTextInputStartHandler(this, (s, e) => { _IsChinese = true; });
            TextCompositionManager.AddPreviewTextInputUpdateHandler(this, (s, e) =>
            {
                try
                {
                    if (e.TextComposition.CompositionText.Length == 0)
                        _IsChinese = false;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("JwTextBoxSearch PreviewTextInputUpdate", ex);
                }
            });

            _Timer = new DispatcherTimer();
            _Timer.Interval = new TimeSpan(0, 0, 0, 0, SearchDelay);
            _Timer.Tick += new EventHandler((object obj, EventArgs args) =>
            {
                try
                {
                    // Text and IsFocused are read here on the UI thread because the Task.Run body
                    // below cannot read them.
                    var _SeatchText = this.Text.Trim();
                    var _IsFocused = this.IsFocused;

                    UpdatbrilaViaPanel(_SeatchText);

                    // Fire-and-forget. The search and the history update run off the UI thread,
                    // and the tick handler does not wait for them.
                    _ = Task.Run(() =>
                    {
                        SearchEvent?.Invoke(_SeatchText);
                        AddSearchRecord(_SeatchText);

                        // 在UI线程上设置焦点
                        InvokeHelper.InvokeOnCheck(this, () =>
                        {
                            if (_IsFocused)
                            {
                                this.Focus();
                            }
                        });
                    });

                    // Stopping makes the timer one-shot. Typing "a" then "b" within 150 ms with a
                    // 200 ms delay restarts the timer twice, and one tick searches "ab" 200 ms
                    // after the last keystroke.
                    _Timer.Stop();
                }
                catch (Exception e)
                {
                    LogRegistry.Control.Error(e);
                }
            });

            this.TextChanged += new TextChangedEventHandler(delegate (object sender, TextChangedEventArgs e)
            {
                try
                {
                    if (_IsClear)
                        return;

                    if (_IsChinese)
                        return;

                    // Stop followed by Start resets the countdown, so the search waits for a pause
                    // in typing rather than firing on a fixed cycle.
                    if (_Timer.IsEnabled)
                    {
                        _Timer.Stop();
                    }
                    _Timer.Start();
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(ex);
                }
            });




            // Loads saved history only when records are enabled. Empty entries are skipped, and
            // loading stops adding once _RecordMaxCount entries are kept, keeping the stored
            // order.
            _Record = new List<string>();

            if (ShowSearchRecord)
            {
                var records = ConfigStorage.ConfigFileStore.ReadStringList(_Unique, null);
                if (records != null && records.Count > 0)
                {
                    foreach (var item in records)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            if (_Record.Count < _RecordMaxCount)
                            {
                                _Record.Add(item);
                                _RecordDict[item] = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清除按钮的点击事件处理程序，清除搜索框中的文本。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Button_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 清空操作
                SetSearchWordAsync(string.Empty);

            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTextBoxSearch Button_Clear_Click", ex);
            }
        }

        private void UpdatbrilaViaPanel(string aText)
        {
            try
            {
                InvokeHelper.BeginInvokeOnCheck(this, () =>
                {
                    // Runs on the dispatcher. Empty text or a disabled panel closes the popup;
                    // non-empty text with the panel enabled opens it. The IsOpen checks avoid
                    // setting a value that already holds.
                    if (string.IsNullOrEmpty(aText) || !ShowSearchPanel)
                    {
                        if (_Popup != null && _Popup.IsOpen)
                        {
                            _Popup.IsOpen = false;
                        }
                    }
                    else if (ShowSearchPanel && _Popup != null && !_Popup.IsOpen)
                    {
                        _Popup.IsOpen = true;
                    }
                }, "");
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTextBoxSearch UpdatbrilaViaPanel", ex);
            }
        }

        private void TextCompositionHandler(object sender, TextCompositionEventArgs e)
        {
            _IsChinese = false;
        }

        /// <summary>
        /// Sets the box to a given word and searches at once, bypassing the debounce. Unlike the
        /// timer path, it does not add the word to the history. The clear button calls this with an
        /// empty string, which closes the popup and sends "" to SearchEvent.
        /// </summary>
        internal async void SetSearchWordAsync(string aWord)
        {
            try
            {
                if (_Timer.IsEnabled)
                {
                    _Timer.Stop();
                }
                // With the flag set, the Text assignment below does not restart the timer. The
                // flag stays set until SearchEvent returns, so typing during that wait starts no
                // timed search.
                _IsClear = true;

                this.Text = aWord.Trim();
                var _Text = aWord.Trim();
                UpdatbrilaViaPanel(_Text);


                // 等待任务完成
                await Task.Run(() => SearchEvent?.Invoke(_Text)).ConfigureAwait(false);

                // After ConfigureAwait(false), this line runs on a thread-pool thread, not on the
                // UI thread.
                _IsClear = false;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTextBoxSearch ClearAsync", ex);
            }
        }


        /// <summary>
        /// Empties the box without calling SearchEvent, without updating the popup and without
        /// touching the history. The flag is set only around the assignment, so the TextChanged it
        /// raises synchronously is ignored.
        /// </summary>
        internal void ClearSearchText()
        {
            try
            {
                if (_Timer.IsEnabled)
                {
                    _Timer.Stop();
                }

                _IsClear = true;
                this.Text = string.Empty;
                _IsClear = false;
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("HomePage JwTextSearchControl ClearText", e);
            }
        }

        /// <summary>
        /// 保存搜索记录到配置文件。
        /// </summary>
        /// <param name="text">搜索文本</param>
        internal void AddSearchRecord(string text)
        {
            try
            {
                if (!_ShowSearchRecord)
                    return;

                if (string.IsNullOrEmpty(text))
                    return;

                // Overlapping searches (thread pool) and the remove and clear below (UI thread)
                // share the history, so it is changed and saved under one lock.
                lock (_RecordDict)
                {
                    // A repeated search is ignored; an existing entry is not moved to the front.
                    if (_RecordDict.ContainsKey(text)) return; // 已经存在

                    _Record.Insert(0, text);
                    _RecordDict[text] = 0; // 添加到字典

                    // Drops the oldest entries past the limit and rebuilds the set from what
                    // remains. With a limit of 50 and 50 stored, inserting one gives 51, and
                    // RemoveRange(50, 1) removes the last (oldest) one.
                    if (_Record.Count > _RecordMaxCount)
                    {
                        _Record.RemoveRange(_RecordMaxCount, _Record.Count - _RecordMaxCount);
                        _RecordDict.Clear();
                        foreach (var item in _Record)
                        {
                            _RecordDict[item] = 0;
                        }
                    }

                    // Writes the whole list, newest first, which is the order OnApplyTemplate
                    // reads back.
                    ConfigStorage.ConfigFileStore.WriteStringList(_Unique, _Record);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTextBoxSearch SavbrilaViaRecord", ex);
            }
        }

        /// <summary>
        /// 从配置文件中清除指定的搜索记录。
        /// </summary>
        /// <param name="text">搜索文本</param>
        internal void RemovbrilaViaRecord(string text)
        {
            try
            {
                if (!_ShowSearchRecord)
                    return;

                lock (_RecordDict)
                {
                    // Text not in the history is a no-op and causes no write. Otherwise the entry
                    // is removed from both the list and the set, and the shortened list is saved.
                    if (_RecordDict.ContainsKey(text))
                    {
                        _Record.Remove(text);
                        _RecordDict.Remove(text);
                        ConfigStorage.ConfigFileStore.WriteStringList(_Unique, _Record);
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTextBoxSearch ClearSearchRecord", ex);
            }
        }

        /// <summary>
        /// 清除所有搜索记录。
        /// </summary>
        internal void ClearSearchRecords()
        {
            try
            {
                if (!_ShowSearchRecord)
                    return;

                lock (_RecordDict)
                {
                    // Both collections are emptied together, and the empty list is saved so the
                    // history stays empty after the next load.
                    _Record.Clear();
                    _RecordDict.Clear();
                    ConfigStorage.ConfigFileStore.WriteStringList(_Unique, _Record);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTextBoxSearch ClearSearchRecord", ex);
            }
        }
    }
}
