/*
 * Collects a new creative's title, two descriptions, PC and mobile visit and show URLs and pause
 * state, and validates them into a shared Result. On submit it adds that creative under every
 * selection in the material tree, on a background thread with a progress dialog. The four URL
 * boxes each ask GetPlanFromMaterial for the selected accounts and DomainHelper.GetDomainByAcc for
 * their domains. Each box keeps its latest non-empty domain map in a field. SubmitEvent reads the
 * state that validation (ResultFilter, then GetValue) left in Result, so validation must run
 * before submit.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl.AutoControls;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;
using EResult = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// IdeaAdd.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaAdd : UserControlPopup, IResultFilter<MIdea>
    {
        /// <summary>
        /// PC域名
        /// </summary>
        private Dictionary<long, string> dicPCVisitDomain = null;
        /// <summary>
        /// PC域名
        /// </summary>
        private Dictionary<long, string> dicPCShowDomain = null;
        /// <summary>
        /// Mobile域名
        /// </summary>
        private Dictionary<long, string> dicMobileVisitDomain = null;
        /// <summary>
        /// Mobile域名
        /// </summary>
        private Dictionary<long, string> dicMobileShowDomain = null;
        /// <summary>
        /// GetValue, ResultFilter and SubmitEvent all return this one instance; SubmitEvent reads
        /// its State and Data as the last GetValue call left them.
        /// </summary>
        private Result<MIdea> _Result = new Result<MIdea>();

        /// <summary>
        /// The optional ids map is passed unchanged to the material tree's InitComponent.
        /// </summary>
        public IdeaAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            // Must run first, because InitComponent uses the named child controls that the XAML
            // creates.
            InitializeComponent();
            this.InitComponent(ids);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitComponent(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            this.ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // A new creative starts with the Enable pause option selected.
            this.ComboBox_Pause.SetSelectedByKey(((int)EPause.Enable).ToString());
            this.MyTreeMaterial.InitComponent(ids);
            this.MyTreeMaterial.SetType(ELocalMateriayType.Creative, ELocalMateriayType.Group);
            // The popup calls SubmitEvent when a button is clicked.
            this.ClickSubmit += this.SubmitEvent;

            #region 初始化PC访问地址控件，配置数据源与访问地址格式化规则
            // The URL box gets its account list from the current tree selection, so its domain
            // lookup follows what the user has ticked.
            this.TextBox_VisitUrl.GetDBKey += this.GetPlanFromMaterial;
            this.TextBox_VisitUrl.ValueChanged += (url, domains) =>
            {
                try
                {
                    // An empty URL or an empty domain result keeps the earlier map, so the field
                    // holds the last non-empty map and stays null until one arrives.
                    if (domains == null || domains.Count == 0 || string.IsNullOrEmpty(url))
                    {
                        return;
                    }
                    this.dicPCVisitDomain = domains;
                }
                catch (Exception ex)
                {
                    AppLog.Common.Error($"{nameof(IdeaAdd)}{nameof(this.TextBox_VisitUrl.ValueChanged)}", ex);
                }
            };
            this.TextBox_VisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            #endregion

            #region 初始化PC显示地址控件，配置数据源与访问地址格式化规则
            this.TextBox_ShowUrl.GetDBKey += this.GetPlanFromMaterial;
            this.TextBox_ShowUrl.ValueChanged += (url, domains) =>
            {
                try
                {
                    if (domains == null || domains.Count == 0 || string.IsNullOrEmpty(url))
                    {
                        return;
                    }
                    this.dicPCShowDomain = domains;
                }
                catch (Exception ex)
                {
                    AppLog.Common.Error($"{nameof(IdeaAdd)}{nameof(this.TextBox_ShowUrl.ValueChanged)}", ex);
                }
            };
            this.TextBox_ShowUrl.GetDomains += DomainHelper.GetDomainByAcc;
            #endregion

            #region 初始化Mobile访问地址控件，配置数据源与访问地址格式化规则
            this.TextBox_MobileVisitUrl.GetDBKey += this.GetPlanFromMaterial;
            this.TextBox_MobileVisitUrl.ValueChanged += (url, domains) =>
            {
                try
                {
                    if (domains == null || domains.Count == 0 || string.IsNullOrEmpty(url))
                    {
                        return;
                    }
                    this.dicMobileVisitDomain = domains;
                }
                catch (Exception ex)
                {
                    AppLog.Common.Error($"{nameof(IdeaAdd)}{nameof(this.TextBox_MobileVisitUrl.ValueChanged)}", ex);
                }
            };
            this.TextBox_MobileVisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            #endregion

            #region 初始化Mobile显示地址控件，配置数据源与访问地址格式化规则
            this.TextBox_MobileShowUrl.GetDBKey += this.GetPlanFromMaterial;
            this.TextBox_MobileShowUrl.ValueChanged += (url, domains) =>
            {
                try
                {
                    if (domains == null || domains.Count == 0 || string.IsNullOrEmpty(url))
                    {
                        return;
                    }
                    this.dicMobileShowDomain = domains;
                }
                catch (Exception ex)
                {
                    AppLog.Common.Error($"{nameof(IdeaAdd)}{nameof(this.TextBox_MobileShowUrl.ValueChanged)}", ex);
                }
            };
            this.TextBox_MobileShowUrl.GetDomains += DomainHelper.GetDomainByAcc;
            #endregion
        }

        /// <summary>
        /// 验证结果
        /// </summary>
        public Result<MIdea> Result
        {
            get => _Result; private set => _Result = value;
        }
        /// <summary>
        /// 返回一个创意对象
        /// </summary>
        /// <returns></returns>
        public Result<MIdea> GetValue()
        {
            // Text is copied as typed, with no trimming; IdeaValid alone decides what is
            // acceptable.
            MIdea idea = new MIdea();
            idea.IdeaTitle = this.TextBox_Title.Text;
            idea.Desc1 = this.TextBox_Desc1.Text;
            idea.Desc2 = this.TextBox_Desc2.Text;
            idea.VisitUrl = this.TextBox_VisitUrl.Text;
            idea.ShowUrl = this.TextBox_ShowUrl.Text;
            idea.MobileVisitUrl = this.TextBox_MobileVisitUrl.Text;
            idea.MobileShowUrl = this.TextBox_MobileShowUrl.Text;
            // The selected key is read as an int and cast straight to EPause.
            int intPause = this.ComboBox_Pause.GetSelectedKey<int>();
            idea.Pause = (EPause)intPause;
            // ValidModel returns null when the model passes; otherwise its column name and message
            // are joined with no separator into the failure text.
            ValidResult valid = IdeaValid.ValidModel(idea);
            if (valid != null)
            {
                return this.Result.Fail(valid.ColumnName + valid.Message);
            }
            return this.Result.Success(idea);
        }

        /// <summary>
        /// 过滤模型 会在窗体验证时调用此方法
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Validation rebuilds and rechecks the model from the controls each time it is called.
            return this.GetValue();
        }


        /// <summary>
        /// 设置模型 窗体初始化时参数模型不为空会调用此方法
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MIdea data)
        {

        }
        /// <summary>
        /// 提交事件
        /// </summary>
        /// <param name="button"></param>
        /// <param name="parentWindow"></param>
        /// <returns></returns>
        private IResult SubmitEvent(UserControlPopup.ButtonType button, UserControlPopup parentWindow)
        {
            try
            {
                // A failed or missing validation is returned as is, so nothing is saved.
                if (this.Result.State != EResult.Success)
                {
                    return this.Result;
                }
                // The tree value is a map of maps: outer keys are matched to account Aid values in
                // GetPlanFromMaterial, and each inner map's keys are reported for refresh.
                var datas = this.MyTreeMaterial.GetValue();
                if (datas.State != EResult.Success || datas.Data == null)
                {
                    return this.Result.Fail(datas.Fails);
                }
                var _Datas = datas.Data;
                var _Model = this.Result.Data;
                // The work runs off the calling thread, so this method returns Success before
                // saving finishes, and exceptions inside are not caught by the catch below.
                ThreadPoolHelper.Work(() =>
                {
                    Dictionary<long, List<long>> refreshPlanIds = new Dictionary<long, List<long>>();
                    #region 基础消息
                    string title = "添加-创意";
                    Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title);
                    ProgressControl.Excute(_Progress, title, "正在保存数据...", (customProgress) =>
                    {

                        // The progress total is the count of every innermost id; for example,
                        // inner maps {a:[3 ids], b:[2]} and {c:[1]} give 6.
                        int length = 0;
                        foreach (var item1 in _Datas)
                        {
                            var temp = item1.Value;
                            foreach (var item2 in temp.Keys)
                            {
                                length += temp[item2].Count;
                            }
                        }

                        customProgress.ReportProgress(0, length);
                        _Progress.SetValue(0);
                        // At most four outer keys are saved at the same time.
                        Parallel.ForEach(_Datas.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                        {
                            // Cancellation is checked only before each key starts; a key already
                            // saving runs to its end.
                            if (_Progress.IsCancel) return;
                            var plans = _Datas[item];
                            // Each outer key gets its own BIdea.Add call, passed _Model.Copy() and
                            // that key's inner map.
                            BIdea.Add(_Progress, item, _Model.Copy(), plans);
                            // A plain Dictionary is not thread-safe, so parallel workers must lock
                            // it; the outer keys are distinct, so Add meets no duplicate.
                            lock (refreshPlanIds)
                            {
                                // A null inner map is recorded as a null list rather than skipped.
                                refreshPlanIds.Add(item, plans != null ? plans.Keys.ToList() : null);
                            }
                        });
                        // On cancel the final status report is skipped; this return leaves only
                        // the lambda, so the refresh below still runs.
                        if (_Progress.IsCancel) return;
                        customProgress.ReportProgressStatus();
                    });

                    // The refresh callback is raised through InvokeHelper with the ids that were
                    // saved, and only if one is registered.
                    InvokeHelper.Invoke(() =>
                    {
                        DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.Creative, refreshPlanIds);
                    });
                    #endregion
                });
                // The success result carries no data.
                return this.Result.Success();
            }
            catch (Exception ex)
            {
                AppLog.Common.Error($"{nameof(IdeaAdd)}{nameof(this.SubmitEvent)}", ex);
                // The exception is logged, and the user sees a generic failure message.
                return this.Result.Fail("创建创意异常");
            }
        }

        /// <summary>
        /// 从树状结构图获取计划
        /// </summary>
        /// <returns></returns>
        private List<QuaveNor.Ellanix.Account.AccItem> GetPlanFromMaterial()
        {
            try
            {
                var temp = this.MyTreeMaterial.GetValue();
                // With nothing selected, the URL boxes get an empty list, not null.
                if (temp.Data == null || temp.Data.Keys == null || temp.Data.Keys.Count == 0)
                {
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                }

                List<AccItem> accs = new List<AccItem>();
                foreach (var items in temp.Data.Keys)
                {
                    // An Aid that does not convert to a long becomes 0; a key with no matching
                    // account is skipped.
                    var acc = AppConfig.AccountList.Find(a => Prilarix.Common.MyConvert.ToLong(a.Aid, 0) == items);
                    if (acc != null)
                    {
                        accs.Add(acc);
                    }
                }
                // ConvertAll returns a new list typed as QuaveNor.Ellanix.Account.AccItem, the
                // type the GetDBKey handlers expect.
                return accs.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                AppLog.Common.Error($"{nameof(IdeaAdd)} {nameof(this.GetPlanFromMaterial)}", ex);
                // Unlike the empty-selection case, an error returns null, so callers must handle
                // both.
                return null;
            }
        }
    }
}
