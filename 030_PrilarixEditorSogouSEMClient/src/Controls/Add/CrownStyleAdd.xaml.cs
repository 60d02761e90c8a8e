/*
 * Adds an MCrownStyle to every top-level key selected in the MyTreeMaterial tree. The tree
 * supplies a nested map from top-level IDs to second-level IDs to ID lists, and the CrownStyle
 * editor supplies the template model. GetValue reads both controls and validates one tailored
 * copy. The submit handler then copies the model for each top-level key, inserts the copies on a
 * background thread with progress and cancel checks, and asks DeleteManager to refresh. While this
 * control is loaded, the CrownStyle editor gets the selected top-level IDs back through the
 * GetMyTreeMaterial callback.
 */
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using EResultState = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// CrownStyleAdd.xaml 的交互逻辑
    /// </summary>
    public partial class CrownStyleAdd : UserControlPopup, IResultFilter<MCrownStyle>
    {
        /// <summary>
        /// The submit handler goes on only while this is in a success state, and it uses its Data
        /// as the template model for every insert.
        /// </summary>
        public Result<MCrownStyle> Result { get; private set; } = new Result<MCrownStyle>();

        /// <summary>
        /// The optional nested ID map is handed unchanged to the tree control and may be null.
        /// </summary>
        public CrownStyleAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            //初始化
            InitializeComponent();
            //InitEvent
            InitEvent(ids);

        }

        private void InitEvent(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> param = null)
        {

            MyTreeMaterial.SetConcurrentDictionary(param);

            MyTreeMaterial.SetType(ELocalMateriayType.ADTPLCAL, ELocalMateriayType.SNRCFG);

            CrownStyle.GetMyTreeMaterial += GetMyTreeMaterialIds;
            // Removing before adding keeps exactly one subscription when Loaded fires again,
            // including the first time, after the constructor has already subscribed.
            Loaded += (s, e) => { CrownStyle.GetMyTreeMaterial -= GetMyTreeMaterialIds; CrownStyle.GetMyTreeMaterial += GetMyTreeMaterialIds; };
            Unloaded += (s, e) => CrownStyle.GetMyTreeMaterial -= GetMyTreeMaterialIds;
            this.ClickSubmit += UserControlPopupAddValueChanged;
        }

        /// <summary>
        /// Validation runs on a copy tailored to the first selected top-level key only, while the
        /// returned Data is the untailored editor model; per-key copies are built again at submit.
        /// </summary>
        public Result<MCrownStyle> GetValue()
        {
            Result<Dictionary<long, Dictionary<long, List<long>>>> ret = MyTreeMaterial.GetValue();
            if (ret.State != EResultState.SUCCESS || ret.Data == null)
                return Result.Fail(ret.Fails);

            Dictionary<long, Dictionary<long, List<long>>> rows = ret.Data;

            MCrownStyle data = new MCrownStyle();

            data = CrownStyle.GetValue().Data;

            // Errors on columns whose names end in "ListStr" are dropped, and only the first
            // remaining message is reported.
            List<ValidResult> validResults = Valid.CrownStyleValid.ValidModel(Model(data, rows.Keys.First()), 0).FindAll(a => !a.ColumnName.EndsWith("ListStr"));
            if (validResults.Count > 0)
                return Result.Fail(validResults[0].Message ?? "");

            return Result.Success(data);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MCrownStyle data)
        {

        }

        /// <summary>
        /// Reads the tree selection and template synchronously, then queues the inserts and returns
        /// success at once, so a success here does not mean the inserts finished.
        /// </summary>
        private IResult UserControlPopupAddValueChanged(UserControlPopup.ButtonType buttonType, UserControlPopup userControl)
        {
            try
            {
                if (Result.State != EResultState.SUCCESS)
                    return Result;

                Result<Dictionary<long, Dictionary<long, List<long>>>> ret = MyTreeMaterial.GetValue();
                if (ret.State != EResultState.SUCCESS || ret.Data == null)
                    return Result.Fail(ret.Fails);

                Dictionary<long, Dictionary<long, List<long>>> _Datas = ret.Data;
                MCrownStyle _Model = Result.Data;

                ThreadPoolHelper.Work(() =>
                {
                    Dictionary<long, List<long>> refreshPlanIds = new Dictionary<long, List<long>>();
                    string moudle = ELocalMateriayType.ADTPLCAL.GetAttachBinderData() + "---" + "goln.s";

                    Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(moudle);
                    CustomProgressHelper.Start(_Progress, moudle, "", customProgress =>
                    {
                        // Total counts leaf IDs, not keys: two top-level keys, each holding
                        // {a:[1,2], b:[3]}, give 6.
                        int total = 0;
                        foreach (var item in _Datas)
                        {
                            var keyValuePairs = item.Value;
                            foreach (long key in keyValuePairs.Keys)
                            {
                                total += keyValuePairs[key].Count;
                            }
                        }

                        // 报告计划表总数
                        customProgress.ReportProgress(0, total);

                        _Progress.TotalValue = total;
                        _Progress.SetValue(0);

                        // Up to four top-level keys are inserted at once, and cancel is checked
                        // only before each key starts.
                        System.Threading.Tasks.Parallel.ForEach(_Datas.Keys, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                        {
                            if (_Progress.IsCancel)
                                return;

                            // Each key gets its own deep copy, so parallel inserts never share or
                            // mutate the template.
                            MCrownStyle data = Model(_Model, item);
                            // 加工好数据，直接插入   
                            Dictionary<long, List<long>> ids = _Datas[item];
                            BCrownStyle.Add(_Progress, item, data, ids);
                            // The lock is needed because Dictionary is not thread-safe; keys are
                            // unique because they come from a dictionary's keys, so Add cannot
                            // collide.
                            lock (refreshPlanIds)
                            {
                                refreshPlanIds.Add(item, ids == null ? null : ids.Keys.ToList());
                            }
                        });

                        if (_Progress.IsCancel)
                            return;

                        // 表示数据加载成功
                        customProgress._Close();
                    }, null);

                    // 所有都加载完成，调用完成事件
                    InvokeHelper.Invoke(() =>
                    {
                        // Passes each processed top-level key with its second-level IDs, or null
                        // where the inner map was null.
                        DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.ADTPLCAL, refreshPlanIds);
                    });
                });

                return Result.Success();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("点击了 CrownStyleAdd 提交", ex);
                return Result.Fail(ELocalMateriayType.ADTPLCAL.GetAttachBinderData() + "添加失败");
            }
        }

        /// <summary>
        /// Collects the tree's top-level keys and ignores the result State. It returns an empty
        /// list when nothing is selected and null after an exception, so callers must handle both.
        /// </summary>
        List<long> GetMyTreeMaterialIds()
        {

            try
            {
                Result<Dictionary<long, Dictionary<long, List<long>>>> ret = MyTreeMaterial.GetValue();
                if (ret.Data == null || ret.Data.Keys == null || ret.Data.Keys.Count == 0)
                {
                    return new List<long>();
                }
                else
                {
                    List<long> planIds = new List<long>();
                    foreach (var key in ret.Data.Keys)
                    {
                        planIds.Add(key);
                    }
                    return planIds;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetMyTreeMaterialIds", ex);
                return null;
            }
        }


        /// <summary>
        /// 贴片创意选择URL动态参数
        /// </summary>
        MCrownStyle Model(MCrownStyle item, long UnitId)
        {
            // A JSON round-trip gives a deep copy, so setting URLs here leaves the source model
            // unchanged.
            var NewMarketing = Prilarix.Common.MyJson.Deserialize<MCrownStyle>(Prilarix.Common.MyJson.SerializeObject(item));

            // This assumes subChains has at least five entries; fewer would throw on indexing.
            for (int i = 0; i < 5; i++)
            {
                NewMarketing.subChains[i].url = tesUrlList(item.subChains[i].url, UnitId);

            }
            NewMarketing.picInfo.picVisitUrl = tesUrlList(item.picInfo.picVisitUrl, UnitId);

            return NewMarketing;
        }

        /// <summary>
        /// 工具-【必备】子链2、子链3、子链4、子链5系列子链目标网址和【必备】 贴片创意目标网址（PC）和贴片创意目标网址（Mobile）
        /// </summary>
        private string tesUrlList(string urls, long AdgroupID)
        {
            string url = "";

            // Each URL field holds a JSON map keyed by ID. For "{\"7\":\"x\"}", ID 7 yields "x".
            // Any other ID leaves url at TryGetValue's default, null, not the empty string.
            Prilarix.Common.MyJson.Deserialize<Dictionary<long, string>>(urls).TryGetValue(AdgroupID, out url);
            return url;
        }
    }
}
