// The steps UploadContent chains (OnGroupsStart, OnPlanStart, OnNothingStart) and the image and group
// reads of its material steps (UploadImgs, RequestGroupEdit), which no piece holds: written from those
// calls on the group, unit and image API and the built tables, as 028's UploadManager runs the same chain.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using EPlatform = QuaveNor.EPlatform;
using EMaterialType = QuaveNor.EMaterialType;
using EOperationType = QuaveNor.EOperationType;
using OperManager = QuaveNor.OperManager;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// 上传推广设计: deletes first, then adds (UploadMaterialNexts), then edits (UploadCreatives),
        /// all counted on the one step.
        /// </summary>
        private ProgressState OnGroupsStart(Progress _this, IProgress _Parent, Dictionary<ETagType, List<long>> value)
        {
            try
            {
                if (value == null || value.Count == 0)
                    return ProgressState.Success;
                if (_this.IsCancel) return ProgressState.Cancel;
                _this.ValueType = ProgressValueType.Percentage;
                _this.SetTotalValue(value.Values.Sum(a => a?.Count ?? 0));
                if (value.TryGetValue(ETagType.Delete, out var deletes) && deletes != null)
                    DeleteUploaded(_this, deletes, ELocalMateriayType.Group,
                        ids => QuaveNor.Feed.Lanmenia.Group.Delete(_Userid, ids), ids => UploadSaveManager.DeleteGroup(_DBIndex, ids));
                if (_this.IsCancel) return ProgressState.Cancel;
                if (value.TryGetValue(ETagType.Add, out var adds))
                    UploadMaterialNexts(_this, adds);
                if (_this.IsCancel) return ProgressState.Cancel;
                if (value.TryGetValue(ETagType.Update, out var updates))
                    UploadCreatives(_this, updates);
                if (_this.IsCancel) return ProgressState.Cancel;
                return MyConvert.ToInt(_this.Tag, 0) > 0 ? ProgressState.Error : ProgressState.Success;
            }
            catch (Exception exp)
            {
                Log.Error("上传推广设计异常", exp);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// 上传推广单元: deletes, adds (the local id then becomes the platform's), edits.
        /// </summary>
        private ProgressState OnPlanStart(Progress _this, IProgress _Parent, Dictionary<ETagType, List<long>> value)
        {
            try
            {
                if (value == null || value.Count == 0)
                    return ProgressState.Success;
                if (_this.IsCancel) return ProgressState.Cancel;
                _this.ValueType = ProgressValueType.Percentage;
                _this.SetTotalValue(value.Values.Sum(a => a?.Count ?? 0));
                if (value.TryGetValue(ETagType.Delete, out var deletes) && deletes != null)
                    DeleteUploaded(_this, deletes, ELocalMateriayType.Plan,
                        ids => QuaveNor.Feed.Lanmenia.Plan.Delete(_Userid, ids), ids => UploadSaveManager.DeletePlanList(_DBIndex, ids));
                foreach (var tag in new[] { ETagType.Add, ETagType.Update })
                {
                    if (_this.IsCancel) return ProgressState.Cancel;
                    if (!value.TryGetValue(tag, out var ids) || ids == null)
                        continue;
                    var oldOk = _this.Value == -1 ? 0 : (int)_this.Value;
                    var oldFail = MyConvert.ToInt(_this.Tag, 0);
                    foreach (var item in Prilarix.Common.ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Software, EMaterialType.Plan, tag == ETagType.Add ? EOperationType.Add : EOperationType.Modify)))
                    {
                        if (_this.IsCancel) return ProgressState.Cancel;
                        var plans = item.SelectMany(a => PlanUtil.GetOnePlanBy(_Userid, a) ?? new List<PlanEdit>()).ToArray();
                        var ret = tag == ETagType.Add ? QuaveNor.Feed.Lanmenia.Plan.Add(_Userid, plans) : QuaveNor.Feed.Lanmenia.Plan.Edit(_Userid, plans);
                        foreach (var fail in ret.Fails ?? new QuaveNor.Fail[0])
                        {
                            var name = fail.Postion >= 0 && plans.Length > fail.Postion ? plans[fail.Postion].PlanName : "";
                            _Progress.WriteLog(ELocalMateriayType.Plan.GetAttachBinderData(), fail.Id.ToString(), name, fail.Code.ToString(), fail.Message);
                        }
                        var saved = 0;
                        var datas = ret.Datas ?? new PlanInfo[0];
                        if (tag == ETagType.Update)
                            saved = datas.Length == 0 ? 0 : UploadSaveManager.UpdatePlanList(_DBIndex, datas);
                        else
                            // Returned plans come in the order sent, so each replaces the local id at its place.
                            for (int i = 0; i < datas.Length && i < plans.Length; i++)
                            {
                                if (datas[i]?.PlanId == null || plans[i].PlanId == null)
                                    continue;
                                UploadSaveManager.IgnoreCampare(_DBIndex, plans[i].PlanId.Value, datas[i].PlanId.Value, null);
                                saved++;
                            }
                        oldOk += saved;
                        oldFail += item.Count - saved;
                        _this.Tag = oldFail;
                        _this.SetValue(oldOk);
                        _this.SetText($"共上传{oldOk}个,失败{oldFail} 个");
                    }
                }
                if (_this.IsCancel) return ProgressState.Cancel;
                return MyConvert.ToInt(_this.Tag, 0) > 0 ? ProgressState.Error : ProgressState.Success;
            }
            catch (Exception exp)
            {
                Log.Error("上传推广单元异常", exp);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// No account, group or unit step: the material steps run one after another on this thread.
        /// </summary>
        private void OnNothingStart(IProgress parent)
        {
            foreach (var item in _Progress.ToArray())
            {
                item.Run(_Progress);
            }
        }

        /// <summary>
        /// Sends the deletes in batches; the rows the platform deleted are removed locally.
        /// </summary>
        private void DeleteUploaded(Progress _this, List<long> value, ELocalMateriayType type, Func<long[], QuaveNor.ReturnArray<DeleteReturnItem>> delete, Func<List<long>, int> deleteLocal)
        {
            var oldOk = _this.Value == -1 ? 0 : (int)_this.Value;
            var oldFail = MyConvert.ToInt(_this.Tag, 0);
            foreach (var item in Prilarix.Common.ListSplitHelper<long>.SplitByCount(value, OperManager.GetQuantityLimit(EPlatform.Software, type == ELocalMateriayType.Plan ? EMaterialType.Plan : EMaterialType.MaterialGroup, EOperationType.Delete)))
            {
                if (_this.IsCancel) return;
                var ret = delete(item.ToArray());
                var failed = new HashSet<long>();
                foreach (var fail in ret.Fails ?? new QuaveNor.Fail[0])
                {
                    failed.Add(fail.Id);
                    _Progress.WriteLog(type.GetAttachBinderData(), fail.Id.ToString(), "", fail.Code.ToString(), fail.Message);
                }
                var done = item.Where(a => !failed.Contains(a)).ToList();
                if (done.Count > 0)
                    deleteLocal(done);
                oldOk += done.Count;
                oldFail += item.Count - done.Count;
                _this.Tag = oldFail;
                _this.SetValue(oldOk);
                _this.SetText($"共上传{oldOk}个,失败{oldFail} 个");
            }
        }

        /// <summary>
        /// Uploads the account's local images by their source URLs; each uploaded row takes the
        /// platform's image id and is marked as uploaded.
        /// </summary>
        private void UploadImgs(Progress _this, List<long> value)
        {
            try
            {
                if (_this == null || value == null)
                    return;
                if (_this.IsCancel) return;
                var oldOk = _this.Value == -1 ? 0 : (int)_this.Value;
                var oldFail = MyConvert.ToInt(_this.Tag, 0);
                var command = HuiChuan.MaterialUploadImage.Select(HuiChuan.MaterialUploadImage.Id, HuiChuan.MaterialUploadImage.SrcImageUrl);
                command.WhereBuilder = HuiChuan.MaterialUploadImage.Id == value.ToArray();
                var urls = command.ExecuteDataReader(_DBIndex).Read().Select(a => (string)a[HuiChuan.MaterialUploadImage.SrcImageUrl]).ToList();
                oldFail += value.Count - urls.Count;
                foreach (var item in Prilarix.Common.ListSplitHelper<string>.SplitByCount(urls, OperManager.GetQuantityLimit(EPlatform.Software, EMaterialType.Image, EOperationType.Add)))
                {
                    if (_this.IsCancel) return;
                    var ret = QuaveNor.Feed.Lanmenia.Material.UploadImage(_Userid, item.ToArray());
                    foreach (var fail in ret.Fails ?? new QuaveNor.Fail[0])
                    {
                        _Progress.WriteLog(ELocalMateriayType.Image.GetAttachBinderData(), fail.Id.ToString(), "", fail.Code.ToString(), fail.Message);
                    }
                    var saved = 0;
                    foreach (var data in ret.Datas ?? new UploadImage[0])
                    {
                        if (data?.Id == null)
                            continue;
                        saved += HuiChuan.MaterialUploadImage.Update(new Parameter[] { HuiChuan.MaterialUploadImage.Id == data.Id.Value, HuiChuan.MaterialUploadImage.LocalStatus == 0 },
                            HuiChuan.MaterialUploadImage.SrcImageUrl == data.SrcImageUrl).ExecuteNonQuery(_DBIndex) > 0 ? 1 : 0;
                    }
                    oldOk += saved;
                    oldFail += item.Count - saved;
                    _this.Tag = oldFail;
                    _this.SetValue(oldOk);
                    _this.SetText($"共上传{oldOk}个,失败{oldFail} 个");
                }
            }
            catch (Exception exp)
            {
                Log.Error("上传图片异常", exp);
            }
        }

        /// <summary>
        /// The local groups to send, read from the group editor; null when none is found.
        /// </summary>
        private GroupEdit[] RequestGroupEdit(List<long> ids, ETagType type)
        {
            var groups = HuiChuanClientData.HuiChuanClientQueries.GetGroupEdits(_Userid, ids);
            return groups == null || groups.Count == 0 ? null : groups.ToArray();
        }
    }
}
