/*
 * Edits the targeting settings of one or more selected ad plans inside a WPF user control. The
 * host wires the public delegates: GetIndex supplies the selected account and key pairs, EditCheck
 * decides whether combo changes may be sent, and EditorMethod receives each column and the new
 * value the user commits. The host calls SetControlSource for a single row or SetControlMuilty for
 * several; both set mSelectedCount and fill the captions, enabled states and combo selections.
 * When exactly one plan is selected, click handlers prefill their popup editor from a reader that
 * loads the first selected plan through BPlan.GetPlan and deserializes its Targetings JSON.
 * Buttons open modal editors through ShellWindow.PopupShowDialog, and combo handlers forward a
 * changed key unless it equals the single-row baseline kept in mSameTgettingModel.
 */
using System;
using System.Collections.Generic;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using Logger = Prilarix.HuiChuan.Client.Controls.IdeaInterestLogger;
using jwMsgBox = Prilarix.Control.JwMessageBox;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// PlanEditTargeting.xaml 的交互逻辑
    /// </summary>
    public partial class PlanEditTargeting : UserControl
    {
        /// <summary>
        /// Gate for combo edits: every combo handler returns without sending anything when this
        /// delegate is null or returns false.
        /// </summary>
        public Func<bool> EditCheck;
        public Func<SqlColumn, object, bool> SingleSame;
        /// <summary>
        /// Receives every committed edit as a column descriptor plus new value. All handlers call
        /// it null-conditionally, so with no delegate wired the user's edits are dropped without
        /// any message.
        /// </summary>
        public Action<Data.V3.Column, object> EditorMethod;
        public Func<SqlColumn, object> GetSingleValue;
        /// <summary>
        /// Returns the current selection as entries holding an account id and a key list. Every
        /// reader here uses only the first entry and its first key, so prefilled values always come
        /// from a single plan.
        /// </summary>
        public Func<List<QuaveNor.Model.SelectedIndex<long>>> GetIndex;
        public Func<GetExSelectedModel> GetExSelectedModelEvent;
        /// <summary>
        /// Set to 1 by SetControlSource and to the caller's count by SetControlMuilty; click
        /// handlers test it to decide whether to prefill an editor with the stored plan's values.
        /// It starts at 0 until one of those two is called.
        /// </summary>
        public int mSelectedCount;
        /// <summary>
        /// Guards OnLoaded so the event handlers are subscribed only once; WPF can raise Loaded
        /// again when the control re-enters the visual tree, and subscribing twice would open each
        /// popup twice per click.
        /// </summary>
        private bool mInitialized;
        readonly string oldMultiValue;
        /// <summary>
        /// Caption put on buttons in multi-selection mode in place of a set or not-set state.
        /// </summary>
        readonly string multiValue;
        /// <summary>
        /// Compared with the serialized regionKeyword array in SetControlSource; when they match,
        /// the region keyword button shows as not set.
        /// </summary>
        readonly string ADOPT_RATIO;
        /// <summary>
        /// Targeting of the single selected plan, used as a baseline so combo handlers skip sending
        /// a value equal to the current one. SetControlSource and SetControlMuilty both reset it to
        /// null first, so after a multi-selection load every combo change is sent.
        /// </summary>
        QuaveNor.BelnoDex.Campaign.Targeting mSameTgettingModel;
        public PlanEditTargeting()
        {
            ADOPT_RATIO = "ADOPT_RATIO";
            oldMultiValue = "混合值";
            multiValue = "多选";
            // InitializeComponent creates the named XAML elements; no handler is attached yet,
            // that happens in OnLoaded once the control is shown.
            InitializeComponent();
            this.Loaded += OnLoaded;
        }
        /// 初始化后调用
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // 第2次不执行
            if (mInitialized)
            {
                return;
            }
            // 第1次执行
            InitControlAttributes();
            // Set only after InitControlAttributes returns. That method catches its own
            // exceptions, so a failure part way still marks the control initialized and the
            // remaining subscriptions are not retried on a later Loaded.
            mInitialized = true;
        }
        /// <summary>
        /// 初始化属性
        /// </summary>
        private void InitControlAttributes()
        {
            try
            {

                // Buttons each open a modal editor; the two radio buttons switch between custom
                // targeting and a targeting package.
                JwButton_NegativeWords.Click += BtnNegativeWords_Click;
                JwButton_KeywordRegion.Click += BtnKeywordRegion_Click;
                JwButton_Ratio.Click += BtnProportion_Click;
                JwButton_Age.Click += JwButton_Age_Click;
                // The radio buttons hook Checked rather than Click, so setting IsChecked from
                // code, as SetControlSource, SetControlMuilty, GroupControl and ClearControl do,
                // also runs these handlers once subscribed.
                JwRadioButton_CustomTargeting.Checked += JwRadioButton_CustomTargeting_Click;
                JwRadioButton_TargetingPackage.Checked += JwRadioButton_TargetingPackage_Click;

                JwButton_CustomAudiences.Click += JwButton_CustomAudiences_Click;
                JwButton_Interest.Click += JwButton_Interest_Click;
                JwButton_InterestKeyword.Click += JwButton_InterestKeyword_Click;
                JwButton_Site.Click += JwButton_Site_Click;
                JwButton_App.Click += JwButton_App_Click;
                JwButton_Region.Click += JwButton_Region_Click;
                JwButton_SelectPackage.Click += JwButton_SelectPackage_Click;
                JwButton_Uminterset.Click += JwButton_Uminterset_Click;
                // Each combo is filled before its Selected handler is attached, so loading the
                // items runs no edit handler.
                ComboBox_Platform.SetDataSource(CommonDataSource.GetHuiChuanAdPlatformDataSource());
                ComboBox_Platform.Selected += ComboBox_Platform_SelectionChanged;
                ComboBox_Gender.SetDataSource(CommonDataSource.GetGenderDataSource());
                ComboBox_Gender.Selected += ComboBox_Gender_SelectionChanged;
                ComboBox_NetWork.SetDataSource(CommonDataSource.GetNetWorkDataSource());
                ComboBox_NetWork.Selected += ComboBox_NetWork_SelectionChanged;
                // FeedPlatform uses the same item source as Platform but writes a different
                // column: Platform here, PlatformKeyword for ComboBox_Platform.
                ComboBox_FeedPlatform.SetDataSource(CommonDataSource.GetHuiChuanAdPlatformDataSource());
                ComboBox_FeedPlatform.Selected += ComboBox_FeedPlatform_SelectionChanged;
                ComboBox_AutoTargeting.SetDataSource(CommonDataSource.GetAutoTargetingDataSource());
                ComboBox_AutoTargeting.Selected += ComboBox_AutoTargeting_SelectionChanged;
                ComboBox_ConverFilter.SetDataSource(CommonDataSource.GetConverFilterDataSource());
                ComboBox_ConverFilter.Selected += ComboBox_ConverFilter_SelectionChanged;
            }
            catch (Exception ex)
            {
                Logger.WriteError($"{nameof(InitControlAttributes)} 初始化属性", ex);
            }
        }

        //修改推广标签
        private void JwButton_Uminterset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The returned selection is not kept; UmInterset calls GetIndex again on its own.
                GetIndex?.Invoke();
                var module = new UmInterest();
                module.Width = 500;
                module.MaxHeight = 700;
                // Only a single selection is prefilled; with several plans the editor opens empty
                // and its result is sent through EditorMethod the same way.
                if (mSelectedCount == 1)
                {
                    module.SetValue(UmInterset());
                }
                // Only a true result from the dialog leads to an edit; any other result sends
                // nothing.
                if (ShellWindow.PopupShowDialog("修改推广标签", module, Window.GetWindow(this)))
                {
                    // A confirmed dialog with null data is reported as a failure and nothing is
                    // sent, whereas the URL, keyword and app editors turn null data into an empty
                    // value that is sent.
                    if (module.Result.Data == null)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    EditorMethod?.Invoke(MaterialTargeting.UmInterest, module.Result.Data);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("修改推广标签", ex);
            }
        }

        //修改单个年龄
        private void JwButton_Age_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                var indexs = GetIndex?.Invoke();

                var module = new AgeEditorModule();
                module.MaxHeight = 700;

                if (mSelectedCount == 1)
                {
                    // TargetingAge is given a fresh selection and returns null when the selection,
                    // plan or targeting is missing, in which case the editor receives null.
                    module.SetValue(TargetingAge(GetIndex?.Invoke()));
                }
                if (ShellWindow.PopupShowDialog("修改年龄", module, Window.GetWindow(this)))
                {
                    if (module.Result.Data == null)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    // The ages are sent as a string of ten flag characters, where position i is
                    // '1' if age index i was chosen. "-1" alone means no age limit. The loop covers
                    // indices 0–9. For example, choosing {1,3}
                    // gives "0101000000".
                    string targetAges = "0000000000";
                    if (module.Result.Data.Contains(-1))
                    {
                        targetAges = "-1";
                    }
                    else
                    {
                        // For each index the loop checks membership in the editor's result; a
                        // chosen value outside the string's positions never matches and is
                        // dropped.
                        for (int i = 0; i < targetAges.Length; i++)
                        {
                            if (module.Result.Data.Contains(i))
                            {
                                // Remove then Insert replaces exactly one character, so the string
                                // stays ten characters long; strings are immutable, hence the
                                // reassignment each time.
                                targetAges = targetAges.Remove(i, 1);
                                targetAges = targetAges.Insert(i, "1");
                            }
                        }
                    }

                    // The whole flag string, or "-1", is sent as the new age value.
                    EditorMethod?.Invoke(MaterialTargeting.Age, targetAges);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("修改年龄", ex);
            }
        }

        private void ComboBox_ConverFilter_SelectionChanged(JwComboBoxItem item)
        {
            try
            {
                // A null EditCheck counts the same as a false result: the selection change is not
                // sent.
                if (EditCheck == null || EditCheck?.Invoke() == false) { return; }
                // Only a selection made while the pointer is over this combo is sent, so
                // selections set from code, such as SetSelectedByKey during a load, are not
                // forwarded as user edits.
                if (!ComboBox_ConverFilter.IsMouseOver) { return; }
                object value = ComboBox_ConverFilter.GetSelectedKey();
                // A null key means nothing is selected, for example after SetSelectedByKey(null)
                // in ClearControl.
                if (value == null) { return; }
                // Both sides go through MyConvert.ToInt, so the key "1" and a stored 1 compare
                // equal; in single mode re-choosing the current filter, say 1 when convertFilter
                // is 1, sends nothing.
                if (mSameTgettingModel != null && MyConvert.ToInt(mSameTgettingModel.convertFilter) == MyConvert.ToInt(value))
                { return; }
                EditorMethod?.Invoke(MaterialTargeting.ConvertFilter, value);
            }
            catch (Exception ex)
            {
                Logger.WriteError("修改推广标签", ex);
            }
        }

        private void ComboBox_AutoTargeting_SelectionChanged(JwComboBoxItem item)
        {
            try
            {
                if (EditCheck == null || EditCheck?.Invoke() == false) { return; }
                if (!ComboBox_AutoTargeting.IsMouseOver) { return; }
                object value = ComboBox_AutoTargeting.GetSelectedKey();
                if (value == null) { return; }
                // Same numeric comparison as for the conversion filter, against the stored
                // autoTargeting value.
                if (mSameTgettingModel != null && MyConvert.ToInt(mSameTgettingModel.autoTargeting) == MyConvert.ToInt(value))
                { return; }
                // Sent under the AutoTargeting column with the combo key as value.
                EditorMethod?.Invoke(MaterialTargeting.AutoTargeting, value);
            }
            catch (Exception ex)
            {
                Logger.WriteError("修改启用扩量", ex);
            }
        }

        private void ComboBox_FeedPlatform_SelectionChanged(JwComboBoxItem item)
        {
            try
            {
                if (EditCheck == null || EditCheck?.Invoke() == false) { return; }
                if (!ComboBox_FeedPlatform.IsMouseOver) { return; }
                object value = ComboBox_FeedPlatform.GetSelectedKey();
                if (value == null) { return; }
                // Platform, network, gender and platform keyword compare as strings: the key's
                // ToString must match the stored text exactly for the change to be skipped.
                if (mSameTgettingModel != null && value.ToString().Equals(mSameTgettingModel.platform))
                { return; }
                EditorMethod?.Invoke(MaterialTargeting.Platform, value);
            }
            catch (Exception ex)
            {
                Logger.WriteError("修改发送平台", ex);
            }
        }

        private void ComboBox_NetWork_SelectionChanged(JwComboBoxItem item)
        {
            try
            {
                if (EditCheck == null || EditCheck?.Invoke() == false) { return; }
                if (!ComboBox_NetWork.IsMouseOver) { return; }
                object value = ComboBox_NetWork.GetSelectedKey();
                if (value == null) { return; }
                // Skipped when the chosen network key equals the stored networkEnv text of the
                // single selected plan.
                if (mSameTgettingModel != null && value.ToString().Equals(mSameTgettingModel.networkEnv))
                { return; }
                EditorMethod?.Invoke(MaterialTargeting.NetworkEnv, value);
            }
            catch (Exception ex)
            {
                Logger.WriteError("设置定向性别", ex);
            }
        }

        private void ComboBox_Gender_SelectionChanged(JwComboBoxItem item)
        {
            try
            {
                if (EditCheck == null || EditCheck?.Invoke() == false) { return; }
                if (!ComboBox_Gender.IsMouseOver) { return; }
                object value = ComboBox_Gender.GetSelectedKey();
                if (value == null) { return; }
                // Skipped when the chosen gender key equals the stored gender text.
                if (mSameTgettingModel != null && value.ToString().Equals(mSameTgettingModel.gender))
                { return; }
                EditorMethod?.Invoke(MaterialTargeting.Gender, value);
            }
            catch (Exception ex)
            {
                Logger.WriteError("设置定向性别", ex);
            }
        }

        private void ComboBox_Platform_SelectionChanged(JwComboBoxItem item)
        {
            try
            {
                if (EditCheck == null || EditCheck?.Invoke() == false) { return; }
                if (!ComboBox_Platform.IsMouseOver) { return; }
                object value = ComboBox_Platform.GetSelectedKey();
                if (value == null) { return; }
                // Compared with platformKeyword, not platform: this combo belongs to the
                // normal-delivery group and writes the PlatformKeyword column.
                if (mSameTgettingModel != null && value.ToString().Equals(mSameTgettingModel.platformKeyword))
                { return; }
                EditorMethod?.Invoke(MaterialTargeting.PlatformKeyword, value);
            }
            catch (Exception ex)
            {
                Logger.WriteError("设置定向性别", ex);
            }
        }
        /// <summary>
        /// 定向包
        /// </summary>
        private void JwButton_SelectPackage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var tempindex = GetIndex?.Invoke();
                // An empty or missing selection opens nothing.
                if (tempindex == null || tempindex.Count == 0) { return; }
                // Loads only the first selected plan; its account, optimization target and
                // objective type configure the package editor.
                var plan = BPlan.GetPlan(tempindex[0].accId, tempindex[0].keys[0]);
                if (plan == null)
                {
                    return;
                }
                // OptTarget and Type are read from the plan row as strings, converted with
                // MyConvert.ToInt and cast to the editor's enums.
                var module = new ModuleTargetPackage(tempindex[0].accId,
                                                  (SDK.Feed.Lanmenia.EOptTarget)MyConvert.ToInt((string)plan.Value[PlanEditor.OptTarget]),
                                                  (SDK.Feed.Lanmenia.EObjectiveType)MyConvert.ToInt((string)plan.Value[PlanEditor.Type]));
                // Single selection: preselect the plan's current package id, which
                // ModuleTargetPackageId reports as 0 when there is none.
                if (mSelectedCount == 1)
                {
                    module.SetValue(ModuleTargetPackageId());
                }
                // The package editor's conversion group is hidden in this popup.
                module.JwGroupBox_Convert.Visibility = Visibility.Collapsed;
                if (ShellWindow.PopupShowDialog("修改定向包", module, Window.GetWindow(this)))
                {
                    // This editor exposes its outcome as MResult rather than Result; null data is
                    // reported as a failure.
                    if (module.MResult.Data == null)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    // Written under PlanEditorTargeting.TargetingPackageId rather than a
                    // MaterialTargeting column.
                    EditorMethod?.Invoke(PlanEditorTargeting.TargetingPackageId, module.MResult.Data);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("地域标签", ex);
            }
        }
        /// <summary>
        /// 地域标签
        /// </summary>
        private void JwButton_Region_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleRegions();
                // Selection is fetched but not kept; ModuleTargetRegion reads it again.
                GetIndex?.Invoke();
                module.MaxHeight = 700;

                if (mSelectedCount == 1)
                {
                    // Prefills region list, region type and region people from the first selected
                    // plan.
                    module.SetValue(ModuleTargetRegion());
                }
                if (ShellWindow.PopupShowDialog("修改地域", module, Window.GetWindow(this)))
                {
                    if (module.Result.Data == null)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    // The editor's region data is sent as one value under the Region column.
                    EditorMethod?.Invoke(MaterialTargeting.Region, module.Result.Data);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("地域标签", ex);
            }
        }

        /// <summary>
        /// 应用标签
        /// </summary>
        private void JwButton_App_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var indexs = GetIndex?.Invoke();

                // The app editor is scoped to the first selected plan's account.
                var module = new ModuleApp(indexs[0].accId);
                module.MaxHeight = 700;

                // Prefills when the selection list has at most one entry; this test uses the list
                // itself, not mSelectedCount.
                if (indexs.Count <= 1)
                {
                    module.SetValue(ModuleSelfApp());
                }
                if (ShellWindow.PopupShowDialog("修改应用", module, Window.GetWindow(this)))
                {
                    // A confirmed dialog with null data clears app targeting by sending an empty
                    // TargetAppData instead of reporting failure.
                    if (module.Result.Data == null)
                    {
                        EditorMethod?.Invoke(MaterialTargeting.App, new TargetAppData());
                    }
                    else
                    {
                        EditorMethod?.Invoke(MaterialTargeting.App, module.Result.Data);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("修改年龄", ex);
            }
        }

        /// <summary>
        /// 网址标签
        /// </summary>
        private void JwButton_Site_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The URL editor is scoped to the account of the first selected plan.
                var module = new ModuleUrl((GetIndex?.Invoke())[0].accId);
                module.MaxHeight = 1000;

                // Uses at most one, so a count of 0, before either load method has run, also
                // prefills.
                if (mSelectedCount <= 1)
                {
                    module.SetValue(ModuleSelfUrl());
                }
                if (ShellWindow.PopupShowDialog("修改网址", module, Window.GetWindow(this)))
                {
                    // Null data clears URL targeting by sending an empty string array.
                    if (module.Result.Data == null)
                    {
                        EditorMethod?.Invoke(MaterialTargeting.Url, new string[0]);
                    }
                    else
                    {
                        EditorMethod?.Invoke(MaterialTargeting.Url, module.Result.Data);
                    }
                }


            }
            catch (Exception ex)
            {
                Logger.WriteError("网址标签", ex);
            }
        }
        /// <summary>
        /// 兴趣关键字
        /// </summary>
        private void JwButton_InterestKeyword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The keyword editor is scoped to the first selected plan's account.
                var module = new ModuleKeyword((GetIndex?.Invoke())[0].accId);
                module.MaxHeight = 700;

                // Same at-most-one rule as the URL editor, so 0 also prefills.
                if (mSelectedCount <= 1)
                {
                    module.SetValue(ModuleSelfKeyword());
                }
                if (ShellWindow.PopupShowDialog("修改兴趣关键字", module, Window.GetWindow(this)))
                {
                    // Null data clears keyword targeting by sending an empty string array.
                    if (module.Result.Data == null)
                    {
                        EditorMethod?.Invoke(MaterialTargeting.Word, new string[0]);
                    }
                    else
                    {
                        EditorMethod?.Invoke(MaterialTargeting.Word, module.Result.Data);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("关键字标签", ex);
            }
        }
        /// <summary>
        /// 兴趣标签
        /// </summary>
        private void JwButton_Interest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleInterest();
                module.MaxHeight = 700;

                var indexs = GetIndex?.Invoke();
                // The account is passed through SetAccid, and only when a selection exists; a null
                // selection leaves it unset.
                if (indexs != null)
                {
                    module.SetAccid(indexs[0].accId);
                }

                if (mSelectedCount == 1)
                {
                    module.SetValue(ModuleSelfInterest());
                }

                if (ShellWindow.PopupShowDialog("修改兴趣标签", module, Window.GetWindow(this)))
                {
                    // Failure is judged by Result.State here, not by null data.
                    if (module.Result.State == ResultState.Fail)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    // A successful result with null data becomes an empty array, which clears
                    // interest targeting.
                    int[] result = module.Result.Data;
                    if (module.Result.Data == null)
                    {
                        result = new int[0];
                    }
                    EditorMethod?.Invoke(MaterialTargeting.Interest, result);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("兴趣标签", ex);
            }
        }

        /// <summary>
        ///当前人群包
        /// </summary>
        private void JwButton_CustomAudiences_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleAudiences();
                module.MaxHeight = 600;
                var indexs = GetIndex?.Invoke();
                // Single selection: scope the audience editor to the plan's account and prefill it
                // with the plan's audiences.
                if (mSelectedCount == 1)
                {
                    module.SetDisplay(indexs[0].accId);
                    module.SetValue(ModuleSelfAudiences());
                }
                // Sets the display account for any non-empty selection, so with several plans the
                // editor is still scoped to the first plan's account.
                if (indexs != null && indexs.Count > 0)
                {
                    module.SetDisplay(indexs[0].accId);
                }
                if (ShellWindow.PopupShowDialog("修改人群包", module, Window.GetWindow(this)))
                {
                    // Null data is reported as a failure and nothing is sent.
                    if (module.Result.Data == null)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    EditorMethod?.Invoke(MaterialTargeting.AudienceTargeting, module.Result.Data);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("人群包", ex);
            }
        }
        // 自定义
        #region

        /// <summary>
        /// 定向包
        /// </summary>
        private void JwRadioButton_TargetingPackage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Disables every custom-targeting control and resets their captions and combos;
                // GroupControl(false) also unchecks the custom radio.
                GroupControl(false);
                // The package button becomes the only way to edit targeting while this radio is
                // checked.
                JwButton_SelectPackage.Visibility = Visibility.Visible;
                JwButton_SelectPackage.IsEnabled = true;

            }
            catch (Exception ex)
            {
                Logger.WriteError("单选定向包", ex);
            }
        }
        /// <summary>
        /// 自定义
        /// </summary>
        private void JwRadioButton_CustomTargeting_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Custom controls are re-enabled even when Checked comes from code; the package
                // button is hidden and the edit is sent only when the pointer is over the radio.
                GroupControl(true);
                if (!JwRadioButton_CustomTargeting.IsMouseOver) { return; }
                JwButton_SelectPackage.Visibility = Visibility.Collapsed;
                // The radio's Tag is sent as the new Targetings value; a missing sender cast
                // yields null.
                EditorMethod?.Invoke(PlanEditor.Targetings, (sender as RadioButton)?.Tag);

            }
            catch (Exception ex)
            {
                Logger.WriteError("单选自定义", ex);
            }
        }
        /// <summary>
        /// 设置修改比例
        /// </summary>
        private void BtnProportion_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                var module = new MatchFactorEditor();
                module.MaxHeight = 600;

                // Single selection: the ratio editor starts from the stored match factor text.
                if (mSelectedCount == 1)
                {
                    module.SetValue(TargeMatchFactor());
                }
                if (ShellWindow.PopupShowDialog("修改创意比例", module, Window.GetWindow(this)))
                {
                    // Null data is reported as a failure and nothing is sent.
                    if (module.Result.Data == null)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    // Written under PlanEditor.MatchFactor.
                    EditorMethod?.Invoke(PlanEditor.MatchFactor, module.Result.Data);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("修改创意比例", ex);
            }

        }

        //获取创意比例
        string TargeMatchFactor()
        {
            try
            {
                // No empty-selection check here: a null or empty selection throws inside the try,
                // and the catch returns null.
                var tempindex = GetIndex?.Invoke();
                var plan = BPlan.GetPlan(tempindex[0].accId, tempindex[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                // Double quotes become spaces and the ends are trimmed, so a stored JSON string
                // like "\"abc\"" yields abc; a quote inside the text would become an inner space.
                return plan.Value[PlanEditor.MatchFactor].ToString().Replace('\"', ' ').Trim();
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取地域词数据源", ex);
                return null;
            }
        }

        /// <summary>
        /// 地域词
        /// </summary>
        private void BtnKeywordRegion_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fully qualified because the short name Region is ambiguous with the other
                // imported namespaces.
                var module1 = new Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor.Region();
                // With several plans the editor is given the GetIndex delegate itself to gather
                // their values; with one it is prefilled from ModuleRegion.
                if (mSelectedCount > 1)
                {
                    module1.SetMuiltyValue(GetIndex, false);
                }

                if (mSelectedCount == 1)
                {
                    module1.SetValue(ModuleRegion());
                }

                // The editor's second union item is hidden in this popup.
                module1.JwUnionBoxItem_2.Visibility = Visibility.Collapsed;
                if (ShellWindow.PopupShowDialog("修改地域词", module1, Window.GetWindow(this)))
                {
                    if (module1.Result.Data == null)
                    {
                        // Null data is reported as a failure and nothing is sent.
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }

                    // Sent under the RegionKeyword column.
                    EditorMethod?.Invoke(MaterialTargeting.RegionKeyword, module1.Result.Data);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("修改地域词", ex);
            }

        }
        /// <summary>
        /// 点击排除词
        /// </summary>
        private void BtnNegativeWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Holds the single plan's two word lists before they are passed to the editor.
                var temp = new MNegativeWords();
                var module = new ModuleNegativeNew();
                // Both word counters show a total of 300.
                module.JwLabelCount_Negative.Total = 300;
                module.JwLabelCount_ExNegative.Total = 300;
                module.MaxHeight = 680;
                if (mSelectedCount > 1)
                {
                    // With several plans the editor receives the whole selection and reads the
                    // lists itself.
                    module.SetMuiltyValue(GetIndex?.Invoke(), true);
                }
                else
                {
                    // 单选

                    var list = TargeExWords();
                    // Null, from an empty selection, a missing plan or an exception, leaves the
                    // editor unfilled.
                    if (list != null)
                    {
                        temp.NegativeWords.NegativeWords = list[0];
                        temp.ExactNegativeWords.NegativeWords = list[1];
                        module.SetValue(temp);
                    }
                }

                if (ShellWindow.PopupShowDialog("修改排除词", module, Window.GetWindow(this)))
                {
                    if (module.Result.Data == null)
                    {
                        jwMsgBox.ShowError("修改失败");
                        return;
                    }
                    // The editor's result is sent under the ExactNegativeWords column.
                    EditorMethod?.Invoke(PlanEditor.ExactNegativeWords, module.Result.Data);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("修改排除词", ex);
            }

        }
        // 获取修改排除词
        List<List<string>> TargeExWords()
        {
            try
            {
                List<List<string>> result = new List<List<string>>();
                var tempindex = GetIndex?.Invoke();
                // An empty selection yields null, which the caller treats as nothing to prefill.
                if (tempindex == null || tempindex.Count == 0) { return null; }
                var plan = BPlan.GetPlan(tempindex[0].accId, tempindex[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                // temp holds the exact negative words and temp2 the plain negative words; they are
                // parsed in the opposite order so the plain list lands first.
                var temp = plan.Value[PlanEditor.ExactNegativeWords].ToString();
                var temp2 = plan.Value[PlanEditor.NegativeWords].ToString();
                var obj = MyJson.Deserialize<List<string>>(temp2);
                var obj2 = MyJson.Deserialize<List<string>>(temp);

                // A missing or empty list is replaced with an empty one, so a non-null result
                // always has exactly two entries, e.g. null and ["a"] give [[], ["a"]].
                if (obj != null && obj.Count > 0)
                {
                    result.Add(obj);
                }
                else
                {
                    result.Add(new List<string>());
                }

                if (obj2 != null && obj2.Count > 0)
                {
                    result.Add(obj2);
                }
                else
                {
                    result.Add(new List<string>());
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError("人群包赋值", ex);
                return null;
            }

        }
        /// <summary>
        /// 设置样式
        /// </summary>
        void GroupControl1(bool visible)
        {
            try
            {
                // Enables or disables the normal-delivery controls. Enabling stops here and keeps
                // the current captions; disabling also resets captions and clears the platform
                // combo.
                JwButton_NegativeWords.IsEnabled = visible;
                JwButton_KeywordRegion.IsEnabled = visible;
                JwButton_Ratio.IsEnabled = visible;
                ComboBox_Platform.IsEnabled = visible;
                if (visible)
                {
                    return;
                }
                JwButton_NegativeWords.Content = "自定义";
                JwButton_KeywordRegion.Content = "自定义";
                JwButton_Ratio.Content = "自定义";
                ComboBox_Platform.SetSelectedByKey(null);
            }
            catch (Exception ex)
            {
                Logger.WriteError("设置样式", ex);
            }

        }
        /// <summary>
        /// 设置样式
        /// </summary>
        void GroupControl(bool visible)
        {
            try
            {
                // Enables or disables the custom-targeting controls; the age group box is toggled
                // here but not the age button itself.
                JwButton_CustomAudiences.IsEnabled = visible;
                JwButton_Interest.IsEnabled = visible;
                JwButton_InterestKeyword.IsEnabled = visible;
                JwButton_Site.IsEnabled = visible;
                JwButton_App.IsEnabled = visible;
                JwButton_Region.IsEnabled = visible;

                ComboBox_Gender.IsEnabled = visible;
                JwGroupBox_Age.IsEnabled = visible;
                ComboBox_NetWork.IsEnabled = visible;
                ComboBox_FeedPlatform.IsEnabled = visible;

                // 设置样式
                if (visible)
                {
                    // Enabling keeps the current captions and selections.
                    return;
                }
                // Disabling resets every caption to the not-set text and clears the gender,
                // network and feed platform combos.
                JwButton_CustomAudiences.Content = "未设置";
                JwButton_Interest.Content = "未设置";
                JwButton_InterestKeyword.Content = "未设置";
                JwButton_Site.Content = "未设置";
                JwButton_App.Content = "未设置";
                JwButton_Region.Content = "未设置";
                ComboBox_Gender.SetSelectedByKey(null);
                ComboBox_NetWork.SetSelectedByKey(null);
                ComboBox_FeedPlatform.SetSelectedByKey(null);
                // visible is false at this point, so this unchecks the custom radio.
                JwRadioButton_CustomTargeting.IsChecked = visible;

            }
            catch (Exception ex)
            {
                Logger.WriteError("设置样式", ex);
            }

        }
        /// <summary>
        /// 设置样式
        /// </summary>
        void GroupControl2(bool visible)
        {
            // Toggles the package group box, then the custom-targeting controls.
            JwGroupBox_TargetingPackage.IsEnabled = visible;
            GroupControl(visible);

        }
        /// <summary>
        /// 加载
        /// </summary>
        internal void ShowLoading(bool visible)
        {
            try
            {
                // Any value other than true hides the loading overlay.
                Loading.Visibility = visible == true ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Loading", ex);
            }

        }
        /// <summary>
        /// 清空赋值
        /// </summary>
        public void ClearControl()
        {
            try
            {
                // Returns the control to an empty state by disabling the package group and every
                // custom-targeting and combo control.
                JwGroupBox_TargetingPackage.IsEnabled = false;
                JwButton_CustomAudiences.IsEnabled = false;
                JwButton_Interest.IsEnabled = false;
                JwButton_InterestKeyword.IsEnabled = false;
                JwButton_Site.IsEnabled = false;
                JwButton_App.IsEnabled = false;
                JwButton_Region.IsEnabled = false;
                JwButton_Uminterset.IsEnabled = false;
                ComboBox_Gender.IsEnabled = false;
                JwButton_Age.IsEnabled = false;
                ComboBox_NetWork.IsEnabled = false;
                ComboBox_FeedPlatform.IsEnabled = false;
                ComboBox_AutoTargeting.IsEnabled = false;
                ComboBox_ConverFilter.IsEnabled = false;
                // The normal-delivery buttons and platform combo get their default captions and
                // selection here but are not disabled.
                JwButton_NegativeWords.Content = "自定义";
                JwButton_KeywordRegion.Content = "自定义";
                JwButton_Ratio.Content = "自定义";
                ComboBox_Platform.SetSelectedByKey(null);
                // If the radio was not checked already, this raises its Checked handler, which
                // calls GroupControl(true) once the handlers are subscribed.
                JwRadioButton_CustomTargeting.IsChecked = true;
                // Every custom-targeting caption goes back to not set, and all combos are cleared.
                JwButton_CustomAudiences.Content = "未设置";
                JwButton_Interest.Content = "未设置";
                JwButton_InterestKeyword.Content = "未设置";
                JwButton_Site.Content = "未设置";
                JwButton_App.Content = "未设置";
                JwButton_Region.Content = "未设置";
                JwButton_Uminterset.Content = "未设置";
                ComboBox_Gender.SetSelectedByKey(null);
                ComboBox_NetWork.SetSelectedByKey(null);
                ComboBox_FeedPlatform.SetSelectedByKey(null);
                ComboBox_AutoTargeting.SetSelectedByKey(null);
                ComboBox_ConverFilter.SetSelectedByKey(null);
            }
            catch (Exception ex)
            {
                Logger.WriteError("清空备注", ex);
            }
        }
        /// <summary>
        /// 单选
        /// </summary>
        public void SetControlSource(DataReaderItem source)
        {
            try
            {
                // Marks single-selection mode so the click handlers prefill their editors.
                mSelectedCount = 1;
                // The Targetings column holds a JSON array; only its first element is used, with
                // an empty list passed in as the default.
                var M_TargetModel = Prilarix.Common.MyJson.Deserialize<List<QuaveNor.BelnoDex.Campaign.Targeting>>((string)source[PlanEditor.Targetings], new List<QuaveNor.BelnoDex.Campaign.Targeting>());
                // dd starts as an empty Targeting, so with no stored targeting all caption checks
                // below see null fields and show not set.
                var dd = new QuaveNor.BelnoDex.Campaign.Targeting();
                mSameTgettingModel = null;
                if (M_TargetModel != null && M_TargetModel.Count > 0)
                {
                    dd = M_TargetModel[0];
                    // Kept as the comparison baseline for the combo handlers. It is cleared
                    // when the list is empty.
                    mSameTgettingModel = dd;
                }
                // The delivery mode comes from the group's DeliveryMode column, parsed from text.
                var DeliveryMode = (QuaveNor.Feed.Lanmenia.EDeliveryMode)MyConvert.ToInt((string)source[GroupEditor.DeliveryMode]);
                bool isEnabled = false; bool isCheck = false;

                // Custom targeting is editable only in intelligent delivery with no package:
                // intelligent with package id null or 0 gives true, intelligent with id 5 gives
                // false, normal delivery always false.
                isEnabled = (DeliveryMode == QuaveNor.Feed.Lanmenia.EDeliveryMode.Intelligent && (dd.targetingPackageId == null || dd.targetingPackageId == 0 ? true : false));
                JwButton_SelectPackage.Visibility = Visibility.Collapsed;
                // Custom is checked first; a stored package then switches to the package radio
                // below.
                JwRadioButton_CustomTargeting.IsChecked = true;
                // The package group is usable only in intelligent delivery.
                JwGroupBox_TargetingPackage.IsEnabled = DeliveryMode == QuaveNor.Feed.Lanmenia.EDeliveryMode.Intelligent ? true : false;
                // A package id above 0 selects the package radio and shows the package button;
                // isEnabled is false in this case, so the assignments after this block keep the
                // custom controls disabled.
                if (dd.targetingPackageId != null && dd.targetingPackageId > 0)
                {
                    JwRadioButton_TargetingPackage.IsChecked = true;
                    JwButton_CustomAudiences.IsEnabled = false;
                    JwButton_Interest.IsEnabled = false;
                    JwButton_InterestKeyword.IsEnabled = false;
                    JwButton_Site.IsEnabled = false;
                    JwButton_App.IsEnabled = false;
                    JwButton_Region.IsEnabled = false;
                    ComboBox_Gender.IsEnabled = false;
                    JwButton_Age.IsEnabled = false;
                    ComboBox_NetWork.IsEnabled = false;
                    JwButton_Age.IsEnabled = false;
                    ComboBox_NetWork.IsEnabled = false;
                    ComboBox_FeedPlatform.IsEnabled = false;

                    JwButton_SelectPackage.Visibility = Visibility.Visible;
                    JwButton_SelectPackage.IsEnabled = true;

                }
                JwButton_CustomAudiences.IsEnabled = isEnabled;
                // Each button shows set or not set according to whether its stored array has any
                // items.
                JwButton_CustomAudiences.Content = dd.audiences == null || dd.audiences.Length == 0 ? "未设置" : "已设置";
                JwButton_Interest.IsEnabled = isEnabled;
                JwButton_Interest.Content = dd.interest == null || dd.interest.Length == 0 ? "未设置" : "已设置";

                JwButton_InterestKeyword.IsEnabled = isEnabled;
                JwButton_InterestKeyword.Content = dd.word == null || dd.word.Length == 0 ? "未设置" : "已设置";

                JwButton_Site.IsEnabled = isEnabled;
                JwButton_Site.Content = dd.url == null || dd.url.Length == 0 ? "未设置" : "已设置";

                JwButton_App.IsEnabled = isEnabled;
                // App targeting counts as set when either app categories or individual apps are
                // present.
                JwButton_App.Content = (dd.appcategory == null || dd.appcategory.Length == 0) && (dd.app == null || dd.app.Length == 0) ? "未设置" : "已设置";

                JwButton_Region.IsEnabled = isEnabled;
                JwButton_Region.Content = dd.region == null || dd.region.Length == 0 ? "未设置" : "已设置";

                ComboBox_Gender.IsEnabled = isEnabled;
                ComboBox_Gender.SetSelectedByKey(dd.gender);

                JwButton_Age.IsEnabled = isEnabled;
                // An age of "-1" means no age limit, so it shows as not set, as does a missing or
                // empty value.
                JwButton_Age.Content = M_TargetModel.Count == 0 || M_TargetModel[0].age == null || M_TargetModel[0].age.Length == 0 || M_TargetModel[0].age.Equals("-1") ? "未设置" : "已设置";

                ComboBox_NetWork.IsEnabled = isEnabled;
                ComboBox_NetWork.SetSelectedByKey(dd.networkEnv);

                ComboBox_FeedPlatform.IsEnabled = isEnabled;
                ComboBox_FeedPlatform.SetSelectedByKey(dd.platform);

                JwButton_Uminterset.IsEnabled = isEnabled;
                JwButton_Uminterset.Content = dd.umInterest == null || dd.umInterest.Length == 0 ? "未设置" : "已设置";

                // Negative words, region keywords, keyword platform and ratio are editable only in
                // normal delivery.
                isCheck = QuaveNor.Feed.Lanmenia.EDeliveryMode.Normal == DeliveryMode;
                JwButton_NegativeWords.IsEnabled = isCheck;
                // Both word columns are JSON string arrays, each falling back to an empty list.
                var V_NegativeWords = Prilarix.Common.MyJson.Deserialize<List<string>>((string)source[PlanEditor.NegativeWords], new List<string>());
                var V_ExactNegativeWords = Prilarix.Common.MyJson.Deserialize<List<string>>((string)source[PlanEditor.ExactNegativeWords], new List<string>());
                if (V_NegativeWords.Count == 0 && V_ExactNegativeWords.Count == 0)
                {
                    JwButton_NegativeWords.Content = "自定义";
                }
                else
                {
                    // The caption shows both counts, e.g. 3 plain and 2 exact negative words give
                    // "3、2".
                    JwButton_NegativeWords.Content = string.Format("{0}、{1}", V_NegativeWords.Count, V_ExactNegativeWords.Count);
                }

                JwButton_KeywordRegion.IsEnabled = isCheck;
                // allRegionKeyword of -1 means all regions; a value of 1 or an empty keyword list
                // shows not set.
                if (dd.allRegionKeyword == -1)
                {
                    JwButton_KeywordRegion.Content = "通投地域";
                }
                else if (dd.regionKeyword == null || dd.regionKeyword.Length == 0 || dd.allRegionKeyword == 1)
                {
                    JwButton_KeywordRegion.Content = "未设置";
                }
                else
                {
                    // A keyword list holding only -1 is also shown as all regions.
                    if (dd.regionKeyword != null && dd.regionKeyword.Length == 1 && dd.regionKeyword[0] == -1)
                    {
                        JwButton_KeywordRegion.Content = "通投地域";
                    }
                    else if (ADOPT_RATIO.Equals(MyJson.SerializeObject(dd.regionKeyword, "")))
                    {
                        JwButton_KeywordRegion.Content = "未设置";
                    }
                    else
                    {
                        JwButton_KeywordRegion.Content = "已设置";
                    }
                }

                ComboBox_Platform.IsEnabled = isCheck;
                ComboBox_Platform.SetSelectedByKey(dd.platformKeyword);

                JwButton_Ratio.IsEnabled = isCheck;
                // Ratio shows set only when row data exists and ExactRatio parses to a non-zero
                // number.
                JwButton_Ratio.Content = source.Data == null || MyConvert.ToInt((string)source[PlanEditor.ExactRatio]) == 0 ? "自定义" : "已设置";

                // A missing autoTargeting or convertFilter defaults to key "1"; these two combos
                // are enabled whatever the delivery mode.
                var value = dd.autoTargeting == null ? "1" : dd.autoTargeting.Value.ToString();
                ComboBox_AutoTargeting.IsEnabled = true;
                ComboBox_AutoTargeting.SetSelectedByKey(value);

                var value1 = dd.convertFilter == null ? "1" : dd.convertFilter.Value.ToString();
                ComboBox_ConverFilter.IsEnabled = true;
                ComboBox_ConverFilter.SetSelectedByKey(value1);
            }
            catch (Exception ex)
            {
                Logger.WriteError("单选日期单元格", ex);
            }

        }

        public void SetControlMuilty(Dictionary<string, object> aDic, int aSelectedCount)
        {
            try
            {
                // Stores the caller's count; the click handlers use it to decide whether to
                // prefill.
                mSelectedCount = aSelectedCount;
                // count is a nullable int: it is null when GetIndex is not set, and then count > 1
                // is false.
                var count = GetIndex?.Invoke().Count;
                // A missing key leaves value null; it is then reused for every later lookup.
                aDic.TryGetValue(GroupEditor.DeliveryMode.Name, out var value);
                bool B_Smart = false; bool B_Normal = false;
                // No single-row baseline in multi mode, so no combo change is skipped as a
                // duplicate.
                mSameTgettingModel = null;

                // Null delivery mode enables both groups and fills both; 1 fills only the normal
                // group, any other value only the smart group.
                if (value == null)
                {
                    GroupControl1(true);
                    GroupControl2(true);
                    B_Smart = true;
                    B_Normal = true;
                }
                else if (MyConvert.ToInt(value) == 1)
                {
                    B_Normal = true;
                }
                else
                {
                    B_Smart = true;
                }
                if (B_Normal)
                {
                    JwButton_NegativeWords.Content = multiValue;
                    JwButton_KeywordRegion.Content = multiValue;
                    JwButton_Ratio.Content = multiValue;

                    // The platform keyword is looked up under the literal key "Ten.Platform".
                    aDic.TryGetValue("Ten.Platform", out value);
                    ComboBox_Platform.SetSelectedByKey(MyConvert.ToString(value));
                }
                if (B_Smart)
                {
                    aDic.TryGetValue(PlanEditorTargeting.TargetingPackageId.Name, out var owner);
                    // A package id entry selects the package radio; otherwise the custom controls
                    // are shown with the multi-value caption.
                    if (owner != null)
                    {
                        JwRadioButton_TargetingPackage.IsChecked = true;
                    }
                    else
                    {
                        // 自定义
                        JwRadioButton_CustomTargeting.IsChecked = true;
                        int? planType = null;
                        // GetPlanType fills planType by reference; only its boolean result is used
                        // here, to enable or disable the package button.
                        if (BPlan.GetPlanType(GetIndex?.Invoke(), ref planType))
                        {
                            JwButton_SelectPackage.IsEnabled = true;
                        }
                        else
                        {
                            JwButton_SelectPackage.IsEnabled = false;
                        }
                        JwButton_CustomAudiences.Content = multiValue;
                        // The audience editor is enabled only when GetIndex reports at most one
                        // plan; e.g. a count of 3 disables it.
                        JwButton_CustomAudiences.IsEnabled = count > 1 ? false : true;
                        JwButton_Interest.Content = multiValue;
                        JwButton_InterestKeyword.Content = multiValue;
                        JwButton_Site.Content = multiValue;
                        JwButton_App.Content = multiValue;
                        JwButton_Region.Content = multiValue;
                        aDic.TryGetValue(MaterialTargeting.Gender.Name, out value);
                        ComboBox_Gender.SetSelectedByKey(MyConvert.ToString(value));
                        // The age value is looked up but not used; the age button always shows the
                        // multi-value caption.
                        aDic.TryGetValue(MaterialTargeting.Age.Name, out value);
                        JwButton_Age.IsEnabled = true;
                        JwButton_Age.Content = multiValue;
                        aDic.TryGetValue(MaterialTargeting.NetworkEnv.Name, out value);
                        ComboBox_NetWork.SetSelectedByKey(MyConvert.ToString(value));
                        aDic.TryGetValue(MaterialTargeting.Platform.Name, out value);
                        ComboBox_FeedPlatform.SetSelectedByKey(MyConvert.ToString(value));
                        JwButton_Uminterset.IsEnabled = true;
                        JwButton_Uminterset.Content = multiValue;
                    }

                }
                // Runs for every delivery mode: the package, auto-targeting and conversion-filter
                // groups are enabled and their combos filled.
                JwGroupBox_TargetingPackage.IsEnabled = true;
                aDic.TryGetValue(MaterialTargeting.AutoTargeting.Name, out value);
                JwGroupBox_AutoTargeting.IsEnabled = true;
                ComboBox_AutoTargeting.SetSelectedByKey(MyConvert.ToString(value));


                aDic.TryGetValue(MaterialTargeting.ConvertFilter.Name, out value);
                JwGroupBox_ConverFilter.IsEnabled = true;
                ComboBox_ConverFilter.SetSelectedByKey(MyConvert.ToString(value));
            }
            catch (Exception ex)
            {
                Logger.WriteError("多选投放方式单元格", ex);
            }
        }

        //获取定向包id
        long ModuleTargetPackageId()
        {
            try
            {
                // 查出定向包的id
                var indexs = GetIndex?.Invoke();
                // 0 is returned as the "no package" id whenever the selection, plan or targeting
                // is missing.
                if (indexs == null || indexs.Count == 0)
                {
                    return 0;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);

                if (plan == null)
                {
                    return 0;
                }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                // Parsed as an array; only the first element's package id is read.
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);

                if (targetings == null)
                {
                    return 0;
                }
                // A null package id throws on .Value, which the catch turns into 0 as well.
                return targetings[0].targetingPackageId.Value;

            }
            catch (Exception ex)
            {
                Logger.WriteError("获取定向包赋值", ex);
                return 0;
            }
        }
        /// <summary>
        /// This reads the JSON with the Feed model Targeting type, not the BelnoDex type used by
        /// the other readers, because it needs the Audiences and AudienceTargeting members.
        /// </summary>
        private TargetAudiencesData ModuleSelfAudiences()
        {
            try
            {
                // Loads the first selected plan and parses its Targetings column.
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                TargetAudiencesData targetAudienceData = new TargetAudiencesData();
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                // Only the first targeting entry supplies the audiences and their targeting mode.
                var targetings = Prilarix.Common.MyJson.Deserialize<List<QuaveNor.Feed.Lanmenia.Model.Targeting>>(temp);
                if (targetings == null)
                {
                    return null;
                }
                targetAudienceData.Audiences = targetings[0].Audiences;
                targetAudienceData.AudienceTargeting = targetings[0].AudienceTargeting;
                return targetAudienceData;
            }
            catch (Exception ex)
            {
                Logger.WriteError("人群包赋值", ex);
                return null;
            }
        }

        //获取兴趣标签
        int[] ModuleSelfInterest()
        {
            try
            {
                // Same lookup as the other readers: first selected plan, first key, first
                // targeting entry.
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);
                if (targetings == null)
                {
                    return null;
                }
                // Returns the interest ids, or null when absent, in which case the editor opens
                // empty.
                return targetings[0].interest;
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }
        }
        //获取兴趣关键字
        string[] ModuleSelfKeyword()
        {
            try
            {
                // First selected plan only; null when there is no selection or plan.
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);
                if (targetings == null)
                {
                    return null;
                }
                // Returns the stored keyword array as is.
                return targetings[0].word;
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }
        }

        string[] ModuleSelfUrl()
        {
            try
            {
                // Reads the first selected plan's targeting for the URL editor.
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);
                if (targetings == null)
                {
                    return null;
                }
                // Returns the stored URL array as is.
                return targetings[0].url;
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }
        }

        TargetAppData ModuleSelfApp()
        {
            try
            {
                // Collects both the app list and the app category list for the app editor.
                TargetAppData tempValue = new TargetAppData();
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null) { return null; }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);
                // Both arrays come from the first targeting entry.
                tempValue.App = targetings[0].app;
                tempValue.Appcategory = targetings[0].appcategory;
                if (targetings == null)
                {
                    return null;
                }
                return tempValue;
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }
        }

        TargetRegionData ModuleTargetRegion()
        {
            try
            {
                // Carries region ids plus region type and region people for the region editor.
                TargetRegionData tempValue = new TargetRegionData();
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null) { return null; }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);

                if (targetings == null)
                {
                    return null;
                }
                tempValue.Region = targetings[0].region;
                // allRegion and regionPeople go through MyConvert.ToInt and are cast to the
                // editor's enums.
                tempValue.AllRegion = (SDK.Feed.Lanmenia.ERegionType)MyConvert.ToInt(targetings[0].allRegion);
                tempValue.RegionPeople = (SDK.Feed.Lanmenia.ERegionPeople)MyConvert.ToInt(targetings[0].regionPeople);
                return tempValue;
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }
        }
        long[] UmInterset()
        {
            try
            {
                // Reads the first selected plan's targeting for the tag editor.
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);
                if (targetings == null)
                {
                    return null;
                }
                // Returns the stored umInterest ids, or null when absent.
                return targetings[0].umInterest;
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }


        }

        //获取地域词赋值
        RegionEditModel ModuleRegion()
        {
            try
            {
                var indexs = GetIndex?.Invoke();
                if (indexs == null || indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                // Carries the keyword region ids and their region type for the keyword region
                // editor.
                RegionEditModel regionEditModel = new RegionEditModel();
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);
                if (targetings == null)
                {
                    return null;
                }
                // regionKeyword may include -1, the all-regions marker that SetControlSource also
                // checks.
                regionEditModel.regions = targetings[0].regionKeyword;
                // A missing allRegionKeyword is read as 0, as in BPlan.GetSameRegion.
                regionEditModel.rtype = targetings[0].allRegionKeyword ?? 0;
                return regionEditModel;
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }


        }
        //获取年龄赋值
        List<int> TargetingAge(List<QuaveNor.Model.SelectedIndex<long>> indexs = null)
        {
            try
            {
                // A null or empty selection returns null and the age editor opens empty.
                if (indexs == null)
                {
                    return null;
                }
                if (indexs.Count == 0)
                {
                    return null;
                }
                var plan = BPlan.GetPlan(indexs[0].accId, indexs[0].keys[0]);
                if (plan == null)
                {
                    return null;
                }
                var temp = plan.Value[PlanEditor.Targetings].ToString();
                var targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.Targeting[]>(temp);
                if (targetings == null)
                {
                    return null;
                }
                // "-1" becomes the list {-1}, the same marker JwButton_Age_Click turns back into
                // "-1".
                if (targetings[0].age.Equals("-1"))
                {
                    return new List<int> { -1 };
                }

                else
                {
                    // Otherwise one entry per character: 1 for '1', 0 for anything else, e.g.
                    // "0101000000" gives [0,1,0,1,0,0,0,0,0,0].
                    List<int> result = new List<int>();
                    var targetage = targetings[0].age;
                    for (int i = 0; i < targetage.Length; i++)
                    {
                        if (targetage[i].Equals('1'))
                        {
                            result.Add(1);
                        }
                        else
                        {
                            result.Add(0);
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("获取年龄数据", ex);
                return null;
            }
        }
        #endregion
    }
}
