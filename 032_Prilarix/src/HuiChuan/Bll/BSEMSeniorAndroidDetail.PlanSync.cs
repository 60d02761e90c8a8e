/*
 * Copies the Android detail ideas of one plan into another plan, which may sit under a different
 * account and database, and then updates or removes the source rows. SyncAndroidDetails reads each
 * source row and rewrites its image paths and app fields for the target. It then validates the
 * result, allocates a new idea id and batches editor, idea-list and tag rows before writing them.
 * All target writes run before any change to the source database. The other private helpers build
 * per-column update parameters, local-status JSON and select commands over the editor table joined
 * to the idea list; the query helpers return their commands without running them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Diagnostics;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using SemAndroidDetailSync;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroidDetail
    {
		/// <summary>
		/// Copies each Android detail idea of oldPlanId, read from the old account's database, into
		/// planId under ownerId in the account's database. Each copy gets a new idea id, a fresh
		/// validation status and an Add tag. Source rows whose EditorTag is 1 are then deleted from
		/// the old database together with their tags and idea-list rows. Every other source row has
		/// its EditorTag updated and gets a Delete tag. Any exception is logged under "AddMaterial"
		/// and not rethrown, so the caller gets no failure signal, and writes that ran before the
		/// exception stay in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SyncAndroidDetails(long oldAccountId, long oldPlanId, long oldOwnerId, long accountId, long planId, long ownerId)
        {
            try
            {
                // Each account maps to its own database index, so old and new rows may live in
                // different databases; with the same account both indexes come from the same id.
                DBIndex oldDbIndex = DBKeyHelper.GetDBIndex(oldAccountId);
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accountId);

                // The fields read from model below are taken from these two column lists.
                var oldColumns = new List<SqlColumn>();
                oldColumns.AddRange(IdeaColumns);
                oldColumns.AddRange(SelectColumnsExtra);

                Command oldSelectCommand = Prilarix.Data.V3.HuiChuan.IdeaList.Select(oldColumns.ToArray());
                oldSelectCommand.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor,
                    new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId));
                // Joining on IdeaId and filtering on the idea list's PlanId limits the read to
                // ideas of the old plan that also have an editor row.
                oldSelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == oldPlanId;

                DataReader oldReader = oldSelectCommand.ExecuteDataReader(oldDbIndex);
                // The first three lists are batches for the target database (editor rows,
                // idea-list rows, Add tags). The rest are for the source database (Delete tags,
                // ids whose EditorTag gets updated, ids to delete). Each source row is added to
                // exactly one of idList and deleteIdList.
                List<Parameters> sEMSeniorAndroidDetailEditorParameters = new List<Parameters>();
                List<Parameters> ideaListParameters = new List<Parameters>();
                List<Parameters> tagParameters = new List<Parameters>();
                List<Parameters> deleteTagParameters = new List<Parameters>();
                List<long> idList = new List<long>();
                List<long> deleteIdList = new List<long>();

                // Locking a string literal locks the interned string, so this section is
                // serialised with every other lock on "AddMaterial" in the process. It covers
                // reading the rows and allocating new idea ids, but not the inserts after it.
                lock ("AddMaterial")
                {
                    foreach (DataReaderItem model in oldReader.Read())
                    {
                        var title = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title];
                        var oldPic1img = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic1img];
var oldPic2img = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic2img];
var oldPic3img = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic3img];
var oldPic4img = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic4img];
var oldPic5img = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic5img];
var oldPic6img = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic6img];
var oldApppic = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apppic];

var oldAppid = (long)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appid];
var oldChannelid = (long)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Channelid];
var oldMaterialLibRelations = (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations];

						// Moving to another account rewrites each picture path for the new account
						// and clears Appid, Channelid and MaterialLibRelations, so the copy
						// carries no app or material-library link from the old row. Within the
						// same account every value is copied as read.
						if (accountId != oldAccountId)
                        {
                            oldPic1img = BTag.ConvertImagePath(accountId, oldAccountId, oldPic1img);
oldPic2img = BTag.ConvertImagePath(accountId, oldAccountId, oldPic2img);
oldPic3img = BTag.ConvertImagePath(accountId, oldAccountId, oldPic3img);
oldPic4img = BTag.ConvertImagePath(accountId, oldAccountId, oldPic4img);
oldPic5img = BTag.ConvertImagePath(accountId, oldAccountId, oldPic5img);
oldPic6img = BTag.ConvertImagePath(accountId, oldAccountId, oldPic6img);
// The app icon path depends on the channel id: with a positive Channelid only GetApppicLocalPath
// is used. Otherwise ConvertImagePath is tried first, and if it returns null, GetApppicLocalPath
// is applied to the original path.
if (oldChannelid > 0)
                            {
                                oldApppic = BTag.GetApppicLocalPath(oldApppic);
                            }
                            else
                            {
                                // apppicArg keeps the unconverted path because oldApppic is
                                // overwritten by the conversion attempt.
                                var apppicArg = oldApppic;
                                oldApppic = BTag.ConvertImagePath(accountId, oldAccountId, oldApppic);
                                if (oldApppic == null)
                                {
                                    oldApppic = BTag.GetApppicLocalPath(apppicArg);
                                }
                            }

							oldAppid = 0;
oldChannelid = 0;
oldMaterialLibRelations = null;
                        }

                        // Column values handed to validation: the pictures and app ids use the
                        // converted locals, and everything else is copied straight from the source
                        // row.
                        var convertDictionary = new Dictionary<SqlColumn, object>();
						convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic1img, oldPic1img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic2img, oldPic2img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic3img, oldPic3img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic4img, oldPic4img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic5img, oldPic5img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic6img, oldPic6img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Showurl, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Showurl]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appname, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appname]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Packagename, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Packagename]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apppic, oldApppic);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdetailurl, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdetailurl]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission]);

convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appid, oldAppid);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Channelid, oldChannelid);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations, oldMaterialLibRelations);

                        // Whether the target plan has a PlanEditor row with Type 4 decides where
                        // the app fields come from. The check uses only planId, so it gives the
                        // same answer for every source row.
                        Command confirmDict = Prilarix.Data.V3.HuiChuan.PlanEditor.Select(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId);
                        confirmDict.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == planId & Prilarix.Data.V3.HuiChuan.PlanEditor.Type == 4;
                        if (confirmDict.ExecuteCount(dbIndex) == 1)
                        {
                            Command oldGroup = Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Select();
                            oldGroup.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PlanId == planId;
                            // First() throws when the plan has no PlanEditorObjective row, which
                            // ends the whole sync through the outer catch before any insert has
                            // run.
                            DataReaderItem dqr = oldGroup.ExecuteDataReader(dbIndex).Read().First();

// In this branch the dictionary is rebuilt. Text fields and the converted pictures still come from
// the source row, while app id, channel id, name, logo, download url, version, developer, privacy
// and permission come from the plan's objective row. Packagename, Appdetailurl and the converted
// Apppic are not in this dictionary.
convertDictionary =new Dictionary<SqlColumn, object>();
                            convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Showurl, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Showurl]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc, model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic1img, oldPic1img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic2img, oldPic2img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic3img, oldPic3img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic4img, oldPic4img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic5img, oldPic5img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic6img, oldPic6img);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appid, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Channelid, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageKey]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appname, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppName]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apppic, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppLogo]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.VersionName]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Developer]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Privacy]);
convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission, dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Permission]);

oldMaterialLibRelations = null;
                            // PackageKey is parsed as a long with 0L as the default. Only a
                            // positive key yields a single MaterialLibRelationVo serialised to
                            // JSON; otherwise the relations stay null. For example, a PackageKey
                            // of "123" gives one relation with LibId 123, LibType 2 and
                            // IndexInMaterial 1.
                            var appkey = MyConvert.ToLong((string)dqr[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageKey], 0L);
                            if (appkey > 0)
                            {
                                var appkeyItem = new MaterialLibRelationVo()
                                {
                                    LibType = 2,
                                    IndexInMaterial = 1,
                                    LibId = appkey,
                                };
                                oldMaterialLibRelations = MyJson.SerializeObject(new MaterialLibRelationVo[] { appkeyItem }, "");
                            }
                            convertDictionary.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations, oldMaterialLibRelations);
                        }

                        // The converted dictionary is validated. The editor row itself is
                        // built from the source row, the new idea id, this status and the
                        // converted values.
                        var newLocalStatus = SEMSeniorAndroidDetailValid.ValidColumns(convertDictionary, accountId);
                        // A new idea id is allocated for every source row before the EditorTag
                        // branch, so both kinds of source row get a copy in the target plan.
                        var newIdeaId = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Idea);
                        // EditorTag 1 puts the source idea on the delete list. Any other value
                        // keeps the source row and queues a Delete tag built from its own owner,
                        // plan, local status and repeat tag.
                        if ((int)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag] == 1)
                            deleteIdList.Add((long)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);
                        else
                        {
                            idList.Add((long)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);
                            deleteTagParameters.Add(BTag.GetParameter((long)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId], oldOwnerId, oldPlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorAndroidDetail, (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus], (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.RepeatTag]));
                        }

                        sEMSeniorAndroidDetailEditorParameters.Add(SemAndroidDetailQueries.BuildDetailParameters(model, newIdeaId, newLocalStatus, convertDictionary));
// The idea-list row for the copy uses the new id, the target owner and plan, and the title read
// from the source row.
ideaListParameters.Add(BSEMIdeaList.GetParameter(newIdeaId, ownerId, planId, title, "", 10131));
                        tagParameters.Add(BTag.GetParameter(newIdeaId, ownerId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroidDetail, newLocalStatus, (string)model[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.RepeatTag]));
                    }
                }

                // Target inserts run in the order editor rows, idea-list rows, tags, each as one
                // batch built from all rows; an exception in a later batch leaves the earlier ones
                // written.
                Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Insert(sEMSeniorAndroidDetailEditorParameters.ToArray()).ExecuteNonQuery(dbIndex);
                Prilarix.Data.V3.HuiChuan.IdeaList.Insert(ideaListParameters.ToArray()).ExecuteNonQuery(dbIndex);
                Prilarix.Data.V3.HuiChuan.Tag.Insert(tagParameters.ToArray()).ExecuteNonQuery(dbIndex);

                // Source-side changes run only after all three target inserts have returned, so a
                // failed insert leaves the source rows as they were.
                if (idList.Count > 0)
                {
                    SemAndroidDetailQueries.UpdateEditorTagByIds(oldDbIndex, idList);
                    Prilarix.Data.V3.HuiChuan.Tag.Insert(deleteTagParameters.ToArray()).ExecuteNonQuery(oldDbIndex);
                }
                // The delete path removes the editor rows, then their tags, then the idea-list
                // rows from the old database.
                if (deleteIdList.Count > 0)
                {
                    SemAndroidDetailQueries.DeleteByIds(oldDbIndex, deleteIdList);
                    BTag.DeleteTag(oldDbIndex, deleteIdList, ELocalMateriayType.SEMSeniorAndroidDetail);
                    BIdeaList.Delete(oldDbIndex, deleteIdList);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddMaterial", ex);
            }
        }

		/// <summary>
		/// Returns true only when the row's EditorTag is exactly 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static bool IsEditorTagEmpty(DBIndex dbIndex, DataReaderItem reader)
        {
            if ((int)reader[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                return true;
            return false;
        }
        
		/// <summary>
		/// Updates the per-column error list for validColumn and returns it as JSON. An alarm
		/// replaces any entry for that column with one carrying alarm.ErrorCode; no alarm removes
		/// the entry. The passed list is changed in place. When it is null and there is an alarm, a
		/// new list is used, which only the returned string reflects. A null or empty result gives
		/// "" rather than "[]". For example, a list holding only a Title entry, with validColumn
		/// Title and no alarm, ends up empty and returns "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static string BuildLocalStatus(ValidResult alarm, List<LocalStatusModel> localStatusList, string validColumn)
        {
            if (alarm != null)
            {
                if (localStatusList == null)
                    localStatusList = new List<LocalStatusModel>();
                else
                    localStatusList.RemoveAll(p => p.ColumnName == validColumn);
                localStatusList.Add(new LocalStatusModel() { ColumnName = validColumn, ErrorCode = alarm.ErrorCode });
            }
            else
                localStatusList?.RemoveAll(p => p.ColumnName == validColumn);
            return localStatusList == null || localStatusList.Count == 0 ? "" : MyJson.SerializeObject(localStatusList, "");
        }

		/// <summary>
		/// Builds a select over idea-list rows joined to their editor rows, returning validColumn
		/// with group, idea and plan ids, local status and EditorTag. With a null or empty idList
		/// no filter is set, so the command covers every joined row rather than none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static Command BuildIdeaStatusQuery(Column validColumn, List<long> idList)
        {
            var selectCommand = Prilarix.Data.V3.HuiChuan.IdeaList.Select(
                validColumn,
                Prilarix.Data.V3.HuiChuan.IdeaList.GroupId,
                Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId,
                Prilarix.Data.V3.HuiChuan.IdeaList.PlanId,
                Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus,
                Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag
            );
            selectCommand.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor,
                    new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId));
            if (idList != null && idList.Count > 0)
                selectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId == idList.ToArray();
            return selectCommand;
        }
		
		/// <summary>
		/// Builds an update parameter set for one column, starting with the column and value from
		/// BTag.GetParameter. Appid and Channelid are reset to 0 whenever the column is Targeturl.
		/// EditorTag is set to 2 only when the current tag is 0. mtrl is written to
		/// ImageLibRelations when given, and LocalStatus is always added, even when null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static Parameters BuildColumnParameters(Column column, object value, int editorTag, string localStatus = null, string mtrl = null)
        {
            var parameterArray = new ParameterArray();
            BTag.GetParameter(column, value, ref parameterArray, false);

            if (column.Name == nameof(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl))
            {
                parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appid, 0);
                parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Channelid, 0);
            }
			
            if (editorTag == 0)
                parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag, 2);
			
			if (mtrl != null)
                parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.ImageLibRelations, mtrl);
			
			parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus, localStatus);

            return parameterArray;
        }

		/// <summary>
		/// Appends the status fields to an existing parameter set. It differs from
		/// BuildColumnParameters in two ways: mtrl goes to MaterialLibRelations instead of
		/// ImageLibRelations, and LocalStatus is added only when not null, so a null status adds no
		/// LocalStatus parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static Parameters AppendStatusParameters(ParameterArray parameterArray, int editorTag, string localStatus = null, string mtrl = null)
        {
			if (editorTag == 0)
                parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag, 2);
				
			if (mtrl != null)
                parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations, mtrl);
			
			if (localStatus != null)
                parameterArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus, localStatus);

            return parameterArray;
        }

		/// <summary>
		/// Builds a select of the editor's IdeaId, EditorTag, LocalStatus, RepeatTag and Targeturl
		/// plus the idea list's Title, GroupId and PlanId, joined on IdeaId. As in
		/// BuildIdeaStatusQuery, a null or empty list leaves the command unfiltered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static Command BuildEditorSelectQuery(List<long> ideaIdList)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId);
            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag);
            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus);
            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.RepeatTag);
            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl);
            columns.Add(Prilarix.Data.V3.HuiChuan.IdeaList.Title);
            columns.Add(Prilarix.Data.V3.HuiChuan.IdeaList.GroupId);
            columns.Add(Prilarix.Data.V3.HuiChuan.IdeaList.PlanId);
			
            var selectCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Select(columns.ToArray());
            selectCommand.InnerJoin(Prilarix.Data.V3.HuiChuan.IdeaList,
                new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId));
            if (ideaIdList != null && ideaIdList.Count > 0)
                selectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == ideaIdList.ToArray();
            return selectCommand;
        }
    }
}
