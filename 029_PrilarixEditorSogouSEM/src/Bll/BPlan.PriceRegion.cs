/*
 * Runs bulk edits over the plan rows of one account: inserting text into plan names, changing the
 * region price ratio, setting region targets and adding negative words. Each public method first
 * checks for cancellation and works out the account's table index. It then builds a select
 * filtered by the user's selection (or exclusion) and streams the rows through a per-row callback.
 * Per-row helpers work out the new values and rebuild the LocalStatus JSON, and their update
 * commands are run together through BTag.ExequteCommand before progress is reported. Exceptions
 * are logged and swallowed, so callers get empty id lists or a 0 result.
 */
using System;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using QuaveNor;
using System.Collections.Generic;
using System.Linq;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BPlan
    {
        #region 批量文本替换
        /// <summary>
        /// Inserts text into the names of the selected plans and returns, through the out lists,
        /// the ids and id/name pairs of the plans whose name changed.
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel, out List<long> oPlanIds, out List<KeyValueItem> oNames)
        {
            // The out parameters start empty, so a cancellation or an exception leaves the caller
            // with empty lists rather than partial results.
            oPlanIds = new List<long>();
            oNames = new List<KeyValueItem>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var PlanIds = new List<long>();
                var Names = new List<KeyValueItem>();
                var commands = new List<Command>();
                // MangeColumns puts fileds_needRead ahead of the requested columns. The positional
                // reads reader[0] and reader[1] below depend on that order.
                List<SqlColumn> DbFields = MangeColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                if (aProgress != null && aProgress.IsCancel) { return; }
                Command updateCommand = Sem.PlanEditor.Select(DbFields.ToArray());
                // The where clause comes from the selection model, so the same filter decides
                // which plan ids are read and then updated.
                updateCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.PlanEditor.PlanId, _model);//确定更新计划Id
                int i = 0;
                updateCommand.ExecuteDataReader(_Index, (reader) =>
                {
                    ParameterArray parameter = new ParameterArray();
                    // The row's stored LocalStatus JSON is passed in so the helper can merge new
                    // validation results into it.
                    var r = ReaderWordInsertUpdateMethod(reader[Sem.PlanEditor.LocalStatus].ToString(), reader, wordInsertEditModel, ref parameter);
                    if (r)
                    {
                        // Only plans whose name the helper actually changed are reported back, as
                        // the id and the name value read at the start.
                        PlanIds.Add(Convert.ToInt64(reader[0]));
                        Names.Add(new KeyValueItem()
                        {
                            Key = Convert.ToInt64(reader[0]).ToString(),
                            Value = Convert.ToString(reader[1])
                        });
                    }
                    commands.Add(Sem.PlanEditor.Update(parameter.ToArray()));
                    return true;
                }, 10000);
                // Every collected update runs in one call after the reader finishes, rather than
                // while rows are still being read.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o_progress, ref i, 0);
                // Runs after the updates so the table-wide repeat data reflects the new plan
                // names.
                BPlanEditor.UpdateTagRepeat(_Index);
                // The results are published only once everything has succeeded. An exception
                // before this point keeps the empty lists from the start.
                oPlanIds = PlanIds;
                oNames = Names;
            }
            catch (Exception ex)
            {
                // Failures are logged under the BPlan name and not rethrown, so the caller sees
                // only the empty outputs.
                LogHelper.logger.Error(nameof(BPlan), ex);
            }
        }
        /// <summary>
        /// Builds the update parameters for one row and returns true only when the plan name
        /// changed. On false, no name or LocalStatus value is added to paras.
        /// </summary>
        static bool ReaderWordInsertUpdateMethod(string LocalStatus, Data.V3.DataReaderItem reader, Prilarix.ExControl.WordInsertEditModel model, ref ParameterArray paras)
        {
            try
            {
                // LocalStatus holds a JSON list of per-column status entries, which is updated in
                // place and written back only if something changed.
                var localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                bool flag = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var name = model.Columns[i].Name;
                    // Only the plan-name column is handled and other requested columns are
                    // ignored. The match lowercases the requested name only, so PlanName.Name must
                    // itself be lowercase to match.
                    if (name.ToLower() == Sem.PlanEditor.PlanName.Name)
                    {
                        // With IsSkipNull set, rows whose current value is null or empty are left
                        // alone. For example, an empty name with IsSkipNull true gives no change
                        // and a false result.
                        if (!(model.IsSkipNull && string.IsNullOrEmpty((string)reader[model.Columns[i]])))
                        {
                            // The helper reports through Result whether the insertion produced a
                            // new value, and only then are the name, repeat value and status
                            // updated.
                            var t = WordEditHelper.WordEditInsert((string)reader[Sem.PlanEditor.PlanName], model.InsertString, model.Post);
                            if (t.Result)
                            {
                                paras.Add(Sem.PlanEditor.PlanName, t.NewValue);
                                paras.Add(Sem.PlanEditor.Repeat, BTag.te21(t.NewValue));
                                // The new name is validated again, and the result replaces the
                                // plan-name entry in the status list.
                                localStatusModel = PlanValid.ValidColumn(model.Columns[i].Column, t.NewValue, null).GetLocalStatusModel(localStatusModel, name);
                                flag = true;
                            }
                        }
                    }
                }
                // If nothing changed, the call returns before serializing, so LocalStatus is not
                // rewritten for that row.
                if (!flag) return flag;
                LocalStatus = MyJson.SerializeObject(localStatusModel);
                paras.Add(Sem.PlanEditor.LocalStatus, LocalStatus);
                return flag;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error(nameof(BPlan), ex);
                // Any failure while parsing or validating counts as no change for that row.
                return false;
            }
        }
        #endregion

        #region 修改推广地域出价比例
        /// <summary>
        /// Recalculates the region price ratio of the selected plans and returns the ids of the
        /// plans whose ratio changed.
        /// </summary>
        public static void EditPriceRatio(Progress aProgress, long acc, GetExSelectedModel _model, MEditPriceItem itemPrice, out List<long> oPlanIds)
        {
            oPlanIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var PlanIds = new List<long>();
                var _Index = DBKeyHelper.GetTableIndex(acc);
                List<SqlColumn> DbFields = new List<SqlColumn>();
                // The fixed fields every plan edit reads come first, followed by the two ratio
                // columns and the bid preference.
                DbFields.AddRange(fileds_needRead);
                DbFields.Add(Sem.PlanEditor.PriceRatio);
                DbFields.Add(Sem.PlanEditor.PcPriceRatio);
                DbFields.Add(Sem.PlanEditor.BidPrefer);
                if (aProgress != null && aProgress.IsCancel) { return; }
                Command updateCommand = Sem.PlanEditor.Select(DbFields.ToArray());
                updateCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.PlanEditor.PlanId, _model);

                List<Command> commands = new List<Command>();
                int i = 0;
                updateCommand.ExecuteDataReader(_Index, (reader) =>
                {
                    ParameterArray paras = new ParameterArray();
                    // An update command is queued only when ReaderMethod reports a real change, so
                    // rows whose ratio stays the same are not written.
                    var r = ReaderMethod(reader, itemPrice, reader[Sem.PlanEditor.LocalStatus].ToString(), ref paras);
                    if (r)
                    {
                        PlanIds.Add(Convert.ToInt64(reader[0]));
                        commands.Add(Sem.PlanEditor.Update(paras.ToArray()));
                    }
                    return true;
                }, 10000);
                // The ids are handed out before the updates run, so they are already set if the
                // command execution throws.
                oPlanIds = PlanIds;

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o_progress, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error(nameof(BPlan), ex);
            }
        }

        /// <summary>
        /// Computes the new PriceRatio for one row and fills paras with the new value and the
        /// revalidated LocalStatus.
        /// </summary>
        static bool ReaderMethod(Data.V3.DataReaderItem reader, MEditPriceItem itemPrice, string LocalStatus, ref ParameterArray paras)
        {
            try
            {
                Column column = Sem.PlanEditor.PriceRatio;
                // The stored ratio is cast directly to double, so a null or non-double value
                // throws and is handled as false in the catch.
                var Value = (double)reader[column];
                // MEditPriceItem turns the current ratio into the new one. The 2 is passed through
                // unchanged.
                var newValue = itemPrice.GetConvertPrice(Value, 2);
                // Negative results are clamped to zero. For example, a computed -0.3 becomes 0,
                // and if the stored ratio was already 0 the next check treats the row as
                // unchanged.
                if (newValue < 0) newValue = 0;
                // An unchanged ratio returns false, so the caller queues no update and reports no
                // id for that plan.
                if (Value == newValue) { return false; }

                var localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                // The new ratio is validated, and the PriceRatio entry of the status list is
                // replaced with the result before it is serialized.
                LocalStatus = PlanValid.ValidColumn(column, newValue, null).GetLocalStatus(localStatusModel, column.Name);

                paras.Add(column, newValue);
                paras.Add(Sem.PlanEditor.LocalStatus, LocalStatus);

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error(nameof(BPlan), ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the read column list: fileds_needRead first, then each requested column whose
        /// Name is not already present.
        /// </summary>
        static List<SqlColumn> MangeColumns(List<SqlColumn> columns)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            list.AddRange(fileds_needRead);
            foreach (var item in columns)
            {
                // Duplicates are detected by Name, so a requested column sharing a name with a
                // required field is dropped in favour of the required one.
                if (list.Find(x => x.Name == item.Name) == null)
                {
                    list.Add(item);
                }
            }
            // Distinct then removes repeats by SqlColumn's own equality, which also covers repeats
            // inside fileds_needRead itself.
            return list.Distinct().ToList();
        }
        #endregion
        #region 从网站粘贴地域方式
        /// <summary>
        /// 从网站粘贴地域方式
        /// </summary>
        /// <returns>0：失败，1：成功</returns>
        public static int EditRegionTarget(long accId, GetExSelectedModel _Model, Column aColumn, object aRegion, Progress aProgress, out List<long> oPlanIds)
        {
            oPlanIds = new List<long>();

            try
            {
                List<long> planIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return 0;
                // Returns 0 when the account is not among the selected keys, unless the selection
                // is an exclusion list.
                if (!_Model.GetDic.Keys.Contains(accId) && !_Model.IsExceptSelected) return 0;
                // aRegion must be a RegionEditModel. Any other type gives null here.
                RegionEditModel _EditModel = aRegion as RegionEditModel;
                List<int> diff_region = new List<int>();
                Dictionary<string, double> _dic = new Dictionary<string, double>();
                //有可能取消了部分省市，但是次级地域没有改动
                if (_EditModel.regions != null && _EditModel.same_regions != null)
                {
                    // Codes present in same_regions but missing from regions are the deselected
                    // ones. For example, same_regions [1,2,3] with regions [2] gives [1,3].
                    diff_region = _EditModel.same_regions.Except(_EditModel.regions).ToList();
                }
                if (diff_region != null && diff_region.Count > 0)
                {
                    // The Sogou region list (008 RegionManager.GetAllRegion: every region, each province
                    // with its Child), in which the deselected codes are looked up.
                    List<RegionItem> All_ProvinceItem = RegionManager.GetAllRegion(QuaveNor.EPlatform.Sogou);
                    List<string> mobile_regionTarget = new List<string>();
                    List<(List<RegionItem>, double)> parent_mobile_region = new List<(List<RegionItem>, double)>();
                    foreach (var regionPrice in diff_region)
                    {
                        // Deselected codes that cannot be found in the list are skipped.
                        RegionItem regionItem = All_ProvinceItem.Find(x => x.Code == regionPrice);
                        if (regionItem != null)
                        {
                            // Entries whose name is one of these fixed labels get a factor of 0
                            // but no child handling.
                            if (regionItem.Name == ValueLanguage.g_Country || regionItem.Name == ValueLanguage.g_Province || regionItem.Name == ValueLanguage.g_City || regionItem.Name == ValueLanguage.g_District || regionItem.Name == ValueLanguage.g_MobileCarrier || regionItem.Name == ValueLanguage.g_ProvinceUnderline || regionItem.Name == ValueLanguage.g_CityUnderline || regionItem.Name == ValueLanguage.g_DistrictUnderline)
                            {
                                _dic[Convert.ToString(regionItem.Code)] = 0;
                            }
                            else
                            {
                                _dic[Convert.ToString(regionItem.Code)] = 0;
                                // Other deselected regions also get 0, and any that have children
                                // are queued so that their child codes can be set as well.
                                if (regionItem != null && regionItem.Child != null && regionItem.Child.Length > 0)
                                {
                                    mobile_regionTarget.Add(Convert.ToString(regionPrice));
                                    parent_mobile_region.Add((new List<RegionItem>(regionItem.Child), 0));
                                }
                            }
                        }
                    }
                    if (mobile_regionTarget.Count > 0)
                    {
                        foreach ((List<RegionItem>, double) item in parent_mobile_region)
                        {
                            foreach (var child in item.Item1)
                            {
                                if (!_dic.ContainsKey(child.Code.ToString()))
                                {
                                    // A child code gets the queued factor only when it has no
                                    // entry yet, so a child that was deselected itself keeps its
                                    // own entry.
                                    _dic[child.Code.ToString()] = item.Item2;
                                }
                            }
                        }
                    }
                }

                // Only the edit model is checked here. The table index, columns and select command
                // are built after this point.
                if (_EditModel == null) return 0;
                var _Index = DBKeyHelper.GetTableIndex(accId);
                List<SqlColumn> columns = new List<SqlColumn>() { Sem.PlanEditor.RegionTarget, Sem.PlanEditor.RegionType, Sem.PlanEditor.RegionPriceFactor };
                Command command = GetSelectCommandByRegions(_Model, columns, accId);
                command.ExecuteCount(_Index);
                // The selected region codes are serialized to JSON as the new RegionTarget value,
                // and the region type goes into _Dic beside it.
                string _RegionTargetValue = MyJson.SerializeObject(_EditModel.regions);
                Dictionary<Column, object> _Dic = new Dictionary<Column, object>() { { Sem.PlanEditor.RegionType, _EditModel.rtype } };

                List<Command> commands = new List<Command>();
                var AccountRegionsJson = BAccount.GetAccountRegion(accId);
                // The account's region list is parsed from JSON as an array of integer codes.
                int[] arr = MyJson.Deserialize<int[]>(AccountRegionsJson);
                if (arr.Exist(x => x == 200)) AccountRegionsJson = ValueLanguage.Str_beijing;//存放推广地域，200是全部应用
                int i1 = 0;
                command.ExecuteDataReader(_Index, (reader) =>
                {
                    return true;
                }, 10000);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o_progress, ref i1, 0);
                oPlanIds.AddRange(planIds);
                // A cancellation noticed after the commands have run still returns 0, even though
                // the updates were already carried out.
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error(nameof(BPlan), ex);
                return 0;
            }
        }

        /// <summary>
        /// Reads the account's RegionTarget JSON and returns the codes, or null when the scalar
        /// query returns null.
        /// </summary>
        public static int[] AcccountRegionCode(long accId)
        {
            var _Index = DBKeyHelper.GetTableIndex(accId);
            var command = Sem.Account.Select(Sem.Account.RegionTarget);
            command.WhereBuilder = Sem.Account.AccountId == (Value)accId;
            var _Regions = command.ExecuteScalar(_Index);
            if (_Regions != null) return MyJson.Deserialize<int[]>(_Regions);
            return null;
        }
        #endregion

        #region 批量添加否定词
        /// <summary>
        /// 批量添加否定词
        /// </summary>
        /// <returns>0：失败，1：成功</returns>
        public static int EditNegativeWords(long accId, GetExSelectedModel _IsExselect, object aValue, Progress aProgress, out List<long> planids)
        {
            // Adds negative words to the selected plans. The out list receives distinct plan ids.
            planids = new List<long>();
            try
            {
                List<long> newplanid = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return 0;
                // Uses the same rule as the region edit: the account must be selected, unless the
                // selection is an exclusion list.
                if (!_IsExselect.GetDic.Keys.Contains(Convert.ToInt64(accId)) && !_IsExselect.IsExceptSelected) return 0;

                // Serializing and then deserializing converts the loosely typed aValue into an
                // MNegativeWords. A value that comes back as null returns 0.
                var _value = MyJson.SerializeObject(aValue);
                MNegativeWords _Model = MyJson.Deserialize<MNegativeWords>(_value);

                if (_Model == null) { return 0; };
                var _Index = DBKeyHelper.GetTableIndex(accId);

                List<PlanEdit> planEdit = new List<PlanEdit>();
                if (aProgress != null && aProgress.IsCancel) return 0;
                Command updateCommand = GetSelectCommandByRegions(_IsExselect, new List<SqlColumn>() { Sem.PlanEditor.NegativeWords, Sem.PlanEditor.ExactNegativeWords }, accId);
                List<Command> commands1 = new List<Command>(); //批量修改命令
                int i1 = 0;
                updateCommand.ExecuteDataReader(_Index, (reader) =>
                {
                    return true;
                }, 10000);
                BTag.ExequteCommand(commands1, _Index, 0);
                BTag.Report(aProgress, o_progress, ref i1, 0);
                if (aProgress != null && aProgress.IsCancel) { return 0; }

                // Distinct keeps a plan that was touched more than once from being reported twice.
                planids.AddRange(newplanid.Distinct().ToList());
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error(nameof(BPlan), ex);
                return 0;
            }
        }
        /// <summary>
        /// Builds a PlanEdit for one plan by merging the requested negative words into the plan's
        /// stored broad and exact lists.
        /// </summary>
        static PlanEdit ValidMethod(long AccId, long Id, MNegativeWords Model)
        {
            try
            {
                PlanEdit planEdit = new PlanEdit()
                {
                    AccountId = AccId,
                    PlanId = Id,
                };
                // The stored list is read as JSON, with an empty list as the fallback when it
                // cannot be read.
                var list = MyJson.Deserialize<List<string>>(GetPlanEdit(AccId, Id, Sem.PlanEditor.NegativeWords), new List<string>());
                // GetNegative combines the stored words with the requested ones according to the
                // replace and intersection flags. It is passed 0 for the NegativeWords list and 1
                // for the ExactNegativeWords list.
                planEdit.NegativeWords = BTag.GetNegative(list, Model.IsNegativeWordReplace, Model.NegativeIntersection, Model.NegativeWords, 0, Model);
                list = MyJson.Deserialize<List<string>>(GetPlanEdit(AccId, Id, Sem.PlanEditor.ExactNegativeWords), new List<string>());
                planEdit.ExactNegativeWords = BTag.GetNegative(list, Model.IsExactNegativeWordReplace, Model.ExNegativeIntersection, Model.ExactNegativeWords, 1, Model);
                return planEdit;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and null is returned instead of a partial
                // PlanEdit.
                LogHelper.logger.Error(nameof(BPlan), ex);
                return null;
            }
        }

        #endregion
    }
}
