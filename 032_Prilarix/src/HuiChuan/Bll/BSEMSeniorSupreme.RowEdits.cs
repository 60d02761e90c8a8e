/*
 * Builds the column updates for bulk edits of creative rows, and the commands that rewrite the
 * tracking parameter on their target URLs. The Apply methods and PraseIdeaReplaceEditor share one
 * pattern: parse the row's local status JSON, compute a new value for each selected column, add it
 * to the ParameterArray passed by ref, and fold that column's validation result into the status
 * list. They append the reserialized status only when some column changed. InsertEditorRecord and
 * BuildInsertCommands merge such edited parameters with the base parameters of a new idea id; the
 * first executes the writes at once and the second queues them as commands. AddPara and DeletePara
 * walk the ids in batches, build one update per row, and flush the queued commands whenever the
 * queue passes AppConfig.LargeTaskCount and again at the end of each batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.SDKV3.Ellanix;
using Prilarix.HuiChuan.Model;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.HuiChuan.Valid;
using QuaveNor.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using SemIdeaSync;
using Diagnostics;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorSupreme
    {
        /// <summary>
        /// Applies a common-string edit to each selected column of one row and returns true when at
        /// least one column was added to array. aStatus is the row's current local status JSON,
        /// which is rebuilt from the validation of every changed column.
        /// </summary>
        private static bool ApplyCommonWordEdit(long aAccId, string aStatus, DataReaderItem aReader,
            WordCommonEditModel aWordEditModel, ref ParameterArray array)
        {
            // flag is never reassigned, so isAdd |= flag below only records that a column changed.
            var flag = true;
            try
            {
                string localStatusJsonStr = null;

                // The status list is parsed before the loop so that every changed column updates
                // the same list, which is serialized once at the end.
                var localStatus =
                    MyJson.Deserialize<List<LocalStatusModel>>(
                        aStatus);

                var isAdd = false;
                for (int i = 0; i < aWordEditModel.Columns.Count; i++)
                {
                    var column = aWordEditModel.Columns[i].Column;
                    var name = column.Name;
                    // Title and both description columns go through the Http variant of the helper
                    // and store its NewValue. All other columns store CommonString itself when the
                    // helper reports a match.
                    switch (name.ToLower())
                    {
                        case "title":
                        case "description1":
                        case "description2":
                            // Inside the switch, continue moves on to the next column of the for
                            // loop. With IsSkipNull set, an empty or null cell is therefore left
                            // untouched and is not validated.
                            if (aWordEditModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name])) continue;

                            var result =
                                    WordEditHelper.WordEditCommonHttp((string)aReader[name],
                                        aWordEditModel.CommonString);
                            var value = result.NewValue;

                            if (result.Result)
                            {
                                array.Add(column, value, false);

                                // The returned list replaces localStatus, so the entries for later
                                // columns are built on top of this column's result.
                                localStatus = ValidCommon.GetLocalStatusModel(
                                    SEMSeniorSupremeValid.ValidColumn(column, value, aAccId), localStatus, name);
                                isAdd |= flag;
                            }
                            break;
                        default:
                            if (aWordEditModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name])) continue;

                            if (WordEditHelper.WordEditCommon((string)aReader[name], aWordEditModel.CommonString).Result)
                            {
                                // Unlike the branch above, the value written here is CommonString,
                                // not the helper's NewValue.
                                array.Add(column, aWordEditModel.CommonString);

                                localStatus = ValidCommon.GetLocalStatusModel(
                                    SEMSeniorSupremeValid.ValidColumn(column, aWordEditModel.CommonString, aAccId), localStatus,
                                    name);
                                isAdd |= flag;
                            }

                            break;
                    }
                }

                // When no column changed, neither the status nor any column value is added, so the
                // caller can skip the row.
                if (isAdd == false)
                {
                    return isAdd;
                }

                // The status parameter is added last, after all column values, and only when
                // something changed.
                localStatusJsonStr = MyJson.SerializeObject(localStatus);
                array.Add(SEMSeniorSupremeEditor.LocalStatus, localStatusJsonStr, false);

                return isAdd;
            }
            catch (Exception e)
            {
                // Any exception is logged and reported as false, the same result as no change.
                // Entries already added to array before the failure stay in it.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), e);
                return false;
            }
        }

        /// <summary>
        /// Clears every selected column that holds a value and returns true when at least one was
        /// cleared. Empty or null cells are always skipped here, whatever IsSkipNull says, and
        /// validation runs without the account id.
        /// </summary>
        private static bool ApplyWordDelete(string aStatus, DataReaderItem aReader,
            WordDeleteEditModel aWordEditModel, ref ParameterArray array)
        {
            var flag = true;
            try
            {
                string localStatusJsonStr = null;

                var localStatus =
                    MyJson.Deserialize<List<LocalStatusModel>>(
                        aStatus);

                var isAdd = false;
                for (var i = 0; i < aWordEditModel.Columns.Count; i++)
                {
                    var column = aWordEditModel.Columns[i].Column;
                    var name = column.Name;
                    if (string.IsNullOrEmpty((string)aReader[name])) continue;


                    // Each non-empty column is set to an empty string without any helper call, so
                    // every such column counts as a change.
                    array.Add(column, "");

                    localStatus = ValidCommon.GetLocalStatusModel(
                        SEMSeniorSupremeValid.ValidColumn(column, ""), localStatus, name);
                    isAdd |= flag;
                }


                if (isAdd == false)
                {
                    return isAdd;
                }

                localStatusJsonStr = MyJson.SerializeObject(localStatus);
                array.Add(SEMSeniorSupremeEditor.LocalStatus, localStatusJsonStr, false);

                return isAdd;
            }
            catch (Exception e)
            {
                // As in the other edit methods, a failure is logged and returned as false.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), e);
                return false;
            }
        }

        /// <summary>
        /// Replaces text matched by aRegex with ReplaceString in each selected column and returns
        /// true when at least one column took a replacement. No IsSkipNull check is made, so empty
        /// cells are passed to the helpers, and their Result decides whether anything changed.
        /// </summary>
        private static bool PraseIdeaReplaceEditor(long aAccId, string aStatus, DataReaderItem aReader,
            WordReplaceEditModel aWordEditModel, Regex aRegex, ref ParameterArray array)
        {
            var flag = true;
            try
            {
                string localStatusJsonStr = null;

                var localStatus =
                    MyJson.Deserialize<List<LocalStatusModel>>(
                        aStatus);

                var isAdd = false;
                for (var i = 0; i < aWordEditModel.Columns.Count; i++)
                {
                    var column = aWordEditModel.Columns[i].Column;
                    var name = column.Name;
                    switch (name.ToLower())
                    {
                        // Title and description columns use WordEditReplaceHttp and other columns
                        // use WordEditReplace. Both branches write NewValue only when Result is
                        // true.
                        case "title":
                        case "description1":
                        case "description2":
                            var result =
                                WordEditHelper.WordEditReplaceHttp((string)aReader[name], aWordEditModel.ReplaceString,
                                    aRegex);

                            // break leaves the switch, not the loop, so a column with no
                            // replacement is skipped and the loop goes on to the next one.
                            if (result.Result == false) break;

                            array.Add(column, result.NewValue);

                            localStatus = ValidCommon.GetLocalStatusModel(
                                SEMSeniorSupremeValid.ValidColumn(column, result.NewValue, aAccId), localStatus, name);
                            isAdd |= flag;

                            break;
                        default:
                            var resultTmp =
                                WordEditHelper.WordEditReplace((string)aReader[name], aWordEditModel.ReplaceString,
                                    aRegex);

                            if (resultTmp.Result == false) break;

                            array.Add(column, resultTmp.NewValue);

                            localStatus = ValidCommon.GetLocalStatusModel(
                                SEMSeniorSupremeValid.ValidColumn(column, resultTmp.NewValue, aAccId), localStatus, name);
                            isAdd |= flag;

                            break;
                    }
                }


                if (isAdd == false)
                {
                    return isAdd;
                }

                localStatusJsonStr = MyJson.SerializeObject(localStatus);
                array.Add(SEMSeniorSupremeEditor.LocalStatus, localStatusJsonStr, false);

                return isAdd;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), e);
                return false;
            }
        }

        /// <summary>
        /// Inserts InsertString into each selected column, passing Post through to the helpers, and
        /// returns true when any column took a new value.
        /// </summary>
        private static bool ApplyWordInsert(long aAccId, string aStatus, DataReaderItem aReader,
    WordInsertEditModel aWordEditModel, ref ParameterArray array)
        {
            try
            {
                string localStatusJsonStr = null;

                var localStatus =
                    MyJson.Deserialize<List<LocalStatusModel>>(
                        aStatus);

                var isAdd = false;
                for (var i = 0; i < aWordEditModel.Columns.Count; i++)
                {
                    var column = aWordEditModel.Columns[i].Column;
                    var name = column.Name;
                    // The split mirrors the other edits: the Http helper for title and
                    // descriptions, the plain helper elsewhere. With IsSkipNull set, an empty cell
                    // skips to the next column.
                    switch (name.ToLower())
                    {
                        case "title":
                        case "description1":
                        case "description2":
                            if (aWordEditModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name])) continue;

                            var result =
                                    WordEditHelper.WordEditInsertHttp((string)aReader[name],
                                        aWordEditModel.InsertString, aWordEditModel.Post);

                            if (result.Result == true)
                            {
                                array.Add(column, result.NewValue);

                                localStatus = ValidCommon.GetLocalStatusModel(
                                    SEMSeniorSupremeValid.ValidColumn(column,
                                        result.NewValue, aAccId), localStatus, name);
                                // Here isAdd is set directly rather than through a flag variable;
                                // the effect is the same.
                                isAdd = true;
                            }
                            break;
                        default:
                            if (aWordEditModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name])) continue;

                            var resultTmp =
                                    WordEditHelper.WordEditInsert((string)aReader[name], aWordEditModel.InsertString, aWordEditModel.Post);

                            if (resultTmp.Result == true)
                            {
                                array.Add(column, resultTmp.NewValue);

                                localStatus = ValidCommon.GetLocalStatusModel(
                                    SEMSeniorSupremeValid.ValidColumn(column, resultTmp.NewValue, aAccId), localStatus,
                                    name);
                                isAdd = true;
                            }

                            break;
                    }
                }

                if (isAdd == false)
                {
                    return isAdd;
                }

                localStatusJsonStr = MyJson.SerializeObject(localStatus);
                array.Add(SEMSeniorSupremeEditor.LocalStatus, localStatusJsonStr, false);

                return isAdd;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), e);
                return false;
            }
        }

        /// <summary>
        /// Applies the URL edit rules in aWordEditModel to each selected column and returns true
        /// when at least one column's value actually changed. A column named targeturl, in any
        /// letter case, uses URLEdit; every other column uses URLEditHttp.
        /// </summary>
        private static bool ApplyUrlEdit(long aAccId, string aStatus, DataReaderItem aReader,
            URLEditModel aWordEditModel, ref ParameterArray array)
        {
            var flag = true;
            try
            {
                var isAdd = false;

                var localStatus =
                    MyJson.Deserialize<List<LocalStatusModel>>(
                        aStatus);

                string localStatusJsonStr = null;

                // This loop uses foreach over Columns rather than an index loop, but continue
                // still skips only the current column.
                foreach (var column in aWordEditModel.Columns)
                {
                    var aColumn = column.Column;
                    var name = aColumn.Name;
                    if (name.ToLower() == "targeturl")
                    {
                        if (aWordEditModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name])) continue;

                        var result = URLEditHelper.URLEdit((string)aReader[name],
                            aWordEditModel);

                        // A result equal to the stored value counts as no change, so the column is
                        // neither written nor revalidated. For example, an edit that leaves the
                        // URL text as it was adds nothing to array.
                        if (!result.Result || result.NewValue.Equals((string) aReader[name])) continue;
                        isAdd |= flag;
                        array.Add(aColumn, result.NewValue);

                        localStatus = ValidCommon.GetLocalStatusModel(
                            SEMSeniorSupremeValid.ValidColumn(aColumn, result.NewValue, aAccId), localStatus,
                            name);
                    }
                    else
                    {
                        if (aWordEditModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name])) continue;
                        var result = URLEditHelper.URLEditHttp((string)aReader[name],
                                aWordEditModel);

                        if (result.Result == false || result.NewValue.Equals((string) aReader[name])) continue;
                        isAdd |= flag;

                        array.Add(aColumn, result.NewValue);

                        localStatus = ValidCommon.GetLocalStatusModel(
                            SEMSeniorSupremeValid.ValidColumn(aColumn, result.NewValue, aAccId), localStatus,
                            name);
                    }
                }

                if (isAdd == false)
                {
                    return isAdd;
                }

                localStatusJsonStr = MyJson.SerializeObject(localStatus);
                array.Add(SEMSeniorSupremeEditor.LocalStatus, localStatusJsonStr, false);
                return isAdd;
            }
            catch (Exception e)
            {
                // A failure is logged and returned as false, as in the word edits.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), e);
                return false;
            }
        }

        /// <summary>
        /// Returns the editor tag to store. The value of an EditorTag parameter already in
        /// aEditParams wins over aEditorTag, and the tags 0 and 1 both become an empty string. For
        /// example, aEditorTag "2" with no such parameter gives "2", while a parameter holding 1
        /// gives an empty string.
        /// </summary>
        private static string GetXlParam(string aEditorTag, ParameterArray aEditParams)
        {
            var editorTag = aEditorTag;
            // Null entries in the parameter array are skipped, and only the first value of the
            // matching parameter is read.
            var param = aEditParams.ToArray().Find(x => x != null && Table.NameEquals(x.Column.Name, SEMSeniorSupremeEditor.EditorTag));
            if (param != null)
            {
                editorTag = param.Values[0].ToString();
            }

            if (editorTag.Equals("0") || editorTag.Equals("1"))
            {
                editorTag = String.Empty;
            }
            return editorTag;
        }

        /// <summary>
        /// Returns the fixed column set SupremeBaseColumns plus any requested column not already in it by
        /// name. Earlier entries win, so a requested column never replaces a fixed one with the
        /// same name.
        /// </summary>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aIdeaIds)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            list.AddRange(SupremeBaseColumns);

            foreach (var item in aIdeaIds)
            {
                if (list.Find(x => x.Column.Name.Equals(item.Column.Name)) == null)
                {
                    list.Add(item);
                }
            }

            // Distinct drops entries that are equal under SqlColumn's own equality, such as one
            // column listed twice in SupremeBaseColumns. The name check above already keeps out
            // same-name requested columns, including repeats within aIdeaIds.
            return list.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the parameter in aParams for aColumn, or aURL when there is
        /// none, so an edit already queued for the column takes precedence over the stored value.
        /// Names are compared with case-sensitive string Equals, not with Table.NameEquals as in
        /// GetXlParam.
        /// </summary>
        private static string GetColumnParameterValue(string aURL, ParameterArray aParams, Column aColumn)
        {
            var targetUrl = aURL;
            var param = aParams.ToArray().Find(x => x.Column.Name.Equals(aColumn.Name));
            if (param != null)
            {
                targetUrl = param.Values[0].ToString();
            }

            return targetUrl;
        }

        /// <summary>
        /// Creates a new creative in the editor table at once and records it. A new idea id is
        /// taken from aIndex.ID and the edited parameters in aArray are merged with that id's base
        /// parameters. The editor row, its Add tag and its idea list entry are then written in that
        /// order, all under the same id.
        /// </summary>
        private static void InsertEditorRecord(DBIndex aIndex,
            ParameterArray aArray, long aAccID, string aEditorLocalStatus, string aEditorModifyTime,
            string aTag, long aUnitID, long aPlanID)
        {
            long ideaID = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);
            var parameters = SemIdeaQueries.BuildIdeaParametersById(aIndex, aAccID, ideaID);
            // Parameters from aArray come first, and a base parameter is added only when no column
            // of that name is present, so edited values always override the defaults.
            List<Parameter> paramList = aArray.ToArray().ToList();
            foreach (var para in parameters)
            {
                if (paramList.Find(x => x.Column.Name.Equals(para.Column.Name)) == null)
                {
                    paramList.Add(para);
                }
            }

            SEMSeniorSupremeEditor
                .Insert(paramList.ToArray()).ExecuteNonQuery(aIndex);

            BTag.InsertTag(aIndex, ideaID, aUnitID, aPlanID,
                ETagType.Add, ELocalMateriayType.SEMSeniorSupreme, aTag, StringResources.StringLookup.GetMessage(25322));

            BSEMIdeaList.Insert(aIndex, ideaID,
                aPlanID, aUnitID, aEditorLocalStatus, aEditorModifyTime, 10150);
        }

        /// <summary>
        /// Queues the same three writes as InsertEditorRecord for a new creative copied from
        /// reader, but appends them to aCommands for the caller to execute instead of running them.
        /// The idea id here is drawn from aAccID, and the base parameters come from the reader row.
        /// </summary>
        private static void BuildInsertCommands(
            long aAccID, List<Command> aCommands, ParameterArray aArray,
            DataReaderItem reader, string aEditorLocalStatus, string aEditorModifyTime,
            string aTag)
        {
            long ideaID = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);
            var parameters = SemIdeaQueries.BuildIdeaParameters(reader, ideaID, null, null);
            // As in InsertEditorRecord, edited parameters take precedence and base parameters only
            // fill in the missing column names.
            List<Parameter> paramList = aArray.ToArray().ToList();
            foreach (var para in parameters)
            {
                if (paramList.Find(x => x.Column.Name.Equals(para.Column.Name)) == null)
                {
                    paramList.Add(para);
                }
            }

            // The order in aCommands is editor insert, tag insert, then idea list insert, matching
            // InsertEditorRecord.
            aCommands.Add(SEMSeniorSupremeEditor
                    .Insert(paramList.ToArray()));

            aCommands.Add(SemIdeaQueries.BuildTagInsertFromReader(ideaID, reader, ETagType.Add, aTag));

            aCommands.Add(BSEMIdeaList.InsertCommand(ideaID, reader, aEditorLocalStatus));
        }

        /// <summary>
        /// Appends the tracking parameter to target URLs of the given creatives, in batches of
        /// AppConfig.TaskCount ids. When the data link is not open for the account, it returns the
        /// full count without touching anything. The success counter suss counts each processed
        /// row, and a logged failure returns 0.
        /// </summary>
        public static int AddPara(
                long aAccID,
                List<long> aIDs,
                MUrlParam urlParam,
                Progress aProgress
            )
        {
            try
            {
                if (!Per.IsOpenDataLink(EPlatform.Business, aAccID))
                {
                    return aIDs.Count;
                }

                var listGroup = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int suss = 0;
                // The database index is resolved once per account and used for every read and
                // flush below.
                var index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var ids in listGroup)
                {
                    // Cancellation is checked before each batch and again for each row. Returning
                    // from inside the row loop skips the flush at the end of the batch, so
                    // commands still queued in coms for that batch are not executed.
                    if (aProgress != null && aProgress.IsCancel) return suss;
                    var reader = BuildRepeatTagSelect(ids).ExecuteDataReader(index);
                    List<Command> coms = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return suss;

                        var xlParam = "";
                        // A row with an empty target URL keeps xlParam empty, so its update writes
                        // an empty Targeturl. Otherwise BTag.AddUrlParam builds the new URL from
                        // urlParam.Position, the stored URL and the account's default parameter.
                        if (row[SEMSeniorSupremeEditor.Targeturl].ToString().Length > 0)
                        {
                            string defaultxlParam = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            xlParam = BTag.AddUrlParam(urlParam.Position,
                                (string)row[SEMSeniorSupremeEditor.Targeturl],
                              defaultxlParam);
                        }

                        var editorTag = (int)row[SEMSeniorSupremeEditor.EditorTag];
                        // A stored editor tag of 0 is written back as 2, and the resulting tag is
                        // also the ETagType passed on below. Any other tag is kept as it is.
                        if (editorTag == 0) editorTag = 2;

                        Command command = SEMSeniorSupremeEditor
                            .Update(SEMSeniorSupremeEditor.Targeturl == xlParam,
                            SEMSeniorSupremeEditor.EditorTag == editorTag);

                        // The update is restricted to this row's idea id.
                        command.WhereBuilder =
                            SEMSeniorSupremeEditor.IdeaId == (string)row[SEMSeniorSupremeEditor.IdeaId];

                        var ideaId = (long)row[SEMSeniorSupremeEditor.IdeaId];
                        var localStatusJson = (string)row[SEMSeniorSupremeEditor.LocalStatus];

                        // IdeaXLPara receives the update, the row, the tag type, the current local
                        // status and the tag-builder delegate, and is given coms to append the
                        // resulting commands to.
                        BCommandHelper.IdeaXLPara(coms, command, ideaId, row, (ETagType)editorTag, localStatusJson, SemIdeaQueries.BuildTagInsertFromReader);
                        Interlocked.Increment(ref suss);

                        // Once the queue passes LargeTaskCount, it is flushed and cleared inside
                        // the row loop, which keeps its size bounded on large batches. The last
                        // argument is half the queued count.
                        if (coms.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(index, coms, aProgress, w8Loen2DXG, coms.Count / 2);
                            coms.Clear();
                        }
                    }
                    // The remaining commands of each batch are flushed before the next batch is
                    // read.
                    BCommandHelper.ExCommand(index, coms, aProgress, w8Loen2DXG, coms.Count / 2);
                }
                return suss;
            }
            catch (Exception e)
            {
                // A failure returns 0 even when earlier batches were already flushed, so the count
                // does not reflect work already written.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                return 0;
            }

        }

        /// <summary>
        /// Rewrites the target URLs of the given creatives through DefaultValueConfig.GetDelNewUrl,
        /// using the same gate, batching, cancellation and flushing as AddPara. When the new URL
        /// equals the stored one, the row counts as done and no command is queued.
        /// </summary>
        public static int DeletePara(
            long aAccID,
            List<long> aIDs,
            Progress aProgress
        )
        {
            try
            {
                // As in AddPara, a closed data link reports all ids as done without reading them.
                if (!Per.IsOpenDataLink(EPlatform.Business, aAccID))
                {
                    return aIDs.Count;
                }

                var listGroup = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int suss = 0;
                var index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var ids in listGroup)
                {
                    if (aProgress != null && aProgress.IsCancel) return suss;
                    var reader = BuildRepeatTagSelect(ids).ExecuteDataReader(index);
                    List<Command> coms = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return suss;

                        string targeturlDelXLParam = DefaultValueConfig.GetDelNewUrl((string) row[SEMSeniorSupremeEditor.Targeturl]);
                        // Rows left unchanged by GetDelNewUrl are still counted in suss, so the
                        // return value includes rows that were not touched.
                        if (targeturlDelXLParam.Equals((string)row[SEMSeniorSupremeEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref suss);
                            continue;
                        }

                        var editorTag = (int)row[SEMSeniorSupremeEditor.EditorTag];
                        // This is the same tag mapping as in AddPara: a stored 0 becomes 2.
                        if (editorTag == 0) editorTag = 2;

                        Command command = SEMSeniorSupremeEditor
                            .Update(SEMSeniorSupremeEditor.Targeturl == targeturlDelXLParam,
                            SEMSeniorSupremeEditor.EditorTag == editorTag);

                        command.WhereBuilder =
                            SEMSeniorSupremeEditor.IdeaId == (string)row[SEMSeniorSupremeEditor.IdeaId];

                        var ideaId = (long)row[SEMSeniorSupremeEditor.IdeaId];
                        var localStatusJson = (string)row[SEMSeniorSupremeEditor.LocalStatus];

                        BCommandHelper.IdeaXLPara(coms, command, ideaId, row, (ETagType)editorTag, localStatusJson, SemIdeaQueries.BuildTagInsertFromReader);
                        Interlocked.Increment(ref suss);

                        if (coms.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(index, coms, aProgress, w8Loen2DXG, coms.Count / 2);
                            coms.Clear();
                        }
                    }

                    // Flushes whatever the batch left queued, which is an empty list when every
                    // row of the batch was skipped.
                    BCommandHelper.ExCommand(index, coms, aProgress, w8Loen2DXG, coms.Count / 2);
                }
                return suss;
            }
            catch (Exception e)
            {
                // Logged with the same message as AddPara; any failure returns 0.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                return 0;
            }
        }
    }
}
