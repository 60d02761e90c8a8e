/*
 * Popup that creates groups: the user picks accounts and their plans in the material tree and
 * fills in name, bid, pause state, PC and mobile links, tracking parameters and negative words.
 * GetValue builds one MGroup template from the form and checks it against each selected account.
 * The submit handler reads that template back from Result, copies it once per plan, applies any
 * per-account final links and calls BGroup.Add for each account in parallel under a progress task.
 * The negative-word dialog and the two link boxes keep their results in fields that GetValue and
 * the submit handler read later. With the extra button, the added ids are collected in Planids and
 * passed to AKeywordAdd after the popup closes.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using Account = QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    /// <summary>
    /// 新增推广组
    /// </summary>
    public partial class GroupAdd : UserControlPopup, IResultFilter<MGroup>
    {
        /// <summary>
        /// 持久化关键词
        /// </summary>
        private MNegativeWords Negativewords;

        /// <summary>
        /// 持久化价格折扣
        /// </summary>
        private PriceRatioEditModel PriceRatioEditModel;

        /// <summary>
        /// 持久化添加计划链接名称
        /// </summary>
        string searchAddKey = "VALMEBEX.BaiduSEM.Client.Controls.Add.GroupAdd.searchAddKey";

        public Func<List<SDK.Ellanix.V4.SelectedIndex<long>>> GetSelectedKeypraent;

        /// <summary>
        /// Reused object that the negative-word dialog is seeded with; it is filled from
        /// Negativewords before each showing.
        /// </summary>
        MNegativeWords negativewords = new MNegativeWords();
        /// <summary>
        /// Invoked only after saving with the Extend1 button, and it receives Planids.
        /// </summary>
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AKeywordAdd;
        /// <summary>
        /// Filled during an Extend1 submit: account key mapped to a dictionary of each id that
        /// BGroup.Add reported as succeeded, pointing to that account's failed ids.
        /// </summary>
        public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> Planids;

        /// <summary>
        /// Per-account final links produced by the URL boxes. When one of these is set, it
        /// overrides the shared link text for every group; an account missing from it gets no link.
        /// </summary>
        Dictionary<long, string> _PcFinalUrlList;
        Dictionary<long, string> _MobileFinalUrlList;

        /// <summary>
        /// 计划移动条件响应
        /// </summary>
        /// <param name="ids"></param>
        public GroupAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            InitializeComponent();
            LoadData(ids);
            // Both URL boxes get the same account lookup and domain source handlers; only their
            // ValueChanged targets differ.
            TextBox_LastVisitURL.GetDBKey += GetAccountItems;
            TextBox_LastVisitURL.ValueChanged += TextBox_LastVisitURL_ValueChanged;
            TextBox_LastVisitURL.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_MobileLastVisitURL.GetDBKey += GetAccountItems;
            TextBox_MobileLastVisitURL.ValueChanged += TextBox_MobileLastVisitURL_ValueChanged;
            TextBox_MobileLastVisitURL.GetDomains += DomainHelper.GetDomainByAcc;
            // ValueChanged comes only from the site pickers, so a box the user empties drops its
            // per-account links here.
            TextBox_LastVisitURL.Changed += () => { if (string.IsNullOrEmpty(TextBox_LastVisitURL.Text)) _PcFinalUrlList = null; };
            TextBox_MobileLastVisitURL.Changed += () => { if (string.IsNullOrEmpty(TextBox_MobileLastVisitURL.Text)) _MobileFinalUrlList = null; };

        }

        /// <summary>
        /// Pause defaults to Active and the tree is limited to plan and unit types. Both buttons go
        /// to GroupAdd_ClickSubmit, which tells them apart by ButtonType.
        /// </summary>
        void LoadData(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> a = null)
        {
            Button_NegativeWork.Click += Button_NegativeWork_Click;
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SetSelectedByKey(EPause.Active);
            MyTreeMaterial.LoadData(a);
            MyTreeMaterial.SetType(ELocalMateriayType.Plan, ELocalMateriayType.Unit);

            ClickSubmit += GroupAdd_ClickSubmit;
            SetButton(ButtonType.Extend1, "保存并关联关键词");
            SetButton(ButtonType.Submit, "保存");


        }

        /// <summary>
        /// 编辑负面词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_NegativeWork_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new dialog is built on each click, and it is seeded from the last accepted
                // result rather than from the dialog's own state.
                ModuleNegativeNew m_Negation = new ModuleNegativeNew();
                var data = MyTreeMaterial.GetValue();
                if (data.Data != null)
                {
                    // SetShow and SetValue run once for each selected account key, each time with
                    // the total number of selected account entries and that key.
                    foreach (var key in data.Data.Keys)
                    {
                        if (Negativewords != null)
                        {
                            var negtivelist = Negativewords.NegativeWords?.NegativeWords;
                            var Exactnegtivelist = Negativewords.ExactNegativeWords?.NegativeWords;
                            // The list references from the last accepted result are placed into
                            // the reused negativewords object, so the dialog gets those words
                            // without being handed Negativewords itself.
                            negativewords.ExactNegativeWords.NegativeWords = Exactnegtivelist;
                            negativewords.NegativeWords.NegativeWords = negtivelist;
                            m_Negation.SetShow(data.Data.Values.Count, "用于选择计划负面词", key);
                            m_Negation.SetValue(negativewords);
                        }
                        else
                        {
                            m_Negation.SetShow(data.Data.Values.Count, "用于选择计划负面词", key);
                            m_Negation.SetValue(null);
                        }
                    }
                }
                // Only an accepted dialog with non-null data replaces the stored words. Cancelling
                // keeps the previous words, and the label below is still recomputed from them.
                if (ShellWindow.PopupShowDialog("编辑负面词", m_Negation, Window.GetWindow(this)))
                {
                    if (m_Negation.Result.Data == null)
                    {
                        return;
                    }
                    Negativewords = m_Negation.Result.Data;
                }

                if (Negativewords == null)
                {
                    return;
                }
                int negcount = 0;
                int exctcount = 0;
                if (Negativewords != null && Negativewords.NegativeWords != null)
                {
                    if (Negativewords.NegativeWords.NegativeWords != null)
                    {
                        negcount = Negativewords.NegativeWords.NegativeWords.Count;
                    }
                }
                if (Negativewords != null && Negativewords.ExactNegativeWords != null)
                {
                    if (Negativewords.ExactNegativeWords.NegativeWords != null)
                    {
                        exctcount = Negativewords.ExactNegativeWords.NegativeWords.Count;
                    }
                }
                if (negcount == 0 && exctcount == 0)
                {
                    (this.Button_NegativeWork.Content) = "编辑负面词";
                }
                else
                {
                    // The first count is the plain negative words and the second the exact ones,
                    // e.g. 3 and 1 give 编辑负面词(3个/1个).
                    string c_count = string.Format("编辑负面词({0}个/{1}个)", negcount, exctcount);
                    this.Button_NegativeWork.Content = c_count;
                }
            }
            catch (Exception ex)
            {
                AppLog.log.Error(ex);
            }
            
        }

        #region ResultFilter
        /// <summary>
        /// GetValue returns results built from this instance, and GroupAdd_ClickSubmit reads its
        /// State and Data. Submit therefore uses whatever outcome is held here rather than
        /// rebuilding the model.
        /// </summary>
        public Result<MGroup> Result { get; private set; } = new Result<MGroup>();

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<MGroup> GetValue()
        {
            // Data can be null when nothing is selected, and validation then fails.
            var value = MyTreeMaterial.GetValue().Data;
            if (value == null)
            {
                return Result.Fail("请选择推广计划");
            }

            var model = new MGroup();

            // Each pass writes the same form values, so only the validation differs by account.
            // The first account whose check fails ends the call with that column name and message.
            // An empty dictionary skips the loop, and an unfilled MGroup is returned as success.
            foreach (var item in value.Keys)
            {
                model.GroupName = TextBox_Name.Text;
                model.MaxPrice = MyConvert.ToDouble(TextBox_Price.Text, 0);
                // Match-type ratios are copied only when the ratio model exists and is enabled;
                // otherwise they keep the MGroup defaults.
                if (PriceRatioEditModel != null && PriceRatioEditModel.IsEnable)
                {
                    model.ExactRatio = PriceRatioEditModel.ExactRatio;
                    model.PhraseRatio = PriceRatioEditModel.PhraseRatio;
                    model.BoardRatio = PriceRatioEditModel.BroadRatio;
                }
                if (Negativewords != null)
                {
                    if (Negativewords.NegativeWords?.NegativeWords != null)
                    {
                        // Negative words are stored on the model as JSON text together with their
                        // count, separately for plain and exact words.
                        model.NegativeWords = MyJson.SerializeObject(Negativewords.NegativeWords.NegativeWords, "");
                        model.NegativeCount = Negativewords.NegativeWords.NegativeWords.Count;
                    }
                    if (Negativewords.ExactNegativeWords?.NegativeWords != null)
                    {
                        model.ExactNegativeWords = MyJson.SerializeObject(Negativewords.ExactNegativeWords.NegativeWords, "");
                        model.ExactNegatieCount = Negativewords.ExactNegativeWords.NegativeWords.Count;
                    }
                }
                var aa = ComboBox_Pause.GetSelectedKey<int>();
                model.Pause = (EPause)aa;

                model.PriceRatio = 0;
                // When per-account PC links exist, PcFinalUrl is left unset here and is filled for
                // each account at submit.
                if (_PcFinalUrlList == null)
                {
                    model.PcFinalUrl = TextBox_LastVisitURL.Text;
                }
                if (_MobileFinalUrlList == null)
                {
                    model.MobileFinalUrl = TextBox_MobileLastVisitURL.Text;
                }
                model.PcTrackParam = TextBox_PcParam.Text;
                model.MobileTrackParam = TextBox_MobileParam.Text;
                model.SegmentRecommendStatus = 0;
                model.PcPriceRatio = 0;

                // Validation takes the account key, so the same template can pass for one account
                // and fail for another.
                var result = GroupValid.ValidModel(model, item);
                if (result != null)
                {
                    return Result.Fail(result.ColumnName + result.Message);
                }
            }
            return Result.Success(model);
        }

        /// <summary>
        /// Popup hook that returns the same validated result as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion

        /// <summary>
        /// 打开推广组编编辑页面
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MGroup data)
        {

        }

        /// <summary>
        /// These fields are shared between the submit handler and the progress task lambda: the
        /// tree selection, the total plan count, the progress object and the template group.
        /// </summary>
        Result<Dictionary<long, Dictionary<long, List<long>>>> _Datas;
        int _Maxcount;

        Prilarix.Common.Progress _Progress;
        MGroup _Model;
        private IResult GroupAdd_ClickSubmit(ButtonType button, UserControlPopup control)
        {
            try
            {
                // Reset on every submit, so Extend1 results from an earlier save don't carry over.
                Planids = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
                if (Result.State != ResultState.Success)
                {
                    return Result;
                }
                _Datas = MyTreeMaterial.GetValue();
                // A failed or empty tree read stops the submit with the tree's own failure
                // messages.
                if (_Datas.State != ResultState.Success || _Datas.Data == null)
                {
                    return Result.Fail(_Datas.Fails);
                }
                _Maxcount = 0;
                // The total is the number of plans over all accounts, e.g. two accounts with 3 and
                // 2 plans give 5.
                foreach (var key in _Datas.Data.Keys)
                {
                    _Maxcount = _Maxcount + _Datas.Data[key].Count;
                }
                _Model = Result.Data;
                var taskname = "批量写入推广组";
                _Progress = new Prilarix.Common.Progress(taskname, null);
                _Progress.Task(taskname, "以下为常规批量写入操作。若写入失败，请检查账号额度或网络情况。", customprogress =>
                {
                    customprogress.ReportProgress(0, _Maxcount);
                    _Progress.SetValue(0);
                    // Accounts run in parallel and each builds its own list; Planids is a
                    // concurrent dictionary because several accounts write to it at once.
                    Parallel.ForEach(_Datas.Data.Keys, item =>
                    {
                        var datas = _Datas.Data[item].Keys.ToList();
                        List<MGroup> list = new List<MGroup>();
                        List<long> successlist = null;
                        List<long> faillist = null;
                        foreach (var items in datas)
                        {
                            // Each plan id gets its own copy of the template, with PlanId set to
                            // that plan and this account's link overrides applied when a map has
                            // an entry for it.
                            var p = _Model.Copy();
                            string pcUrl;
                            if (_PcFinalUrlList != null && _PcFinalUrlList.TryGetValue(item, out pcUrl))
                            {
                                p.PcFinalUrl = pcUrl;
                            }
                            string mobileUrl;
                            if (_MobileFinalUrlList != null && _MobileFinalUrlList.TryGetValue(item, out mobileUrl))
                            {
                                p.MobileFinalUrl = mobileUrl;
                            }
                            p.PlanId = items;
                            list.Add(p);
                        }
                        // One batch call per account. The ids it reports as succeeded and failed
                        // are used only by the Extend1 branch.
                        BGroup.Add(item, list, _Progress, out successlist, out faillist);
                        if (button == ButtonType.Extend1)
                        {
                            List<long> sNameList = new List<long>();
                            sNameList.AddRange(successlist);
                            List<long> fnameList = new List<long>();
                            fnameList.AddRange(faillist);
                            // Every succeeded id maps to the same list of the account's failed
                            // ids, e.g. successes 11 and 12 with failure 13 give {11:[13],
                            // 12:[13]}.
                            ConcurrentDictionary<long, List<long>> key = new ConcurrentDictionary<long, List<long>>();
                            foreach (var sName in sNameList)
                            {
                                key[sName] = fnameList;
                            }
                            Planids[item] = key;
                        }
                    });

                    // A cancelled run returns without calling Finish.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.Finish();
                }, null, 100);
                // The plan view for the selected accounts is refreshed whichever button was used.
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, _Datas.Data.Keys.ToList());
                if (button == ButtonType.Extend1)
                {
                    // The popup is closed before Planids is passed on. The plain save button
                    // returns success without closing here or calling AKeywordAdd.
                    Close(true);
                    AKeywordAdd?.Invoke(Planids);
                }
                return Result.Success();

            }
            catch (Exception ex)
            {
                // Any exception is logged, and the user is told to look in the log rather than
                // shown the message.
                AppLog.log.Error("执行写入操作异常", ex);
                return Result.Fail("更详细的异常信息请在log下查询");

            }
        }

        /// <summary>
        /// Maps the selected account keys to AppConfig.AccountList entries by parsing each Aid as a
        /// long, with 0 as the fallback. Keys without a match are dropped, no selection gives an
        /// empty list, and an exception gives null.
        /// </summary>
        List<Account.AccItem> GetAccount()
        {
            try
            {
                var value = MyTreeMaterial.GetValue();
                if (value.Data == null || value.Data.Keys == null || value.Data.Keys.Count == 0)
                {
                    return new List<Account.AccItem>();
                }
                var l = new List<Account.AccItem>();
                foreach (var items in value.Data.Keys)
                {
                    Account.AccItem item = AppConfig.AccountList.Find(a => MyConvert.ToLong(a.Aid, 0) == items);
                    if (item != null)
                    {
                        l.Add(item);
                    }
                }
                return l;
            }
            catch (Exception ex)
            {
                AppLog.log.Error("获取账户", ex);
                return null;
            }

        }

    

        /// <summary>
        /// PC访问链接响应值
        /// </summary>
        /// <param name="text"></param>
        /// <param name="produces"></param>
        private void TextBox_LastVisitURL_ValueChanged(string text, Dictionary<long, string> produces)
        {
            try
            {
                // Empty text or an empty mapping clears any earlier per-account links.
                if (produces == null || produces.Count == 0 || string.IsNullOrEmpty(text))
                {
                    _PcFinalUrlList = null;
                    return;
                }
                // The box's dictionary is kept as given and looked up by account key at submit,
                // where it overrides the shared PC link.
                _PcFinalUrlList = produces;
            }
            catch (Exception ex)
            {
                AppLog.log.Error("写入链接探针", ex);
            }
        }
        /// <summary>
        /// 移动访问链接响应值
        /// </summary>
        /// <param name="text"></param>
        /// <param name="produces"></param>
        private void TextBox_MobileLastVisitURL_ValueChanged(string text, Dictionary<long, string> produces)
        {
            try
            {
                // The same rule as the PC links: a cleared box removes the stored mobile links.
                if (produces == null || produces.Count == 0 || string.IsNullOrEmpty(text))
                {
                    _MobileFinalUrlList = null;
                    return;
                }
                // Looked up by account key at submit in the same way as the PC map, but for
                // MobileFinalUrl.
                _MobileFinalUrlList = produces;
            }
            catch (Exception ex)
            {
                AppLog.log.Error("写入链接探针", ex);
            }
        }
    }
}
