/*
 * Applies bulk edits to Android app component rows in the database that the account id selects.
 * AppChanged copies chosen app fields from one model onto many components. UpdateBindType switches
 * their bind level and rewrites their material library relations. Both split the id list into
 * chunks of AppConfig.TaskCount, run the chunks through Parallel.ForEach, and load each chunk's
 * stored rows with GetAppedItem before checking and updating each row. Both add into a shared
 * counter with Interlocked, report per-chunk totals to the optional Progress, and return 0 when it
 * is cancelled. BuildLocalStatusJson turns check results into LocalStatus JSON, and the static
 * SelectedColumn must be set before AppChanged because it decides which columns are written.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentAndroidApp
    {
        /// <summary>
        /// Copies the AppInfo values for the columns in SelectedColumn onto every component in aId
        /// and returns the total of affected rows, or 0 on cancel or when an exception escapes the
        /// outer try. A row is skipped without an update when its stored material library relations
        /// fail the count check, or when any of the seven app fields fails TryValidValueChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            try
            {
                // A cancelled progress ends the call before any database work. A null aProgress
                // means there is no cancellation and no progress reporting.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The index chosen from accId is reused for every read and update below, and its
                // IsZero flag decides which table variant is used.
                var _Index = DBKeyHelper.GetDBIndex(accId);

                // Each chunk becomes one Parallel.ForEach body, so AppConfig.TaskCount sets how
                // many ids one worker handles in sequence. The ids inside a chunk are processed in
                // list order.
                var _IdsList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                var _SuccessCount = 0;
                // _SuccessCount is shared by every chunk thread and is changed with Interlocked.Add.
                // Each chunk adds only its own count to aProgress.
                Parallel.ForEach(_IdsList, items =>
                {
                    try
                    {
                        // batchSuccess is local to one chunk's body, so it needs no locking. It is
                        // added to aProgress once, after the chunk's loop.
                        int batchSuccess = 0;
                        Dictionary<int, Prilarix.Data.V3.DataReaderItem> itemDic = new Dictionary<int, Prilarix.Data.V3.DataReaderItem>();

                        //获取数据
                        {
                            // All rows for the chunk are fetched in one call and keyed by the
                            // component id cast to int. A missing key makes the itemDic lookups
                            // below throw KeyNotFoundException, which the per-row catch logs
                            // before moving to the next id.
                            itemDic = GetAppedItem(accId, items);
                        }

                        //遍历更改数据
                        foreach (var item in items)
                        {
                            try
                            {
                                var parameters = new ParameterArray();

                                var _t = Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor;

                                // When the index IsZero, both the read of MaterialLibRelations and
                                // the final update go to the ZeroTable variant of the editor
                                // table.
                                if (_Index.IsZero)
                                {
                                    _t = Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.ZeroTable;
                                }

                                int componentTag = 0;
                                string LocalStatus = null;

                                //检查物料上下限是否有效
                                {

                                    //获取历史数据
                                    DataReaderItem item1 = itemDic[(int)item];
                                    //是否有历史上限与下限
                                    var _hasRelationList = new List<MarterialLibRelation>();
                                    // The stored relations are JSON text. A null column, JSON that
                                    // fails to parse, or a null parse result all leave
                                    // _hasRelationList empty, and the parse exception is
                                    // swallowed.
                                    var relationStrJson = item1.Item(_t.MaterialLibRelations);
                                    if (relationStrJson != null)
                                    {
                                        try
                                        {
                                            var _list = Prilarix.Common.MyJson.DeserializeObject<List<MarterialLibRelation>>(relationStrJson);
                                            if (_list != null)
                                            {
                                                _hasRelationList.AddRange(_list);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    // items is the current chunk and holds at least this id while
                                    // it is iterated, so the count check runs for every row and is
                                    // given the chunk size as its count.
                                    if (items.Count > 0)
                                    {
                                        var r = ComponentAndroidAppEditoerValid.TryValidMaterialLibCount(
                                            _hasRelationList, items.Count);

                                        LocalStatus = BuildLocalStatusJson(r, null, Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.MaterialLibRelations.Name);

                                        if (r != null)
                                        {
                                            // A failing count check skips the row without any
                                            // update, so it adds nothing to either counter.
                                            continue;
                                        }
                                    }
                                }

                                // The ?? chain stops at the first field whose TryValidValueChanged
                                // returns a result, so at most one failure is kept. The order is
                                // Appname, Appdownloadurl, Appversionname, Appdeveloper,
                                // Apppermission, Appprivacy, Apppackagename. Each check is given
                                // the stored row for this id, not the new AppInfo values.
                                var _validResult = ComponentAndroidAppEditoerValid.
                                TryValidValueChanged(
                                    "Appname",
                                    itemDic[(int)item])
                                ?? ComponentAndroidAppEditoerValid.
                                TryValidValueChanged(
                                    "Appdownloadurl",
                                    itemDic[(int)item])
                                ?? ComponentAndroidAppEditoerValid.
                                TryValidValueChanged(
                                    "Appversionname",
                                    itemDic[(int)item])
                                ?? ComponentAndroidAppEditoerValid.
                                TryValidValueChanged(
                                    "Appdeveloper",
                                    itemDic[(int)item])
                                ?? ComponentAndroidAppEditoerValid.
                                TryValidValueChanged(
                                    "Apppermission",
                                    itemDic[(int)item])
                                ?? ComponentAndroidAppEditoerValid.
                                TryValidValueChanged(
                                    "Appprivacy",
                                    itemDic[(int)item])
                                ?? ComponentAndroidAppEditoerValid.
                                TryValidValueChanged(
                                    "Apppackagename",
                                    itemDic[(int)item]);

                                {
                                    // With _validResult null and no list passed in,
                                    // BuildLocalStatusJson returns an empty string. So every row
                                    // that reaches BuildUpdateParameters carries an empty
                                    // LocalStatus.
                                    LocalStatus = BuildLocalStatusJson(_validResult, null, null);
                                }

                                if (_validResult == null)
                                {
                                    // Only columns named in SelectedColumn get parameters, matched
                                    // by the SqlColumn Name against each AppEditorFields ID, and a
                                    // name with no matching branch adds nothing. A null
                                    // SelectedColumn makes this foreach throw, which the per-row
                                    // catch logs.
                                    foreach (var info in SelectedColumn)
                                    {
                                        if (info.Name == AppEditorFields.Appname.ID)
                                        {
                                            parameters.Add(_t.Appname, AppInfo.Appname, false);
                                        }

                                        else if (info.Name == AppEditorFields.Appdownloadurl.ID)
                                        {
                                            parameters.Add(_t.Appdownloadurl, AppInfo.Appdownloadurl, false);
                                        }

                                        else if (info.Name == AppEditorFields.Appversionname.ID)
                                        {
                                            parameters.Add(_t.Appversionname, AppInfo.Appversionname, false);
                                        }

                                        else if (info.Name == AppEditorFields.Appdeveloper.ID)
                                        {
                                            parameters.Add(_t.Appdeveloper, AppInfo.Appdeveloper, false);
                                        }

                                        else if (info.Name == AppEditorFields.Apppermission.ID)
                                        {
                                            parameters.Add(_t.Apppermission, AppInfo.Apppermission, false);
                                        }

                                        else if (info.Name == AppEditorFields.Appprivacy.ID)
                                        {
                                            parameters.Add(_t.Appprivacy, AppInfo.Appprivacy, false);
                                        }

                                        else if (info.Name == AppEditorFields.Apppackagename.ID)
                                        {
                                            parameters.Add(_t.Apppackagename, AppInfo.Apppackagename, false);
                                        }

                                        //这只物料上限与下限
                                        else if (info.Name == AppEditorFields.MaterialLibRelations.ID)
                                        {
                                            // Selecting the MaterialLibRelations column copies
                                            // nothing from AppInfo. It resets the relations to an
                                            // empty JSON array and zeroes Appid and Channelid with
                                            // it.
                                            parameters.Add(AppEditorFields.MaterialLibRelations, "[]", false);

                                            parameters.Add(AppEditorFields.Appid, 0, false);
                                            parameters.Add(AppEditorFields.Channelid, 0, false);
                                        }
                                    }
                                }

                                // The next step leaves the loop whenever _validResult is set, so
                                // componentTag is 0 for every row that goes on to
                                // BuildUpdateParameters.
                                componentTag = _validResult == null ? 0 : 2;

                                if (_validResult != null)
                                {
                                    continue;
                                }

                                // BuildUpdateParameters adds the tag and LocalStatus to the
                                // collected column values. Its result is cast back to
                                // ParameterArray for the update call.
                                parameters = (ParameterArray)BuildUpdateParameters(parameters, componentTag, LocalStatus);

                                // The update is limited to this one component id on the table
                                // variant chosen above.
                                var _Command = _t.UpdateOnSambition(parameters).Where(_t.ComponentID == item);

                                // ExecuteNonQuery returns the affected row count, which is 0 when
                                // the id matches no row. Only a positive count is recorded, and
                                // the whole count is added rather than 1.
                                var _updatered = _Command.ExecuteNonQuery(_Index);

                                if (_updatered > 0)
                                {
                                    Interlocked.Add(ref _SuccessCount, _updatered);
                                    batchSuccess += _updatered;
                                }

                                // Cancellation is checked after each row's update, so a cancel
                                // stops this chunk after its current row. Other chunks stop at
                                // their own next check.
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception on one row is logged and the loop moves on, so one
                                // bad row does not stop the rest of the chunk.
                                AppLogger.Logger.Error(nameof(BComponentApp), ex);
                            }
                        }

                        // Progress receives the chunk's total once, whether the loop ended
                        // normally or broke on cancel.
                        if (aProgress != null)
                        {
                            aProgress.Add(batchSuccess);
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception outside the per-row loop, such as one from GetAppedItem,
                        // loses the whole chunk. It is logged, and Parallel.ForEach still runs the
                        // other chunks.
                        AppLogger.Logger.Error(nameof(BComponentApp), ex);
                    }


                });

                // Parallel.ForEach returns only after every chunk has finished. A cancel seen at
                // that point returns 0 instead of the rows already counted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;

            }
            catch (Exception ex)
            {
                // Any exception escaping the chunk handling is logged and reported as 0 rows.
                AppLogger.Logger.Error(nameof(BComponentApp), ex);
                return 0;
            }
        }

        /// <summary>
        /// 修改绑定方式
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aBindLevel"></param>
        /// <param name="aBindIDs"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            // Sets the bind level of each component in aId to aBindLevel and rewrites its material
            // library relations to match. It returns how many components had their BindLevel
            // update touch a row. ComponentLevel parses aBindIDs into relations and may clear the
            // app picture, while any other level clears the stored relations.
            try
            {
                // This is the same early exit as in AppChanged: a cancelled progress returns 0
                // before any work.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetDBIndex(accId);

                // The same chunking and shared-counter pattern as AppChanged is used here.
                var _IdsList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                var _SuccessCount = 0;
                Parallel.ForEach(_IdsList, items =>
                {
                    try
                    {
                        int batchSuccess = 0;
                        Dictionary<int, Prilarix.Data.V3.DataReaderItem> itemDic = new Dictionary<int, Prilarix.Data.V3.DataReaderItem>();

                        //获取数据
                        {
                            itemDic = GetAppedItem(accId, items);
                        }

                        //遍历更改数据
                        foreach (var item in items)
                        {
                            try
                            {


                                // The editor table and the ComponentApp table switch to their
                                // ZeroTable variants together when the index IsZero.
                                var _t = Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor;
                                ComponentTable _c = Prilarix.Data.V3.hca.ComponentApp;
                                if (_Index.IsZero)
                                {
                                    _t = Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.ZeroTable;
                                    _c = Prilarix.Data.V3.hca.ComponentApp.ZeroTable;
                                }

                                int componentTag = 0;
                                //获取物料数量进行更改
                                {

                                    //获取历史数据
                                    DataReaderItem item1 = itemDic[(int)item];

                                    //是否有历史上限与下限
                                    var _hasRelationList = new List<MarterialLibRelation>();
                                    // Stored relations are parsed the same way as in AppChanged,
                                    // and a parse failure leaves the list empty.
                                    var relationStrJson = item1.Item(_t.MaterialLibRelations);
                                    if (relationStrJson != null)
                                    {
                                        try
                                        {
                                            var _list = Prilarix.Common.MyJson.DeserializeObject<List<MarterialLibRelation>>(relationStrJson);
                                            if (_list != null)
                                            {
                                                _hasRelationList.AddRange(_list);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    if (items.Count > 0)
                                    {
                                        // As in AppChanged, a failed count check, given the chunk
                                        // size, skips the row with no update and no count.
                                        var r = ComponentAndroidAppEditoerValid.TryValidMaterialLibCount(
                                            _hasRelationList, items.Count);

                                        if (r != null)
                                        {
                                            continue;
                                        }
                                    }
                                }

                                //获取日志数据
                                DeltaDailyModel _dailyModel = null;
                                // Only the BindLevel field is checked. A non-null result leaves
                                // the row untouched and uncounted.
                                var _validResult = ComponentAndroidAppEditoerValid.TryValidValueChanged("BindLevel",
                                    itemDic[(int)item]);

                                if (_validResult == null)
                                {

                                    {

                                        // _dailyModel is declared null just above, so this block
                                        // runs for every row that passes the BindLevel check. Its
                                        // being non-null is what lets the final BindLevel update
                                        // run.
                                        if (_dailyModel == null)
                                        {
                                            _dailyModel = new DeltaDailyModel();

                                            _dailyModel.AppTag = 1;
                                            _dailyModel.Modified = new List<DeltaDailyProperty>();
                                            _dailyModel.Modified.Add(
                                                new DeltaDailyProperty
                                                {
                                                    Name = AppEditorFields.BindLevel.Name,
                                                    Value = aBindLevel.ToString(),
                                                });
                                        }

                                        var parameters = new ParameterArray();
                                        bool hasUpdatePic = false;

                                        // Only ComponentLevel takes this path. Every other level,
                                        // including None, goes to the else branch that clears
                                        // stored relations.
                                        if (aBindLevel == EComponentBindLevel.ComponentLevel)
                                        {
                                            {
                                                // GradientValue is read from the fetched row through
                                                // the ComponentApp column. Any value other than null
                                                // or "0" means the picture is cleared: for example
                                                // "3" clears it, while "0" leaves it.
                                                var _gradientValue =
                                                    itemDic[(int)item].Item(hca.ComponentApp.GradientValue);

                                                hasUpdatePic = (_gradientValue != null && _gradientValue != "0");

                                            }

                                            if (hasUpdatePic)
                                            {


                                                var pictureC = _c.Picture;

                                                var parametersPicture = new ParameterArray();

                                                // The picture is blanked on the ComponentApp table,
                                                // not the editor table. GetParametersNew then adds
                                                // its own parameters for this component before the
                                                // update.
                                                parametersPicture.Add(pictureC, "");
                                                parametersPicture = (ParameterArray)GetParametersNew(_Index,
                                                    parametersPicture, _c, (int)item);

                                                var _pictureCmd = _c.UpdateOnSambition(parametersPicture).
                                                    Where(_c.ComponentID == item);

                                                // The affected count of the picture update is not
                                                // checked and does not add to the success count.
                                                _pictureCmd.ExecuteNonQuery(_Index);



                                            }

                                            // Inside this branch aBindLevel is ComponentLevel, so
                                            // the None test always passes, and only a blank or
                                            // whitespace aBindIDs skips the relation rewrite.
                                            if (aBindLevel != EComponentBindLevel.None
                                                && !(string.IsNullOrWhiteSpace(aBindIDs)))
                                            {

                                                var pictureC = _t.MaterialLibRelations;

                                                var parametersPicture = new ParameterArray();
                                                // TryValidMaterialLib checks the requested bind ids
                                                // for this level. Null means they passed, and any
                                                // result sends the row to the else branch, which
                                                // empties the relations and records the error.
                                                var validRelationsResult = ComponentAndroidAppEditoerValid.TryValidMaterialLib(aBindLevel, aBindIDs);

                                                if (validRelationsResult == null)
                                                {


                                                    // aBindIDs is a comma list of appid_channelid_librid
                                                    // triples. For example "12_5_300,12_5_301" gives two
                                                    // relations that both have Appid 12 and Channelid 5.
                                                    var bindIDs = aBindIDs.Split(',');


                                                    List<MarterialLibRelation> _newRelationList =
                                                        new List<MarterialLibRelation>();

                                                    foreach (var bindID in bindIDs)
                                                    {
                                                        {
                                                            var bindIDValues = bindID.Split('_');


                                                            // An entry without exactly three parts is ignored. A
                                                            // part that is not a number makes Convert.ToInt64
                                                            // throw, which the per-row catch logs, so the
                                                            // BindLevel update for that row does not run.
                                                            if (bindIDValues.Length == 3)
                                                            {
                                                                var appid = Convert.ToInt64(bindIDValues[0]);
                                                                var channelid = Convert.ToInt64(bindIDValues[1]);
                                                                var materialLibID = Convert.ToInt64(bindIDValues[2]);

                                                                // Triples with an appid of 0 or less are dropped,
                                                                // and an exact duplicate triple is kept only once.
                                                                // New relations start with Downlimit and Uplimit of
                                                                // 0.
                                                                if (appid > 0)
                                                                {
                                                                    var rInfo = _newRelationList.FirstOrDefault(x =>
                                                                        x.Appid == appid && x.Channelid == channelid &&
                                                                        x.MaterialLibID == materialLibID);

                                                                    if (rInfo == null)
                                                                    {
                                                                        _newRelationList.Add(
                                                                            new MarterialLibRelation()
                                                                            {
                                                                                Appid = appid,
                                                                                Channelid = channelid,
                                                                                MaterialLibID = materialLibID,
                                                                                Downlimit = 0,
                                                                                Uplimit = 0
                                                                            });
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }

                                                    {





                                                        // The relations are stored as JSON, and the first
                                                        // relation's Appid and Channelid are also written to
                                                        // their own columns.
                                                        parametersPicture.Add(pictureC,
                                                            Prilarix.HuiChuan.Common.MyJson.SerializeObject(_newRelationList, ""));
                                                        parametersPicture.Add(AppEditorFields.Appid, _newRelationList[0].Appid);
                                                        parametersPicture.Add(AppEditorFields.Channelid, _newRelationList[0].Channelid);
                                                    }

                                                    {

                                                        {

                                                            // This second count check is called with 1 as the
                                                            // count. validRelationsResult is null on this path,
                                                            // so when it fails, the LocalStatus written is
                                                            // BuildLocalStatusJson's empty string.
                                                            if (
                                                                ComponentAndroidAppEditoerValid.
                                                                TryValidMaterialLibCount(
                                                                    _newRelationList,
                                                                    1) != null)
                                                            {

                                                                parametersPicture.Add(AppEditorFields.LocalStatus,
                                                                    BuildLocalStatusJson(validRelationsResult, null,
                                                                        AppEditorFields.MaterialLibRelations.Name));

                                                            }


                                                        }
                                                    }


                                                }
                                                else
                                                {

                                                    // A rejected bind id list empties the relations and
                                                    // zeroes Appid and Channelid. It also stores the
                                                    // check's error under the MaterialLibRelations
                                                    // column in LocalStatus.
                                                    parametersPicture.Add(pictureC, "[]");
                                                    parametersPicture.Add(AppEditorFields.Appid, 0);
                                                    parametersPicture.Add(AppEditorFields.Channelid, 0);

                                                    parametersPicture.Add(AppEditorFields.LocalStatus,
                                                        BuildLocalStatusJson(validRelationsResult, null,
                                                            AppEditorFields.MaterialLibRelations.Name));

                                                }




                                                {

                                                    // Both outcomes share this single update of the
                                                    // editor row, after GetParametersNew adds its
                                                    // parameters for the component.
                                                    parametersPicture = (ParameterArray)GetParametersNew(_Index,
                                                        parametersPicture, _t, (int)item);

                                                    var _pictureCmd = _t.UpdateOnSambition(parametersPicture).
                                                        Where(_t.ComponentID == item);

                                                    _pictureCmd.ExecuteNonQuery(_Index);


                                                }
                                            }
                                        }
                                        else
                                        {

                                            // For levels other than ComponentLevel, the stored
                                            // relations are parsed again from the fetched row, and
                                            // a parse failure counts as having none.
                                            var _hasRelationList = new List<MarterialLibRelation>();
                                            var relationStrJson = itemDic[(int)item].Item(_t.MaterialLibRelations);
                                            if (relationStrJson != null)
                                            {
                                                try
                                                {
                                                    var _list =
                                                        Prilarix.Common.MyJson.DeserializeObject<List<MarterialLibRelation>>(relationStrJson);
                                                    if (_list != null)
                                                    {



                                                        _hasRelationList.AddRange(_list);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }

                                            // Relations are cleared only when the parsed list has
                                            // a non-null first entry, so a row without relations
                                            // gets no extra write here.
                                            if (_hasRelationList.FirstOrDefault() != null)
                                            {
                                                {

                                                    var parametersPicture = new ParameterArray();
                                                    var pictureC = _t.MaterialLibRelations;


                                                    {

                                                        if (_validResult == null)
                                                        {
                                                            pictureC = _t.MaterialLibRelations;

                                                            parametersPicture.Add(pictureC,
                                                                "[]");
                                                            parametersPicture.Add(AppEditorFields.Appid, 0);
                                                            parametersPicture.Add(AppEditorFields.Channelid, 0);
                                                            // BuildLocalStatusJson with a null result and no
                                                            // list returns "", so LocalStatus is emptied along
                                                            // with the relations.
                                                            parametersPicture.Add(AppEditorFields.LocalStatus,
                                                                BuildLocalStatusJson(null,
                                                                    null,
                                                                    AppEditorFields.MaterialLibRelations.Name));



                                                            parametersPicture = (ParameterArray)GetParametersNew(_Index,
                                                                parametersPicture, _t, (int)item);

                                                            var _pictureCmd = _t.UpdateOnSambition(parametersPicture).
                                                                Where(_t.ComponentID == item);

                                                            _pictureCmd.ExecuteNonQuery(_Index);
                                                        }



                                                    }


                                                }
                                            }
                                        }


                                        // The BindLevel column takes the enum name from ToString,
                                        // together with the current time from
                                        // BusinessHelper.DateTimeNow.
                                        if (_dailyModel != null)
                                        {

                                            var _updatered = _t.UpdateOnSambition(new ParameterArray() {
                                                                { AppEditorFields.BindLevel, aBindLevel.ToString() },
                                                                {AppEditorFields.Updatedtime, BusinessHelper.DateTimeNow }
                                                            }).
                                                Where(_t.ComponentID == item).
                                                ExecuteNonQuery(_Index);

                                            if (_updatered > 0)
                                            {
                                                // Unlike AppChanged, both counters grow by one per
                                                // updated component, not by the affected row count.
                                                Interlocked.Increment(ref _SuccessCount);
                                                batchSuccess++;
                                            }
                                        }
                                    }

                                }



                                // Rows that fail the BindLevel check still reach this cancel
                                // check, but rows skipped by the count check do not.
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one row, including a bad bind id number, is logged
                                // and the chunk moves on to the next id.
                                AppLogger.Logger.Error(nameof(BComponentApp), ex);
                            }
                        }

                        if (aProgress != null)
                        {
                            // The chunk's total is reported once, after its loop ends or breaks.
                            aProgress.Add(batchSuccess);
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception outside the per-row loop loses only this chunk, and the
                        // other chunks keep running.
                        AppLogger.Logger.Error(nameof(BComponentApp), ex);
                    }


                });

                // A cancel seen after all chunks finish returns 0 rather than the counted
                // components.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;

            }
            catch (Exception ex)
            {
                // Any exception escaping the chunk handling is logged and reported as 0.
                AppLogger.Logger.Error(nameof(BComponentApp), ex);
                return 0;
            }
        }

        /// <summary>
        /// Reports whether the row's EditorTag column holds a non-zero value, read through the
        /// editor table's EditorTag column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool RuleHasValue(Prilarix.Data.V3.DBIndex _Index, DataReaderItem a)
        {
            if ((int)a[Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.EditorTag] != 0)
            {
                return true;
            }


            return false;
        }



        /// <summary>
        /// Updates a list of per-column error entries and returns it as JSON, or "" when no entries
        /// remain. A non-null aResult replaces any entry for ValidColumn with one carrying its
        /// ErrorCode, and a null aResult only removes that column's entries. A passed list is
        /// changed in place. For example, a null aResult with a null list gives "", and a result
        /// with no list gives a one-entry JSON array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildLocalStatusJson(ValidResult aResult, List<LocalStatusModel> a, string ValidColumn)
        {
            if (aResult != null)
            {

                if (a == null)
                {
                    a = new List<LocalStatusModel>();
                }
                else
                {
                    // Removing before adding leaves a single entry for ValidColumn, so a repeated
                    // call updates that column's error rather than adding a second one.
                    a.RemoveAll(y => y.ColumnName == ValidColumn);
                }

                a.Add(new LocalStatusModel
                {
                    ColumnName = ValidColumn,
                    ErrorCode = aResult.ErrorCode
                });
            }
            else
            {
                if (a != null)
                {
                    a.RemoveAll(y => y.ColumnName == ValidColumn);
                }
            }

            // A null list and one emptied by removal both map to an empty string, not to "[]".
            if (a == null || a.Count <= 0)
            {
                return "";
            }

            return Prilarix.Common.MyJson.SerializeObject(a, "");
        }

        /// <summary>
        /// 获取字段值
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aEditorTag"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildColumnParameters(Column aColumn, object aValue, int aEditorTag, string strLocalStatus = null)
        {
            // Builds the update parameters for one column value. BTag.GetParameter adds the
            // column, MaterialLibRelations also zeroes Appid and Channelid, an aEditorTag of 0
            // sets EditorTag to 2, and LocalStatus is set to strLocalStatus, which defaults to
            // null.
            var _paramter = new ParameterArray();

            // The array is passed by ref, so GetParameter may replace it as well as add to it.
            BTag.GetParameter(aColumn, aValue, ref _paramter, true);

            if (aColumn.Name == Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.MaterialLibRelations.Name)
            {
                _paramter.Add(Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appid, 0, false);
                _paramter.Add(Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Channelid, 0, false);
            }

            // Only a row with EditorTag 0 is marked with 2. A row that already has a non-zero tag
            // gets no EditorTag parameter.
            if (aEditorTag == 0)
            {
                _paramter.Add(
                       Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.EditorTag,
                       2, false);
            }

            // LocalStatus is added whether or not strLocalStatus is null.
            _paramter.Add(
               Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.LocalStatus,
               strLocalStatus, false);

            return _paramter;
        }

        /// <summary>
        /// 获取字段值
        /// </summary>
        /// <param name="_paramter"></param>
        /// <param name="aEditorTag"></param>
        /// <param name="strLocalStatus"></param>
        /// <param name="materialLibRelations"></param>
        /// <returns></returns>



        /// <summary>
        /// 获取第一个选中的应用
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aComponentID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            // Looks up the editor row for one component id in the account's database and returns
            // the first row read, or null when there is none.
            var _Index1 = DBKeyHelper.GetDBIndex(aAccId);
            var _Command1 = Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Select();
            _Command1.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.ComponentID == aComponentID;
            // An empty sequence from Read() gives null. No exception is caught in this method.
            var _ItemsList11 = _Command1.ExecuteDataReader(_Index1).Read();

            if (_ItemsList11 != null)
            {
                // ToList reads the result once, so the count check and First work on the same
                // rows.
                var _Items = _ItemsList11.ToList();
                if (_Items.Count > 0)
                {
                    return _Items.First();
                }
            }

            return null;
        }





        /// <summary>
        /// Static and shared by every caller and thread, so it must hold the wanted columns before
        /// AppChanged runs. AppChanged reads it once for each row that passes its checks.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The getter returns the stored array reference itself, not a copy.
                return columnArray;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning replaces the whole array for every later reader.
                columnArray = value;
            }
        }
    }
}
