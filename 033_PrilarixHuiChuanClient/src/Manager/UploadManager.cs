/*
 * Builds a chain of progress steps that uploads a user's locally edited account, design groups,
 * units and other material types to the Lanmenia feed service, then records the results in the
 * user's local database. UploadContent stores the progress group, user id and database index in
 * fields, and every step handler reads them. Account, group and unit steps run in that order when
 * present, and the steps for all other material types run after the last of them. Each handler
 * checks IsCancel between stages and reports counts through the progress object's Value, Tag and
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        #region 参数    
        /// <summary>
        /// Root progress group passed to UploadContent; the handlers write per-item failure logs to
        /// it.
        /// </summary>
        private ProgressGroup _Progress;
        /// <summary>
        /// Account id from the UploadContent key; it is sent with every service call and selects
        /// the database index.
        /// </summary>
        private long _Userid;
        /// <summary>
        /// Database index derived from _Userid; every local read and save in this class uses it.
        /// </summary>
        private DBIndex _DBIndex;

        /// <summary>
        /// Ids of material groups whose add request failed or could not be built;
        /// UploadMaterialNexts appends to it.
        /// </summary>
        private List<long> _ExistGroups;
        private List<long> _ExistPlaces;
        private VideoIdeaManagement videoIdea;

        private static Dictionary<long, string> _NameCache;
        private static SqlColumn[] _Columns1;
        private static SqlColumn[] _Columns2;
        private static SqlColumn[] _Columns3;
        private static SqlColumn[] _Columns4;
        private static SqlColumn[] _Columns5;
        private static SqlColumn[] _Columns6;
        private static SqlColumn[] _Columns7;
        private static SqlColumn[] _Columns8;
        private static SqlColumn[] _Columns9;
        private static SqlColumn[] _Columns10;
        private static SqlColumn[] _Columns11;
        private static SqlColumn[] _Columns12;
        private static SqlColumn[] _Columns13;
        private static SqlColumn[] _Columns14;
        private static SqlColumn[] _Columns15;
        private static SqlColumn[] _Columns16;
        private static SqlColumn[] _Columns17;
        private static SqlColumn[] _Columns18;
        private static SqlColumn[] _Columns19;
        private static SqlColumn[] _Columns20;
        private static SqlColumn[] _Columns21;
        private static SqlColumn[] _Columns22;
        private static SqlColumn[] _Columns23;
        private static SqlColumn[] _Columns24;
        private static SqlColumn[] _Columns25;
        private static SqlColumn[] _Columns26;
        private static SqlColumn[] _Columns27;
        private static SqlColumn[] _Columns28;
        private static SqlColumn[] _Columns29;
        private static SqlColumn[] _Columns30;
        private static SqlColumn[] _Columns31;
        private static SqlColumn[] _Columns32;
        private static SqlColumn[] _Columns33;
        private static SqlColumn[] _Columns34;
        private static SqlColumn[] _Columns35;
        private static SqlColumn[] _Columns36;
        private static SqlColumn[] _Columns37;
        private static SqlColumn[] _Columns38;
        private static SqlColumn[] _Columns39;
        private static SqlColumn[] _Columns40;
        private static SqlColumn[] _Columns41;
        private static SqlColumn[] _Columns42;
        private static SqlColumn[] _Columns43;
        private static SqlColumn[] _Columns44;
        private static SqlColumn[] _Columns45;
        private static SqlColumn[] _Columns46;
        private static SqlColumn[] _Columns47;
        private static SqlColumn[] _Columns48;
        private static SqlColumn[] _Columns49;
        private static SqlColumn[] _Columns50;
        private static SqlColumn[] _Columns51;
        private static SqlColumn[] _Columns52;
        private static SqlColumn[] _Columns53;
        private static SqlColumn[] _Columns54;
        private static SqlColumn[] _Columns55;
        private static SqlColumn[] _Columns56;
        private static SqlColumn[] _Columns57;
        private static SqlColumn[] _Columns58;
        private static SqlColumn[] _Columns59;
        private static SqlColumn[] _Columns60;
        private static SqlColumn[] _Columns61;
        private static SqlColumn[] _Columns62;
        private static SqlColumn[] _Columns63;
        private static SqlColumn[] _Columns64;
        private static SqlColumn[] _Columns65;
        private static SqlColumn[] _Columns66;
        private static SqlColumn[] _Columns67;
        private static SqlColumn[] _Columns68;
        private static SqlColumn[] _Columns69;
        private static SqlColumn[] _Columns70;
        private static SqlColumn[] _Columns71;
        private static SqlColumn[] _Columns72;
        private static SqlColumn[] _Columns73;
        private static SqlColumn[] _Columns74;
        private static SqlColumn[] _Columns75;
        private static SqlColumn[] _Columns76;
        private static SqlColumn[] _Columns77;
        private static SqlColumn[] _Columns78;
        private static SqlColumn[] _Columns79;
        private static SqlColumn[] _Columns80;
        private static SqlColumn[] _Columns81;
        private static SqlColumn[] _Columns82;
        private static SqlColumn[] _Columns83;
        private static SqlColumn[] _Columns84;
        private static SqlColumn[] _Columns85;
        private static SqlColumn[] _Columns86;
        private static SqlColumn[] _Columns87;
        private static SqlColumn[] _Columns88;
        private static SqlColumn[] _Columns89;
        private static SqlColumn[] _Columns90;
        private static SqlColumn[] _Columns91;
        private static SqlColumn[] _Columns92;
        #endregion
        #region 接口
        /// <summary>
        /// 上传
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UploadContent(ProgressGroup _Progress, long key, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> value)
        {
            try
            {
                // The parameter shadows the field, so it is copied to the field for the handlers,
                // which run later through the progress callbacks.
                this._Progress = _Progress;
                _Userid = key;
                _DBIndex = DBKeyHelper.GetDBIndex(_Userid);

                Progress _AccountProgress = null;
                Progress _GroupProgress = null;
                Progress _PlanProgress = null;
                // SQJ is the key that turns on the account step; the account step is not added as
                // a child of the root.
                if (value.ContainsKey(ELocalMateriayType.SQJ))
                {
                    _AccountProgress = new Progress("上传账户");
                    _AccountProgress.StartRunFunction += (Progress _this, IProgress _Parent) =>
                    {
                        return OnAccountStart(_this, _Parent);
                    };
                }
                // Only one of these is linked from the account step, so a present group step
                // always follows the account step.
                if (value.ContainsKey(ELocalMateriayType.Group))
                {
                    _GroupProgress = new Progress("上传推广设计");
                    _GroupProgress.StartRunFunction += (Progress _this, IProgress _Parent) =>
                    {
                        return OnGroupsStart(_this, _Parent, value[ELocalMateriayType.Group]);
                    };
                    _AccountProgress?.SetNext(_GroupProgress);
                    _Progress.AddChild(_GroupProgress);
                }
                if (value.ContainsKey(ELocalMateriayType.Place))
                {
                    _PlanProgress = new Progress("上传推广单元");
                    _PlanProgress.StartRunFunction += (Progress _this, IProgress _Parent) =>
                    {
                        return OnPlanStart(_this, _Parent, value[ELocalMateriayType.Place]);
                    };
                    // The unit step links to the nearest earlier step that exists: group if
                    // present, otherwise account, otherwise nothing.
                    if (_GroupProgress != null)
                        _GroupProgress.SetNext(_PlanProgress);
                    else
                        _AccountProgress?.SetNext(_PlanProgress);
                    _Progress.AddChild(_PlanProgress);
                }


                // Every key except Place and Group gets a child here, including SQJ. For example,
                // keys {SQJ, Place, X} give the chain account, then unit, then children [SQJ, X].
                var _Children = new List<Progress>();
                foreach (var item in value.Keys)
                {
                    if (item == ELocalMateriayType.Place || item == ELocalMateriayType.Group)
                        continue;
                    // The child's title is the prefix plus the data bound to the material type
                    // enum value. Each iteration's lambda keeps its own item, so each child reads
                    // only its own dictionary.
                    var _ChildProgress = new Progress("上传" + item.GetAttachBinderData());
                    _ChildProgress.StartRunFunction += (Progress _this, IProgress _Parent) =>
                    {
                        return OnOtherStart(_this, _Parent, value[item]);
                    };

                    _Progress.AddChild(_ChildProgress);
                    _Children.Add(_ChildProgress);
                }
                // The first step present in the order account, group, unit becomes the root's own
                // start function, and its Level is set to Self instead of it running as a separate
                // child.
                if (_AccountProgress != null)
                {
                    _AccountProgress.Level = ProgressLevel.Self;
                    _Progress.StartRunFunction = _this => OnAccountStart(_AccountProgress, _this);
                }
                else if (_GroupProgress != null)
                {
                    _GroupProgress.Level = ProgressLevel.Self;
                    _Progress.StartRunFunction = _this => OnGroupsStart(_GroupProgress, _this, value[ELocalMateriayType.Group]);
                }
                else if (_PlanProgress != null)
                {
                    _PlanProgress.Level = ProgressLevel.Self;
                    _Progress.StartRunFunction = _this => OnPlanStart(_PlanProgress, _this, value[ELocalMateriayType.Place]);
                }

                // The other-type children are attached as next steps of the last of unit, group or
                // account that exists, so they start only after that step.
                if (_PlanProgress != null)
                    _PlanProgress.SetNext(_Children.ToArray());
                else if (_GroupProgress != null)
                    _GroupProgress.SetNext(_Children.ToArray());
                else if (_AccountProgress != null)
                    _AccountProgress.SetNext(_Children.ToArray());
                else if (_Children != null)
                {
                    // The root start function goes to OnNothingStart only when none of account,
                    // group or unit is present.
                    _Progress.StartRunFunction = OnNothingStart;
                }

                // The chain starts only after all links are set. An exception raised while
                // building it is logged and not rethrown.
                _Progress.RunAsync();
            }
            catch (Exception exp)
            {
                Log.Error("上传异常", exp);
            }
        }

        /// <summary>
        /// Sends the locally edited account budget to the service and then marks the account saved
        /// in the local database. It returns Success only when both the Edit call succeeds and
        /// SaveAccount returns true, and Error otherwise. Both outcomes post the same completion
        /// notice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ProgressState OnAccountStart(Progress _this, IProgress _Parent)
        {
            try
            {
                if (_this.IsCancel) return ProgressState.Cancel;

                // GetAccountEdit returns null only when reading throws. In that case the step ends
                // as Success without calling the service.
                var entity = GetAccountEdit();
                if (entity == null)
                    return ProgressState.Success;


                if (_this.IsCancel) return ProgressState.Cancel;
                _this.ValueType = ProgressValueType.Percentage;
                // The remote edit is one call for the whole account, so no total value is set
                // before it.
                var ret = QuaveNor.Feed.Lanmenia.Account.Edit(_Userid, entity);

                if (_this.IsCancel) return ProgressState.Cancel;
                if (ret.Status == EStatus.Success)
                {
                    if (_this.IsCancel) return ProgressState.Cancel;

                    // The local save runs only after the service reports success, so a failed
                    // remote edit leaves local edit state unchanged.
                    if (UploadSaveManager.SaveAccount(_DBIndex))
                    {
                        _this.InvokeProgressEvent(new ProgressNotice() { Text = "账户上传完成" });
                        return ProgressState.Success;
                    }
                }
                _this.InvokeProgressEvent(new ProgressNotice() { Text = "账户上传完成" });
                return ProgressState.Error;
            }
            catch (Exception exp)
            {
                Log.Error("上传账户异常", exp);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// Builds the account edit request from the local editor table. If several rows are read,
        /// each overwrites Budget, so the last row wins. With no rows it still returns an entity
        /// holding only AccountId, with Force left unset. It returns null only when the read
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private AccountEdit GetAccountEdit()
        {
            try
            {
                var rd = Prilarix.Data.V3.HuiChuan.AccountEditor.Select().ExecuteDataReader(_DBIndex);

                var entity = new AccountEdit();
                entity.AccountId = _Userid;
                // Force is set to true only inside the loop, so it is true only when at least one
                // row was read.
                foreach (var item in rd.Read())
                {
                    entity.Budget = (double)item[Prilarix.Data.V3.HuiChuan.AccountEditor.Budget];

                    entity.Force = true;
                }
                return entity;
            }
            catch (Exception exp)
            {
                Log.Error("读取账户信息异常", exp);
                return null;
            }
        }

        /// <summary>
        /// Uploads one material type's images, videos and creatives in that fixed order on a single
        /// progress bar. The total is the sum of all list sizes; for example Image 3, Video 5 and
        /// Creative 2 give a total of 10. The upload helpers accumulate successes in Value and
        /// failures in Tag. The step returns Error if any failure was counted, and Success
        /// otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ProgressState OnOtherStart(Progress _this, IProgress _Parent, Dictionary<ETagType, List<long>> value)
        {
            try
            {
                // A null or empty dictionary finishes immediately as Success and sets no total.
                if (value == null || value.Count == 0)
                    return ProgressState.Success;

                if (_this.IsCancel) return ProgressState.Cancel;
                var count = 0;
                List<long> _Array2;
                List<long> _Array1;
                List<long> _Array3;
                foreach (var item in value)
                {

                    // A null list counts as zero items toward the total.
                    count += item.Value?.Count ?? 0;
                }
                _this.ValueType = ProgressValueType.Percentage;
                _this.MinInterval = -1;
                _this.SetTotalValue(count);

                if (_this.IsCancel) return ProgressState.Cancel;
                if (value.TryGetValue(ETagType.Image, out _Array3))
                    UploadImgs(_this, _Array3);

                if (_this.IsCancel) return ProgressState.Cancel;
                if (value.TryGetValue(ETagType.Video, out _Array2))
                    UploadMaterialNexts(_this, _Array2);

                if (_this.IsCancel) return ProgressState.Cancel;
                if (value.TryGetValue(ETagType.Creative, out _Array1))
                    UploadCreatives(_this, _Array1);

                if (_this.IsCancel) return ProgressState.Cancel;

                // Tag holds the running failure count written by the upload helpers, read with a
                // default of 0.
                if (MyConvert.ToInt(_this.Tag, 0) > 0)
                    return ProgressState.Error;
                return ProgressState.Success;
            }
            catch (Exception exp)
            {
                Log.Error("上传单元异常", exp);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// Adds video material groups to the service in batches and saves the returned group ids
        /// locally. Counts carry on from the values already in Value and Tag, so results from
        /// earlier helpers on the same progress bar are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UploadMaterialNexts(Progress _this, List<long> value)
        {
            try
            {
                if (_this == null || value == null)
                    return;
                if (_this.IsCancel) return;

                // Batch size is the platform's add limit for material groups. For example, 250 ids
                // with a limit of 100 give batches of 100, 100 and 50.
                var grupsList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(value, OperManager.GetQuantityLimit(EPlatform.Software,
                    EMaterialType.MaterialGroup, EOperationType.Add));


                // A Value of -1 is read as nothing counted yet, so counting starts at 0.
                var oldOk = _this.Value == -1 ? 0 : (int)_this.Value;
                var oldFail = MyConvert.ToInt(_this.Tag, 0);
                foreach (var item in grupsList)
                {
                    if (_this.IsCancel) return;
                    var grups = RequestGroupEdit(item, ETagType.Video);
                    if (_this.IsCancel) return;
                    // When no request can be built for a batch, every id in it is counted as
                    // failed, logged and added to _ExistGroups. The method then returns, so the
                    // remaining batches are not sent.
                    if (grups == null)
                    {

                        foreach (var item1 in item)
                        {
                            if (_this.IsCancel) return;
                            Interlocked.Increment(ref oldFail);
                            _this.Tag = oldFail;
                            _ExistGroups.Add(item1);
                            _Progress.WriteLog(ELocalMateriayType.Group.GetAttachBinderData(),
                                item1.ToString(), "物料组名不存在", "", "物料不存在");
                        }
                        _this.SetText($"共上传{oldOk}个,失败{oldFail} 个");
                        return;
                    }

                    if (_this.IsCancel) return;
                    var ids = QuaveNor.Feed.Lanmenia.Group.Add(_Userid, grups);
                    var fails = ids.Fails;
                    if (fails != null)
                    {
                        foreach (var item1 in ids.Fails)
                        {
                            if (_this.IsCancel) return;
                            var name = "物料组名不存在";
                            // Postion is checked against the request array before indexing, and
                            // the default name is kept when it is out of range. Only in-range
                            // failures are added to _ExistGroups.
                            if (item1.Postion >= 0 && grups.Length > item1.Postion)
                            {
                                name = grups[item1.Postion].GroupName;
                                _ExistGroups.Add(grups[item1.Postion].GroupId.Value);
                            }
                            _Progress.WriteLog(ELocalMateriayType.Group.GetAttachBinderData(),
                                item1.Id.ToString(), name, item1.Code.ToString(), item1.Message);
                            Interlocked.Increment(ref oldFail);
                        }
                    }

                    if (_this.IsCancel) return;
                    var datas = ids.Datas;
                    if (datas != null)
                    {
                        for (int i = 0; i < datas.Length; i++)
                        {
                            if (_this.IsCancel) return;
                            if (datas[i] == null)
                                continue;
                            // A returned GroupId of 0 is neither saved nor counted. Otherwise the
                            // request entry carrying the same GroupId is found and saved with the
                            // returned id, and the success count goes up by one.
                            if (datas[i].GroupId != 0)
                            {
                                UploadSaveManager.SaveGroup(_DBIndex, Array.Find(grups, a => a.GroupId == datas[i].GroupId).GroupId.Value, datas[i].GroupId.Value);
                                oldOk++;
                            }
                        }
                    }
                    // Tag and Value are written back once per batch, so the next helper or batch
                    // continues from these totals.
                    _this.Tag = oldFail;
                    _this.SetValue(oldOk);
                    _this.SetText($"共上传{oldOk}个,失败{oldFail} 个");
                }
            }
            catch (Exception exp)
            {
                Log.Error("上传物料组异常", exp);
            }
        }

        /// <summary>
        /// Edits creative material groups on the service in batches and saves the returned data
        /// locally. Unlike the video path, failures here are counted from how many items per batch
        /// were not saved, and the failure entries are only logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UploadCreatives(Progress _this, List<long> value)
        {
            try
            {
                if (_this == null || value == null)
                    return;
                if (_this.IsCancel) return;

                // Batch size is the platform's modify limit for material groups, not the add limit
                // used for videos.
                var grupsList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(value, OperManager.GetQuantityLimit(EPlatform.Software,
                    EMaterialType.MaterialGroup, EOperationType.Modify));
                var oldOk = _this.Value == -1 ? 0 : (int)_this.Value;
                var oldFail = MyConvert.ToInt(_this.Tag, 0);
                foreach (var item in grupsList)
                {
                    if (_this.IsCancel) return;
                    var grups = RequestGroupEdit(item, ETagType.Creative);
                    if (_this.IsCancel) return;
                    // When no request can be built, every id in the batch is counted as failed and
                    // logged, and the remaining batches are skipped. Unlike videos, nothing is
                    // added to _ExistGroups.
                    if (grups == null)
                    {
                        foreach (var item1 in item)
                        {
                            if (_this.IsCancel) return;
                            Interlocked.Increment(ref oldFail);
                            _this.Tag = oldFail;
                            _Progress.WriteLog(ELocalMateriayType.Group.GetAttachBinderData(),
                              item1.ToString(), "物料组名不存在", "", "物料不存在");
                        }
                        _this.SetText($"共上传{oldOk}个,失败{oldFail} 个");
                        return;
                    }

                    if (_this.IsCancel) return;
                    var ids = QuaveNor.Feed.Lanmenia.Group.Edit(_Userid, grups);
                    if (_this.IsCancel) return;
                    var fails = ids.Fails;
                    if (_this.IsCancel) return;
                    if (fails != null)
                    {
                        foreach (var item1 in ids.Fails)
                        {
                            if (_this.IsCancel) return;
                            var name = "物料组名不存在";
                            // The failure is logged with the group name only when its position
                            // falls inside the request array. These entries do not change the
                            // counts.
                            if (item1.Postion >= 0 && grups.Length > item1.Postion)
                            {
                                name = grups[item1.Postion].GroupName;
                            }
                            _Progress.WriteLog(ELocalMateriayType.Group.GetAttachBinderData(),
                                item1.Id.ToString(), name, item1.Code.ToString(), item1.Message);
                        }
                    }

                    if (_this.IsCancel) return;
                    var datas = ids.Datas;
                    // Successes are whatever SaveGroups reports as saved, and every other item in
                    // the batch counts as a failure. For example, a batch of 100 with 97 saved
                    // adds 97 to Value and 3 to Tag; with no returned data the whole batch counts
                    // as failed.
                    var saved = 0;
                    if (datas != null && datas.Length != 0)
                    {
                        saved = UploadSaveManager.SaveGroups(_DBIndex, datas);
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
                Log.Error("上传创意异常", exp);
            }
        }
        #endregion
    }
}
