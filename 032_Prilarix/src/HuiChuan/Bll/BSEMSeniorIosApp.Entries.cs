using Prilarix.ExControl;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Model;
using static Prilarix.HuiChuan.Common.BCommandHelper;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using EditorTag = Prilarix.HuiChuan.ETagType;
using AuditStatus = QuaveNor.Feed.Lanmenia.EAuditStatus;

namespace Prilarix.HuiChuan.Bll
{
    // The screen's add and copy (AddNew with GetParameterEditor, Copy with FormatCopyValue), moved word for word
    // from BSEMSeniorIosApp.cs, whose delete, delete-and-re-add, edit and word edit stand in another version (they
    // only count rows) and stay out (README); the screen's other entry points are in BSEMSeniorIosApp.Screen.cs.
    public partial class BSEMSeniorIosApp
    {
        // PlanType.AppDownload (AddNew): the app-download plan type. Value chosen: no value is shown here; the 2 that
        // .CopyCut's AppendPlanCommands reads the plans' apps under at the same step.
        private static class PlanType
        {
            internal const int AppDownload = 2;
        }

        //添加
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                int successIdeaCount = 0;
                string localStatus = (SEMSeniorIosAppValid.ValidColumns(aColumnDic, AccId));
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(AccId);
                int count = 0;

                List<long> listAppID = new List<long>();

                // All app ids already in the local iOS app material table are loaded up front, so
                // the else branch can check membership without a query for each plan.
                foreach (var reader in Data.V3.HuiChuan.MaterialIosApp.Select().ExecuteDataReader(dbIndex).Read())
                    listAppID.Add((long)reader[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppId]);

                List<long> planIdList = new List<long>();

                Dictionary<long, ModuleAppItem> dicAccAppItem = new Dictionary<long, ModuleAppItem>();
                var cmdPlanQuery = Data.V3.HuiChuan.PlanEditor.Select(Prilarix.Data.V3.HuiChuan.PlanEditor.Type, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppLogo, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl, Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId, Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppIcon);
                cmdPlanQuery.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanEditorObjective, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PlanId));
                cmdPlanQuery.InnerJoin(Prilarix.Data.V3.HuiChuan.MaterialIosApp, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey, Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppId));
                // The plan ids are gathered from every group so that a single query covers the
                // whole selection instead of one query per group.
                foreach (var planId in aParent.Keys)
                {
                    foreach (var acc in aParent[planId])
                    {
                        planIdList.Add(acc);
                    }
                }
                // Only plans of the app-download type whose objective row carries an app key are
                // matched, so other plans fall through to the else branch below and use the app
                // taken from the submitted column values.
                cmdPlanQuery.WhereBuilder = (Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == planIdList.ToArray() & Prilarix.Data.V3.HuiChuan.PlanEditor.Type == PlanType.AppDownload & Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey != new Value(null));
                foreach (var reader in cmdPlanQuery.ExecuteDataReader(dbIndex).Read())
                {
                    // If a plan id shows up in more than one joined row, the last row read wins,
                    // so each plan maps to exactly one app item.
                    dicAccAppItem[(long)reader[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]] = new ModuleAppItem() { appKey = (long)reader[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey], appLogo = (string)reader[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppIcon], downloadUrl = (string)reader[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl] };
                }

                ModuleAppItem aMaterialLibItem = new ModuleAppItem();
                object aAppid = new object();
                foreach (var _Column in aColumnDic.Keys)
                {
                    if (_Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appid.Name.ToLower()))
                    {
                        aAppid = aColumnDic[_Column];
                    }
                }
                // The app id column carries a JSON object rather than a number; the app logo and
                // download URL for this account are read out of it.
                Dictionary<string, object> aDescribe = MyJson.Deserialize<Dictionary<string, object>>(aAppid);
                object model;
                aDescribe.TryGetValue("multiMaterialInfoMap", out model);
                // When a per-account map is present, the entry for this account is used; if the
                // account has no entry, TryGetValue sets aMaterialLibItem to null.
                if (model != null)
                {
                    string items = MyJson.SerializeObject(model);
                    Dictionary<long, ModuleAppItem> dictionary = MyJson.Deserialize<Dictionary<long, ModuleAppItem>>(items);
                    // TryGetValue replaces the default ModuleAppItem created above, so a missing
                    // key leaves null in place of an empty item.
                    dictionary.TryGetValue(AccId, out aMaterialLibItem);
                }
                else
                {
                    object appModuleObject;
                    aDescribe.TryGetValue("isho@og", out appModuleObject);
                    // The nested object is serialized and read back so its values come out as a
                    // plain string dictionary; the indexers below throw if either key is missing,
                    // and that lands in the catch, which returns false.
                    Dictionary<string, string> items = MyJson.Deserialize<Dictionary<string, string>>(MyJson.SerializeObject(appModuleObject));
                    aMaterialLibItem.appLogo = items["appicon"];
                    aMaterialLibItem.downloadUrl = items["appdownloadurl"];
                }

                // The app id column is left out here because it gets its own value for each plan
                // below, taken from the plan's linked app or from the JSON above.
                ParameterArray pa = GetParameterEditor(aColumnDic);
                List<Command> cmdList = new List<Command>();

                foreach (var group in aParent.Keys)
                {
                    foreach (var plan in aParent[group])
                    {
                        // A fresh local id is reserved for every plan, so adding to N plans
                        // creates N separate creatives.
                        long aId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);

                        List<Parameter> columns = new List<Parameter>();
                        // A plan that has a linked app takes its download URL and logo from that
                        // app; the library relation points at the plan's app key with LibType 3
                        // and index 1.
                        if (dicAccAppItem.ContainsKey(plan))
                        {
                            dicAccAppItem.TryGetValue(plan, out var item);
                            MaterialLibRelationVo[] targetMatLibRelObj = new MaterialLibRelationVo[1]
                            {
                                new MaterialLibRelationVo
                                {
                                    LibId = item.appKey,
                                    LibType = 3,
                                    IndexInMaterial = 1
                                }
                            };
                            pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl, item.downloadUrl);
                            pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Apppic, item.appLogo);
                            pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appid, aMaterialLibItem.appKey);
                            pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations, MyJson.SerializeObject(targetMatLibRelObj));
                        }
                        else
                        {
                            if (listAppID.Contains(aMaterialLibItem.appKey))
                            {
                                MaterialLibRelationVo[] targetMatLibRelObj = new MaterialLibRelationVo[1]
                                {
                                    new MaterialLibRelationVo
                                    {
                                        LibId = aMaterialLibItem.appKey,
                                        LibType = 3,
                                        IndexInMaterial = 1
                                    }
                                };
                                pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appid, aMaterialLibItem.appKey);
                                pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations, MyJson.SerializeObject(targetMatLibRelObj));
                            }
                            pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appid, 0);
                            pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl, aMaterialLibItem.downloadUrl);
                            pa.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Apppic, aMaterialLibItem.appLogo);
                        }

                        foreach (var item in pa.ToArray())
                        {
                            columns.Add(item);
                        }

                        // columns always holds at least what pa supplied, so this guard only skips
                        // plans when pa produced no parameters.
                        if (columns != null && columns.Count > 0)
                        {
                            // Every added creative starts as an unaudited editor row and carries
                            // the validation result computed once before the loop.
                            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId == aId);
                            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag == EditorTag.Editor);
                            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.State == AuditStatus.NotAudited);
                            columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.LocalStatus == localStatus);

                            //添加新推广创意
                            Command cmdAdd = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Insert(columns.ToArray());
                            string title = "";
                            bool isTitle = false;
                            bool isPrice = false;
                            foreach (var column in aColumnDic)
                            {
                                if (column.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Title.Name)
                                {
                                    title = column.Value.ToString();
                                    isTitle = true;
                                }
                                if (isTitle && isPrice)
                                {
                                    break;
                                }
                            }
                            int count1 = IdeaAdd(cmdList, aId, group, plan, ETemplateType.SEMSeniorIosApp, title, localStatus, cmdAdd, SemHelpers.IosAppIdeaQueries.BuildTagCommand);
                            // The pending commands are flushed once the list passes
                            // LargeTaskCount, which keeps memory bounded on large selections; the
                            // progress step is passed as one third of the command count.
                            if (cmdList.Count > AppConfig.LargeTaskCount)
                            {
                                ExCommand(dbIndex, cmdList, _Progress, CommandTag, cmdList.Count / 3);
                                cmdList.Clear();
                            }
                            successIdeaCount += count1;
                            count++;
                        }
                    }
                }
                // This runs even when the list is empty, to flush whatever is left after the last
                // batch.
                ExCommand(dbIndex, cmdList, _Progress, CommandTag, cmdList.Count / 3);
                // The result is true only when IdeaAdd reported success for every creative that
                // was queued; any exception returns false.
                return successIdeaCount == count;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp AddNew", e);
                return false;
            }
        }

        static ParameterArray GetParameterEditor(Dictionary<SqlColumn, Object> aList)
        {
            ParameterArray pa = new ParameterArray();
            foreach (var a in aList)
            {
                // The app id is skipped because AddNew writes it for each plan; copying it here
                // would add the raw JSON value.
                if (a.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appid.Name)
                {
                    continue;
                }
                BTag.GetParameter(a.Key.Column, a.Value, ref pa);
            }
            return pa;
        }

        //复制
        public static System.Text.StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            try
            {
                // A cancellation made before the start returns the empty builder, whereas a
                // cancellation during the loop returns null, so callers must handle both.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }

                DBIndex dbIndex = DBKeyHelper.GetDBIndex(acc);

                Command cmd = Data.V3.HuiChuan.SEMSeniorIosAppEditor.Select(mCopyColumn.ToArray());
                cmd.WhereBuilder = (Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId == list.ToArray());
                DataReader reader = cmd.ExecuteDataReader(dbIndex);
                // The account name becomes the first field of every copied line; it is null when
                // the account is missing from the list, and Append then adds nothing.
                string accName = AppConfig.AccountList.Find((AccItem a) => a.AccID == acc)?.AName;
                foreach (DataReaderItem _Items in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    ReportProgress(aProgress, 1, ProgressMessage);
                    // Each row starts with a line break, so the text begins with an empty line and
                    // every field, including the last, ends with a comma.
                    sb.AppendLine();
                    sb.Append(accName);
                    sb.Append(",");

                    foreach (var item in mCopyColumn)
                    {
                        sb.Append(FormatCopyValue(item, _Items));
                        sb.Append(",");
                    }
                }
                return sb;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp Copy", e);
                return sb;
            }
        }

        static string FormatCopyValue(SqlColumn a, DataReaderItem b)
        {
            // Pause state is turned into its display text; every other column is copied as its raw
            // ToString value.
            if (a.Name.ToLower() == (Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Pause.Name.ToLower()))
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }

    }
}
