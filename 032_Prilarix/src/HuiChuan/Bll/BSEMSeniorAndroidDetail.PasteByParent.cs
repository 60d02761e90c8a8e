/*
 * Copies the Android detail creatives of one plan into a target plan and ad group, which may live
 * in another account's database. Source rows are read from the idea list joined with the detail
 * editor table. For each row the code rewrites image paths when the accounts differ, adds or
 * strips the URL parameter according to p, and builds a column-to-value map. When the target plan
 * has type 4, the app fields come from that plan's objective row instead. The insert commands
 * built for each row collect in one list, which is flushed in batches and once more after the
 * loop, all under a lock. Any exception is logged and not rethrown.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Value = Prilarix.Data.V3.Value;
namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorAndroidDetail
    {
        /// <summary>
        /// 导入 
        /// </summary>
        /// <param name="p">Yes:带参数 No:不带参数 None:不处理</param>
        internal static void PasteIdeaDetailsByParent(
            long copyAccountId,
            long copyPlanId, 
            long pasteAccountId, 
            long pastePlanId, 
            long pasteAdgroupId, 
            ParameterOperat p = ParameterOperat.None)
        {
            // The whole paste runs inside this try, so a failure on any row stops the remaining
            // rows, and commands already flushed stay applied.
            try
            {
                // Each account resolves to its own database index: reads use the source account's
                // index and all writes use the target account's index.
                var sqliteCopy = DBKeyHelper.GetDBIndex(copyAccountId) ;
                var sqlitePaste = DBKeyHelper.GetDBIndex(pasteAccountId);

                // The selected columns are the idea columns plus the extra detail columns, so each
                // row carries both the idea fields and the editor fields used below.
                var columns = new List<SqlColumn>();
                columns.AddRange(IdeaColumns);
                columns.AddRange(SelectColumnsExtra);
                var cmdExit = IdeaList.Select(columns.ToArray());
                // The inner join keeps only ideas that have a matching detail editor row.
                cmdExit.InnerJoin(SEMSeniorAndroidDetailEditor, 
                    new ColumnPair (IdeaList.IdeaId, SEMSeniorAndroidDetailEditor.IdeaId));
                cmdExit.WhereBuilder = IdeaList.PlanId == copyPlanId;
                // Rows are consumed lazily by the foreach below, one dictionary-like item per
                // idea.
                var reader = cmdExit.ExecuteDataReader(sqliteCopy);
                // Commands accumulate here across rows, so one execution call can cover many
                // creatives.
                var lst_cmd = new List<Command>();
                // Reading, building and executing all happen under this lock, so concurrent pastes
                // that lock the same object run one after another.
                lock (StringResources.StringLookup.GetMessage(120540))
                {
                    foreach (var item in reader.Read())
                    {
                        // The original title is kept separately and passed to IdeaPasteByParent,
                        // while the map below also carries the title from the row.
                        var oldTitle = (string)item[SEMSeniorAndroidDetailEditor.Title];
                        var pic1 = (string)item[SEMSeniorAndroidDetailEditor.Pic1img];
                        var pic2 = (string)item[SEMSeniorAndroidDetailEditor.Pic2img];
                        var pic3 = (string)item[SEMSeniorAndroidDetailEditor.Pic3img];
                        var pic4 = (string)item[SEMSeniorAndroidDetailEditor.Pic4img];
                        var pic5 = (string)item[SEMSeniorAndroidDetailEditor.Pic5img];
                        var pic6 = (string)item[SEMSeniorAndroidDetailEditor.Pic6img];
                        var apppic = (string)item[SEMSeniorAndroidDetailEditor.Apppic];
                        // These two ids are read as long, so the source columns must hold integer
                        // values for the casts to succeed.
                        var app_id = (long)item[SEMSeniorAndroidDetailEditor.Appid];
                        var channel_id = (long)item[SEMSeniorAndroidDetailEditor.Channelid];
                        var material_library = (string)item[SEMSeniorAndroidDetailEditor.MaterialLibRelations];
                        //如果 是从素材库 复制的，需要把图片复制到 本地图片素材库
                        if (pasteAccountId != copyAccountId)
                        {
                            // Image paths are converted only when copying across accounts; within
                            // the same account the source paths are reused unchanged.
                            pic1 = BTag.ConvertImagePath(pasteAccountId, copyAccountId, pic1);
                            pic2 = BTag.ConvertImagePath(pasteAccountId, copyAccountId, pic2);
                            pic3 = BTag.ConvertImagePath(pasteAccountId, copyAccountId, pic3);
                            pic4 = BTag.ConvertImagePath(pasteAccountId, copyAccountId, pic4);
                            pic5 = BTag.ConvertImagePath(pasteAccountId, copyAccountId, pic5);
                            pic6 = BTag.ConvertImagePath(pasteAccountId, copyAccountId, pic6);
                            //如果是 包中介创意的，apppic 是包中介的地址，不用替换， 如果复制过来的不是包中介创意，apppic 是图片素材库 地址 需要替换
                            if (channel_id <= 0)
                            {
                                // The original value is kept because a null result from
                                // ConvertImagePath falls back to GetApppicLocalPath on the
                                // unconverted path.
                                var old_apppic = apppic;
                                apppic = BTag.ConvertImagePath(pasteAccountId, copyAccountId, apppic);
                                // Example: channel_id 0 with a path that ConvertImagePath cannot
                                // map gives null, so the local path of the old value is used;
                                // channel_id 5 skips conversion and goes straight to
                                // GetApppicLocalPath.
                                if (apppic == null)
                                    apppic = BTag.GetApppicLocalPath(old_apppic);
                            }
                            else
                                apppic = BTag.GetApppicLocalPath(apppic);
                            // Across accounts the app id and channel id become 0 and the
                            // material-library relation becomes null, so none of these source
                            // values reach the target row.
                            app_id = 0;
                            channel_id = 0;
                            material_library = null;
                        }

                        // The target URL is the only text field rewritten here; the other text
                        // fields are copied from the row as read.
                        string targeturl = (string)item[SEMSeniorAndroidDetailEditor.Targeturl];
                        if (p == ParameterOperat.Yes)
                        {
                            // The target account id is formatted into the configured default
                            // parameter template before it is added to the URL.
                            var defaultXLParaValue = string.Format(DefaultValueConfig.DefaultXLPara, pasteAccountId);
                            targeturl = BTag.GetAddXlParamNewUrl(targeturl, defaultXLParaValue);
                        }
                        else if(p== ParameterOperat.No)
                        {
                            // ParameterOperat.None falls through both branches and leaves the URL
                            // as read.
                            targeturl = BTag.GetDelXlParamNewUrl(targeturl);
                        }

                        // This map decides which columns, and with which values, the pasted detail
                        // row receives; it is checked by ValidColumns and passed on to the command
                        // builder.
                        var keyHash = new Dictionary<SqlColumn, object>();
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Title, item[SEMSeniorAndroidDetailEditor.Title]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Pic1img, pic1);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Pic2img, pic2);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Pic3img, pic3);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Pic4img, pic4);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Pic5img, pic5);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Pic6img, pic6);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Targeturl, targeturl);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Showurl, item[SEMSeniorAndroidDetailEditor.Showurl]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appdesc, item[SEMSeniorAndroidDetailEditor.Appdesc]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Apptag1, item[SEMSeniorAndroidDetailEditor.Apptag1]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Apptag2, item[SEMSeniorAndroidDetailEditor.Apptag2]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Applongdesc, item[SEMSeniorAndroidDetailEditor.Applongdesc]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appname, item[SEMSeniorAndroidDetailEditor.Appname]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Packagename, item[SEMSeniorAndroidDetailEditor.Packagename]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Apppic, apppic);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appdownloadurl, item[SEMSeniorAndroidDetailEditor.Appdownloadurl]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appdetailurl, item[SEMSeniorAndroidDetailEditor.Appdetailurl]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appversionname, item[SEMSeniorAndroidDetailEditor.Appversionname]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appdeveloper, item[SEMSeniorAndroidDetailEditor.Appdeveloper]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appprivacy, item[SEMSeniorAndroidDetailEditor.Appprivacy]);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Apppermission, item[SEMSeniorAndroidDetailEditor.Apppermission]);
                        // After a cross-account copy these three entries hold 0, 0 and null rather
                        // than the source values.
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Appid, app_id);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.Channelid, channel_id);
                        keyHash.Add(SEMSeniorAndroidDetailEditor.MaterialLibRelations, material_library);
                        //如果是 从包推广助手复制出来的 要从包推广助手表中取面应用信息
                        var cmdExistPlan = PlanEditor.Select(PlanEditor.PlanId);
                        // The lookup runs for every row, against the target database, and matches
                        // only the target plan when its type is 4.
                        cmdExistPlan.WhereBuilder = PlanEditor.PlanId == pastePlanId & PlanEditor.Type == 4;
                        // Only an exact count of one switches to the objective-based map; zero
                        // matches keep the map built above.
                        if (cmdExistPlan.ExecuteCount(sqlitePaste) == 1)
                        {

                            var cmdApp = PlanEditorObjective.Select();
                            cmdApp.WhereBuilder = PlanEditorObjective.PlanId == pastePlanId;
                            // First takes a single objective row for the plan; if none exists it
                            // throws, the catch below ends the paste, and commands not yet flushed
                            // are never executed.
                            var appItem = cmdApp.ExecuteDataReader(sqlitePaste).Read().First();
                            // The dictionary is rebuilt rather than edited: the app fields come
                            // from the target plan's objective row, and Targeturl keeps the value
                            // produced by the URL-parameter handling above.
                            keyHash = new Dictionary<SqlColumn, object>();
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Title, item[SEMSeniorAndroidDetailEditor.Title]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Targeturl, targeturl);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Showurl, item[SEMSeniorAndroidDetailEditor.Showurl]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Appdesc, item[SEMSeniorAndroidDetailEditor.Appdesc]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Apptag1, item[SEMSeniorAndroidDetailEditor.Apptag1]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Apptag2, item[SEMSeniorAndroidDetailEditor.Apptag2]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Applongdesc, item[SEMSeniorAndroidDetailEditor.Applongdesc]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Pic1img, pic1);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Pic2img, pic2);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Pic3img, pic3);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Pic4img, pic4);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Pic5img, pic5);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Pic6img, pic6);
                            // From here the app fields come from the objective row, so the app
                            // values copied from the source row are dropped for this plan type.
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Appid, appItem[PlanEditorObjective.AppKey]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Channelid, appItem[PlanEditorObjective.PackageKey]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Appname, appItem[PlanEditorObjective.AppName]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Apppic, appItem[PlanEditorObjective.AppLogo]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Appdownloadurl, appItem[PlanEditorObjective.DownloadUrl]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Appversionname, appItem[PlanEditorObjective.VersionName]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Appdeveloper, appItem[PlanEditorObjective.Developer]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Appprivacy, appItem[PlanEditorObjective.Privacy]);
                            keyHash.Add(SEMSeniorAndroidDetailEditor.Apppermission, appItem[PlanEditorObjective.Permission]);

                            // The relation is reset so that it is set only when the package key
                            // yields a positive id.
                            material_library = null;
                            // The package key is read as a string and parsed with 0 as the
                            // fallback; for example, "123" gives 123 and a relation is written,
                            // while a value that yields 0 or less leaves the relation null.
                            var appId = MyConvert.ToLong((string)appItem[PlanEditorObjective.PackageKey], 0);
                            if (appId > 0)
                            {
                                // The relation holds a single entry with the parsed id as LibId,
                                // serialized as a one-element JSON array.
                                var ml = new MaterialLibRelationVo { LibType = 2, IndexInMaterial = 1, LibId = appId };
                                material_library = MyJson.SerializeObject(new MaterialLibRelationVo[] { ml });
                            }
                            keyHash.Add(SEMSeniorAndroidDetailEditor.MaterialLibRelations, material_library);
                        }

                        // The column list from ValidColumns is computed from the final map and the
                        // target account, and goes to the command builder together with the map.
                        var columnSqlit = SEMSeniorAndroidDetailValid.ValidColumns(keyHash, pasteAccountId);
                        // A new local id for an idea is fetched for every row, so each pasted
                        // creative receives its own id.
                        var str_ideaList = AddMaterialID.GetAddID(pasteAccountId, ELocalMateriayType.Idea);

                        // The command builder receives the shared list, the new id, the target ad
                        // group and plan, the source row, the value map with its checked columns,
                        // the two insert-command factories, and the original title.
                        BCommandHelper.IdeaPasteByParent(lst_cmd, str_ideaList,
                            pasteAdgroupId,
                            pastePlanId,
                            item,
                            keyHash,
                            columnSqlit,
                            SemAndroidDetailSync.SemAndroidDetailQueries.CreateInsertDetailCommand,
                            SemAndroidDetailSync.SemAndroidDetailQueries.CreateTagInsertCommand,
                            oldTitle,
                            "",
                            10131);

                        // Commands are flushed once the list is larger than the configured count;
                        // since one row can add several commands, a batch may run slightly past
                        // that count before it is executed.
                        if (lst_cmd.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(sqlitePaste, lst_cmd);
                            lst_cmd.Clear();
                        }
                    }

                    // The remainder left after the last batch is executed here, still inside the
                    // lock.
                    BCommandHelper.ExCommandNoProgress(sqlitePaste, lst_cmd);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the same message lookup used as the lock object, and
                // the method returns normally, so callers never see the exception.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
    }
}
