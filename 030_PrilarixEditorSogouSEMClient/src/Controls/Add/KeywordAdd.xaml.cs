/*
 * A popup form for adding one keyword definition to many selected targets in one pass. Init fills
 * the pause and match-type choices, links both URL boxes to the material tree so their domain
 * lists follow the selected accounts, and makes the group-price box switch the price input off and
 * on. GetValue reads the inputs into an MKeyword and validates it, and ResultFilter hands that
 * outcome to the popup base. On submit, KeywordAdd_ClickSubmit takes that validated model and the
 * tree selection and, on a worker thread under a progress dialog, adds the keyword for each
 * selected outer key in parallel. Per-account URLs are stored by the value-changed handlers on the
 * UI thread and read by the worker threads.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor.SEM;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using EStatus = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// KeywordAdd.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordAdd : UserControlPopup, IResultFilter<MKeyword>
    {
        //将编辑时的寄存元素
        Dictionary<long, string> visitUrls;
        // 将编辑时的寄存元素
        Dictionary<long, string> mobileVisitUrls;

        /// <summary>
        /// The optional nested id map is passed unchanged to the material tree; null is the
        /// default.
        /// </summary>
        public KeywordAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            InitializeComponent();
            Init(ids);
        }

        private void Init(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> a = null)
        {
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SetSelectedByKey(EPause.Open.ToString());
            ComboBox_MatchType.SetDataSource(CommonDataSource.GetMatchTypeDataSource());
            ComboBox_MatchType.SelectedIndex = 0;
            // Domain suggestions come from the accounts currently selected in the tree, so
            // changing the selection changes the offered domains.
            TextBox_VisitUrl.GetDBKey += new Func<List<QuaveNor.Ellanix.Account.AccItem>>(TextBox_GetDBKey);
            // The handler stores the per-account URL map that overrides the typed URL at submit
            // time.
            TextBox_VisitUrl.ValueChanged += new Action<string, Dictionary<long, string>>(TextBox_ValueChanged);
            TextBox_VisitUrl.GetDomains += new Func<long, List<string>>(DomainHelper.GetDomainByAcc);

            TextBox_MobileVisitUrl.GetDBKey += new Func<List<QuaveNor.Ellanix.Account.AccItem>>(TextBox_GetDBKey);
            TextBox_MobileVisitUrl.ValueChanged += new Action<string, Dictionary<long, string>>(TextBox_RValueChanged);
            TextBox_MobileVisitUrl.GetDomains += new Func<long, List<string>>(DomainHelper.GetDomainByAcc);
            //加载批量选择计划和分区树
            MyTreeMaterial.Init(a);
            // Restricts the tree to zone and cell levels, which is the shape ClickSubmit iterates.
            MyTreeMaterial.SetType(ELocalMateriayType.Zone, ELocalMateriayType.Cell);

            /*勾选"组出价"时禁用出价输入*/
            this.CheckBox_IsGroupPrice.Checked += (_, _) =>
            {
                try
                {
                    // The typed price is ignored while group price is checked, because GetValue
                    // then sets the price to 0.
                    TextBox_Price.IsEnabled = false;
                }
                catch (Exception ex)
                {
                    Dispatch.Jw.Error(LogKey.Controls, ex);
                }
            };

            /*取消勾选"组出价"时启用出价输入*/
            this.CheckBox_IsGroupPrice.Unchecked += (_, _) =>
            {
                try
                {
                    TextBox_Price.IsEnabled = true;
                    TextBox_Price.Focus();
                }
                catch (Exception ex)
                {
                    Dispatch.Jw.Error(LogKey.Controls, ex);
                }
            };

            // Extend1 is labelled submit-and-close and Submit add-new; ClickSubmit closes the
            // popup and fires AIdeaAdd only for Extend1.
            this.ClickSubmit += KeywordAdd_ClickSubmit;
            this.SetButton(ButtonType.Extend1, "提交并关闭");
            this.SetButton(ButtonType.Submit, "添加新的");
        }

        public Result<MKeyword> Result { get; private set; } = new Result<MKeyword>();

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>返回数据</returns>
        public Result<MKeyword> GetValue()
        {
            // An empty word list fails before any other field is read.
            var wordView = TextBox_Word.GetLinesText();
            if (wordView == null || wordView.Count == 0)
            {
                return Result.Fail("关键词为空");
            }

            MKeyword model = new MKeyword();
            model.Words = TextBox_Word.GetLinesText();
            // IsChecked is nullable, and the indeterminate state counts as unchecked.
            if (this.CheckBox_IsGroupPrice.IsChecked ?? false)
            {
                // Price 0 with the Handle price type stands for group pricing; the Price type
                // below means the typed value applies.
                model.Price = 0;
                model.PriceType = EPriceType.Handle;
            }
            else
            {
                model.Price = TextBox_Price.Text.ToDouble(0);
                model.PriceType = EPriceType.Price;
            }

            model.MatchType = ComboBox_MatchType.GetSelectedKey<int>();
            var pause = ComboBox_Pause.GetSelectedKey<int>();
            // The selected key is an int that is cast straight to EPause, so the data source keys
            // must match the enum values.
            model.Pause = (EPause)pause;
            // These typed URLs are only the defaults; ClickSubmit replaces them per account when a
            // stored map has an entry.
            model.VisitUrl = TextBox_VisitUrl.Text;
            model.MobileVisitUrl = TextBox_MobileVisitUrl.Text;
            // A null result means the model passed; otherwise the column name and message are
            // joined into a single failure text.
            var valid = KeywordValid.ValidModel(model);
            if (valid != null)
            {
                return Result.Fail(valid.ColumnName + valid.Message);
            }
            return Result.Success(model);
        }

        /// <summary>
        /// 返回校验后的数据
        /// </summary>
        /// <returns>status,message,data</returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 保留
        /// </summary>
        /// <param name="data">保留</param>
        public void SetValue(MKeyword data)
        {
        }


        /// <summary>
        /// Called after a submit-and-close with the outer-key to cell-key to id-list map that was
        /// just processed.
        /// </summary>
        public System.Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AIdeaAdd;

        /// <summary>
        /// 提交 关键词
        /// </summary>
        /// <param name="button"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        private IResult KeywordAdd_ClickSubmit(ButtonType button, UserControlPopup sender)
        {
            // Expects this.Result to hold the outcome of GetValue. The method returns Success as
            // soon as the background work is queued, not when the adds finish.
            try
            {
                // Written from up to four parallel iterations, so every write is done inside the
                // lock.
                Dictionary<long, List<long>> _EditPid = new Dictionary<long, List<long>>();
                if (this.Result.State != EStatus.Success)
                {
                    return this.Result;
                }

                ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> materal = new();
                // The tree value maps each outer key to a map of cell key to id list.
                Result<Dictionary<long, Dictionary<long, List<long>>>> resultdata = MyTreeMaterial.GetValue();
                if (resultdata.State != EStatus.Success || resultdata.Data == null)
                {
                    return this.Result.Fail(resultdata.Fails);
                }

                // Both are captured now so the worker thread does not read the tree or Result
                // later.
                var _Datas = resultdata.Data;
                var _Model = this.Result.Data;

                ThreadPoolHelper.Work(() =>
                {
                    string title = "添加";
                    Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title, null);
                    _Progress.Show(title, "Progress", customProgress =>
                    {
                        // Total work is ids times words; for example, cells with 3 and 5 ids and 4
                        // words give (3+5)*4 = 32.
                        int count = 0;
                        var kwcount = _Model.Words.Count;

                        foreach (var item in _Datas)
                        {
                            var _value = item.Value;
                            ConcurrentDictionary<long, List<long>> _eydata = new ConcurrentDictionary<long, List<long>>();
                            foreach (var itemCell in _value.Keys)
                            {
                                count += _value[itemCell].Count * kwcount;
                                _eydata.TryAdd(itemCell, _value[itemCell]);
                            }

                            // This concurrent copy of the selection is what AIdeaAdd receives.
                            materal.TryAdd(item.Key, _eydata);
                        }

                        customProgress.ReportProgress(0, count);
                        _Progress.SetValue(0d);
                        // At most four outer keys are processed at once.
                        System.Threading.Tasks.Parallel.ForEach(_Datas.Keys, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                        {
                            // Cancellation is checked only when an outer key starts, so an add
                            // that has already begun is not stopped here.
                            if (_Progress.IsCancel)
                            {
                                return;
                            }
                            long item1 = item;
                            var itemCells = _Datas[item1];
                            // Each iteration works on its own copy, so URL overrides for one
                            // account never reach another running in parallel.
                            var model = _Model.Copy();
                            // Outer keys are matched to account Aid in TextBox_GetDBKey, and the
                            // same keys look up the stored URL maps.
                            if (visitUrls != null && visitUrls.TryGetValue(item1, out string url))
                            {
                                model.VisitUrl = url;
                            }

                            if (mobileVisitUrls != null && mobileVisitUrls.TryGetValue(item1, out string rurl))
                            {
                                model.MobileVisitUrl = rurl;
                            }

                            BKeyword.Add(_Progress, item1, model, itemCells);
                            lock (_EditPid)
                            {
                                // Only positive cell keys are recorded for the later zone refresh.
                                _EditPid[item] = itemCells.Keys.ToList().FindAll(b => b > 0).ToList();
                            }
                        });
                        // On cancel EndWork is skipped. This return leaves only the progress
                        // callback, so the block below still follows the Show call.
                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        customProgress.EndWork();
                    });
                    // The refresh, close and callback touch UI state, so they are marshalled to
                    // the UI thread.
                    InvokeHelper.Invoke(() =>
                    {
                        Controls.CommandManager.DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.Zone, _EditPid);
                        if (button == ButtonType.Extend1)
                        {
                            this.Close(true);
                            this.AIdeaAdd?.Invoke(materal);
                        }
                    });
                });

                return this.Result.Success();
            }
            catch (Exception ex)
            {
                Dispatch.Jw.Error(LogKey.Controls, ex);
                // Any exception while setting up the submit is logged and becomes a generic
                // failure.
                return this.Result.Fail("发生未知错误"); 
            }
        }

        //域名选择，值改变
        private void TextBox_ValueChanged(string value, Dictionary<long, string> accData)
        {

            try
            {
                // An empty value or empty map leaves any previously stored map in place, so
                // clearing the box does not drop earlier overrides.
                if (accData == null || accData.Count == 0 || string.IsNullOrEmpty(value))
                {
                    return;
                }

                this.visitUrls = accData;
            }
            catch (Exception ex)
            {
                Dispatch.Jw.Error(LogKey.Controls, ex);
            }
        }

        private void TextBox_RValueChanged(string value, Dictionary<long, string> accData)
        {

            try
            {
                // Same rule as the PC URL handler: empty input keeps the earlier mobile map.
                if (accData == null || accData.Count == 0 || string.IsNullOrEmpty(value))
                {
                    return;
                }

                //accdata传回来是账户ID作为键，域名作为值
                mobileVisitUrls = accData;
            }
            catch (Exception ex)
            {
                Dispatch.Jw.Error(LogKey.Controls, ex);
            }
        }
        private List<QuaveNor.Ellanix.Account.AccItem> TextBox_GetDBKey()
        {
            try
            {
                // Reads the same tree selection that submit uses, so suggestions and submitted
                // targets agree.
                Result<Dictionary<long, Dictionary<long, List<long>>>> result = MyTreeMaterial.GetValue();
                if (result.Data == null || result.Data.Keys == null || result.Data.Keys.Count == 0)
                {
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                }

                List<AccItem> acc = new List<AccItem>();
                foreach (long items in result.Data.Keys)
                {
                    // Aid is parsed with ToLong, and selected keys that match no configured
                    // account are skipped.
                    AccItem item = AppConfig.AccountList.Find(b => b.Aid.ToLong(0) == items);
                    if (item != null)
                    {
                        acc.Add(item);
                    }
                }

                // The identity ConvertAll returns a new list holding the same items.
                return acc.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                Dispatch.Jw.Error(LogKey.Controls, ex);
                // An exception returns null, while an empty selection returns an empty list.
                return null;
            }
        }
    }
}
