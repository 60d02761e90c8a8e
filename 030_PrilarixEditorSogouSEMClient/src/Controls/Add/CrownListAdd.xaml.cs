/*
 * Hosts a CrownList grid and a MyTreeMaterial selector in a popup, and adds the built crown list
 * to each selected outer key. ResultFilter validates through GetValue, which checks the grid's
 * value after resolving every column URL for the first selected key. On submit, OnAdd reuses the
 * stored Result and counts the targets for the progress bar. It then sends a per-key copy of the
 * model to BCrownList.Add, up to four keys at once. The keys it worked on are passed to
 * RefreshMater. While the popup is loaded, GetMyTreeMaterial is registered on CrownList's static
 * hook so the grid can list the selected keys.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Client.Controls;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using log4net;
using Brush = System.Windows.Media.Brush;
using Path = System.IO.Path;
using Brushes = System.Windows.Media.Brushes;
using ContentAlignment = System.Drawing.ContentAlignment;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using UserControl = System.Windows.Controls.UserControl;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;
using EnumResultState = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// CrownListAdd.xaml 的交互逻辑
    /// </summary>
    public partial class CrownListAdd : UserControlPopup, IResultFilter<MCrownList>
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CrownListAdd));

        /// <summary>
        /// 初始化新增皇冠卡片画面层的一个新实例。
        /// </summary>
        public CrownListAdd(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids = null)
        {
            InitializeComponent();
            // The ids map becomes MyTreeMaterial's starting selection; its outer keys are the
            // targets OnAdd later works through.
            InitEvent(ids);
        }

        #region Model

        public Result<MCrownList> Result { get; private set; } = new Result<MCrownList>();

        /// <summary>
        /// Fails with the selector's messages when it returns no selection, and only then reads the
        /// grid. A success stores the model in Result, and OnAdd depends on that stored value.
        /// </summary>
        public Result<MCrownList> GetValue()
        {
            var ids = MyTreeMaterial.GetValue();
            if (ids.State != EnumResultState.Success || ids.Data == null)
            {
                return this.Result.Fail(ids.Fails);
            }

            var relations = ids.Data;
            {
                var m = new MCrownList();
                // The new MCrownList is replaced at once by the grid's value; if
                // CrownList.GetValue hits an exception it returns null and validation fails here.
                var crownResult = CrownList.GetValue();
                if (crownResult == null)
                {
                    return this.Result.Fail(ELocalMateriayType.王冠图.GetAttachBinderData() + "获取数据出现异常");
                }
                m = crownResult.Data;
                // Validation runs only on the copy made for the first key, with its URLs resolved.
                // Errors on columns whose name ends with 名称 are dropped, and only the first
                // remaining message is returned.
                var result = CrownListValid.ValidModel(GetModel(m, relations.First().Key), 0).FindAll(f => !f.ColumnName.EndsWith("名称"));
                if (result.Count > 0)
                {
                    return this.Result.Fail(result[0].Message ?? "");
                }
                return this.Result.Success(m);
            }
        }

        #endregion

        #region Event
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MCrownList data)
        {

        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> a = null)
        {
            MyTreeMaterial.SetMaterial(a);
            MyTreeMaterial.SetType(ELocalMateriayType.王冠图, ELocalMateriayType.推广组);
            // With this registered, CrownList.GetTreeMaterial, and through it CrownListItem, gets
            // the outer keys of this popup's selection.
            CrownList.GetMyTreeMaterial += GetMyTreeMaterial;
            // Removing the handler before adding it keeps a single copy across repeated Loaded
            // events.
            Loaded += (s, e) => { CrownList.GetMyTreeMaterial -= GetMyTreeMaterial; CrownList.GetMyTreeMaterial += GetMyTreeMaterial; };
            Unloaded += (s, e) => CrownList.GetMyTreeMaterial -= GetMyTreeMaterial;
            ClickSubmit += OnAdd;
        }

        /// <summary>
        /// 提交
        /// </summary>
        private IResult OnAdd(ButtonType arg1, UserControlPopup arg2)
        {
            try
            {
                // Result holds what the last GetValue stored; if it isn't Success, it is returned
                // unchanged and nothing is added.
                if (this.Result.State != EnumResultState.Success)
                {
                    return this.Result;
                }

                // The selection is read again here, so it can differ from the one GetValue
                // validated against.
                var ids = MyTreeMaterial.GetValue();
                if (ids.State != EnumResultState.Success || ids.Data == null)
                {
                    return this.Result.Fail(ids.Fails);
                }
                var _Datas = ids.Data;
                var _Model = this.Result.Data;
                ThreadPoolHelper.Work(() =>
                {
                    var refreshPlanIds = new Dictionary<long, List<long>>();
                    var name = ELocalMateriayType.王冠图.GetAttachBinderData();
                    Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(name, null);
                    CustomProgress.Show(_Progress, name, "", customProgress =>
                    {
                        // The total counts every innermost id. For example, one key mapping to
                        // lists of 2 and 3 plus another key mapping to a list of 1 gives 6.
                        int sum = 0;
                        //设置总数
                        foreach (var item in _Datas)
                        {
                            var data = item.Value;
                            foreach (long temp in data.Keys)
                            {
                                sum = sum +data[temp].Count;
                            }
                        }
                        customProgress.ReportProgress(0, sum);
                        _Progress.TotalValue = sum;
                        _Progress.SetValue(0);

                        // Up to four outer keys run at once. Each worker builds its own model copy
                        // through GetModel, so the workers only read _Model.
                        Parallel.ForEach(_Datas.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                        {
                            // Cancel is checked only when a key starts; keys already running are
                            // not stopped here.
                            if (_Progress.IsCancel)
                            {
                                return;
                            }
                            var _Model2 = GetModel(_Model, item);
                            var _Datas2 = _Datas[item];
                            BCrownList.Add(_Progress, item, _Model2, _Datas2);
                            // refreshPlanIds is a plain Dictionary shared by all workers, so the
                            // lock serializes the writes.
                            lock (refreshPlanIds)
                            {
                                refreshPlanIds.Add(item, _Datas2?.Keys.ToList());
                            }

                        });

                        // After a cancel Complete is skipped, but this return only leaves the
                        // callback; the RefreshMater call below is still reached.
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        customProgress.Complete();
                    }, null);
                    InvokeHelper.Invoke(() =>
                    {
                        CommandManager.DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.王冠图, refreshPlanIds);
                    }, null, true, DispatcherPriority.Normal);
                }, "");

                return this.Result.Success();
            }
            catch (Exception ex)
            {
                log.Error(ELocalMateriayType.王冠图.GetAttachBinderData() + " MenuCopy", ex);
                return this.Result.Fail(ELocalMateriayType.王冠图.GetAttachBinderData() + "素材复制出现异常");
            }
        }

        /// <summary>
        /// 获取素材
        /// </summary>
        /// <returns></returns>
        private List<long> GetMyTreeMaterial()
        {
            try
            {
                // Returns the outer keys of the selection: an empty list when there are none, and
                // null when reading them throws.
                var ids = MyTreeMaterial.GetValue();
                if (ids.Data == null || ids.Data.Keys == null || ids.Data.Keys.Count == 0)
                {
                    return new List<long>();
                }
                List<long> result = new List<long>();
                foreach (var item in ids.Data.Keys)
                {
                    result.Add(item);
                }
                return result;
            }
            catch (Exception ex)
            {
                log.Error("获取资源位素材错误", ex);
                return null;
            }
        }

        #region 获取url
        /// <summary>
        /// Each col URL field holds a JSON map from key to URL. The JSON round trip copies the
        /// model so each key gets its own instance, and all 36 URL fields in the copy are replaced
        /// by that key's URL. The loop assumes six rows, which CrownList.GetValue always builds.
        /// </summary>
        private MCrownList GetModel(MCrownList model, long id)
        {
            MCrownList modelF = MyJson.Deserialize<MCrownList>(MyJson.SerializeObject(model, ""));
            for (int i = 0; i < 6; i++)
            {
                modelF.crownListRowList[i].col1Url = GetStringForConvertIdUrl(model.crownListRowList[i].col1Url, id);
                modelF.crownListRowList[i].col2Url = GetStringForConvertIdUrl(model.crownListRowList[i].col2Url, id);
                modelF.crownListRowList[i].col3Url = GetStringForConvertIdUrl(model.crownListRowList[i].col3Url, id);
                modelF.crownListRowList[i].col4Url = GetStringForConvertIdUrl(model.crownListRowList[i].col4Url, id);
                modelF.crownListRowList[i].col5Url = GetStringForConvertIdUrl(model.crownListRowList[i].col5Url, id);
                modelF.crownListRowList[i].col6Url = GetStringForConvertIdUrl(model.crownListRowList[i].col6Url, id);
            }
            return modelF;
        }

        private string GetStringForConvertIdUrl(string idUrlStr, long id)
        {
            string urlS = "";
            // A map holding key 7 gives its URL for id 7 and null for id 8, because TryGetValue
            // leaves the out value at null when the key is missing. A string that deserializes to
            // null also yields null.
            var dic000dff = MyJson.Deserialize<Dictionary<long, string>>(idUrlStr);
            if (dic000dff == null) return null;
            dic000dff.TryGetValue(id, out urlS);
            return urlS;
        }
        #endregion 获取图片url
        #endregion
    }
}
