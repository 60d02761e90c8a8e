/*
 * A popup form that adds one set of keywords to every ad group picked in a material tree, across
 * one or more accounts. GetValue reads the form into a single MKeyword template, validates it and
 * stores the outcome in Result. OnClickSubmit then reads that Result, expands the template per
 * account, plan, group and word through AddWords, and sends each account's batch to BKeyword.Add
 * in parallel under a progress dialog. Site pickers on the two link boxes can supply one link per
 * account id; these are kept in DicUrl and DicMobileUrl and take the place of the typed text. With
 * the add-and-close button, the new keyword ids and their group ids are collected per account and
 * handed to AIdeaAdd after the popup closes.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl.AutoControls;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    public partial class KeywordAdd : UserControlPopup, IResultFilter<MKeyword>
    {
        /// <summary>
        /// Maps account id to the desktop link chosen in the site picker. While it is set, GetValue
        /// leaves VisitUrl off the template and each account gets its own link at submit. An
        /// account with no entry keeps the template's value.
        /// </summary>
        Dictionary<long, string> DicUrl;
        /// <summary>
        /// Same role as DicUrl, but for the mobile link box and MobileDestinationUrl.
        /// </summary>
        Dictionary<long, string> DicMobileUrl;

        public Action Refresh;
        /// <summary>
        /// Invoked with Planids only after an add-and-close submit, once the popup has been closed.
        /// </summary>
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AIdeaAdd;
        /// <summary>
        /// Rebuilt on every submit and written from parallel tasks. As it is filled at submit, each
        /// inner key is a new keyword id, and its list holds that account's group ids from the add
        /// call.
        /// </summary>
        public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> Planids;// 记录自动新增推广创意的aid->pid->gids放进去

        public KeywordAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            InitializeComponent();
            InitView(ids);
            TextBox_VisitUrl.GetDBKey += GetAllAccountItems;
            // ValueChanged delivers the picked links keyed by account id, which OnValueChanged and
            // OnValueChanged2 store.
            TextBox_VisitUrl.ValueChanged += OnValueChanged;
            TextBox_VisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_MobileVisitUrl.GetDBKey += GetAllAccountItems;
            TextBox_MobileVisitUrl.ValueChanged += OnValueChanged2;
            TextBox_MobileVisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            // ValueChanged comes only from the site pickers, so a box the user empties drops its
            // per-account links here.
            TextBox_VisitUrl.Changed += () => { if (string.IsNullOrEmpty(TextBox_VisitUrl.Text)) DicUrl = null; };
            TextBox_MobileVisitUrl.Changed += () => { if (string.IsNullOrEmpty(TextBox_MobileVisitUrl.Text)) DicMobileUrl = null; };

        }
        private void InitView(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // Pause defaults to the entry whose key is "0", and match type defaults to its first
            // entry.
            ComboBox_Pause.SetSelectedByKey(new string[] { "0" });
            ComboBox_MatchType.SetDataSource(CommonDataSource.GetMatchTypeDataSource());
            ComboBox_MatchType.SelectedIndex = 0;
            MyTreeMaterial.InitView(ids);
            MyTreeMaterial.SetType(ELocalMateriayType.Keyword, ELocalMateriayType.Word);
            CheckBox_IsGroupPrice.Checked += CheckBox_IsGroupPrice_Checked;
            CheckBox_IsGroupPrice.Unchecked += CheckBox_IsGroupPrice_Unchecked;

            this.ClickSubmit += OnClickSubmit;
            // Extend1 is the add-and-close button. OnClickSubmit checks for it to decide whether
            // to record ids, close the popup and call AIdeaAdd.
            this.SetButton(ButtonType.Extend1, "添加并关闭");
            this.SetButton(ButtonType.Submit, "添加");
        }
        private void CheckBox_IsGroupPrice_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox_Price.IsEnabled = true;
                TextBox_Price.Focus();
            }
            catch (Exception ex)
            {
                Log.Log4Show.Error("Error:", ex);
            }
        }
        private void CheckBox_IsGroupPrice_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Ticking group price disables the box for the keyword's own price, and GetValue
                // then sends price 0. Unticking re-enables the box and focuses it.
                TextBox_Price.IsEnabled = false;
            }
            catch (Exception ex)
            {
                Log.Log4Show.Error("Error:", ex);
            }
        }



        #region IResultFilter

        public Result<MKeyword> Result { get; private set; } = new Result<MKeyword>();

        public Result<MKeyword> GetValue()
        {
            MKeyword model = new MKeyword();
            // GetLinesText(true) gives one keyword per line, and AddWords later makes one copy of
            // the template for each word.
            model.Words = TextBox_Word.GetLinesText(true);

            if (CheckBox_IsGroupPrice.IsChecked == true)
            {
                // 0 stands for using the group's price. A typed price that cannot be parsed also
                // falls back to 0.
                model.Price = 0;
            }
            else
            {
                model.Price = MyConvert.ToDouble(TextBox_Price.Text, 0d);
            }
            model.MatchType = ComboBox_MatchType.GetSelectedKey<int>();
            int pause = ComboBox_Pause.GetSelectedKey<int>();
            // The pause key is cast straight to EPause, so the combo keys must match its values.
            model.Pause = (EPause)pause;
            // Typed text is used only when no per-account links were picked. Otherwise VisitUrl
            // stays at the model's default until submit fills it per account.
            if (DicUrl == null)
            {
                model.VisitUrl = TextBox_VisitUrl.Text;
            }
            if (DicMobileUrl == null)
            {
                model.MobileDestinationUrl = TextBox_MobileVisitUrl.Text;
            }
            if (!string.IsNullOrEmpty(model.MobileDestinationUrl) && !model.MobileDestinationUrl.StartsWith("https://") && !model.MobileDestinationUrl.StartsWith("http://"))
            {
                model.MobileDestinationUrl = "https://" + model.MobileDestinationUrl;
            }
            model.MiniProgramUrl = TextBox_MiniProgramUrl.Text;

            // A non-null ValidResult means a rule failed, and its column name and message are
            // joined into the failure text.
            ValidResult validResult = KeywordValid.ValidModel(model);
            if (validResult != null)
            {
                return this.Result.Fail(validResult.ColumnName + validResult.Message);
            }
            return this.Result.Success(model);
        }

        public override IResult ResultFilter()
        {
            // Each call rebuilds the model from the current form, replacing the outcome held in
            // Result.
            return GetValue();
        }

        public void SetValue(MKeyword data)
        {
        }

        #endregion IResultFilter

        private IResult OnClickSubmit(ButtonType button, UserControlPopup popup)
        {
            try
            {
                // Cleared before anything else, so an early return leaves no ids behind from an
                // earlier submit.
                Planids = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
                // Relies on Result as the last GetValue left it. This method does not rebuild the
                // model itself.
                if (this.Result.State != ResultState.Success)
                {
                    return this.Result;
                }
                // The tree value maps account id to plan id to a list of group ids.
                Result<Dictionary<long, Dictionary<long, List<long>>>> result = MyTreeMaterial.GetValue();
                if (result.State != ResultState.Success || result.Data == null)
                {
                    return this.Result.Fail(result.Fails);
                }
                Dictionary<long, Dictionary<long, List<long>>> _Datas = result.Data;
                var _Model = this.Result.Data;

                Dictionary<long, List<long>> _tmp = new Dictionary<long, List<long>>();

                int _Maxcount = 0;
                if (_Datas != null)
                {
                    foreach (var plans in _Datas.Keys)
                    {
                        // For each account, keeps the selected plan ids above zero; these are
                        // passed to RefreshMater after the add.
                        _tmp[plans] = _Datas[plans].Keys.ToList().FindAll(pid => pid > 0).ToList();
                        foreach (var groups in _Datas[plans].Keys)
                        {
                            // Overwritten on each pass, so the progress total ends as the group
                            // count of the last plan visited.
                            _Maxcount = _Datas[plans][groups].Count;
                        }
                    }
                }
                string ProgressName = "添加关键词";
                Prilarix.Common.Progress progress = new Prilarix.Common.Progress(ProgressName, null);
                progress.Execute(ProgressName, Language.Get(860), customprogress =>
                {
                    customprogress.ReportProgress(0, _Maxcount);
                    // Each account runs on its own task. DicUrl, DicMobileUrl and _Model are only
                    // read here, and Planids is a concurrent dictionary because the tasks write to
                    // it.
                    System.Threading.Tasks.Parallel.ForEach(_Datas.Keys, item =>
                    {
                        // A copy per account keeps one account's links from reaching another
                        // task's model.
                        var obj = _Model.Copy();
                        string url;
                        if (DicUrl != null && DicUrl.TryGetValue(item, out url))
                        {
                            obj.VisitUrl = url;
                        }
                        string mobileUrl;
                        if (DicMobileUrl != null && DicMobileUrl.TryGetValue(item, out mobileUrl))
                        {
                            obj.MobileDestinationUrl = mobileUrl;
                        }
                        if (!string.IsNullOrEmpty(obj.VisitUrl) && !obj.VisitUrl.StartsWith("https://") && !obj.VisitUrl.StartsWith("http://"))
                        {
                            obj.VisitUrl = "http://" + obj.VisitUrl;
                        }
                        if (!string.IsNullOrEmpty(obj.MobileDestinationUrl) && !obj.MobileDestinationUrl.StartsWith("https://") && !obj.MobileDestinationUrl.StartsWith("http://"))
                        {
                            obj.MobileDestinationUrl = "http://" + obj.MobileDestinationUrl;
                        }

                        List<long> wIdsout = null;
                        List<long> gIdsout = null;
                        // wIdsout and gIdsout come back through out from the add call and hold the
                        // new keyword ids and their group ids.
                        BKeyword.Add(item, AddWords(_Datas[item], obj), progress, out wIdsout, out gIdsout);

                        //创建并关闭时，记录关键词和计划的映射
                        if (button == ButtonType.Extend1)
                        {
                            List<long> tmpout = new List<long>();
                            tmpout.AddRange(wIdsout);

                            //gidlist 对应赋值
                            List<long> gidtmp = new List<long>();
                            gidtmp.AddRange(gIdsout);
                            // tmpout and gidtmp copy the lists from the add call. Every keyword id
                            // of the account maps to the same gidtmp list instance.
                            ConcurrentDictionary<long, List<long>> accplan = new ConcurrentDictionary<long, List<long>>();
                            foreach (long k in tmpout)
                            {
                                accplan[k] = gidtmp;
                            }

                            Planids[item] = accplan;
                        }

                    }
                    );
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.Complete();
                }, null, 100);
                // Refreshes the keyword material view for the accounts and plans listed in _tmp.
                DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.Keyword, _tmp);
                if (button == ButtonType.Extend1)
                {
                    // Close runs before AIdeaAdd, so the follow-up step starts once this popup is
                    // closed.
                    this.Close(true);
                    if (AIdeaAdd != null)
                    {
                        AIdeaAdd(Planids);
                    }
                }

                return this.Result.Success();
            }
            catch (Exception ex)
            {
                Log.Log4Show.Error("添加关键词异常", ex);
                return this.Result.Fail("添加关键词操作出现异常");
            }
        }

        /// <summary>
        /// Lazily yields one template copy per plan, group and word, each with its own Keyword,
        /// GroupId and PlanId. For example, plan A with groups 1 and 2, plan B with group 3, and
        /// two words give 3 × 2 = 6 keywords. Being an iterator, it runs only as BKeyword.Add
        /// enumerates it.
        /// </summary>
        private IEnumerable<MKeyword> AddWords(Dictionary<long, List<long>> _Plans, MKeyword _Model)
        {
            foreach (var planid in _Plans.Keys)
            {
                foreach (var groupid in _Plans[planid])
                {
                    foreach (var word in _Model.Words)
                    {
                        var obj = _Model.Copy();
                        obj.Keyword = word;
                        obj.GroupId = groupid;
                        obj.PlanId = planid;
                        yield return obj;
                    }
                }
            }
        }

        private void OnValueChanged(string account, Dictionary<long, string> items)
        {
            try
            {
                // A pick with no links or no account is ignored, so the previous links stay until
                // the box text is cleared.
                if (items == null || items.Count == 0 || string.IsNullOrEmpty(account))
                {
                    return;
                }
                DicUrl = items;
            }
            catch (Exception ex)
            {
                Log.Log4Show.Error("添加关键词访问链接异常", ex);
            }
        }
        private void OnValueChanged2(string account, Dictionary<long, string> items)
        {
            try
            {
                // Same rule as OnValueChanged, applied to the mobile links.
                if (items == null || items.Count == 0 || string.IsNullOrEmpty(account))
                {
                    return;
                }
                DicMobileUrl = items;
            }
            catch (Exception ex)
            {
                Log.Log4Show.Error("添加关键词访问链接异常", ex);
            }
        }
        /// <summary>
        /// Looks up the AccItem for each account id selected in the tree, matching on Aid parsed as
        /// a long, with 0 when it cannot be parsed. Ids with no match are dropped. Returns an empty
        /// list when nothing is selected and null after logging an exception.
        /// </summary>
        private List<QuaveNor.Ellanix.V4.Account.AccItem> GetAllAccounts()
        {
            try
            {
                var result = MyTreeMaterial.GetValue();
                if (result.Data == null || result.Data.Keys == null || result.Data.Keys.Count == 0)
                {
                    return new List<AccItem>();
                }
                List<QuaveNor.Ellanix.V4.Account.AccItem> accItems = new List<QuaveNor.Ellanix.V4.Account.AccItem>();
                foreach (var item in result.Data.Keys)
                {
                    QuaveNor.Ellanix.V4.Account.AccItem account = AppConfig.AccountList.Find(acc => Prilarix.Common.MyConvert.ToLong(acc.Aid, 0L) == item);
                    if (account != null)
                    {
                        accItems.Add(account);
                    }
                }
                return accItems;
            }
            catch (Exception ex)
            {
                Log.Log4Show.Error("获取已选择的账户信息", ex);
                return null;
            }
        }
    }
}
