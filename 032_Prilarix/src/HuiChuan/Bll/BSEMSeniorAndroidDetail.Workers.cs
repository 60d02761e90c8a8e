using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using MaterialLibRelationVo = QuaveNor.Feed.Lanmenia.Model.MaterialLibRelationVo;
using SemAndroidDetailSync;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The batch workers that BSEMSeniorAndroidDetail.WordEdits starts and no piece holds (written from its
    /// callers): the app-change half of AndroidRelationUpdater (its state half is in .EditWorkers; the body is
    /// the one .FileEdits's EditByFile runs per batch), and the common, delete and replace word-edit
    /// workers, in the form of InsertWordEditWorker.SyncWords (.PasteWorkers) with the matching Apply*Edit of .WordEdits.
    /// </summary>
    public partial class BSEMSeniorAndroidDetail
    {
        private sealed partial class AndroidRelationUpdater
        {
            /// <summary>
            /// Writes the chosen app (or, for a plan of type 4, the plan's own app objective) into
            /// every selected creative, drops the app errors from its local status and tags it.
            /// Creatives that already point at the chosen app package only advance progress.
            /// </summary>
            internal void UpdateAppRelations(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var commandDataReader = BuildIdeaStatusQuery(SEMSeniorAndroidDetailEditor.MaterialLibRelations, ids).ExecuteDataReader(_Index);
                var command = SEMSeniorAndroidDetailEditor.Update();
                foreach (var row in commandDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var materialInString = (string)row[SEMSeniorAndroidDetailEditor.MaterialLibRelations];
                    if (materialInString != null && AppInfo != null)
                    {
                        long packageKey = 0L;
                        var libModel = System.Array.Find(MyJson.Deserialize<MaterialLibRelationVo[]>(materialInString), o => o.IndexInMaterial == 1);
                        if (libModel != null)
                        {
                            packageKey = libModel.LibId;
                        }
                        if (AppInfo.packageKey == packageKey)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, DefaultName);
                            continue;
                        }
                    }

                    var planCommand = PlanEditor.Select(PlanEditor.PlanId, PlanEditor.Type,
                        PlanEditorObjective.AppKey,
                        PlanEditorObjective.PackageKey,
                        PlanEditorObjective.AppName,
                        PlanEditorObjective.AppLogo,
                        PlanEditorObjective.DownloadUrl,
                        PlanEditorObjective.VersionName,
                        PlanEditorObjective.Developer,
                        PlanEditorObjective.Privacy,
                        PlanEditorObjective.Permission);
                    planCommand.WhereBuilder = PlanEditor.PlanId == (string)row[IdeaList.PlanId];
                    var planData = planCommand.ExecuteDataReader(_Index)?.Read()?.First();
                    if (!planData.HasValue)
                        continue;

                    var parameter = new ParameterArray();
                    MaterialLibRelationVo material;
                    if ((int)planData.Value[PlanEditor.Type] == 4)
                    {
                        if (string.IsNullOrEmpty((string)planData.Value[PlanEditorObjective.AppName]))
                            continue;
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appid, MyConvert.ToString(planData.Value[PlanEditorObjective.AppKey]));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Channelid, MyConvert.ToLong((string)planData.Value[PlanEditorObjective.PackageKey], 0));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appname, MyConvert.ToString(planData.Value[PlanEditorObjective.AppName]));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Apppic, MyConvert.ToString(planData.Value[PlanEditorObjective.AppLogo]));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appdownloadurl, MyConvert.ToString(planData.Value[PlanEditorObjective.DownloadUrl]));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appversionname, MyConvert.ToString(planData.Value[PlanEditorObjective.VersionName]));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appdeveloper, MyConvert.ToString(planData.Value[PlanEditorObjective.Developer]));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appprivacy, MyConvert.ToString(planData.Value[PlanEditorObjective.Privacy]));
                        parameter.Add(SEMSeniorAndroidDetailEditor.Apppermission, MyConvert.ToString(planData.Value[PlanEditorObjective.Permission]));
                        material = new MaterialLibRelationVo { LibType = 2, IndexInMaterial = 1, LibId = MyConvert.ToLong((string)planData.Value[PlanEditorObjective.PackageKey], 0) };
                    }
                    else
                    {
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appid, AppInfo.appKey);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Channelid, AppInfo.packageKey);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appname, AppInfo.appName);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Apppic, AppInfo.appLogo);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appdownloadurl, AppInfo.downloadUrl);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appversionname, AppInfo.versionName);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appdeveloper, AppInfo.developer);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Appprivacy, AppInfo.privacy);
                        parameter.Add(SEMSeniorAndroidDetailEditor.Apppermission, AppInfo.permission);
                        material = new MaterialLibRelationVo { LibType = 2, IndexInMaterial = 1, LibId = AppInfo.packageKey };
                    }
                    var wStatus = SEMSeniorAndroidDetailValid.RemoveAppError(MyJson.Deserialize<List<LocalStatusModel>>((string)row[SEMSeniorAndroidDetailEditor.LocalStatus]));
                    var aRelationLibText = MyJson.SerializeObject(new MaterialLibRelationVo[] { material }, "");
                    command.Parameters = new Parameters[] { AppendStatusParameters(parameter, (int)row[SEMSeniorAndroidDetailEditor.EditorTag], wStatus, aRelationLibText) };
                    command.WhereBuilder = (SEMSeniorAndroidDetailEditor.IdeaId == (string)row[IdeaList.IdeaId]);
                    if (command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    if (IsEditorTagEmpty(_Index, row))
                    {
                        BTag.InsertTag(_Index, (long)row[IdeaList.IdeaId], (long)row[IdeaList.PlanId], (long)row[IdeaList.GroupId], ETagType.Update, ELocalMateriayType.SEMSeniorAndroidDetail, wStatus);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)row[IdeaList.IdeaId], ELocalMateriayType.SEMSeniorAndroidDetail, (int)row[SEMSeniorAndroidDetailEditor.EditorTag], wStatus, (long)row[SEMSeniorAndroidDetailEditor.RepeatTag]);
                    }
                }
            }
        }

        /// <summary>
        /// Reads one batch of creatives and, for each row the edit changes, either writes a backup
        /// copy (NeedBackup) or updates the row in place and tags it; plan ids of changed rows are
        /// collected. The three word-edit workers below differ only in the edit they apply.
        /// </summary>
        private delegate bool RowEdit(string aLocalStatus, DataReaderItem aRow, ref ParameterArray aParameters);

        private static void RunWordEdit(Progress aProgress, long aAccountId, DBIndex aIndex, ConcurrentBag<long> aParentIds, bool aNeedBackup, List<long> list, RowEdit aEdit)
        {
            if (aProgress != null && aProgress.IsCancel == true) return;
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(IdeaColumns);
            _Columns.AddRange(SelectColumnsExtra);
            DataReader _Reader = SemAndroidDetailQueries.SelectDetails(aIndex, _Columns.ToArray(), SEMSeniorAndroidDetailEditor.IdeaId == list.ToArray());
            List<Command> _Commands = new List<Command>();
            foreach (DataReaderItem one in _Reader.Read())
            {
                if (aProgress != null && aProgress.IsCancel == true) return;
                ParameterArray _Parameters = new ParameterArray();
                string ls = (string)one[SEMSeniorAndroidDetailEditor.LocalStatus];
                if (!aEdit(ls, one, ref _Parameters))
                    continue;
                aParentIds.Add((long)one[IdeaList.PlanId]);
                string tt = GetColumnParameterValue((string)one[SEMSeniorAndroidDetailEditor.Title], _Parameters, IdeaList.Title);
                string mt = CheckNullKey(ls, _Parameters);
                if (aNeedBackup)
                {
                    BuildAddParaCommands(aAccountId, _Commands, _Parameters, one, tt, "", mt);
                }
                else
                {
                    ETagType tag = (ETagType)(int)one[SEMSeniorAndroidDetailEditor.EditorTag];
                    if ((int)one[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                    {
                        _Parameters.Add(SEMSeniorAndroidDetailEditor.EditorTag, 2);
                        tag = ETagType.Update;
                    }
                    string by = (string)one[SEMSeniorAndroidDetailEditor.Title];
                    BCommandHelper.IdeaWordEdit(_Commands, (long)one[SEMSeniorAndroidDetailEditor.IdeaId], one, _Parameters, tag, mt, SemAndroidDetailQueries.CreateUpdateByIdeaCommand, SemAndroidDetailQueries.CreateTagInsertFromReader, by);
                }
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(aIndex, _Commands, aProgress, DefaultName, _Commands.Count / 3);
                    _Commands.Clear();
                }
            }
            BCommandHelper.ExCommand(aIndex, _Commands, aProgress, DefaultName, _Commands.Count / 3);
        }

        private sealed class CommonWordEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public WordCommonEditModel wordCommonEditModel;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyCommonWordEdits(List<long> list)
            {
                RunWordEdit(aProgress, AccountId, _Index, _ParentIds, wordCommonEditModel.NeedBackup, list,
                    (string ls, DataReaderItem row, ref ParameterArray p) => ApplyCommonEdit(AccountId, ls, row, wordCommonEditModel, ref p));
            }
        }

        private sealed class DeleteWordEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public WordDeleteEditModel wordDeleteEditModel;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyDeleteWordEdits(List<long> list)
            {
                RunWordEdit(aProgress, AccountId, _Index, _ParentIds, wordDeleteEditModel.NeedBackup, list,
                    (string ls, DataReaderItem row, ref ParameterArray p) => ApplyDeleteEdit(ls, row, wordDeleteEditModel, ref p));
            }
        }

        private sealed class ReplaceWordEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyReplaceWordEdits(List<long> list)
            {
                RunWordEdit(aProgress, AccountId, _Index, _ParentIds, wordReplaceEditModel.NeedBackup, list,
                    (string ls, DataReaderItem row, ref ParameterArray p) => ApplyReplaceEdit(AccountId, ls, row, wordReplaceEditModel, _Regex, ref p));
            }
        }
    }
}
