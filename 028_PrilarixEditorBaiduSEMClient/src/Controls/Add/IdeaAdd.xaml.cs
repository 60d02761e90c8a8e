/*
 * Lets the user create one ad idea (title, two descriptions, PC and mobile URLs, pause state,
 * mini-program URL) under many accounts, plans and groups picked in a material tree. Text edits
 * restart a DispatcherTimer, so the preview is redrawn only after typing pauses. The URL boxes can
 * hand back per-account URL maps that replace the shared box text for those accounts. Submit goes
 * ahead only when Result holds a successful model built and validated by GetValue.
 * IdeaAdd_ClickSubmit then expands the tree selection into one copy per group, sends each
 * account's batch to BIdea.Add in parallel under a progress window, and asks the main view to
 * refresh.
 */
using Prilarix.Common;
using Prilarix.ExControl.AutoControls;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Prilarix.Editor.BaiduSEM.Client.Config;
using EnumResult = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    /// <summary>
    /// IdeaAdd.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaAdd : UserControlPopup, IResultFilter<MIdea>
    {
        /// <summary>
        /// Per-account PC URL overrides keyed by account id, filled by SetUrl. While null, the
        /// shared box text is used for every account.
        /// </summary>
        Dictionary<long, string> edits_Url;
        /// <summary>
        /// Per-account mobile URL overrides, filled by SetMobileUrl. While null, GetValue takes the
        /// shared mobile box text.
        /// </summary>
        Dictionary<long, string> edits_UrlMobile;
        Dictionary<long, string> edits_VisitUrl;
        Dictionary<long, string> edits_VisitUrlMobile;
        public Action Refresh;
        /// <summary>
        /// Debounce timer for the preview. Each edit restarts it, and its tick redraws once and
        /// then stops it.
        /// </summary>
        DispatcherTimer DeplayTimer;
        /// <summary>
        /// A single preview model, reused and overwritten by IdeaAccept on every tick.
        /// </summary>
        IdeaPreviewModel previweidea;
        List<long> pids;
        public Result<MIdea> Result { get; private set; }
        /// <summary>
        /// ids is passed unchanged to the material tree's Init as its preselection. The preview
        /// model and Result are created before Init, because Init triggers the first preview.
        /// </summary>
        public IdeaAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            previweidea = new IdeaPreviewModel();
            pids = new List<long>();
            Result = new Result<MIdea>();
            InitializeComponent();
            Init(ids);
            TextBox_VisitUrl.GetDBKey += GetAccountItems;
            TextBox_VisitUrl.ValueChanged += SetUrl;
            TextBox_VisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_MobileVisitURL.GetDBKey += GetAccountItems;
            TextBox_MobileVisitURL.ValueChanged += SetMobileUrl;
            TextBox_MobileVisitURL.GetDomains += DomainHelper.GetDomainByAcc;
        }
        /// <summary>
        ///  初始化
        /// </summary>
        /// <param name="a"></param>
        void Init(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> a = null)
        {
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // The key is the enum's integer value as a string, which GetValue reads back with
            // GetSelectedKey<int>.
            ComboBox_Pause.SetSelectedByKey(((int)EPause.RunningEffective).ToString());//默认设置开启状态生效
            TextBox_Title.Changed += IdeaChanged;
            TextBox_Desc1.Changed += IdeaChanged;
            TextBox_Description2.Changed += IdeaChanged;
            TextBox_MobileVisitURL.Changed += IdeaChanged;
            TextBox_MobileVisitURL.LostFocus += TextBox_MobileVisitURL_LostFocus;
            TextBox_VisitUrl.LostFocus += TextBox_VisitUrl_LostFocus;
            MyTreeMaterial.Init(a);
            MyTreeMaterial.SetType(ELocalMateriayType.Idea, ELocalMateriayType.Group);
            // Wires the submit handler and relabels the submit button.
            ClickSubmit += IdeaAdd_ClickSubmit;
            SetButton(ButtonType.Submit, "确认创建");
            // The timer must exist before the IdeaChanged call at the end of Init, which starts
            // it.
            DeplayTimer = new DispatcherTimer();
            DeplayTimer.Interval = TimeSpan.FromMilliseconds(EditorConfig.TextPreviewDelay);
            DeplayTimer.Tick += DeplayTimer_Tick;
            //进来预览样子
            IdeaChanged();
        }
        /// <summary>
        /// 当失去焦点时自动补齐http://
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_VisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            HttpCheck(TextBox_MobileVisitURL.Text);
        }

        private void TextBox_MobileVisitURL_LostFocus(object sender, RoutedEventArgs e)
        {
            HttpCheck(TextBox_MobileVisitURL.Text);
        }

        public Result<MIdea> GetValue()
        {
            MIdea model = new MIdea();
            model.IdeaTitle = TextBox_Title.Text;
            model.Desc1 = TextBox_Desc1.Text;
            model.Desc2 = TextBox_Description2.Text;
            // When a per-account map exists, VisitUrl is left unset here and filled per account at
            // submit time, so validation runs without it.
            if (edits_Url == null)
            {
                model.VisitUrl = TextBox_VisitUrl.Text;
            }
            if (edits_UrlMobile == null)  //为空就取总的
            {
                model.MobileDestinationUrl = TextBox_MobileVisitURL.Text;
            }
            // The selected key is cast straight to EPause. The combo's keys come from the pause
            // data source.
            int num = ComboBox_Pause.GetSelectedKey<int>();
            model.Pause = (EPause)num;
            model.miniProgramUrl = TextBox_MiniProgramUrl.Text;

            // IdeaValid returns null when the model passes. Otherwise the failing column name and
            // message are joined into the failure text.
            ValidResult valid = IdeaValid.ValidModel(model);
            if (valid != null)
            {
                return Result.Fail(valid.ColumnName + valid.Message);
            }
            return Result.Success(model);
        }
        public override IResult ResultFilter() { return GetValue(); }
        private IResult IdeaAdd_ClickSubmit(ButtonType aButtonType, UserControlPopup sender)
        {
            try
            {
                // Submit proceeds only if Result already holds a successful model. Otherwise that
                // earlier failure is returned as it is.
                if (Result.State != EnumResult.Success)
                {
                    return Result;
                }
                // Maps each account id to the plan ids BIdea.Add reports for it (its first out
                // list), which the main view reloads in the tree.
                Dictionary<long, List<long>> _EditPid = new Dictionary<long, List<long>>();//需返回的planid用于刷新
                var datares = MyTreeMaterial.GetValue();
                // A failed or empty tree selection stops here, before any progress window opens.
                if (datares.State != EnumResult.Success || datares.Data == null)
                {
                    return Result.Fail(datares.Fails);
                }
                var _Datas = datares.Data;
                // The total is the number of selected groups, used as the progress bar's maximum.
                // For example, account A with {1:[10,11]} and account B with {2:[20]} gives 3.
                int _Maxcount = 0;
                if (_Datas != null)
                {
                    foreach (var key in _Datas.Keys)//每个key代表一个账户
                    {
                        foreach (var item in _Datas[key])//key 计划  ,,每个key  value的个数累加得到要创建的总数，用于指定进度条数量
                        {
                            _Maxcount += item.Value.Count;
                        }
                    }
                }
                var _Model = Result.Data;
                // Box text is captured into locals before the work starts, so the parallel body
                // reads these fallbacks and never touches the controls.
                string visitUrl = TextBox_VisitUrl.Text, mobileUrl = TextBox_MobileVisitURL.Text;
                string title = "创建创意";
                var _Progress = new Prilarix.Common.Progress(title);
                PopupWindow.CreateNew(_Progress, title, "正在创建创意", (customprogress) =>
                {
                    customprogress.ReportProgress(0, _Maxcount);//指定进度条长度
                    // Runs one iteration per selected account, concurrently. Each iteration works
                    // on its own copy of the validated model.
                    Parallel.ForEach(_Datas.Keys, item =>
                    {
                        var model = _Model.Copy();
                        if (edits_Url != null)
                        {
                            string url;
                            // An account missing from the override map falls back to the shared
                            // box text.
                            model.VisitUrl = edits_Url.TryGetValue(item, out url) ? url : visitUrl;
                        }
                        if (edits_UrlMobile != null)
                        {
                            string murl;
                            model.MobileDestinationUrl = edits_UrlMobile.TryGetValue(item, out murl) ? murl : mobileUrl;
                        }
                        if (!string.IsNullOrEmpty(model.VisitUrl) && !model.VisitUrl.StartsWith("http://") && !model.VisitUrl.StartsWith("https://"))
                        {
                            model.VisitUrl = "http://" + model.VisitUrl;
                        }

                        if (!string.IsNullOrEmpty(model.MobileDestinationUrl) && !model.MobileDestinationUrl.StartsWith("http://") && !model.MobileDestinationUrl.StartsWith("https://"))
                        {
                            model.MobileDestinationUrl = "http://" + model.MobileDestinationUrl;
                        }

                        if (!string.IsNullOrEmpty(model.ShowUrl) && !model.ShowUrl.StartsWith("http://") && !model.ShowUrl.StartsWith("https://"))
                        {
                            model.ShowUrl = "http://" + model.ShowUrl;
                        }
                        List<long> FailedIds = null, OkIds = null;
                        // GetCarts yields its copies lazily, so they are made as BIdea.Add
                        // enumerates them. The shared _Progress is handed to every call, and its
                        // IsCancel is checked only after all accounts finish.
                        Prilarix.Editor.BaiduSEM.Bll.BIdea.Add(item, GetCarts(_Datas[item], model), _Progress, out FailedIds, out OkIds);
                        // Dictionary is not thread-safe, so writes from the parallel iterations
                        // are serialised. Each account maps to the plan ids that BIdea.Add
                        // returned for it, and this map is later used to refresh the main view.
                        lock (_EditPid)
                        {
                            _EditPid[item] = FailedIds;
                        }
                    });
                    // On cancel the window is left without reporting completion. The refresh below
                    // still runs with whatever plan ids were collected.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.ReportProgressComplete();
                }, null, 100);

                // Runs after the progress window call returns, passing the account-to-plan-ids
                // map so the main view can refresh the affected ideas.
                DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.Idea, _EditPid);//更新刷新主界面创意
                // Returned whatever number of ideas BIdea.Add reported as failed.
                return Result.Success();
            }
            catch (Exception ex)
            {
                // Any exception caught here is logged and turned into a generic failure message.
                LogNet.Error("创建创意", ex);
                return Result.Fail("创建创意失败");
            }
        }

        /// <summary>
        /// Flattens one account's plan-to-groups map into idea copies with PlanId and GroupId set.
        /// For example, {5:[7,8]} yields two copies, (5,7) and (5,8). A plan with an empty list
        /// yields nothing.
        /// </summary>
        IEnumerable<MIdea> GetCarts(Dictionary<long, List<long>> _Plans, MIdea _Model)
        {
            foreach (var plan in _Plans.Keys)
            {
                foreach (var item in _Plans[plan])
                {
                    var model2 = _Model.Copy();
                    model2.GroupId = item;
                    model2.PlanId = plan;
                    yield return model2;
                }
            }
        }
        /// <summary>
        /// Stores the PC URL box's per-account map. An empty map or empty text returns early and
        /// leaves any earlier map in place rather than clearing it.
        /// </summary>
        private void SetUrl(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0)
                {
                    return;//只要有空值，证明用户没有去管理
                }

                if (string.IsNullOrEmpty(arg1)) return;
                edits_Url = arg2;
            }
            catch (Exception ex)
            {
                LogNet.Error("精细管理", ex);
            }
        }
        /// <summary>
        /// Same guards as SetUrl, filling the mobile map that GetValue and the submit loop read.
        /// </summary>
        private void SetMobileUrl(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0)
                {
                    return;//只要有空值，证明用户没有去管理
                }

                if (string.IsNullOrEmpty(arg1)) return;
                edits_UrlMobile = arg2;
            }
            catch (Exception ex)
            {
                LogNet.Error("精细管理", ex);
            }
        }
        /// <summary>
        /// Same guards as SetUrl, filling edits_VisitUrl.
        /// </summary>
        private void SetVisitUrlEx(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0)
                {
                    return;//只要有空值，证明用户没有去管理
                }

                if (string.IsNullOrEmpty(arg1)) return;
                edits_VisitUrl = arg2;
            }
            catch (Exception ex)
            {
                LogNet.Error("精细管理", ex);
            }
        }

        /// <summary>
        /// Same guards as SetUrl, filling edits_VisitUrlMobile.
        /// </summary>
        private void SetMobileUrlEx(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0)
                {
                    return;//只要有空值，证明用户没有去管理
                }

                if (string.IsNullOrEmpty(arg1)) return;
                edits_VisitUrlMobile = arg2;
            }
            catch (Exception ex)
            {
                LogNet.Error("精细管理", ex);
            }
        }


        /// <summary>
        /// 移动url校验，为了避免输入www.baidu.com
        /// </summary>
        /// <param name="aUrl"></param>
        public void HttpCheck(string aUrl)
        {
            try
            {
                if (!string.IsNullOrEmpty(aUrl) && !aUrl.StartsWith("http://") && !aUrl.StartsWith("https://"))
                {
                    TextBox_MobileVisitURL.Text = "http://" + aUrl;
                }
            }
            catch (Exception ex)
            {
                LogNet.Error(ex);
            }
        }

        /// <summary>
        /// 获取当前选择账户
        /// </summary>
        /// <returns></returns>
        List<AccItem> GetAccs()
        {
            // Maps the tree's selected account ids to entries in AppConfig.AccountList by
            // comparing Aid after ToLong(0), and drops ids with no match. Returns an empty list
            // when nothing is selected and null after logging an exception.
            try
            {
                var datares = MyTreeMaterial.GetValue();
                if (datares.Data == null || datares.Data.Keys == null || datares.Data.Keys.Count == 0)
                {
                    return new List<AccItem>();
                }
                else
                {
                    List<AccItem> values = new List<AccItem>();
                    foreach (var items in datares.Data.Keys)
                    {
                        var accItem = AppConfig.AccountList.Find(a => a.Aid.ToLong(0) == items);
                        if (accItem != null)
                        {
                            values.Add(accItem);
                        }
                    }
                    return values;
                }
            }
            catch (Exception ex)
            {
                LogNet.Error("GetAccs", ex);
                return null;
            }
        }
        /// <summary>
        /// Fires once per pause in typing. It copies the box text into the preview model, redraws,
        /// and stops the timer in finally, so even a failed redraw does not tick again until the
        /// next edit.
        /// </summary>
        private void DeplayTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                IdeaAccept(previweidea);
                PreviewHelper.PreviewIdea(previweidea, TextBlock_Preview);
            }
            catch (Exception ex)
            {
                LogNet.Error(ex);
            }
            finally
            {
                DeplayTimer.Stop();
            }
        }
        /// <summary>
        /// Copies only the title, descriptions and PC URL into the preview model. Changes to the
        /// mobile box restart the timer but do not alter what is shown.
        /// </summary>
        internal void IdeaAccept(IdeaPreviewModel m)
        {
            try
            {
                m.Title = TextBox_Title.Text;
                m.Desc1 = TextBox_Desc1.Text;
                m.Desc2 = TextBox_Description2.Text;
                m.VisitUrl = TextBox_VisitUrl.Text;
            }
            catch (Exception ex) { LogNet.Error(ex); }
        }
        void SetPreviewTimeOut()
        {
            try
            {
                // Stop then Start resets the countdown, so rapid edits keep pushing the redraw
                // back. If the delay were 500 ms, keystrokes 200 ms apart would draw only once,
                // 500 ms after the last.
                if (DeplayTimer.IsEnabled) { DeplayTimer.Stop(); }
                DeplayTimer.Start();
            }
            catch (Exception ex) { LogNet.Error(ex); }
        }
        /// <summary>
        /// Handles the text boxes' Changed events and is also called once from Init to draw the
        /// first preview.
        /// </summary>
        private void IdeaChanged()
        {
            SetPreviewTimeOut();
        }

        public void SetValue(MIdea data)
        {
        }
    }
}
