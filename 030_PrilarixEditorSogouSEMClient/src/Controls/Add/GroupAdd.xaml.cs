/*
 * Popup for creating one group definition and adding it to each campaign picked in a material
 * tree. The constructor fills the pause combo, seeds the tree with optional preselected ids and
 * hooks the submit handler, while the negative-word and price-ratio buttons open sub-dialogs whose
 * results are kept in fields. GetValue turns the text boxes, combo and stored negative words into
 * an MGroup, validates it and writes the outcome into the shared Result, which the submit handler
 * then reads. Submitting copies the group into each selected campaign on a thread-pool worker
 * behind a progress dialog, refreshes the campaign list, and for the Extend1 button closes the
 * popup and passes the created ids on through AKeywordAdd.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EResultState = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// GroupAdd.xaml 的交互逻辑
    /// </summary>
    public partial class GroupAdd : UserControlPopup, IResultFilter<MGroup>
    {
        /// <summary>
        /// Negative words kept between openings of the dialog; null until the user first confirms
        /// it with data, and read by GetValue.
        /// </summary>
        NegativeWordsEditModel _NegativeWordsEditModel;

        /// <summary>
        /// Set only when the price-ratio dialog returns true with non-null data; a cancelled or
        /// empty dialog keeps the previous value.
        /// </summary>
        PriceRatioEditModel _PriceRatioEditModel;

        /// <summary>
        /// Result is created before anything else so it is never null when GetValue or the submit
        /// handler use it; ids is forwarded to the tree as its default data source.
        /// </summary>
        public GroupAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            Result = new Result<MGroup>();

            InitializeComponent();

            Init(ids);
        }

        void Init(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> a = null)
        {
            Button_NegativeWork.Click += Button_NegativeWork_Click;

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());

            // The key is the enum's integer value in string form; GetValue reads it back as an int
            // and casts it to EPause.
            ComboBox_Pause.SetSelectedByKey((((int)EPause.Normal).ToString()));

            //重新设置默认的数据源
            MyTreeMaterial.SetDefaultDataSource(a);

            // Limits the tree to campaign and group levels; the outer keys of its later GetValue
            // are treated as campaign ids.
            MyTreeMaterial.SetType(ELocalMateriayType.Campaign, ELocalMateriayType.Group);

            ClickSubmit += GroupAdd_ClickSubmit; ;
        }

        private void Button_PriceRadio_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Modules.ModulePriceRatioEdit module = new Modules.ModulePriceRatioEdit()
                {
                    Width=540,
                    Height=300
                };

                // Only an explicit true keeps the result; false or null leaves the earlier value
                // in place.
                bool? falg = ShellWindow.PopupShowDialog("添加分组-溢价比例", module, Window.GetWindow(this));
                if (falg == true)
                {
                    if (module.Result.Data == null)
                    {
                        return;
                    }
                    _PriceRatioEditModel = module.Result.Data;
                }
                var a = _PriceRatioEditModel;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("分组添加", ex);
            }
        }

        private void Button_NegativeWork_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleNegative module = new ModuleNegative();
                // Reopening the dialog pre-fills it with the stored broad and exact lists, so the
                // user edits the current words instead of starting over.
                if (_NegativeWordsEditModel != null)
                {
                    var a = _NegativeWordsEditModel.NegativeWords?.words;
                    var b = _NegativeWordsEditModel.ExactNegativeWords?.words;

                    module.SetCurrentValue(a, b);
                }

                // Only an explicit false cancels here; a null dialog result falls through to the
                // data check.
                if (ShellWindow.PopupShowDialog("添加分组-否定关键词", module, Window.GetWindow(this)) == false)
                {
                    return;
                }
                if (module.Result.Data==null)
                {
                    return;
                }
                _NegativeWordsEditModel = KeyWordConvert(module.Result.Data);

                // Counts feed the button label as broad/exact, e.g. 3 broad and 2 exact words give
                // 否定关键词（3/2）; both zero restores the plain label.
                int NegativeCount = 0;
                int ExactNegatieCount = 0;
                if (_NegativeWordsEditModel != null)
                {
                    if (_NegativeWordsEditModel.NegativeWords != null)
                    {
                        if (_NegativeWordsEditModel.NegativeWords.words != null)
                        {
                            NegativeCount = _NegativeWordsEditModel.NegativeWords.words.Count;
                        }
                    }

                    if (_NegativeWordsEditModel.ExactNegativeWords != null)
                    {
                        if (_NegativeWordsEditModel.ExactNegativeWords.words != null)
                        {
                            ExactNegatieCount = _NegativeWordsEditModel.ExactNegativeWords.words.Count;
                        }
                    }
                }

                if (NegativeCount == 0 && ExactNegatieCount == 0)
                {
                    Button_NegativeWork.Content = "否定关键词";
                }
                else
                {
                    string Content = string.Format("否定关键词（{0}/{1}）", NegativeCount, ExactNegatieCount);
                    Button_NegativeWork.Content = Content;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// On first use it returns the dialog's model unchanged. Later it calls ConvertNegative on
        /// the stored lists with the new ones and returns the stored instance. If anything throws,
        /// the error is logged and the stored model is returned.
        /// </summary>
        NegativeWordsEditModel KeyWordConvert(NegativeWordsEditModel nwModel)
        {
            try
            {
                if (_NegativeWordsEditModel==null)
                {
                    return nwModel;
                }

                this._NegativeWordsEditModel.NegativeWords.ConvertNegative(nwModel.NegativeWords);

                this._NegativeWordsEditModel.ExactNegativeWords.ConvertNegative(nwModel.ExactNegativeWords);

                return _NegativeWordsEditModel;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("添加分组-校验否词", ex);
            }
            return _NegativeWordsEditModel;
        }
        public Result<MGroup> Result { get; private set; }

        public Result<MGroup> GetValue()
        {
            MGroup model = new MGroup();
            
            model.GroupName = TextBox_Name.Text;
            // Empty or unparseable price text becomes 0 instead of throwing; the validation below
            // decides whether that is accepted.
            model.MaxPrice = MyConvert.ToDouble(TextBox_Price.Text, 0);

            if (_NegativeWordsEditModel!=null)
            {
                if (_NegativeWordsEditModel.NegativeWords != null)
                {
                    // Each word list is stored as a JSON string next to its count; a null section
                    // leaves both of its model fields at their defaults.
                    model.NegativeWords = MyJson.SerializeObject(_NegativeWordsEditModel.NegativeWords.words);
                    model.NegativeCount= _NegativeWordsEditModel.NegativeWords.words.Count;
                }

                if (_NegativeWordsEditModel.ExactNegativeWords != null)
                {
                    model.ExactNegativeWords = MyJson.SerializeObject(_NegativeWordsEditModel.ExactNegativeWords.words);
                    model.ExactNegatieCount= _NegativeWordsEditModel.ExactNegativeWords.words.Count;
                }
            }

            int Pause = ComboBox_Pause.GetSelectedKey<int>();
            model.Pause = (EPause)Pause;

            // A non-null return means failure; its column name and message are joined with no
            // separator into the fail text.
            var re = Valid.GroupValid.ValidModel(model);
            if (re!=null)
            {
                // Fail and Success update the same Result instance that the submit handler checks
                // afterwards.
                return this.Result.Fail(re.ColumnName+re.Message);
            }
            return this.Result.Success(model);
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(MGroup data)
        {
        }

        IResult GroupAdd_ClickSubmit(ButtonType button, UserControlPopup window)
        {
            try
            {
                Dictionary<long, Dictionary<long, List<long>>> _Datas = null;

                ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> parentIds = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
                MGroup _Model = null;

                // The state is whatever the last GetValue run left in the shared Result; an
                // invalid form returns that failure without reading the tree.
                if (Result.State != EResultState.Success)
                {
                    return Result;
                }

                var te = MyTreeMaterial.GetValue();
                if (te.State != EResultState.Success || te.Data == null)
                {
                    return Result.Fail(te.Fails);
                }

                _Datas = te.Data;

                _Model = Result.Data;

                // The work is queued, so this handler returns Success at once, before any group is
                // added; exceptions inside the queued work are not caught by this method's try
                // block.
                ThreadPoolHelper.Work(() =>
                {
                    string Title = "分组拷贝";
                    Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(Title);
                    Controls.Progress.DialogProgressControl.SetValue(_Progress, Title, "", (customProgress) =>
                    {

                        // Progress total is the number of inner entries across all campaigns, e.g.
                        // {10:{1,2}, 20:{3}} gives 3.
                        int pLen = 0;


                        foreach (KeyValuePair<long, Dictionary<long, List<long>>> kv in _Datas)
                        {
                            Dictionary<long, List<long>> item = kv.Value;

                            pLen = pLen + item.Count;
                        }
                        customProgress.ReportProgress(0, pLen);

                        _Progress.SetValue(0);

                        // At most four campaigns run at once; each call gets its own Copy of the
                        // model and its output is written into the concurrent parentIds under its
                        // campaign key. Once cancelled, campaigns not yet started are skipped.
                        System.Threading.Tasks.Parallel.ForEach(_Datas.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                        {
                            if (_Progress.IsCancel)
                            {
                                return;
                            }

                            Dictionary<long, List<long>> value = _Datas[item];
                            
                            ConcurrentDictionary<long, List<long>> zz;

                            Bll.BGroup.Add(_Progress, item,_Model.Copy(), value?.Keys.ToList(), out zz);
                            parentIds[item] = zz;
                        });

                        //将取消标识返回，否则进度框会保留
                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        customProgress.RunSuccess();
                    });

                    //左侧的列表刷新
                    InvokeHelper.Invoke(() =>
                    {

                        // Runs on the UI dispatcher after the progress call returns, refreshing
                        // every selected campaign id whether or not the copy was cancelled.
                        Editor.SogouSEM.Client.Controls.CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Campaign, _Datas.Keys.ToList());

                        // Extend1 chains to keyword adding: the popup closes and the
                        // campaign-to-output map goes to AKeywordAdd when a handler is set.
                        if (button == UserControlPopup.ButtonType.Extend1)
                        {
                            Close(true);

                            AKeywordAdd?.Invoke(parentIds);
                        }
                    }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                }, "");

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("分组添加", ex);
                // Only failures raised before the work is queued reach this handler.
                return Result.Fail("系统错误");
            }
            return Result.Success();
            
        }

        /// <summary>
        /// Callback for the Extend1 path; receives the map from each campaign id to the output
        /// BGroup.Add produced for it.
        /// </summary>
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AKeywordAdd;
    }
}
