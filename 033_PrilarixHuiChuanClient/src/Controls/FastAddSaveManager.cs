/*
 * Stores a group, plan or idea in the account's local database. Each save gets the database from
 * the account id, may clear out rows held under a previous id, and then writes the editor row and
 * its list row. When the previous id is negative, its editor row is deleted and child rows in
 * tags, keywords, ideas and (for groups) plans are moved to the new id. The tag entry of that type
 * for the old id is then removed. A plan also splits its first objective, bid and targeting into
 * rows at index 0, and an idea's editor table is chosen by its creative style.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using System.Runtime.CompilerServices;
using HuichuanBidStageEnum = QuaveNor.Feed.Lanmenia.EBidStage;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Holds no state. UpdateGroup, SavePlanInfo and SaveIdeaInfo catch their own exceptions and
    /// only log them, so a caller gets no sign that a save failed.
    /// </summary>
    public class FastAddSaveManager
    {
        /// <summary>
        /// Writes a group in two phases. First it clears out the old id as one batch, then it
        /// writes the editor row and the list row as separate statements. A failure in the second
        /// phase does not undo the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateGroup(long aAccId, long? _OldId, GroupInfo aModel)
        {
            try
            {
                // The database is chosen per account, so every command below runs against that
                // account's store.
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccId);
                // The new id is the value that child rows are moved to when the old id is
                // negative.
                long groupId = (long)aModel.GroupId;
                List<Command> commands = new List<Command>();
                // A null or zero old id means there is nothing to clear out, so the method goes
                // straight to writing the new rows.
                if (_OldId.HasValue && _OldId != 0)
                {
                    // Only a negative old id has its editor row deleted and its children moved. A
                    // positive old id only loses its tag entry.
                    if (_OldId < 0)
                    {
                        // This removes the editor row for the old id. The new row is written under
                        // the new id further down, so both would remain if this delete were
                        // dropped.
                        commands.Add(Data.V3.HuiChuan.GroupEditor.Delete(Data.V3.HuiChuan.GroupEditor.GroupId == _OldId));

                        // Each Update takes the new value first and the where clause second. For
                        // example, tags with GroupID -5 get GroupID 1234 when the new id is 1234.
                        commands.Add(Data.V3.HuiChuan.Tag.Update(Data.V3.HuiChuan.Tag.GroupID == groupId, Data.V3.HuiChuan.Tag.GroupID == _OldId));

                        commands.Add(Data.V3.HuiChuan.PlanList.Update(Data.V3.HuiChuan.PlanList.GroupId == groupId, Data.V3.HuiChuan.PlanList.GroupId == _OldId));

                        commands.Add(Data.V3.HuiChuan.KeywordList.Update(Data.V3.HuiChuan.KeywordList.GroupId == groupId, Data.V3.HuiChuan.KeywordList.GroupId == _OldId));

                        commands.Add(Data.V3.HuiChuan.IdeaList.Update(Data.V3.HuiChuan.IdeaList.GroupId == groupId, Data.V3.HuiChuan.IdeaList.GroupId == _OldId));
                    }

                    // The delete is built without a filter and its where clause is set afterwards,
                    // so that a second condition can be added to it.
                    Command command = Data.V3.HuiChuan.Tag.Delete();
                    command.WhereBuilder = Data.V3.HuiChuan.Tag.Id == _OldId;
                    // Limiting the delete to group-type tags keeps plan or idea tags whose Id
                    // equals the same number.
                    command.WhereBuilder.And(Data.V3.HuiChuan.Tag.DataTypes == (int)HuiChuan.Model.ELocalMateriayType.Group);
                    commands.Add(command);
                    // The deletes and updates run together as one batch, in the order they were
                    // added. The editor delete runs before the tags are moved.
                    Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                }
                Data.V3.Huichuan.GroupEditor group = Data.V3.HuiChuan.GroupEditor;
                // InsertOrReplace overwrites any editor row with the same key, so saving the same
                // group twice leaves one row. EditorTag and RepeatTag are reset to 0, and Repeat
                // is computed from the group name. Pause becomes 1 only when it is true, so null
                // counts as 0. DeliveryMode falls back to 0 when it cannot be converted.
                // ObjectiveType.Value throws when ObjectiveType has no value, and that exception
                // goes to the catch.
                group.InsertOrReplace(new Parameter[] {
                        Data.V3.HuiChuan.GroupEditor.GroupName == aModel.GroupName,
                        Data.V3.HuiChuan.GroupEditor.ObjectiveType == (int)aModel.ObjectiveType.Value,
                        Data.V3.HuiChuan.GroupEditor.Budget == aModel.Budget,
                        Data.V3.HuiChuan.GroupEditor.GroupId == aModel.GroupId,
                        Data.V3.HuiChuan.GroupEditor.EditorTag == (short)0,
                        Data.V3.HuiChuan.GroupEditor.RepeatTag == 0,
                        Data.V3.HuiChuan.GroupEditor.Repeat == (MyMD5.GetRepeatTag(aModel.GroupName)),
                        Data.V3.HuiChuan.GroupEditor.Pause == (aModel.Pause == true ? 1 : 0),
                        Data.V3.HuiChuan.GroupEditor.DeliveryMode == MyConvert.ToInt(aModel.DeliveryMode, 0)
                    }).ExecuteNonQuery(dBIndex);
                // This is a plain Insert, unlike the editor write above, and it records the
                // account, id and name in the group list.
                Data.V3.HuiChuan.GroupList.Insert(Data.V3.HuiChuan.GroupList.AccountId == aAccId,
                    Data.V3.HuiChuan.GroupList.GroupId == aModel.GroupId,
                    Data.V3.HuiChuan.GroupList.GroupName == aModel.GroupName).ExecuteNonQuery(dBIndex);
            }
            catch (Exception ex)
            {
                // Only the message and the exception are logged. Any statements that already ran
                // stay applied.
                LogHelper.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Moves tag rows from oldId to newId as one statement. There is no try/catch here, so
        /// exceptions go to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateOneGroupId(DBIndex dBIndex, long oldId, long newId)
        {
            WhereBuilder whereGroup = Data.V3.HuiChuan.Tag.GroupID == oldId;
            int ptn = Data.V3.HuiChuan.Tag.Update(Data.V3.HuiChuan.Tag.GroupID == newId, whereGroup).ExecuteNonQuery(dBIndex);
            // A negative affected-row count is logged with a fixed code, and no exception is
            // thrown.
            if (ptn < 0)
            {
                LogHelper.Error($"{ulong.Parse("8778420309270560999")} 01-03");
            }
        }
        // FastAdd.InitiateRequests's name for SavePlanInfo (the published plan's local rows, as UpdateGroup does for the group).
        public static void UpdatePlan(long aAccId, long? _OldId, PlanInfo aModel) => SavePlanInfo(aAccId, _OldId, aModel);
        /// <summary>
        /// Follows the same two phases as UpdateGroup. The clean-out batch runs at once, and every
        /// later insert is collected into one batch that runs at the end. Any exception thrown
        /// before that final batch runs means none of the new rows are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SavePlanInfo(long aAccId, long? _OldId, PlanInfo aModel)
        {
            try
            {
                // Resolves the account's database, as UpdateGroup does.
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccId);

                // The new plan id is used both to move child rows and as the key of every row
                // inserted below.
                long planId = (long)aModel.PlanId;

                // A null or zero old id skips the clean-out. Tags, keywords and ideas keep
                // whatever plan id they already have.
                if (_OldId.HasValue && _OldId != 0)
                {
                    List<Command> commands = new List<Command>();

                    // A negative old id removes its editor row and moves tags, keywords and ideas.
                    // The plan list is not moved here, because a new list row is inserted below.
                    if (_OldId < 0)
                    {
                        commands.Add(Data.V3.HuiChuan.PlanEditor.Delete(Data.V3.HuiChuan.PlanEditor.PlanId == _OldId));

                        // The where clauses use _OldId.Value, so tags whose PlanID is the old id
                        // get the new plan id.
                        commands.Add(Data.V3.HuiChuan.Tag.Update(Data.V3.HuiChuan.Tag.PlanID == planId, Data.V3.HuiChuan.Tag.PlanID == _OldId.Value));

                        commands.Add(Data.V3.HuiChuan.KeywordList.Update(Data.V3.HuiChuan.KeywordList.PlanId == planId, Data.V3.HuiChuan.KeywordList.PlanId == _OldId.Value));

                        commands.Add(Data.V3.HuiChuan.IdeaList.Update(Data.V3.HuiChuan.IdeaList.PlanId == planId, Data.V3.HuiChuan.IdeaList.PlanId == _OldId.Value));
                    }

                    // Only plan-type tags with the old id are deleted. Group or idea tags with the
                    // same number are kept.
                    Command command = Data.V3.HuiChuan.Tag.Delete();
                    command.WhereBuilder = Data.V3.HuiChuan.Tag.Id == _OldId;
                    command.WhereBuilder.And(Data.V3.HuiChuan.Tag.DataTypes == (int)HuiChuan.Model.ELocalMateriayType.Plan);
                    commands.Add(command);
                    // This batch is committed before the objective, bid and targeting data is
                    // read, so it stays applied even if a later line throws.
                    Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                }

                // Collects every insert for the new plan so that they all run together at the end.
                List<Command> commandkey = new List<Command>();

                // Only Objectives[0] is stored here, at TargetIndex 0. The whole list is stored as
                // JSON in the editor row. An empty Objectives list throws at this line, and then
                // none of the inserts are run. GroupTargetUrl is the only field that is serialized
                // rather than copied.
                commandkey.Add(Data.V3.HuiChuan.PlanEditorObjective.Insert(Data.V3.HuiChuan.PlanEditorObjective.PlanId == planId,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.TargetIndex == 0,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.TargetUrl == aModel.Objectives[0].TargetUrl,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.SchemeUrl == aModel.Objectives[0].SchemeUrl,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.SiteId == aModel.Objectives[0].SiteId,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.AppKey == aModel.Objectives[0].AppKey,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.PackageKey == aModel.Objectives[0].PackageKey,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.AppName == aModel.Objectives[0].AppName,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.ConvertType == aModel.Objectives[0].ConvertType,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.AdConvertId == aModel.Objectives[0].AdConvertId,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.DeepConvertType == aModel.Objectives[0].DeepConvertType,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl == aModel.Objectives[0].DownloadUrl,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.PackageName == aModel.Objectives[0].PackageName,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.VersionName == aModel.Objectives[0].VersionName,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.Developer == aModel.Objectives[0].Developer,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.Permission == aModel.Objectives[0].Permission,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.Privacy == aModel.Objectives[0].Privacy,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.AppUpdateTime == aModel.Objectives[0].UpdateTime,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.AppLogo == aModel.Objectives[0].AppLogo,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.TrackingparamsH1 == aModel.Objectives[0].TrackingparamsH1,
                                                                             Data.V3.HuiChuan.PlanEditorObjective.SeriesId == aModel.Objectives[0].SeriesId,

                                                                             Data.V3.HuiChuan.PlanEditorObjective.GoodsUrl == aModel.Objectives[0].GoodsUrl,
                                    Data.V3.HuiChuan.PlanEditorObjective.GoodsId == aModel.Objectives[0].GoodsId,
                                    Data.V3.HuiChuan.PlanEditorObjective.ShopId == aModel.Objectives[0].ShopId,

                                                                             Data.V3.HuiChuan.PlanEditorObjective.GroupTargetUrl == MyJson.SerializeObject(aModel.Objectives[0].GroupTargetUrl, "")));

                // BidStagePrice holds the price for the current stage. It starts as Bid and is
                // replaced by OptBid when the stage is Optimize. For example, with Bid 1.2, OptBid
                // 0.8 and stage Optimize, the stored value is 0.8. With any other stage it is 1.2.
                double? bidstage = aModel.Bids[0].Bid;
                if (aModel.Bids[0].BidStage == (int)HuichuanBidStageEnum.Optimize)
                {
                    bidstage = aModel.Bids[0].OptBid;
                }
                // Bid and OptBid are stored as they are, next to the chosen stage price. DeepBid
                // goes through MyConvert.ToNullableDouble before it is stored. Like the objective,
                // only Bids[0] is written at index 0.
                commandkey.Add(Data.V3.HuiChuan.PlanEditorBidType.Insert(Data.V3.HuiChuan.PlanEditorBidType.PlanId == (long)aModel.PlanId,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.TargetIndex == 0,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.Bid == aModel.Bids[0].Bid,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.OptBid == aModel.Bids[0].OptBid,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.BidStage == aModel.Bids[0].BidStage,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.BidStagePrice == bidstage,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.OperateNum == aModel.Bids[0].OperateNum,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.Percentage == aModel.Bids[0].Percentage,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.SlotBidding == aModel.Bids[0].SlotBidding,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.DeepBid == MyConvert.ToNullableDouble(aModel.Bids[0].DeepBid),
                                                                          Data.V3.HuiChuan.PlanEditorBidType.DeepConvertStrategy == aModel.Bids[0].DeepConvertStrategy,
                                                                          Data.V3.HuiChuan.PlanEditorBidType.SkipFirstStage == aModel.Bids[0].SkipFirstStage
                                                                          ));

                // The targeting MD5 is looked up from the saved targeting package. It stays null
                // when that package has no local row.
                string MD5 = null;
                // This read runs straight away against the same database and is separate from the
                // insert batch being built.
                Command reader = Data.V3.HuiChuan.MaterialTargetingPackage.Select(Data.V3.HuiChuan.MaterialTargetingPackage.TargetMd5);
                reader.WhereBuilder = Data.V3.HuiChuan.MaterialTargetingPackage.PackageId == aModel.Targetings[0].TargetingPackageId;
                var dataReader = reader.ExecuteDataReader(dBIndex);
                // The Count guard means First below is only called when at least one row matched.
                // When there are several rows, the first one is used.
                if (dataReader.Count > 0)
                {
                    MD5 = MyConvert.ToString(dataReader.Read().ToList().First()[Data.V3.HuiChuan.MaterialTargetingPackage.TargetMd5]);
                }
                // Links the plan's first targeting package and its MD5, which may be null, at
                // index 0.
                commandkey.Add(Data.V3.HuiChuan.PlanEditorTargeting.Insert(Data.V3.HuiChuan.PlanEditorTargeting.PlanId == (long)aModel.PlanId,
                                                                            Data.V3.HuiChuan.PlanEditorTargeting.TargetIndex == 0,
                                                                            Data.V3.HuiChuan.PlanEditorTargeting.TargetingPackageId == aModel.Targetings[0].TargetingPackageId,
                                                                            Data.V3.HuiChuan.PlanEditorTargeting.TargetingMd5 == MD5));

                // The explicit casts fail on a missing date. The exception goes to the catch, and
                // none of the plan's inserts are run.
                DateTime startDate = (DateTime)aModel.Schedule.StartDate;
                DateTime endDate = (DateTime)aModel.Schedule.EndDate;

                // The dates are cut to the day, so a start at 15:30 is stored as midnight of that
                // day. State uses the model's value when present and otherwise the effect status
                // that Bll.BTag gives for plans. Empty ratio strings are stored as null.
                // Objectives, targetings, schedule, bids and negative-word lists are stored as
                // JSON.
                commandkey.Add(Data.V3.HuiChuan.PlanEditor.Insert(Data.V3.HuiChuan.PlanEditor.PlanId == planId,
                                                Data.V3.HuiChuan.PlanEditor.PlanName == aModel.PlanName,
                                                Data.V3.HuiChuan.PlanEditor.EditorTag == 0,
                                                Data.V3.HuiChuan.PlanEditor.RepeatTag == 0,
                                                Data.V3.HuiChuan.PlanEditor.Repeat == MyMD5.GetRepeatTag(aModel.PlanName),
                                                Data.V3.HuiChuan.PlanEditor.Type == (int)aModel.Type,
                                                Data.V3.HuiChuan.PlanEditor.Pause == aModel.Paused,
                                                Data.V3.HuiChuan.PlanEditor.State == (aModel.State.HasValue ? (int)aModel.State.Value : Bll.BTag.GetEffectStatus(HuiChuan.Model.ELocalMateriayType.Plan)),
                                                Data.V3.HuiChuan.PlanEditor.OptTarget == (int)aModel.OptTarget,
                                                Data.V3.HuiChuan.PlanEditor.Delivery == (int)aModel.Delivery,
                                                Data.V3.HuiChuan.PlanEditor.Objectives == MyJson.SerializeObject(aModel.Objectives),
                                                Data.V3.HuiChuan.PlanEditor.TrackArgs == aModel.TrackArgs,
                                                Data.V3.HuiChuan.PlanEditor.Targetings == MyJson.SerializeObject(aModel.Targetings),
                                                Data.V3.HuiChuan.PlanEditor.Budget == aModel.Budget,
                                                Data.V3.HuiChuan.PlanEditor.Schedule == MyJson.SerializeObject(aModel.Schedule.Schedule),
                                                Data.V3.HuiChuan.PlanEditor.StartDate == new DateTime(startDate.Year, startDate.Month, startDate.Day),
                                                Data.V3.HuiChuan.PlanEditor.EndDate == new DateTime(endDate.Year, endDate.Month, endDate.Day),
                                                Data.V3.HuiChuan.PlanEditor.ChargeType == (int)aModel.ChargeType,
                                                Data.V3.HuiChuan.PlanEditor.Bids == MyJson.SerializeObject(aModel.Bids),
                                                Data.V3.HuiChuan.PlanEditor.EnableAnxt == aModel.EnableAnxt,
                                                Data.V3.HuiChuan.PlanEditor.ExactRatio == (String.IsNullOrEmpty(aModel.ExactRatio) ? null : aModel.ExactRatio),
                                                Data.V3.HuiChuan.PlanEditor.PhraseRatio == (String.IsNullOrEmpty(aModel.PhraseRatio) ? null : aModel.PhraseRatio),
                                                Data.V3.HuiChuan.PlanEditor.AbroadRatio == (String.IsNullOrEmpty(aModel.AbroadRatio) ? null : aModel.AbroadRatio),
                                                Data.V3.HuiChuan.PlanEditor.ComponentFlag == aModel.ComponentFlag,
                                                Data.V3.HuiChuan.PlanEditor.NegativeWords == MyJson.SerializeObject(aModel.NegativeWords),
                                                Data.V3.HuiChuan.PlanEditor.ExactNegativeWords == MyJson.SerializeObject(aModel.ExactNegativeWords),
                                                Data.V3.HuiChuan.PlanEditor.EnableChengxt == aModel.EnableChengxt,
                                                Data.V3.HuiChuan.PlanEditor.CpcBid == aModel.CpcBid,
                                                Data.V3.HuiChuan.PlanEditor.ConvertInfoType == MyJson.SerializeObject(aModel.ConvertInfoType)));
                // The list row records which group the plan belongs to. Its cast fails when
                // GroupId is missing, and then nothing in the batch runs.
                commandkey.Add(Data.V3.HuiChuan.PlanList.Insert(Data.V3.HuiChuan.PlanList.PlanId == (long)aModel.PlanId,
                    Data.V3.HuiChuan.PlanList.GroupId == (long)aModel.GroupId,
                    Data.V3.HuiChuan.PlanList.PlanName == aModel.PlanName));

                // The five inserts (objective, bid, targeting, editor, list) run as one batch in
                // the order they were added.
                Operation.ExecuteNonQuery(dBIndex, commandkey.ToArray());
            }
            catch (Exception ex)
            {
                // Only logs the exception. The clean-out batch from the start stays applied even
                // when this batch never ran.
                LogHelper.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Takes no old id, so it only inserts. Each column is looked up by name, so every style
        /// table must have all the shared column names used below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveIdeaInfo(long aAccId, IdeaInfo aModel)
        {
            try
            {
                // Resolves the account's database, as the other save methods do.
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccId);

                List<Command> commandkey = new List<Command>();
                // The model's style value is cast to the enum that drives the table choice below.
                var style = (EIdeaStyle)aModel.Style;
                // Any style without its own case below is written to the generic IdeaEditor table.
                Table tables = Data.V3.HuiChuan.IdeaEditor;
                // Holds the extra columns that only some styles have. They are merged into the
                // shared parameter list after the common fields.
                ParameterArray pa = new ParameterArray();
                switch (style)
                {
                    case EIdeaStyle.BigImg:
                        tables = Data.V3.HuiChuan.IdeaBigPicEditor;
                        break;
                    case EIdeaStyle.SmallImg:
                        tables = Data.V3.HuiChuan.IdeaSmallPicEditor;
                        break;
                    case EIdeaStyle.ThreeImg:
                        tables = Data.V3.HuiChuan.IdeaThreePicEditor;
                        // Three-image creatives are the only style that stores the second and
                        // third images.
                        pa.Add(tables["Pic2Img"], aModel.Content.Pic2Img, false);
                        pa.Add(tables["Pic3Img"], aModel.Content.Pic3Img, false);
                        break;
                    case EIdeaStyle.VerImg:
                        tables = Data.V3.HuiChuan.IdeaVerPicEditor;
                        break;
                    case EIdeaStyle.VerVideo:
                        tables = Data.V3.HuiChuan.IdeaVerVideoEditor;
                        // The vertical and horizontal video styles each add the VideoId column to
                        // the extra list.
                        pa.Add(tables["VideoId"], aModel.VideoId, false);
                        break;
                    case EIdeaStyle.HorVideo:
                        tables = Data.V3.HuiChuan.IdeaHorVideoEditor;
                        pa.Add(tables["VideoId"], aModel.VideoId, false);
                        break;
                }

                // These columns are added for every style, against whichever table was chosen
                // above.
                ParameterArray parameterArray = new ParameterArray();
                parameterArray.Add(tables["IdeaId"], aModel.IdeaId, false);
                parameterArray.Add(tables["Title"], aModel.Content.Title, false);
                parameterArray.Add(tables["Source"], aModel.Content.Source, false);
                parameterArray.Add(tables["Pic1Img"], aModel.Content.Pic1Img, false);
                parameterArray.Add(tables["ClickUrl"], aModel.ClickMonitorUrl, false);
                // Paused is stored as 1 only when it is true, so null and false both become 0.
                parameterArray.Add(tables["Paused"], aModel.Paused == true ? 1 : 0, false);
                parameterArray.Add(tables["Editortag"], 0, false);
                parameterArray.Add(tables["Style"], aModel.Style, false);
                parameterArray.Add(tables["ShowMode"], aModel.ShowMode, false);
                // Action is always stored as an empty string.
                parameterArray.Add(tables["Action"], "", false);
                parameterArray.Add(tables["LogoId"], aModel.LogoId, false);
                // The style-specific columns are copied over after the shared ones, using the same
                // column and values.
                if (pa.Count > 0)
                {
                    foreach (var item in pa.ToArray())
                    {
                        parameterArray.Add(item.Column, item.Values, false);
                    }

                }
                // Inserts into the style table that was chosen, with the shared and extra columns
                // together.
                commandkey.Add(tables.Insert(parameterArray.ToArray()));
                // The list row keeps the group and plan ids and the title. The style is stored in
                // TemplateId.
                commandkey.Add(Data.V3.HuiChuan.IdeaList.Insert(
                    Data.V3.HuiChuan.IdeaList.IdeaId == aModel.IdeaId,
                    Data.V3.HuiChuan.IdeaList.GroupId == aModel.GroupId,
                    Data.V3.HuiChuan.IdeaList.PlanId == aModel.PlanId,
                    Data.V3.HuiChuan.IdeaList.Title == aModel.Content.Title,
                    Data.V3.HuiChuan.IdeaList.TemplateId == aModel.Style));
                // Both inserts run as one batch, so the list row is not written on its own when
                // the style-table insert is never reached.
                Operation.ExecuteNonQuery(dBIndex, commandkey.ToArray());
            }
            catch (Exception ex)
            {
                // Only logs the exception, so callers see the same result whether or not the idea
                // was saved.
                LogHelper.Error(ex.Message, ex);
            }
        }
    }
}
