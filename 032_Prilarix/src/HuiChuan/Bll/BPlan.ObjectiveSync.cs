/*
 * Turns one plan row into an updated objective for the column being batch-edited, then queues the
 * plan, objective and tag writes for that plan. SyncObjective loads the stored objective fields
 * from the row. When aValue is set, it branches on the lower-cased name of aColumn, compared with
 * looked-up strings, to change the conversion settings, the bound app, the scheme URL or the
 * grouped target URLs. App changes also write straight to the creative editor tables of the plan's
 * ideas and re-check each affected Android creative. The result is validated, merged into the
 * stored local status and added to _UpdateCommands, which is flushed through BCommandHelper once
 * it reaches 10000 commands.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        private sealed partial class BatchUpdateContext
        {
            /// <summary>
            /// Every return path in this method returns true, including the early exits, so the
            /// result never tells a caller whether commands were queued. Early exits that leave the
            /// plan as it is increment _SuccessCount. Exits after a JSON value fails to deserialize
            /// return without counting. The method reads aValue, aColumn, AccountId, _Index and
            /// aProgress from the context, and it adds to _UpdateCommands, planids and
            /// _progresscount, so these must be set up before the batch runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SyncObjective(DataReaderItem item)
            {
                // The plan editor update is created first, but its parameters and filter are set
                // only at the end, after the objective has been changed and validated.
                Command command = HuiChuan.PlanEditor.Update();
                // The objective starts as a copy of what is stored for the plan, so any field the
                // edited column does not touch is written back with its loaded value.
                Objective[] objective = new Objective[1]
                {
                    new Objective
                    {
                        // Each property is read from the matching PlanEditorObjective column of
                        // the row. AppUpdateTime fills UpdateTime, and GroupTargetUrl is stored as
                        // JSON and deserialized into a UrlType array.
                        AdConvertId = (long?) item[HuiChuan.PlanEditorObjective.AdConvertId],
                        AppKey = (long?) item[HuiChuan.PlanEditorObjective.AppKey],
                        AppLogo = (string) item[HuiChuan.PlanEditorObjective.AppLogo],
                        AppName = (string) item[HuiChuan.PlanEditorObjective.AppName],
                        ConvertType = (int?) item[HuiChuan.PlanEditorObjective.ConvertType],
                        DeepConvertType = (int?) item[HuiChuan.PlanEditorObjective.DeepConvertType],
                        Developer = (string) item[HuiChuan.PlanEditorObjective.Developer],
                        DownloadUrl = (string) item[HuiChuan.PlanEditorObjective.DownloadUrl],
                        GoodsId = (long?) item[HuiChuan.PlanEditorObjective.GoodsId],
                        GoodsUrl = (string) item[HuiChuan.PlanEditorObjective.GoodsUrl],
                        PackageKey = (long?) item[HuiChuan.PlanEditorObjective.PackageKey],
                        PackageName = (string) item[HuiChuan.PlanEditorObjective.PackageName],
                        Permission = (string) item[HuiChuan.PlanEditorObjective.Permission],
                        Privacy = (string) item[HuiChuan.PlanEditorObjective.Privacy],
                        SchemeUrl = (string) item[HuiChuan.PlanEditorObjective.SchemeUrl],
                        SeriesId = (long?) item[HuiChuan.PlanEditorObjective.SeriesId],
                        SiteId = (long?) item[HuiChuan.PlanEditorObjective.SiteId],
                        ShopId = (long?) item[HuiChuan.PlanEditorObjective.ShopId],
                        TargetUrl = (string) item[HuiChuan.PlanEditorObjective.TargetUrl],
                        TrackingparamsH1 = (string) item[HuiChuan.PlanEditorObjective.TrackingparamsH1],
                        VersionName = (string) item[HuiChuan.PlanEditorObjective.VersionName],
                        UpdateTime = (string) item[HuiChuan.PlanEditorObjective.AppUpdateTime],
                        GroupTargetUrl = MyJson.Deserialize<UrlType[]>((string) item[HuiChuan.PlanEditorObjective.GroupTargetUrl])
                    }
                };
                if (objective == null)
                    return true;
                // Without a new value no column branch runs, and the loaded objective is still
                // validated and written back below.
                if (objective != null && aValue != null)
                {
                    // The lower-cased name is compared with ordinal ==, so a looked-up name
                    // matches only if it is lower-case as well.
                    string columnName = aColumn.Name.ToLower();
                    // In the conversion branch, aValue is passed through JSON into a KeyValueItem.
                    // Key supplies the conversion id and Tag carries a serialized AdConvertInfo.
                    if (columnName == StringResources.StringLookup.GetMessage(5896))
                    {
                        KeyValueItem keyValue = MyJson.Deserialize<KeyValueItem>(MyJson.SerializeObject(aValue, ""));
                        // A value that does not form a KeyValueItem counts as a success and queues
                        // nothing for this plan.
                        if (keyValue == null)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                        // A missing Tag clears the conversion id and type. DeepConvertType keeps
                        // its loaded value.
                        if (keyValue.Tag == null)
                        {
                            objective[0].AdConvertId = new long?();
                            objective[0].ConvertType = new int?();
                        }
                        else
                        {
                            // Tag is turned into a string and parsed again as JSON. If that parse
                            // yields null, the method returns without counting a success.
                            AdConvertInfo adConvertInfo = MyJson.Deserialize<AdConvertInfo>(keyValue.Tag.ToString());
                            if (adConvertInfo == null)
                                return true;
                            ETrackMode? trackMode = adConvertInfo.TrackMode;
                            // Link and LinkList modes store 0 as the conversion id instead of the
                            // key. For example, Key "4521" gives 0 under Link and 4521 under any
                            // other mode, and a key that is not a number gives 0 through the
                            // ToLong default.
                            if (trackMode == ETrackMode.Link || trackMode == ETrackMode.LinkList)
                            {
                                objective[0].AdConvertId = new long?(0L);
                                objective[0].ConvertType = adConvertInfo.ConvertType;
                                objective[0].DeepConvertType = adConvertInfo.DeepConvertType;
                            }
                            else
                            {
                                objective[0].AdConvertId = new long?(MyConvert.ToLong(keyValue.Key, 0L));
                                objective[0].ConvertType = adConvertInfo.ConvertType;
                                objective[0].DeepConvertType = adConvertInfo.DeepConvertType;
                            }
                        }
                    }
                    else if (columnName == StringResources.StringLookup.GetMessage(185964))
                    {
                        // In the app branch, aValue maps account ids to ModuleAppItem, and only
                        // the entry for this context's AccountId is used.
                        Dictionary<long, ModuleAppItem> moduleAppItemDic = MyJson.Deserialize<Dictionary<long, ModuleAppItem>>(MyJson.SerializeObject(aValue, ""));
                        if (moduleAppItemDic == null)
                            return true;
                        // When the value holds no app for this account, the plan counts as a
                        // success and nothing is written.
                        if (!moduleAppItemDic.ContainsKey(AccountId))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                        // The plan's Type column is parsed as an int, with 0 as the default. Only
                        // App and AndroidAppDownload change anything here. Any other type leaves
                        // the objective as loaded, but it is still validated and queued below.
                        switch ((EObjectiveType)MyConvert.ToInt((string)item[HuiChuan.PlanEditor.Type], 0))
                        {
                            case EObjectiveType.App:
                            {
                                // For App, the app's schemeUrl becomes the objective's TargetUrl.
                                // SchemeUrl itself is not changed in this case.
                                objective[0].TargetUrl = moduleAppItemDic[AccountId]?.schemeUrl;
                                objective[0].AppKey = moduleAppItemDic[AccountId]?.appKey;
                                objective[0].AppName = moduleAppItemDic[AccountId]?.appName;
                                objective[0].DownloadUrl = moduleAppItemDic[AccountId]?.downloadUrl;
                                // This subquery selects the ids of the ideas under this plan. It
                                // filters the updates of both iOS editor tables below.
                                Command command1 = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);
                                command1.WhereBuilder = (WhereBuilder)(HuiChuan.IdeaList.PlanId == (string)item[HuiChuan.PlanEditor.PlanId]);
                                SEMSeniorIosAppEditor semseniorIosAppEditor = HuiChuan.SEMSeniorIosAppEditor;
                                Parameter[] parameterArray1 = new Parameter[3];
                                // Three values go to each iOS table: the logo, the download URL,
                                // and a one-item material relation JSON with LibId taken from
                                // appKey, LibType 3 and IndexInMaterial 1.
                                parameterArray1[0] = HuiChuan.SEMSeniorIosAppEditor.Apppic == moduleAppItemDic[AccountId]?.appLogo;
                                parameterArray1[1] = HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl == moduleAppItemDic[AccountId]?.downloadUrl;
                                MaterialLibRelationVo[] materialLibRelationVoArray1 = new MaterialLibRelationVo[1]
                                {
                                    new MaterialLibRelationVo { LibId = MyConvert.ToLong( moduleAppItemDic[AccountId].appKey, 0L), LibType = 3, IndexInMaterial = 1 }
                                };
                                parameterArray1[2] = HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations == MyJson.SerializeObject(materialLibRelationVoArray1, "");
                                WhereBuilder whereBuilder1 = (WhereBuilder)(HuiChuan.SEMSeniorIosAppEditor.IdeaId.In(command1));
                                // This update runs at once on _Index instead of being added to
                                // _UpdateCommands. These rows therefore change before, and
                                // independently of, the later flush of the plan commands.
                                semseniorIosAppEditor.Update((Parameters)parameterArray1, whereBuilder1).ExecuteNonQuery(_Index);
                                // The detail table gets the same three values and the same idea
                                // filter, and it is also executed at once.
                                SEMSeniorIosDetailEditor semseniorIosDetailEditor = HuiChuan.SEMSeniorIosDetailEditor;
                                Parameter[] parameterArray2 = new Parameter[3];
                                parameterArray2[0] = HuiChuan.SEMSeniorIosDetailEditor.Apppic == moduleAppItemDic[AccountId]?.appLogo;
                                parameterArray2[1] = HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl == moduleAppItemDic[AccountId]?.downloadUrl;
                                MaterialLibRelationVo[] materialLibRelationVoArray2 = new MaterialLibRelationVo[1]
                                {
                                    new MaterialLibRelationVo { LibId = MyConvert.ToLong( moduleAppItemDic[AccountId].appKey, 0L), LibType = 3, IndexInMaterial = 1 }
                                };
                                parameterArray2[2] = HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations == MyJson.SerializeObject(materialLibRelationVoArray2, "");
                                WhereBuilder whereBuilder2 = (WhereBuilder)(HuiChuan.SEMSeniorIosDetailEditor.IdeaId.In(command1));
                                semseniorIosDetailEditor.Update((Parameters)parameterArray2, whereBuilder2).ExecuteNonQuery(_Index);
                                break;
                            }
                            // For AndroidAppDownload, eleven app fields are copied into the
                            // objective, including the package, permission, privacy and version
                            // details.
                            case EObjectiveType.AndroidAppDownload:
                            {
                                objective[0].AppKey = moduleAppItemDic[AccountId]?.appKey;
                                objective[0].AppName = moduleAppItemDic[AccountId]?.appName;
                                objective[0].DownloadUrl = moduleAppItemDic[AccountId]?.downloadUrl;
                                objective[0].Developer = moduleAppItemDic[AccountId]?.developer;
                                objective[0].PackageKey = moduleAppItemDic[AccountId]?.packageKey;
                                objective[0].PackageName = moduleAppItemDic[AccountId]?.packageName;
                                objective[0].Permission = moduleAppItemDic[AccountId]?.permission;
                                objective[0].Privacy = moduleAppItemDic[AccountId]?.privacy;
                                objective[0].UpdateTime = moduleAppItemDic[AccountId]?.updateTime;
                                objective[0].VersionName = moduleAppItemDic[AccountId]?.versionName;
                                objective[0].AppLogo = moduleAppItemDic[AccountId]?.appLogo;
                                // str stays null unless packageKey converts to a number above 0.
                                // In that case it becomes a one-item JSON array with LibId from
                                // packageKey, LibType 2 and IndexInMaterial 1. For example, a
                                // packageKey of "0" or no packageKey writes null to
                                // MaterialLibRelations.
                                string str = null;
                                if (MyConvert.ToLong(moduleAppItemDic[AccountId]?.packageKey, 0L) > 0L)
                                {
                                    MaterialLibRelationVo materialLibRelationVo = new MaterialLibRelationVo()
                                    {
                                        LibId = MyConvert.ToLong(moduleAppItemDic[AccountId].packageKey, 0L),
                                        LibType = 2,
                                        IndexInMaterial = 1
                                    };
                                    str = MyJson.SerializeObject(new MaterialLibRelationVo[1] { materialLibRelationVo }, "");
                                }
                                // command2 selects the plan's idea ids. It is used as the IN
                                // filter for both Android editor tables.
                                Command command2 = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);
                                command2.WhereBuilder = (WhereBuilder)(HuiChuan.IdeaList.PlanId == (string)item[HuiChuan.PlanEditor.PlanId]);
                                // command3 joins the plan's ideas to the Android editor table to
                                // read each idea's current LocalStatus. Its reader is opened
                                // before the bulk update below and enumerated after it.
                                Command command3 = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId, (SqlColumn)HuiChuan.SEMSeniorAndroidEditor.LocalStatus);
                                command3.InnerJoin(HuiChuan.SEMSeniorAndroidEditor, new ColumnPair[1]
                                {
                                    new ColumnPair(HuiChuan.IdeaList.IdeaId,  HuiChuan.SEMSeniorAndroidEditor.IdeaId)
                                });
                                command3.WhereBuilder = (WhereBuilder)(HuiChuan.IdeaList.PlanId == (string)item[HuiChuan.PlanEditor.PlanId]);
                                DataReader dataReader = command3.ExecuteDataReader(_Index);
                                SEMSeniorAndroidEditor semseniorAndroidEditor = HuiChuan.SEMSeniorAndroidEditor;
                                // Ten columns are set on every Android creative of the plan. Appid
                                // and Channelid take appKey and packageKey, and
                                // MaterialLibRelations takes str.
                                Parameter[] parameterArray3 = new Parameter[10];
                                parameterArray3[0] = HuiChuan.SEMSeniorAndroidEditor.Appid == (Value)moduleAppItemDic[AccountId]?.appKey;
                                parameterArray3[1] = HuiChuan.SEMSeniorAndroidEditor.Channelid == (Value)moduleAppItemDic[AccountId]?.packageKey;
                                parameterArray3[2] = HuiChuan.SEMSeniorAndroidEditor.Appname == moduleAppItemDic[AccountId]?.appName;
                                parameterArray3[3] = HuiChuan.SEMSeniorAndroidEditor.Apppic == moduleAppItemDic[AccountId]?.appLogo;
                                parameterArray3[4] = HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl == moduleAppItemDic[AccountId]?.downloadUrl;
                                parameterArray3[5] = HuiChuan.SEMSeniorAndroidEditor.Appversionname == moduleAppItemDic[AccountId]?.versionName;
                                parameterArray3[6] = HuiChuan.SEMSeniorAndroidEditor.Appdeveloper == moduleAppItemDic[AccountId]?.developer;
                                parameterArray3[7] = HuiChuan.SEMSeniorAndroidEditor.Appprivacy == moduleAppItemDic[AccountId]?.privacy;
                                parameterArray3[8] = HuiChuan.SEMSeniorAndroidEditor.Apppermission == moduleAppItemDic[AccountId]?.permission;
                                parameterArray3[9] = HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations == str;
                                WhereBuilder whereBuilder = (WhereBuilder)(HuiChuan.SEMSeniorAndroidEditor.IdeaId.In(command2));
                                // This bulk update is executed right away on _Index, like the iOS
                                // updates.
                                semseniorAndroidEditor.Update((Parameters)parameterArray3, whereBuilder).ExecuteNonQuery(_Index);
                                List<Command> commandList = new List<Command>();
                                // For each joined idea, the new app values are collected by
                                // column. SEMSeniorAndroidValid.ValidColumns checks them, and
                                // AppError combines that result with the idea's stored LocalStatus
                                // to give the new status.
                                foreach (DataReaderItem row in dataReader.Read())
                                {
                                    Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Appid, moduleAppItemDic[AccountId]?.appKey);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Channelid, moduleAppItemDic[AccountId]?.packageKey);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Appname, moduleAppItemDic[AccountId]?.appName);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Apppic, moduleAppItemDic[AccountId]?.appLogo);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl, moduleAppItemDic[AccountId]?.downloadUrl);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Appversionname, moduleAppItemDic[AccountId]?.versionName);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Appdeveloper, moduleAppItemDic[AccountId]?.developer);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Appprivacy, moduleAppItemDic[AccountId]?.privacy);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidEditor.Apppermission, moduleAppItemDic[AccountId]?.permission);
                                    DataReaderValue dataReaderValue = row[HuiChuan.SEMSeniorAndroidEditor.LocalStatus];
                                    string validColumns = SEMSeniorAndroidValid.ValidColumns(dictionary, 0L);
                                    string str1 = SEMSeniorAndroidValid.AppError((string)dataReaderValue, validColumns);
                                    Command command4 = HuiChuan.SEMSeniorAndroidEditor.Update(new Parameter[1]
                                    {
                                        HuiChuan.SEMSeniorAndroidEditor.LocalStatus == str1
                                    });
                                    // Each status update is limited to the one idea of its row, so
                                    // ideas can end up with different statuses.
                                    command4.WhereBuilder = (WhereBuilder)(HuiChuan.SEMSeniorAndroidEditor.IdeaId == (string)row[HuiChuan.IdeaList.IdeaId]);
                                    commandList.Add(command4);
                                }
                                // All status updates for the Android table run in one call. If the
                                // plan has no joined ideas, an empty array is passed.
                                Operation.ExecuteNonQuery(_Index, commandList.ToArray());
                                // The detail table goes through the same read, bulk update and
                                // per-idea status steps. Its checks use
                                // SEMSeniorAndroidDetailValid, and it reuses command2 as the idea
                                // filter.
                                Command command5 = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId, (SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus);
                                command5.InnerJoin(HuiChuan.SEMSeniorAndroidDetailEditor, new ColumnPair[1]
                                {
                                    new ColumnPair(HuiChuan.IdeaList.IdeaId,  HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId)
                                });
                                command5.WhereBuilder = (WhereBuilder)(HuiChuan.IdeaList.PlanId == (string)item[HuiChuan.PlanEditor.PlanId]);
                                // As with the main table, this reader is opened before the detail
                                // bulk update and read after it.
                                DataReader dataReader2 = command5.ExecuteDataReader(_Index);
                                SEMSeniorAndroidDetailEditor detailEditor = HuiChuan.SEMSeniorAndroidDetailEditor;
                                Parameter[] parameterArray4 = new Parameter[10];
                                parameterArray4[0] = HuiChuan.SEMSeniorAndroidDetailEditor.Appid == (Value)moduleAppItemDic[AccountId]?.appKey;
                                parameterArray4[1] = HuiChuan.SEMSeniorAndroidDetailEditor.Channelid == (Value)moduleAppItemDic[AccountId]?.packageKey;
                                parameterArray4[2] = HuiChuan.SEMSeniorAndroidDetailEditor.Appname == moduleAppItemDic[AccountId]?.appName;
                                parameterArray4[3] = HuiChuan.SEMSeniorAndroidDetailEditor.Apppic == moduleAppItemDic[AccountId]?.appLogo;
                                parameterArray4[4] = HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl == moduleAppItemDic[AccountId]?.downloadUrl;
                                parameterArray4[5] = HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname == moduleAppItemDic[AccountId]?.versionName;
                                parameterArray4[6] = HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper == moduleAppItemDic[AccountId]?.developer;
                                parameterArray4[7] = HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy == moduleAppItemDic[AccountId]?.privacy;
                                parameterArray4[8] = HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission == moduleAppItemDic[AccountId]?.permission;
                                parameterArray4[9] = HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations == str;
                                WhereBuilder whereBuilder3 = (WhereBuilder)(HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId.In(command2));
                                detailEditor.Update((Parameters)parameterArray4, whereBuilder3).ExecuteNonQuery(_Index);
                                List<Command> commandList2 = new List<Command>();
                                foreach (DataReaderItem row in dataReader2.Read())
                                {
                                    Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Appid, moduleAppItemDic[AccountId]?.appKey);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Channelid, moduleAppItemDic[AccountId]?.packageKey);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Appname, moduleAppItemDic[AccountId]?.appName);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Apppic, moduleAppItemDic[AccountId]?.appLogo);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl, moduleAppItemDic[AccountId]?.downloadUrl);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname, moduleAppItemDic[AccountId]?.versionName);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper, moduleAppItemDic[AccountId]?.developer);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy, moduleAppItemDic[AccountId]?.privacy);
                                    dictionary.Add((SqlColumn)HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission, moduleAppItemDic[AccountId]?.permission);
                                    DataReaderValue dataReaderValue = row[HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus];
                                    // The detail table has its own validator, so the same app
                                    // values can produce a different status here than in the main
                                    // table.
                                    string validColumns = SEMSeniorAndroidDetailValid.ValidColumns(dictionary, 0L);
                                    string str2 = SEMSeniorAndroidDetailValid.AppError((string)dataReaderValue, validColumns);
                                    Command command6 = HuiChuan.SEMSeniorAndroidDetailEditor.Update(new Parameter[1]
                                    {
                                        HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus == str2
                                    });
                                    command6.WhereBuilder = (WhereBuilder)(HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == (string)row[HuiChuan.IdeaList.IdeaId]);
                                    commandList2.Add(command6);
                                }
                                // The detail status updates run together in one call, independent
                                // of _UpdateCommands.
                                Operation.ExecuteNonQuery(_Index, commandList2.ToArray());
                                break;
                            }
                        }
                    }
                    else if (columnName == StringResources.StringLookup.GetMessage(181036))
                    {
                        // In the scheme URL branch, string.Equals handles nulls on both sides. If
                        // both values are null, or both are the same text, the plan counts as a
                        // success with no write.
                        string s = objective[0]?.SchemeUrl;
                        string strB = aValue?.ToString();
                        if (string.Equals(s, strB))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                        // A changed scheme URL is stored as given. Unlike target URLs, no http
                        // prefix is added.
                        objective[0].SchemeUrl = strB;
                    }
                    else if (columnName == StringResources.StringLookup.GetMessage(185988))
                    {
                        // Plans whose Type parses to 2 skip the grouped target URL change and
                        // count as a success.
                        if (MyConvert.ToInt((string)item[HuiChuan.PlanEditor.Type], 0) == 2)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                        UrlType[] groupTargetUrl1 = objective[0]?.GroupTargetUrl;
                        string json = MyJson.SerializeObject(aValue, "");
                        // aValue is passed through JSON into a map from account id to a list of
                        // UrlType. A null result returns without counting.
                        Dictionary<long, List<UrlType>> dictionary1 = MyJson.Deserialize<Dictionary<long, List<UrlType>>>(json);
                        if (dictionary1 == null)
                            return true;
                        // An account with no entry in the map counts as a success, and nothing is
                        // written.
                        if (!dictionary1.ContainsKey(AccountId))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                        List<UrlType> urlTypeList = dictionary1[AccountId];
                        if (groupTargetUrl1 != null && groupTargetUrl1.Equals(dictionary1))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                        // BTag.AddHttp rewrites each targetUrl in place on the deserialized items
                        // before they are stored in the objective.
                        if (urlTypeList != null)
                        {
                            foreach (UrlType urlType in urlTypeList)
                                urlType.targetUrl = BTag.AddHttp(urlType.targetUrl);
                        }
                        // A null list for the account clears the grouped URLs, the target URL and
                        // the site id.
                        if (urlTypeList == null)
                        {
                            objective[0].GroupTargetUrl = null;
                            objective[0].TargetUrl = null;
                            objective[0].SiteId = new long?();
                        }
                        else
                        {
                            // The group array is kept only when there is more than one URL and the
                            // group's DeliveryMode is not 1. TargetUrl and SiteId always come from
                            // the first entry. For example, three URLs with DeliveryMode 0 keep a
                            // group of three, while a single URL or DeliveryMode 1 stores null for
                            // the group.
                            if (urlTypeList.Count > 1 && (int)item[HuiChuan.GroupEditor.DeliveryMode] != 1)
                                objective[0].GroupTargetUrl = urlTypeList.ToArray();
                            else
                                objective[0].GroupTargetUrl = null;
                            objective[0].TargetUrl = urlTypeList.FirstOrDefault<UrlType>().targetUrl;
                            objective[0].SiteId = urlTypeList.FirstOrDefault<UrlType>().siteId;
                        }
                    }
                }
                // The whole objective is validated against the plan's objective type and
                // optimization target, both parsed from the row with 0 as the default.
                List<ValidResult> validResult = PlanValid.ValidObjective(AccountId, objective[0], (EObjectiveType)MyConvert.ToInt((string)item[HuiChuan.PlanEditor.Type], 0), (EOptTarget)MyConvert.ToInt((string)item[HuiChuan.PlanEditor.OptTarget], 0));
                // The plan's stored LocalStatus JSON is merged with the new validation results
                // through sourceNames. The resulting string is used in the plan parameters and in
                // the tag command.
                List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.PlanEditor.LocalStatus]);
                string newValidResult = BPlan.MergeLocalStatus(validResult, localStatus, BPlan.sourceNames);
                // BuildPlanParameters receives the edited column, the objective, the row's
                // EditorTag and the merged status, and builds the single parameter set of the plan
                // editor update.
                command.Parameters = new Parameters[1]
                {
                    BPlan.BuildPlanParameters(aColumn, objective[0], (int) item[HuiChuan.PlanEditor.EditorTag], newValidResult)
                };
                // The filter takes PlanId from the PlanList column of the row, so the row must
                // carry both PlanList and PlanEditor columns.
                command.WhereBuilder = (WhereBuilder)(HuiChuan.PlanEditor.PlanId == (string)item[HuiChuan.PlanList.PlanId]);
                _UpdateCommands.Add(command);
                // Eighteen objective columns are written back. TargetUrl goes through AddHttp
                // again, so URLs loaded without a prefix get one here. Loaded fields such as
                // GoodsId, ShopId, SeriesId, GoodsUrl and TrackingparamsH1 are not part of this
                // update.
                Command command8 = HuiChuan.PlanEditorObjective.Update(new Parameter[18]
                {
                    HuiChuan.PlanEditorObjective.SchemeUrl == objective[0].SchemeUrl,
                    HuiChuan.PlanEditorObjective.AppKey == (Value) objective[0].AppKey,
                    HuiChuan.PlanEditorObjective.AppName == objective[0].AppName,
                    HuiChuan.PlanEditorObjective.AppLogo == objective[0].AppLogo,
                    HuiChuan.PlanEditorObjective.DownloadUrl == objective[0].DownloadUrl,
                    HuiChuan.PlanEditorObjective.Developer == objective[0].Developer,
                    HuiChuan.PlanEditorObjective.PackageKey == (Value) objective[0].PackageKey,
                    HuiChuan.PlanEditorObjective.PackageName == objective[0].PackageName,
                    HuiChuan.PlanEditorObjective.Permission == objective[0].Permission,
                    HuiChuan.PlanEditorObjective.Privacy == objective[0].Privacy,
                    HuiChuan.PlanEditorObjective.AppUpdateTime == objective[0].UpdateTime,
                    HuiChuan.PlanEditorObjective.VersionName == objective[0].VersionName,
                    HuiChuan.PlanEditorObjective.AdConvertId == (Value) objective[0].AdConvertId,
                    HuiChuan.PlanEditorObjective.ConvertType == (Value) objective[0].ConvertType,
                    HuiChuan.PlanEditorObjective.DeepConvertType == (Value) objective[0].DeepConvertType,
                    HuiChuan.PlanEditorObjective.TargetUrl == BTag.AddHttp(objective[0].TargetUrl),
                    HuiChuan.PlanEditorObjective.GroupTargetUrl == (Value)  objective[0].GroupTargetUrl,
                    HuiChuan.PlanEditorObjective.SiteId == (Value) objective[0].SiteId
                });
                command8.WhereBuilder = (WhereBuilder)(HuiChuan.PlanEditorObjective.PlanId == (string)item[HuiChuan.PlanEditor.PlanId]);
                _UpdateCommands.Add(command8);
                // HasEditorTag decides whether the plan gets a new Update tag, keyed by plan and
                // group, or an update to its existing tag that also carries EditorTag and
                // RepeatTag.
                if (!BPlan.HasEditorTag(_Index, item))
                    _UpdateCommands.Add(BTag.InsertTagCommand((long)item[HuiChuan.PlanList.PlanId], (long)item[HuiChuan.PlanList.PlanId], (long)item[HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.Plan, newValidResult, null));
                else
                    _UpdateCommands.Add(BTag.UpdateTagCommand((long)item[HuiChuan.PlanList.PlanId], ELocalMateriayType.Plan, (int)item[HuiChuan.PlanEditor.EditorTag], newValidResult, (long)item[HuiChuan.PlanEditor.RepeatTag]));
                // _progresscount counts the plans queued since the last flush, and it is passed as
                // the progress amount when the commands run.
                int num = this._progresscount;
                this._progresscount = num + 1;
                this.planids.Add((long)item[HuiChuan.PlanList.PlanId]);
                // Each plan that reaches this point adds three commands: plan editor, objective
                // and tag. If only this method fills the list, starting from empty, the flush
                // comes at 3334 plans with 10002 commands.
                if (this._UpdateCommands.Count >= 10000)
                {
                    // After running the commands, the list and the progress counter are reset.
                    // Commands left below the threshold stay in the list for a later flush.
                    BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, BPlan.CommandTagPrimary, new int?(_progresscount));
                    _UpdateCommands.Clear();
                    this._progresscount = 0;
                }
                // The plan id was already added to planids above, whether or not a flush happened.
                return true;
            }
        }
    }
}
