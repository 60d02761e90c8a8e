/*
 * Imports plan and keyword rows from a parsed CSV package into the editor tables.
 * ParsePackageValues and ParseKeywordFields turn a package's cells into a column-keyed dictionary
 * and stop at the first cell that fails to parse. ImportPlan adds defaults, a generated id and
 * default targeting and bid data, records validation errors in the local status, and writes the
 * plan with one batch of commands. ImportKeyword finds the parent group and plan through
 * BuildParentKeys, parses and validates the fields, then inserts a new keyword or updates an
 * existing one through UpdateKeyword, depending on the import setting. Every method reports
 * through an ImportResult that starts as success and is set to failure with a message when
 * something goes wrong, and all of them read shared instance state such as accountId, dbIndex,
 * csvHelper and selectResult.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.ImportExport;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// Builds and runs the insert for one plan row under the parent group given in parentdic,
        /// which must contain GroupEditor.GroupId. Validation problems do not stop the insert: they
        /// are serialized into the plan's LocalStatus, and the row is still written. Only a short
        /// row count from the database or an exception makes Result false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportPlan(Dictionary<Column, object> dicvalue, long repeat, ImportPackageModel item, Dictionary<Column, object> parentdic)
        {
            ImportResult model = new ImportResult();
            model.Result = true;

            try
            {
                // Defaults are applied first, so that Type, OptTarget, Budget and DeliveryMode
                // read below are present in the dictionary before they are indexed.
                ApplyPlanDefaults(ref dicvalue);

                List<ValidResult> ValidMessages = new List<ValidResult>();
                // A new plan id is taken from the account's id allocator. Every command built
                // below uses this id, so it must be set before any of them are created.
                long planid = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Plan);
                // These fields are written into dicvalue before GetParameter runs further down, so
                // the plan insert carries the id, editor tag, repeat count and effect state.
                dicvalue[PlanEditor.PlanId] = planid;
                dicvalue[PlanEditor.EditorTag] = 1;
                dicvalue[PlanEditor.Repeat] = repeat;
                dicvalue[PlanEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.Plan);

                List<Command> cmds = new List<Command>();
                // Type and OptTarget are converted to enums only for the objective check. The
                // objective is validated against an empty column dictionary, so only the type pair
                // is checked here.
                EObjectiveType objtype = PlanValid.GetObjType(dicvalue[PlanEditor.Type]);
                EOptTarget opttarget = PlanValid.GetOptType(dicvalue[PlanEditor.OptTarget]);
                List<ValidResult> objermodel = PlanValid.ValidObjective(accountId,new Dictionary<Column, object>(), objtype, opttarget);

                if (objermodel != null && objermodel.Count > 0)
                    ValidMessages.AddRange(objermodel);
                // The default objective row for the new plan is queued whether or not the
                // objective check passed.
                cmds.Add(BPlanEditorObjective.InsertDefaultCommand(planid));

                // The targeting label follows the plan's numeric Type (0 when it can't be
                // converted), and the default targeting model built from it is stored as JSON on
                // the plan row.
                string targettings = GetObjectiveLabel(MyConvert.ToInt(dicvalue[PlanEditor.Type],0));
                dicvalue[PlanEditor.Targetings] = MyJson.SerializeObject(BPlanEditorTargeting.GetDefaultModel(targettings,null));

                // Here OptTarget is unboxed straight to the enum, which requires the stored value
                // to be a boxed int or an EOptTarget. ParsePackageValues stores it as an int.
                EOptTarget opttypes = (EOptTarget)dicvalue[PlanEditor.OptTarget];
                // The bid-type flag is 1 only when OptTarget equals AppActive and 0 for every
                // other target. For example, an AppActive plan gets default bids built for flag 1.
                int bwtype = MyConvert.ToInt(dicvalue[PlanEditor.OptTarget], 0) == (int)EOptTarget.AppActive ? 1 : 0;
                // A default bid dictionary is built and then given the plan's target, delivery
                // mode and budget, plus the account budget. This lets ValidBidColumn check the
                // plan budget against the account's.
                Dictionary<Column, object> bidmodel = BPlanEditorBidType.GetDefaultDic(bwtype, opttypes, EDeliveryMode.Normal);
                bidmodel[PlanEditor.OptTarget] = dicvalue[PlanEditor.OptTarget];
                bidmodel[GroupEditor.DeliveryMode] = dicvalue[GroupEditor.DeliveryMode];
                bidmodel[PlanEditor.Budget] = dicvalue[PlanEditor.Budget];
                bidmodel[Account.Budget] = BAccount.GetAccountBudget(accountId);

                List<ValidResult> bidvalidmodel = PlanValid.ValidBidColumn(bidmodel);
                if (bidvalidmodel!=null&&bidvalidmodel.Count>0)
                    ValidMessages.AddRange(bidvalidmodel);
                // The same flag, target and Normal delivery mode feed both the default bid-type
                // insert and the serialized Bids field, so the plan row and the bid-type row
                // agree.
                cmds.Add(BPlanEditorBidType.InsertDefaultCommand(planid, bwtype, opttypes, EDeliveryMode.Normal));
                dicvalue[PlanEditor.Bids] = MyJson.SerializeObject(BPlanEditorBidType.GetDefaultModel(bwtype, opttypes, EDeliveryMode.Normal));

                // Collected validation errors are merged into whatever LocalStatus the row already
                // holds, so earlier local errors are kept alongside the new ones.
                if (ValidMessages.Count > 0)
                {
                    var message = CsvImportHelper.GetErrorModels(ValidMessages);
                    dicvalue[PlanEditor.LocalStatus] = CsvImportHelper.GetLocalError(MyConvert.ToString(dicvalue[PlanEditor.LocalStatus]), MyJson.SerializeObject(message));
                }

                // Every entry now in dicvalue becomes an insert parameter, so anything added to
                // dicvalue after this point would not reach the plan row.
                ParameterArray param = CsvImportHelper.GetParameter(dicvalue);
                cmds.Add(PlanEditor.Insert(param.ToArray()));

                // The parent group id defaults to 0 when it can't be converted, and it is used for
                // both the plan list entry and the tag row.
                long groupid = MyConvert.ToLong(parentdic[GroupEditor.GroupId], 0);
                cmds.Add(BPlanList.InsertCommand(planid, groupid, MyConvert.ToString(dicvalue[PlanEditor.PlanName])));
                // The tag row records the plan as an Add with the final LocalStatus. It has to be
                // built after the status merge above to carry the validation errors.
                cmds.Add(BTag.InsertTagCommand(planid, 0, groupid, ETagType.Add, ELocalMateriayType.Plan, MyConvert.ToString(dicvalue[PlanEditor.LocalStatus]), ""));

                // The five queued commands (objective, bid type, plan, plan list, tag) run in one
                // call. The returned count is compared with the number of commands, so a return of
                // 4 for these five marks the import as failed.
                if (Operation.ExecuteNonQuery(dbIndex, cmds.ToArray()) < cmds.Count)
                {
                    model.Result = false;
                    model.Message = StringResources.StringLookup.GetMessage(31794);
                }
                return model;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a failed result whose message is
                // formatted with the package's line number and the exception text.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(31740), ex);
                model.Result = false;
                model.Message = string.Format(StringResources.StringLookup.GetMessage(31776), item.Line, ex.Message);
                return model;
            }
        }

        /// <summary>
        /// Parses each cell of a plan package into dicvalue, keyed by the cell's target column.
        /// Cells are recognized by their lower-cased column name compared with lookup strings. A
        /// cell whose name matches none of them is skipped silently. The first cell that fails to
        /// parse ends the loop, and the result carries that column's title plus a shared error
        /// text. dicvalue may then hold only the cells parsed before the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ParsePackageValues(ImportPackageModel package, out Dictionary<Column, object> dicvalue)
        {
            ImportResult model = new ImportResult();
            model.Result = true;
            dicvalue = new Dictionary<Column, object>();
            string csvname;

            try
            {
                foreach (var item in package.Package)
                {
                    csvname = item.Column.Name.ToLower();

                    // This column goes through HeadIsEmpty and is stored as text. The result is
                    // also written back into the package item, so later readers of the package see
                    // the same value.
                    if (csvname == StringResources.StringLookup.GetMessage(4594))
                    {
                        item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                        dicvalue[item.Column.Column] = item.Data;
                    } 
                    else if (csvname == StringResources.StringLookup.GetMessage(25744))
                    {
                        // Enum-valued columns such as pause, target, delivery mode, charge type
                        // and show mode are stored as their int values. The delivery column below
                        // is the exception: it is stored as the enum itself.
                        if (csvHelper.TryParsePause(item.Data, out EPause value))
                            dicvalue[item.Column.Column] = (int)value;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(3916))
                    {
                        // The budget is stored as a double. The parse helper's name suggests empty
                        // input may yield a default, but only a false return counts as an error
                        // here.
                        if (csvHelper.TryParseNumberOrDefault(item.Data, out double budget))
                            dicvalue[item.Column.Column] = budget;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(25900))
                    {
                        if (csvHelper.TryParseOptTarget(item.Data,out EOptTarget target))
                            dicvalue[item.Column.Column]=(int)target;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(25954))
                    {
                        // The schedule is stored in the normalized string form produced by
                        // TryParseSchedule, not as the raw cell text.
                        if (csvHelper.TryParseSchedule(item.Data, out string schedule))
                            dicvalue[item.Column.Column] = schedule;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(3888))
                    {
                        if (csvHelper.TryParseDeliveryMode(item.Data, out EDeliveryMode deliveryMode))
                            dicvalue[item.Column.Column] = (int)deliveryMode;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(25880))
                    {
                        if (csvHelper.TryParseDelivery(item.Data, out EDelivery delivery))
                            dicvalue[item.Column.Column] = delivery;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(4676) || csvname == StringResources.StringLookup.GetMessage(4654))
                    {
                        // Both date columns share one parser and are stored as DateTime values.
                        if (csvHelper.TryParseDateTime(item.Data, out DateTime date))
                            dicvalue[item.Column.Column] = date;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(25772))
                    {
                        if (csvHelper.TryParseChargeType(item.Data, out EChargeType chargeType))
                            dicvalue[item.Column.Column] = (int)chargeType;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(3932) || csvname == StringResources.StringLookup.GetMessage(4614))
                    {

                        // Both list columns are stored as the normalized string returned by
                        // TryNormalizeList.
                        if (csvHelper.TryNormalizeList(item.Data, out string list))
                            dicvalue[item.Column.Column] = list;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(31840) || csvname == StringResources.StringLookup.GetMessage(31864) || csvname == StringResources.StringLookup.GetMessage(31890))
                    {
                        // For these three numeric columns, an empty cell or a cell equal to the
                        // lookup placeholder is stored as null, so the column is cleared rather
                        // than rejected. Any other text must parse as a formatted double.
                        if (string.IsNullOrEmpty(item.Data) || item.Data.Equals(StringResources.StringLookup.GetMessage(25704)))
                            dicvalue[item.Column.Column] = null;
                        else
                        {
                            if (csvHelper.TryParseFormattedDouble(item.Data, out double cost))
                                dicvalue[item.Column.Column] = cost;
                            else
                            {
                                model.Result = false;
                                model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                                return model;
                            }
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(25922))
                    {
                        if (csvHelper.TryParseFeedShowMode(item.Data, out QuaveNor.Feed.Lanmenia.EShowMode showMode))
                            dicvalue[item.Column.Column] = (int)showMode;
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31520);
                            return model;
                        }
                    }
                    else if(csvname==StringResources.StringLookup.GetMessage(31916))
                        dicvalue[item.Column.Column] = item.Data;
                }
                return model;
            }
            catch (Exception ex)
            {
                // Exceptions inside the loop are logged and reported with the package line, and
                // the partly filled dicvalue is still returned through the out parameter.
                AppLogger.Logger.Error(ex);
                model.Result = false;
                model.Message = BuildErrorMessage(package.Line, ex.Message);
                return model;
            }
        }

        /// <summary>
        /// Imports one keyword row under its named parent group and plan. An empty package, or a
        /// parent that can't be found, returns success without writing anything. The keyword's
        /// repeat tag is used to look for an existing keyword in the plan. The ImportOpt setting
        /// then decides: Insert allows only new keywords, Update allows only existing ones, and
        /// Undefine allows both. When the setting doesn't match, the parse result (success) is
        /// returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportKeyword(ImportPackageModel package)
        {
            ImportResult model = new ImportResult();
            model.Result = true;

            try
            {
                if (package.Package == null || package.Package.Count == 0)
                    return model;

                // No extra group or plan columns are requested, so parentdic holds only GroupId
                // and PlanId.
                Dictionary<Column, object> parentdic= BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, null);
                if (parentdic == null)
                    return model;
                long planId = MyConvert.ToLong(parentdic[PlanEditor.PlanId], 0);

                Dictionary<Column, object> dicvalue = new Dictionary<Column, object>();
                // The dictionary created on the previous line is replaced by the out parameter, so
                // only the parsed fields remain.
                model = ParseKeywordFields(package, out dicvalue);
                if (!model.Result)
                    return model;

                // The destination URL is rewritten only when a URL cell was parsed and the
                // Kd6juigKNv flag is true. GetDelNewUrl runs first, and GetAddPerUrl then adds
                // perUrlSuffix to its result.
                if (dicvalue.TryGetValue(KeywordEditor.DestinationUrl, out object url))
                {
                    if (Kd6juigKNv == true)
                    {
                        string clearUrl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(url));
                        string newUrl= CsvImportHelper.GetAddPerUrl(clearUrl, perUrlSuffix);
                        dicvalue[KeywordEditor.DestinationUrl] = newUrl;
                    }
                }

                // Validation runs after any URL rewrite, so it checks the URL that will be stored.
                // Errors don't block the import: they become the keyword's LocalStatus JSON, and
                // an empty string means no errors.
                List<ValidResult> valid = KeywordValid.ValidColumns(dicvalue, accountId);
                dicvalue[KeywordEditor.LocalStatus] = (valid == null || valid.Count == 0) ? "" : MyJson.SerializeObject( CsvImportHelper.GetErrorModels(valid));
                // The repeat tag is computed from the keyword text. Indexing Keyword here requires
                // the package to have contained the keyword column. Otherwise the lookup throws
                // and the catch reports the line.
                long tag = BTag.ComputeRepeatTag(MyConvert.ToString(dicvalue[KeywordEditor.Keyword]));
                DataReaderItem? keyworditem = BKeyword.FindKeywordItem(dbIndex, planId, tag, columnsByMaterialType[ELocalMateriayType.Keyword]);

                if (keyworditem==null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Undefine)
                        model= InsertKeyword(package, tag, dicvalue, parentdic);
                }

                // This check is separate from the one above. The two tests are exclusive, so at
                // most one of insert or update runs.
                if (keyworditem != null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Undefine)
                        model = UpdateKeyword(package, dicvalue, (DataReaderItem)keyworditem, parentdic);
                }

                return model;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                model.Result = false;
                model.Message = BuildErrorMessage(package.Line, ex.Message);
                return model;
            }
        }

        /// <summary>
        /// Resolves a group and a plan inside it by name into a dictionary holding GroupId and
        /// PlanId, both defaulting to 0 when they can't be converted. It returns null when either
        /// the group or the plan isn't found, and callers treat null as "no parent". Any columns in
        /// groupcols or plancols are also copied, but only when the found record has them, so a
        /// missing column is left out rather than set to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> BuildParentKeys(string groupname, string planname, List<Column> groupcols = null, List<Column> plancols = null)
        {
            Dictionary<Column, object> dic = new Dictionary<Column, object>();
           
            Dictionary<Column, object> groupdic = FindRecordByKey(groupname);
            if (groupdic == null)
                return null;
            dic[GroupEditor.GroupId] = MyConvert.ToLong(GetFieldText(GroupEditor.GroupId, groupdic), 0);
            // The plan is looked up under the group name as well as the plan name, so plans with
            // the same name in different groups are kept apart.
            Dictionary<Column, object> plandic = FindNestedRecord(groupname, planname);
            if (plandic == null)
                return null;
            dic[PlanEditor.PlanId] = MyConvert.ToLong(plandic[PlanEditor.PlanId], 0);
            if (groupcols != null)
            {
                foreach (var item in groupcols)
                {
                    if (groupdic.TryGetValue(item, out object value))
                        dic[item] = value;
                }
            }
            if(plancols!=null)
            {
                foreach (var item in plancols)
                {
                    if (plandic.TryGetValue(item, out object value))
                        dic[item] = value;
                }
            }
            return dic;
        }

        /// <summary>
        /// Parses a keyword package into fixed KeywordEditor columns instead of each cell's own
        /// target column. Unrecognized cells are ignored, and the first parse failure returns a
        /// message built from the column title and the keyword error text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ParseKeywordFields(ImportPackageModel package, out Dictionary<Column, object> dicvalue)
        {

            ImportResult model = new ImportResult();
            model.Result = true;
            dicvalue = new Dictionary<Column, object>();
            string csvname;

            try
            {
                foreach (var item in package.Package)
                {
                    csvname = item.Column.Name.ToLower();
                    if (csvname == StringResources.StringLookup.GetMessage(25744))
                    {
                        if (csvHelper.TryParsePause(item.Data, out EPause paue))
                        {
                            // Pause is stored here as the EPause value itself, unlike the plan
                            // parser, which stores the int.
                            dicvalue[KeywordEditor.Pause] = paue;
                        }
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31942);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(4542))
                    {
                        if (csvHelper.TryParseDouble(item.Data,out double d))
                        {
                            dicvalue[KeywordEditor.Price] = d;
                        }
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31942);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(26246))
                    {
                        if (csvHelper.TryParseKeywordMatchType(item.Data,out int matchType))
                        {
                            dicvalue[KeywordEditor.MatchType] = matchType;
                        }
                        else
                        {
                            model.Result = false;
                            model.Message = item.Column.Title + StringResources.StringLookup.GetMessage(31942);
                            return model;
                        }
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(4556))
                    {
                        string url = item.Data;
                        // The URL is passed by reference to HttpCheck, and whatever it leaves in
                        // the variable is stored. A URL cell therefore always produces an entry,
                        // even without a check failure.
                        CsvImportHelper.HttpCheck(ref url);
                        dicvalue[KeywordEditor.DestinationUrl] = url;
                    }
                    else if (csvname == StringResources.StringLookup.GetMessage(4524))
                    {
                        // The keyword is run through HeadIsEmpty, written back to the package
                        // item, and stored trimmed. A null result from HeadIsEmpty would throw at
                        // Trim and be reported by the catch below.
                        item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                        dicvalue[KeywordEditor.Keyword] = item.Data.Trim();
                    }
                }

                return model;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                model.Result = false;
                model.Message = BuildErrorMessage(package.Line, ex.Message);
                return model;
            }

        }

        /// <summary>
        /// Queues an update for an existing keyword row read into item. The stored LocalStatus is
        /// merged with the new validation status. When GetUpdateParameter yields no parameters, it
        /// returns success without queuing anything. The commands go to EnqueueCommands instead of
        /// being run here, so a database failure is not reflected in this result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateKeyword(ImportPackageModel package, Dictionary<Column, object> dicvalue, DataReaderItem item, Dictionary<Column, object> parentdic)
        {
            ImportResult model = new ImportResult();
            model.Result = true;

            try
            {
                // The existing status comes first and the new errors second in the merge. The
                // merged value is also what the tag command below records.
                dicvalue[KeywordEditor.LocalStatus] = CsvImportHelper.GetLocalError(MyConvert.ToString(item[KeywordEditor.LocalStatus].Value), MyConvert.ToString(dicvalue[KeywordEditor.LocalStatus]));

                ParameterArray param = CsvImportHelper.GetUpdateParameter(dicvalue, KeywordEditor.LocalStatus, package, item);
                if (param == null || param.Count == 0)
                    return model;

                // An EditorTag of 0 means the row hasn't been marked as edited yet. Only then is
                // the tag set to 2 and an Update tag row added, so a keyword imported twice gets
                // one tag row, not two.
                if ((int)item[KeywordEditor.EditorTag] == 0)
                    param.Add(KeywordEditor.EditorTag, 2);

                List<Command> cmds = new List<Command>();
                cmds.Add(KeywordEditor.Update(param.ToArray(), KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId]));

                if ((int)item[KeywordEditor.EditorTag] == 0)
                {
                    long groupid = MyConvert.ToLong(parentdic[GroupEditor.GroupId], 0);
                    long planid = MyConvert.ToLong(parentdic[PlanEditor.PlanId], 0);
                    // The keyword id is read from the stored row and the group and plan ids from
                    // parentdic, with 0 used when either can't be converted.
                    cmds.Add(BTag.InsertTagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId], groupid, planid, ETagType.Update, (string)dicvalue[KeywordEditor.LocalStatus], 0)));
                }

                EnqueueCommands(cmds);

                return model;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported with the package line. Commands built before
                // the exception are not queued, because EnqueueCommands is never reached.
                AppLogger.Logger.Error(ex);
                model.Result = false;
                model.Message = BuildErrorMessage(package.Line, ex.Message);
                return model;
            }
        }

    }
}
