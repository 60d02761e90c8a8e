/*
 * Applies batch edits to the advertising plans of one account: inserting text into plan names,
 * changing negative keywords, changing the market-demand price ratio and changing region
 * targeting, plus helpers for pasting plans into the table. The public edit methods mostly share
 * one path. They check for cancellation and selection, get the account's table index from
 * DBKeyHelper.GetTableIndex(0, accId), and stream the selected plan rows through
 * ExecuteDataReader. They collect update and insert Commands in a list, run them together with
 * BTag.ExequteCommand once reading ends, and then report progress through BTag.Report. Each edited
 * column is re-validated, and the result is merged into the row's LocalStatus JSON. Plans returned
 * by NegWordAdd, NegWordReplace or RegionTarget_AddAct are stored as new local plans under freshly
 * allocated ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {

        /// <summary>
        /// 计划名称插入文字
        /// </summary>
        /// <param name="localStatus"></param>
        /// <param name="r"></param>
        /// <param name="aModel"></param>
        /// <param name="tParameter"></param>
        /// <returns>是否有修改</returns>
        private static bool EditInsertPlanName(string localStatus, DataReaderItem r, WordInsertEditModel aModel, ref ParameterArray tParameter)
        {
            try
            {
                // The row's local status JSON is parsed once, so the validation result of each
                // edited column can be merged into the same list before it is written back as a
                // single LocalStatus parameter.
                var t_status = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isEdit = false;
                // Every selected column is visited, but only the one whose name equals PlanName
                // (case-insensitive, both sides lowered) is edited; any other column is passed
                // over.
                for (int index = 0; index < aModel.Columns.Count; index++)
                {
                    string columnName = aModel.Columns[index].Name;
                    if (columnName.ToLower() == Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name.ToLower())
                    {
                        // With IsSkipNull set, a row whose value for this column is null or empty
                        // is left unchanged and contributes nothing to tParameter.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)r[aModel.Columns[index]]))
                        {
                            continue;
                        }
                        // WordEditInsert receives the current name, the text to insert and
                        // aModel.Post; the name changes only when it reports Result as true.
                        WordEditResult editResult = WordEditHelper.WordEditInsert((string)r[Prilarix.Data.V3.Sem.PlanEditor.PlanName], aModel.InsertString, aModel.Post);
                        if (editResult.Result)
                        {
                            tParameter.Add(Prilarix.Data.V3.Sem.PlanEditor.PlanName, editResult.NewValue);
                            // Repeat is recomputed from the new name through BTag.GetRepeat, so
                            // both values are written together in the same parameter array.
                            tParameter.Add(Prilarix.Data.V3.Sem.PlanEditor.Repeat, BTag.GetRepeat(editResult.NewValue));
                            // The new name's validation result replaces this column's entry in
                            // t_status, keyed by columnName.
                            t_status = ValidCommon.GetLocalStatusModel(PlanValid.ValidColumn(aModel.Columns[index].Column, editResult.NewValue), t_status, columnName);
                            isEdit = true;
                        }
                    }
                }
                // When no column changed, the method returns false and adds no LocalStatus
                // parameter, so tParameter is left as the caller passed it.
                if (!isEdit)
                {
                    return false;
                }
                // Assigning localStatus only changes the local copy of the string; the serialized
                // status reaches the caller solely through the LocalStatus parameter added next.
                localStatus = MyJson.SerializeObject(t_status);
                tParameter.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, localStatus);
                return true;
            }
            catch (Exception e)
            {
                // Any exception is logged with a timestamp, and the row is treated as not edited.
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                return false;
            }
        }

        /// <summary>
        /// 编辑否定关键词
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="_IsExselect"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns>int格式 1成功 0失败</returns>
        public static int EditNegativeWords(long accId, GetExSelectedModel _IsExselect, object aValue, Prilarix.Common.Progress aProgress, out List<long> planids)
        {
            // planids is assigned before anything else, so the out value is an empty list on every
            // early return and on an exception.
            planids = new List<long>();
            try
            {
                List<long> newplanids = new List<long>();
                // The && binds tighter than ||, so this returns 0 either when progress is
                // cancelled or when the account is absent from the selection and the selection is
                // not in except mode.
                if (aProgress != null && aProgress.IsCancel || ((!_IsExselect.GetDic.Keys.Contains(accId) && !_IsExselect.IsExceptSelected)))
                {
                    return 0;
                }
                // aValue must be an MNegativeWords; any other type, or null, yields 0 without
                // touching the database.
                var aModel = aValue as MNegativeWords;
                if (aModel == null)
                {

                    return 0;
                }
                // The same Index is used for reading the rows, for allocating new ids and for
                // executing the collected commands.
                var Index = DBKeyHelper.GetTableIndex(0, accId);
                List<PlanEdit> planEdit = new List<PlanEdit>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // GetExCommand restricts the query to the selected plans of this account and reads
                // both negative-word columns.
                var command = GetExCommand(_IsExselect, new List<SqlColumn> { Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords }, accId);

                List<Command> commands = new List<Command>();

                // i counts the rows read; it is incremented only when a progress object exists,
                // and the same counter is handed to BTag.Report afterwards.
                var i = 0;
                command.ExecuteDataReader(Index, (r) =>
                {

                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                        Interlocked.Increment(ref i);
                        aProgress.SetValue(i);
                    }
                    long planid = (long)r[Prilarix.Data.V3.Sem.PlanEditor.PlanId];
                    planEdit.Add(GetNegativeExWords(accId, planid, aModel));
                    // addType 0 appends words through NegWordAdd, and any other value replaces
                    // them through NegWordReplace; both receive every PlanEdit collected so far as
                    // an array.
                    var result = aModel.addType == 0 ? NegWordAdd(planEdit.ToArray(), Prilarix.Editor.BaiduSEM.Common.LocalStatusHelp.ChangeType.NegativeWords) : NegWordReplace(planEdit.ToArray(), Prilarix.Editor.BaiduSEM.Common.LocalStatusHelp.ChangeType.NegativeWords);
                    if (result != null && result.Count > 0)
                    {
                        StringBuilder builder = new StringBuilder();
                        // Each returned plan is recorded under its original PlanId in newplanids,
                        // then given a freshly allocated local id, so the list row and the editor
                        // row are both created under the new id.
                        foreach (var item in result)
                        {
                            newplanids.Add(item.PlanId);
                            long addId = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(Index.ID, ELocalMateriayType.Plan);
                            item.PlanId = addId;

                            commands.Add(BPlanList.AddToListModelFromPlanEdit(Index, addId, item));
                            commands.Add(BPlanEditor.AddFromPlanEditModel(Index, addId, item));
                            // The history text is each item's negative words, a semicolon, then
                            // its exact negative words, with items run together; items with "a,b"
                            // and "c" give "a,b;c".
                            builder.Append(item.NegativeWords + ";");
                            builder.Append(item.ExactNegativeWords);
                        }
                        // The history tag is attached to planid, the row being read, not to the
                        // new plan ids.
                        commands.Add(BTag.InsertTagCommand(planid, 0L, 0L, ETagType.Edit, ELocalMateriayType.Plan, "计划否定关键词历史记录", $@"否定关键词修改成{builder}"));
                    }
                    return true;
                }, 10000, true);

                // No write happens while rows are being read; all queued inserts and tags run in
                // one call after the reader returns.
                BTag.ExequteCommand(commands, Index);
                BTag.Report(aProgress, dAhWPGXLxK, ref i);

                // A cancellation noticed at this point still returns 0, after the collected
                // commands have already been executed.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // Distinct collapses ids reported by several helper results into one entry each.
                planids.AddRange(newplanids.Distinct().ToList());

                return 1;
            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                return 0;
            }
        }

        /// <summary>
        /// 编辑市场需求量比例
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="itemPrice"></param>
        public static void EditPriceRatio(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, MEditPriceItem itemPrice)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // All reads and the final batch use this table index for the account.
                var _Index = DBKeyHelper.GetTableIndex(0, acc);

                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                // The base columns h9Ep8I2QKn are extended with both ratio columns and BidPrefer,
                // because each row decides which ratio it reads.
                sqlColumns.AddRange(h9Ep8I2QKn);
                sqlColumns.Add(Prilarix.Data.V3.Sem.PlanEditor.PriceRatio);
                sqlColumns.Add(Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio);
                sqlColumns.Add(Prilarix.Data.V3.Sem.PlanEditor.BidPrefer);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command command = Prilarix.Data.V3.Sem.PlanEditor.Select(sqlColumns.ToArray());
                // The where clause from BTag.GetExWhere limits the query to this account's
                // selected plans by PlanId.
                command.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Sem.PlanEditor.PlanId, _model);

                List<Command> commands = new List<Command>();
                var i = 0;
                command.ExecuteDataReader(_Index, (r) =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    // A BidPrefer of 1 selects PriceRatio; any other value selects PcPriceRatio as
                    // the current value and as the column being validated.
                    int bidPrefer = (int)r[Prilarix.Data.V3.Sem.PlanEditor.BidPrefer];
                    var aColumn = Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio;
                    if (bidPrefer == 1)
                    {
                        aColumn = Prilarix.Data.V3.Sem.PlanEditor.PriceRatio;
                    }
                    double tPrice = (double)r[aColumn];
                    // GetConvertPrice applies the user's price rule with the argument 2, and
                    // negative results are clamped to 0; a conversion giving -0.3 is stored as 0.
                    double PriceRatio = itemPrice.GetConvertPrice(tPrice, 2);
                    if (PriceRatio < 0)
                    {
                        PriceRatio = 0;
                    }
                    // When the converted value equals the current one, the callback returns false
                    // and no update is queued for that row.
                    if (tPrice == PriceRatio)
                    {
                        return false;
                    }
                    // The row's LocalStatus JSON is parsed and updated with the validation of the
                    // new value under the chosen column's name.
                    var t_status = MyJson.Deserialize<List<LocalStatusModel>>((string)r[Prilarix.Data.V3.Sem.PlanEditor.LocalStatus]);
                    var status = t_status.GetLocalStatus(aColumn.ValidColumn(PriceRatio), aColumn.Name);
                    // The queued update writes the new value to PcPriceRatio together with the
                    // recomputed LocalStatus.
                    Command update = Prilarix.Data.V3.Sem.PlanEditor.Update(

                        Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio.Set(PriceRatio),
                        Prilarix.Data.V3.Sem.PlanEditor.LocalStatus.Set(status)
                        );

                    // The update is matched on both AccountId and PlanId, so it touches only the
                    // row just read.
                    update.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.Sem.PlanEditor.AccountId == acc & Prilarix.Data.V3.Sem.PlanEditor.PlanId == (long)r[Prilarix.Data.V3.Sem.PlanEditor.PlanId]);
                    commands.Add(update);
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    return true;

                }, 10000, true);
                // The updates are executed in one batch after reading finishes, then progress is
                // reported with dAhWPGXLxK.
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, dAhWPGXLxK, ref i);
            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
            }
        }

        /// <summary>
        /// 计算市场需求量比例的修改参数
        /// </summary>
        /// <param name="r"></param>
        /// <param name="itemPrice"></param>
        /// <param name="localStatus"></param>
        /// <param name="tParameter"></param>
        /// <returns>是否有修改</returns>
        private static bool EditPriceRatioParameter(DataReaderItem r, MEditPriceItem itemPrice, string localStatus, ref ParameterArray tParameter)
        {
            try
            {
                // Chooses the column the same way EditPriceRatio does: BidPrefer 1 means
                // PriceRatio, otherwise PcPriceRatio.
                int bidPrefer = (int)r[Prilarix.Data.V3.Sem.PlanEditor.BidPrefer];
                Prilarix.Data.V3.Column aColumn = Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio;
                if (bidPrefer == 1)
                {
                    aColumn = Prilarix.Data.V3.Sem.PlanEditor.PriceRatio;
                }
                double tPrice = (double)r[aColumn];
                // The converted value is clamped at 0, and an unchanged value returns false, so
                // the caller adds nothing for this row.
                double PriceRatio = itemPrice.GetConvertPrice(tPrice, 2);
                if (PriceRatio < 0)
                {
                    PriceRatio = 0;
                }
                if (tPrice == PriceRatio)
                {
                    return false;
                }
                var t_status = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                // The local status is rebuilt from the validation of the new value, merged into
                // the passed status list under the column's name.
                localStatus = ValidCommon.GetLocalStatus(PlanValid.ValidColumn(aColumn, PriceRatio), t_status, aColumn.Name);
                // Unlike EditPriceRatio, the new value goes into the chosen column itself, and
                // nothing is executed here; the caller applies tParameter.
                tParameter.Add(aColumn, PriceRatio);
                tParameter.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, localStatus);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                return false;
            }
        }

        #region 粘贴到数据表

        /// <summary>
        /// Builds a column list that starts with h9Ep8I2QKn and appends each requested column not
        /// already present by Equals; the final Distinct drops any remaining duplicates.
        /// </summary>
        private static List<SqlColumn> _PlanListColumns(List<SqlColumn> columns)
        {
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(h9Ep8I2QKn);
            foreach (var item in columns)
            {
                if (_Columns.Find((m) => { return m.Equals(item); }) == null)
                {
                    _Columns.Add(item);
                }
            }
            return _Columns.Distinct().ToList();

        }

        /// <summary>
        /// Returns the pending PlanName value from _Para when one exists, using its first value,
        /// otherwise the unchanged oldValue.
        /// </summary>
        private static string GetPlanName(string oldValue, ParameterArray _Para)
        {
            string tValue = oldValue;
            var tPara = _Para.ToArray().Find((m) => { return m.Column.Name == Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name; });
            if (tPara != null)
            {
                tValue = tPara.Values[0].ToString();
            }
            return tValue;
        }
        /// <summary>
        /// Works like GetPlanName for PlanType, but strips surrounding single quotes, so "'abc'"
        /// becomes "abc".
        /// </summary>
        private static string GetPlanType(string oldValue, ParameterArray _Para)
        {
            string tValue = oldValue;
            var tPara = _Para.ToArray().Find((m) => { return m.Column.Name == Prilarix.Data.V3.Sem.PlanEditor.PlanType.Name; });
            if (tPara != null)
            {
                tValue = tPara.Values[0].ToString().Trim('\'');
            }
            // A null value or either of these two fixed strings is normalised to an empty plan
            // type.
            if (tValue == null || tValue.Equals("PLACEHOLDER_EMPTY_1") || tValue.Equals("PLACEHOLDER_EMPTY_2"))
            {
                tValue = string.Empty;
            }
            return tValue;
        }

        /// <summary>
        /// Creates a new plan under a freshly allocated id, with Tag set to 1. It merges in the
        /// parameters copied from the plan given by repeat, through BPlanEditor.Copy, for any that
        /// are not already present in tParameter. It then writes the editor row, the list row and a
        /// creation tag in one batch. tParameter itself is modified by the Tag addition.
        /// </summary>
        private static void InsertByOrder(DBIndex Index, ParameterArray tParameter, long repeat, string addName, string tagTitle)
        {
            long addId = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(Index.ID, ELocalMateriayType.Plan);
            tParameter.Add(Prilarix.Data.V3.Sem.PlanEditor.Tag, 1);

            var _p = BPlanEditor.Copy(Index, repeat, addId);
            var _PlanEditors = tParameter.ToArray().ToList();
            List<Command> commands = new List<Command>();

            foreach (var para in _p)
            {
                // The parameters already in tParameter take precedence; a copied parameter is
                // added only when no existing entry compares equal with ==.
                if (_PlanEditors.Find((m) => { return m == para; }) == null)
                {
                    _PlanEditors.Add(para);
                }
            }
            commands.Add(Prilarix.Data.V3.Sem.PlanEditor.Insert(_PlanEditors.ToArray()));
            commands.Add(BPlanList.InsertCommand(Index, addId, addName));
            commands.Add(BTag.InsertTagCommand(addId, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan, tagTitle, $"创建推广计划"));
            BTag.ExequteCommand(commands, Index);
        }

        #endregion

        #region 编辑地区系数

        /// <summary>
        /// 编辑计划地域，返回1成功 0失败
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="_Model"></param>
        /// <param name="aColumn"></param>
        /// <param name="aRegion"></param>
        /// <param name="aProgress"></param>
        /// <param name="planid"></param>
        public static int EditRegionTarget(long accId, GetExSelectedModel _Model, Prilarix.Data.V3.Column aColumn, object aRegion, Prilarix.Common.Progress aProgress, out List<long> planid)
        {
            // planid is set first, so callers get an empty list on every early return and on an
            // exception.
            planid = new List<long>();
            try
            {
                List<long> newplanid = new List<long>();
                // The guard is the same as in EditNegativeWords: cancelled progress, or an account
                // outside the selection while not in except mode, returns 0.
                if (aProgress != null && aProgress.IsCancel || ((!_Model.GetDic.Keys.Contains(accId) && !_Model.IsExceptSelected)))
                {
                    return 0;
                }
                RegionEditModel _EditModel = aRegion as RegionEditModel;
                List<int> _DeleteRegion = new List<int>();
                Dictionary<string, double> _AllRegionprice = new Dictionary<string, double>();
                if (_EditModel.regions != null && _EditModel.same_regions != null)
                {
                    // Regions present in same_regions but missing from the new regions are the
                    // ones being removed; same_regions [1,2,3] with regions [2] gives [1,3].
                    _DeleteRegion = _EditModel.same_regions.Except(_EditModel.regions).ToList();
                }
                if (_DeleteRegion != null && _DeleteRegion.Count > 0)
                {
                    // Only removed codes that match a BaiduSem province are handled; any other
                    // code is ignored.
                    var _Regions = RegionManager.GetAllProvince(EPlatform.BaiduSem);
                    List<string> _DeleteStr = new List<string>();
                    List<(List<RegionItem> Child, double factor)> ChildDeleteRegionprice = new List<(List<RegionItem> Child, double factor)>();
                    foreach (var regionPrice in _DeleteRegion)
                    {
                        RegionItem isProvince = _Regions.Find(m => m.Code == regionPrice);
                        if (isProvince != null)
                        {
                            //假如是直辖市的话，不添加省份下级城市的区域系数
                            if (isProvince.Name == "北京市" || isProvince.Name == "上海市" || isProvince.Name == "重庆市" || isProvince.Name == "天津市" || isProvince.Name == "香港特别行政区" || isProvince.Name == "澳门特别行政区" || isProvince.Name == "台湾省" || isProvince.Name == "海外")
                            {

                                // For the listed municipalities and special regions, only the
                                // province code itself receives factor 0, and their cities are not
                                // added.
                                _AllRegionprice[$"{isProvince.Code}"] = 0;
                            }
                            else
                            {
                                // Any other province receives factor 0, and when it has child
                                // cities, those cities are queued with factor 0 for the pass
                                // below.
                                _AllRegionprice[$"{isProvince.Code}"] = 0;
                                if (isProvince != null && isProvince.Child != null && isProvince.Child.Length > 0)
                                {
                                    _DeleteStr.Add(regionPrice.ToString());
                                    ChildDeleteRegionprice.Add((new List<RegionItem>(isProvince.Child), 0));
                                }
                            }
                        }
                    }
                    // Child cities inherit the queued factor only when they have no entry yet;
                    // deleting province 10 with cities 1001 and 1002 yields "10", "1001" and
                    // "1002" all mapped to 0.
                    if (_DeleteStr.Count > 0)
                    {
                        //省份下尚未设置系数的城市，使用省份的系数
                        foreach (var item in ChildDeleteRegionprice)
                        {
                            foreach (var _item in item.Child)
                            {
                                if (!_AllRegionprice.ContainsKey(_item.Code.ToString()))
                                {
                                    _AllRegionprice[_item.Code.ToString()] = item.factor;
                                }
                            }
                        }
                    }
                }
                if (_EditModel == null)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetTableIndex(0, accId);
                Command command = GetExCommand(_Model, new List<SqlColumn> { Prilarix.Data.V3.Sem.PlanEditor.RegionTarget, Prilarix.Data.V3.Sem.PlanEditor.RegionType, Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor }, accId);
                var count = command.ExecuteCount(_Index);
                String _RegionTargetValue = MyJson.SerializeObject(_EditModel.regions);
                // RegionType is passed as extra context to the validation in every branch except
                // the one that fills in the region names.
                Dictionary<Prilarix.Data.V3.Column, object> _Dic = new Dictionary<Prilarix.Data.V3.Column, object> { { Prilarix.Data.V3.Sem.PlanEditor.RegionType, _EditModel.rtype } };
                List<Command> commands = new List<Command>();
                var i = 0;
                command.ExecuteDataReader(_Index, (r) =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                        Interlocked.Increment(ref i);
                        aProgress.SetValue(i);
                    }
                    var planId = (long)r[Prilarix.Data.V3.Sem.PlanEditor.PlanId];
                    Command update;

                    var t_status = MyJson.Deserialize<List<LocalStatusModel>>((string)r[Prilarix.Data.V3.Sem.PlanEditor.LocalStatus]);
                    String json = null;
                    // Only a RegionTarget stored exactly as "[]" takes this branch. It looks for a
                    // regionTarget status entry that has no chinese text and one of the listed
                    // status codes, fills that entry with the new names and codes, and validates
                    // without _Dic.
                    if (r[Prilarix.Data.V3.Sem.PlanEditor.RegionTarget] != DBNull.Value && r[Prilarix.Data.V3.Sem.PlanEditor.RegionTarget].ToString() == "[]")
                    {
                        try
                        {
                            json = r[Prilarix.Data.V3.Sem.PlanEditor.RegionTarget].ToString();
                            var transJson = MyJson.Deserialize<List<LocalStatusModel>>(json);
                            var aregion = transJson.Find(m => m.columnName == "regionTarget");
                            if (aregion != null && aregion.chinese == null && (aregion.status == 50 || aregion.status == 100 || aregion.status == 150 || aregion.status == 200 || aregion.status == 300 || aregion.status == 350))
                            {
                                aregion.chinese = _EditModel.regions_name;
                                aregion.english = _EditModel.regions.ToArray();
                                var status = t_status.GetLocalStatus(aColumn.ValidColumn(_EditModel.regions, null, null), aColumn.Name);
                                update = Prilarix.Data.V3.Sem.PlanEditor.Update(
                                   Prilarix.Data.V3.Sem.PlanEditor.RegionTarget.Set(_EditModel.regions.ToArray()),
                                   Prilarix.Data.V3.Sem.PlanEditor.RegionType.Set(_EditModel.rtype),
                                   Prilarix.Data.V3.Sem.PlanEditor.LocalStatus.Set(status)
                                   );
                            }
                            else
                            {
                                var status = t_status.GetLocalStatus(aColumn.ValidColumn(_EditModel.regions, null, null, _Dic), aColumn.Name);
                                update = Prilarix.Data.V3.Sem.PlanEditor.Update(
                                  Prilarix.Data.V3.Sem.PlanEditor.RegionTarget.Set(_EditModel.regions.ToArray()),
                                  Prilarix.Data.V3.Sem.PlanEditor.RegionType.Set(_EditModel.rtype),
                                  Prilarix.Data.V3.Sem.PlanEditor.LocalStatus.Set(status)
                                  );
                            }
                        }
                        catch
                        {
                            var status = t_status.GetLocalStatus(aColumn.ValidColumn(_EditModel.regions, null, null, _Dic), aColumn.Name);
                            update = Prilarix.Data.V3.Sem.PlanEditor.Update(
                              Prilarix.Data.V3.Sem.PlanEditor.RegionTarget.Set(_EditModel.regions.ToArray()),
                              Prilarix.Data.V3.Sem.PlanEditor.RegionType.Set(_EditModel.rtype),
                              Prilarix.Data.V3.Sem.PlanEditor.LocalStatus.Set(status)
                              );
                        }

                    }
                    else
                    {
                        var status = t_status.GetLocalStatus(aColumn.ValidColumn(_EditModel.regions, null, null, _Dic), aColumn.Name);
                        update = Prilarix.Data.V3.Sem.PlanEditor.Update(
                          Prilarix.Data.V3.Sem.PlanEditor.RegionTarget.Set(_EditModel.regions.ToArray()),
                          Prilarix.Data.V3.Sem.PlanEditor.RegionType.Set(_EditModel.rtype),
                          Prilarix.Data.V3.Sem.PlanEditor.LocalStatus.Set(status)
                          );
                    }



                    // The update is matched on PlanId alone, taken from the row just read.
                    update.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.Sem.PlanEditor.PlanId == r[Prilarix.Data.V3.Sem.PlanEditor.PlanId]);
                    commands.Add(update);
                    // Each row produces a PlanEdit carrying the new regions, the region type and
                    // the shared factor map built above; the same dictionary instance is used for
                    // every row.
                    PlanEdit model = new PlanEdit();
                    model.PlanId = planId;
                    model.RegionTarget = _EditModel.regions.ToList();
                    model.RegionType = _EditModel.rtype;
                    model.RegionPriceFactor = _AllRegionprice;
                    // Plans returned by RegionTarget_AddAct are stored as new local plans: the
                    // original id goes into newplanid, then a fresh id is used for the list and
                    // editor rows.
                    var result = RegionTarget_AddAct(model);
                    if (result != null && result.Count > 0)
                    {
                        foreach (var item in result)
                        {
                            newplanid.Add(item.PlanId);
                            long addId = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(_Index.ID, ELocalMateriayType.Plan);
                            item.PlanId = addId;
                            commands.Add(BPlanList.AddToListModelFromPlanEdit(_Index, addId, item));
                            commands.Add(BPlanEditor.AddFromPlanEditModel(_Index, addId, item));
                            // The tag is recorded on the source plan, and its text lists the
                            // item's regions joined by commas.
                            commands.Add(BTag.InsertTagCommand(planId, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan, "创意编辑", $@"【{item.RegionTarget.Join(",")}】的关键词批量加词"));
                        }
                    }
                    return true;
                }, 10000, true);

                // All region updates and new-plan inserts are executed together once reading ends,
                // then progress is reported with dAhWPGXLxK.
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, dAhWPGXLxK, ref i);

                // Unlike EditNegativeWords, the ids are added without Distinct, so a plan reported
                // more than once appears more than once.
                planid.AddRange(newplanid);

                // A cancellation seen after execution still returns 0, although the batch and
                // planid have already been filled.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return 1;
            }
            catch (Exception e)
            {

                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                return 0;
            }
        }

        #endregion




    }
}
