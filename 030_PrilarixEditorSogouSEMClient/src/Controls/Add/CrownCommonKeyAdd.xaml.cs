/*
 * A popup that adds one 皇冠公共词 model to several plans. It pairs a CrownCommonKey editor, which
 * supplies the model, with a MyTreeMaterial tree, which supplies the selected plans and their ad
 * groups. ResultFilter runs GetValue, which checks the model against the first selected plan and
 * keeps it in Result. ClickSubmit1 then reads Result and the tree selection again and adds the
 * model in the background, four plans at a time, with a progress window. Each model URL field
 * holds a JSON map from plan id to URL, and SetNotDomain resolves it to one plan's URL.
 */
using EState = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;
namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using Prilarix.Control;
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Editor.SogouSEM.Model;
    using Prilarix.Editor.SogouSEM.Common;
    using Prilarix.Editor.SogouSEM.Bll;
    using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
    using Prilarix.Editor.SogouSEM.Valid;

    /// <summary>
    /// 皇冠公共词添加
    /// </summary>
    public partial class CrownCommonKeyAdd : UserControlPopup,IResultFilter<MCrownCommonKey>
    {
        #region Constructors
        /// <summary>
        /// ids is an optional preset selection of plan id to ad group id to id list, handed to the
        /// tree through SetIds.
        /// </summary>
        public CrownCommonKeyAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            this.InitializeComponent();
            this.Init(ids);
        }
        #endregion

        #region Fields

        #endregion

        #region Properties
        /// <summary>
        /// ClickSubmit1 reads State and Data from this result, so it expects GetValue to have
        /// already recorded the validated model here.
        /// </summary>
        public Result<MCrownCommonKey> Result { get; private set; } = new Result<MCrownCommonKey>();
        #endregion

        #region Methods

        #region Init 初始化
        void Init(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> a = null)
        {
            this.MyTreeMaterial.SetIds(a);
            this.MyTreeMaterial.SetType(ELocalMateriayType.皇冠公共词, ELocalMateriayType.无);
            CrownCommonKey.GetMyTreeMaterial += GetPlanIds;
            // Removing the handler before adding it keeps a single subscription both on first
            // load, after the constructor subscribed, and on reloads after Unloaded detached it.
            Loaded += (s, e) => { CrownCommonKey.GetMyTreeMaterial -= GetPlanIds; CrownCommonKey.GetMyTreeMaterial += GetPlanIds; };
            Unloaded += (s, e) => CrownCommonKey.GetMyTreeMaterial -= GetPlanIds;
            this.ClickSubmit += ClickSubmit1;
        }
        #endregion

        /// <summary>
        /// The model stored on success still holds the per-plan URL maps, not a copy resolved for
        /// any one plan; resolution per plan happens at submit.
        /// </summary>
        public Result<MCrownCommonKey> GetValue()
        {
            var rs = MyTreeMaterial.GetValue();
            if (rs.State != EState.Successful || rs.Data == null)
                return this.Result.Fail(rs.Fails);
            var ids = rs.Data;
            var result = new MCrownCommonKey();
            result = CrownCommonKey.GetValue().Data;
            // Only the first selected plan's resolved copy is validated, and errors on columns
            // whose names end in "url" (case-sensitive) are ignored; only the first remaining
            // error's message is reported.
            var rs1 = CrownCommonKeyValid.ValidModel(SetNotDomain(result, ids.Keys.First()), 0).FindAll(x => !x.ColumnName.EndsWith("url")); ;
            if (rs1.Count > 0)
                return this.Result.Fail(rs1[0].Message ?? "");
            return this.Result.Success(result);
        }
        /// <summary>
        /// The popup's filter step routes to GetValue, which fills the Result that ClickSubmit1
        /// later checks.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MCrownCommonKey data)
        {

        }
        #endregion

        IResult ClickSubmit1(ButtonType buttonType, UserControlPopup sender)
        {
            try
            {
                // If the earlier GetValue did not succeed, that same failed result is returned and
                // nothing is added.
                if (this.Result.State != EState.Successful)
                    return Result;
                var rs = MyTreeMaterial.GetValue();
                if (rs.State != EState.Successful || rs.Data == null)
                    return this.Result.Fail(rs.Fails);
                //防止是快捷操作,所以重新获取值
                var _Datas = rs.Data;
                var _Model = this.Result.Data;
                //子线程
                ThreadPoolHelper.Work(() =>
                {

                    // Filled from parallel workers, so every Add is taken under a lock; keys come
                    // from the selection dictionary, so there are no duplicate adds.
                    Dictionary<long, List<long>> refreshPlanIds = new Dictionary<long, List<long>>();
                    #region 进度
                    var _JobName = $@"{ELocalMateriayType.皇冠公共词.GetAttachBinderData()}-添加";
                    var _Progress = new Prilarix.Common.Progress(_JobName, null);
                    //控制进度
                    new ProgressHelper().Open(_Progress, _JobName, @"正在添加到计划", (customProgress) =>
                    {
                        //得到正常状态
                        var completeCount = 0;
                        // The total is the sum of all id-list counts over every plan and ad group.
                        // For example, plan A with lists of 2 and 3 and plan B with a list of 1
                        // gives 6.
                        foreach (var datas in _Datas)
                        {
                            foreach (var adgroupId in datas.Value.Keys)
                            {
                                completeCount += datas.Value[adgroupId].Count;
                            }
                        }
                        customProgress.ReportProgress(0, completeCount);
                        _Progress.TotalValue = completeCount;
                        //进度条起始位置
                        _Progress.SetValue(0);

                        //添加
                        Parallel.ForEach(_Datas.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4}, (item) =>
                        {
                            // Cancellation is checked only before a plan starts; a plan already
                            // being added runs to the end.
                            if (_Progress.IsCancel)
                                return;
                            // Each worker gets its own copy with URLs resolved for its plan, so
                            // the shared _Model is never changed.
                            var Model = SetNotDomain(_Model, item);
                            BCrownCommonKey.Add(_Progress, item, Model, _Datas[item]);
                            lock (refreshPlanIds)
                            {
                                // The value is null when that plan's ad group dictionary is null.
                                refreshPlanIds.Add(item, _Datas[item]?.Keys.ToList());
                            }
                        });
                        // On cancel, this return only leaves the callback and skips Close.
                        if (_Progress.IsCancel)
                            return;
                        customProgress.Close();
                    });
                    #endregion
                    // The refresh receives every plan that finished its add call, each with its ad
                    // group ids.
                    InvokeHelper.Invoke(() =>
                    {
                        //刷新
                        DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.皇冠公共词, refreshPlanIds);
                    });

                });
                // This success does not reflect the outcome of the adds inside the work item; the
                // catch covers only exceptions raised on this path.
                return Result.Success();
            }
            catch (Exception e)
            {
                Log4Neter.Error($@"{ELocalMateriayType.皇冠公共词.GetAttachBinderData()}添加异常", e);
                return Result.Fail($@"{ELocalMateriayType.皇冠公共词.GetAttachBinderData()}添加异常");
            }
        }

        /// <summary>
        /// Returns the selected plan ids, an empty list when none are selected, or null if reading
        /// the tree throws, so callers must handle both cases.
        /// </summary>
        private List<long> GetPlanIds()
        {
            try
            {
                var ids = MyTreeMaterial.GetValue();
                if (ids.Data == null || ids.Data.Keys == null || ids.Data.Keys.Count == 0)
                    return new List<long>();
                var _List = new List<long>();
                foreach (var item in ids.Data.Keys)
                {
                    _List.Add(item);
                }
                return _List;
            }
            catch (Exception e)
            {
                Log4Neter.Error($@"{ELocalMateriayType.皇冠公共词.GetAttachBinderData()}获取计划Id异常", e);
                return null;
            }

        }

        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        MCrownCommonKey SetNotDomain(MCrownCommonKey model, long planId)
        {
            // A JSON round trip makes a deep copy, so the source model is left as it was.
            var newModel = MyJson.Deserialize<MCrownCommonKey>(MyJson.SerializeObject(model));
            // The loop assumes crownCommonKeyRowList has at least four rows. A field whose map
            // lacks planId becomes null.
            for (int i = 0; i < 4; i++)
            {
                newModel.crownCommonKeyRowList[i].col1Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col1Url, planId);
                newModel.crownCommonKeyRowList[i].col2Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col2Url, planId);
                newModel.crownCommonKeyRowList[i].col3Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col3Url, planId);
                newModel.crownCommonKeyRowList[i].col4Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col4Url, planId);
                newModel.crownCommonKeyRowList[i].col5Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col5Url, planId);
                newModel.crownCommonKeyRowList[i].col6Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col6Url, planId);
                newModel.crownCommonKeyRowList[i].col7Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col7Url, planId);
                newModel.crownCommonKeyRowList[i].col8Url =
                GetNonDomain(model.crownCommonKeyRowList[i].col8Url, planId);
            }
            // picUploadUrl is copied as is, not resolved per plan.
            newModel.picUploadUrl = model.picUploadUrl;
            newModel.picVisitUrl = GetNonDomain(model.picVisitUrl, planId);
            return newModel;
        }

        /// <summary>
        /// 计划-域名
        /// </summary>
        /// <param name="planId">计划id</param>
        /// <returns></returns>
        string GetNonDomain(string url, long planId)
        {
            string domain = "";
           // The url is expected to be a JSON object keyed by plan id. For example,
           // {"5":"a","7":"b"} with planId 7 gives "b".
           var _u =  MyJson.Deserialize<Dictionary<long, string>>(url);
            if (_u == null)
                return null;
            // When planId is missing, TryGetValue sets domain to null, so null is returned.
            _u.TryGetValue(planId,out domain);
            return domain;
        }
    }
}
