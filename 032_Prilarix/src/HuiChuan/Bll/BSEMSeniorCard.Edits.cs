using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using SemSeniorCards;
using Diagnostics;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // Moved word for word from BSEMSeniorCard.cs (out: its restore waits on a platform call): the edit helpers .EditWorkers's workers call.
    public partial class BSEMSeniorCard
    {
        /// <summary>
        /// Clears every selected column that currently holds a value, re-validates it as empty and
        /// records the result in the card's local status JSON. Returns true only if at least one
        /// column was cleared. On any exception it logs and returns false, and parameters added
        /// before the failure stay in updatePara.
        /// </summary>
        private static bool ApplyDeleteEdit(string localStatus, DataReaderItem item, WordDeleteEditModel input, ref ParameterArray updatePara)
        {
            bool result = true;
            try
            {
                string newLocalStatus = null;
                var statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool change = false;
                for (int i = 0; i < input.Columns.Count; i++)
                {
                    var column = input.Columns[i].Column;
                    string name = column.Name;
                    string lowerName = name.ToLower();
                    {
                        // An empty column is skipped, so deleting from an already blank cell
                        // neither adds a parameter nor marks a change.
                        if (string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        updatePara.Add(column, "");
                        statusList = ValidCommon.GetLocalStatusModel(
                            SEMSeniorCardValid.ValidColumn(column, ""),
                            statusList, name);
                        change |= result;
                    }
                }
                // The local status is written only when some column changed, so an untouched card
                // gets no status update.
                if (!change)
                {
                    return change;
                }
                newLocalStatus = MyJson.SerializeObject(statusList);
                updatePara.Add(SEMSeniorCardEditor.LocalStatus, newLocalStatus);
                return change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error($"WordDeleteModel更新本地数据失败", ex);
                return false;
            }
        }

        /// <summary>
        /// The compiled pattern is passed in, so it is built once for the whole batch rather than
        /// once per card. Replace has no skip-empty option: every selected column is offered to the
        /// helper, and its Result decides whether anything is written.
        /// </summary>
        private static bool ApplyReplaceEdit(long aID, string localStatus,
          DataReaderItem item, WordReplaceEditModel input, Regex oldRegex, ref ParameterArray updatePara)
        {
            bool result = true;
            try
            {
                string newLocalStatus = null;
                var statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool change = false;
                for (int i = 0; i < input.Columns.Count; i++)
                {
                    var column = input.Columns[i].Column;
                    string name = column.Name;
                    string lowerName = name.ToLower();
                    if (lowerName == "adgroupname" || lowerName == "planname" || lowerName == "matterialintention")
                    {
                        var data = WordEditHelper.WordEditReplaceHttp((string)item[name], input.ReplaceString, oldRegex);
                        if (!data.Result)
                        {
                            continue;
                        }
                        change |= result;
                        updatePara.Add(column, data.NewValue);
                        statusList = ValidCommon.GetLocalStatusModel(
                           SEMSeniorCardValid.ValidColumn(column, data.NewValue, aID),
                           statusList, name);
                    }
                    else
                    {
                        var data = WordEditHelper.WordEditReplace((string)item[name], input.ReplaceString, oldRegex);
                        if (!data.Result)
                        {
                            continue;
                        }
                        change |= result;
                        updatePara.Add(column, data.NewValue);
                        statusList = ValidCommon.GetLocalStatusModel(
                           SEMSeniorCardValid.ValidColumn(column, data.NewValue, aID),
                           statusList, name);
                    }
                }
                if (!change)
                {
                    return change;
                }
                newLocalStatus = MyJson.SerializeObject(statusList);
                updatePara.Add(SEMSeniorCardEditor.LocalStatus, newLocalStatus);
                return change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error($"WordReplaceModel更新本地数据失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets selected columns to a common string. The name-like columns write the value the Http
        /// helper returns. Other columns write input.CommonString as given, after the helper
        /// reports success.
        /// </summary>
        private static bool ApplyCommonEdit(long aID, string localStatus,
            DataReaderItem item, WordCommonEditModel input, ref ParameterArray updatePara)
        {
            bool result = true;
            try
            {
                string newLocalStatus = null;
                var statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool change = false;
                for (int i = 0; i < input.Columns.Count; i++)
                {
                    var column = input.Columns[i].Column;
                    string name = column.Name;
                    var changeValue = input.CommonString;
                    string lowerName = name.ToLower();
                    if (lowerName == "adgroupname" || lowerName == "planname" || lowerName == "matterialintention")
                    {
                        if (input.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        WordEditResult wordEditResult = WordEditHelper.WordEditCommonHttp((string)item[name], input.CommonString);
                        changeValue = wordEditResult.NewValue;
                        if (wordEditResult.Result)
                        {
                            updatePara.Add(column, changeValue);
                            statusList = ValidCommon.GetLocalStatusModel(
                           SEMSeniorCardValid.ValidColumn(column, changeValue, aID),
                           statusList, name);
                            change = true;
                        }
                    }
                    else
                    {
                        if (input.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        WordEditResult wordEditResult = WordEditHelper.WordEditCommon((string)item[name], input.CommonString);
                        if (wordEditResult.Result)
                        {
                            updatePara.Add(column, changeValue);
                            statusList = ValidCommon.GetLocalStatusModel(
                           SEMSeniorCardValid.ValidColumn(column, changeValue, aID),
                           statusList, name);
                            change = true;
                        }
                    }
                }
                if (!change)
                {
                    return change;
                }
                newLocalStatus = MyJson.SerializeObject(statusList);
                updatePara.Add(SEMSeniorCardEditor.LocalStatus, newLocalStatus);
                return change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error($"WordCommonModel 更新本地数据失败", ex);
                return false;
            }
        }

        /// <summary>
        /// The pending parameter for aColumn wins over the stored value. Its first value is used.
        /// </summary>
        private static string GetColumnValue(string aValue, ParameterArray para, Column aColumn)
        {
            string result = aValue;
            var aParam = para.ToArray().Find(r => r.Column.Name.ToLower() == aColumn.Name.ToLower());
            if (aParam != null)
            {
                result = aParam.Values[0].ToString();
            }
            return result;
        }

        /// <summary>
        /// Builds the same card, tag and idea-list inserts as InsertCard, but queues them as
        /// commands in that order instead of running them. The tag parameters are taken from the
        /// source row, not loaded by id.
        /// </summary>
        private static void BuildInsertCommands(long aDbID, List<Command> aCmds, ParameterArray para, DataReaderItem dataReaderItem, 
            string mID, string edictorResult, string offcialResuit)
        {
            var aNewMID = AddMaterialID.GetAddID(aDbID, ELocalMateriayType.Idea);
            var aTagPara = SemCardQueries.BuildCardParameters(dataReaderItem, aNewMID, null, null);
            var aInserPara = para.ToArray().ToList();
            foreach (var aPara in aTagPara)
            {
                var aTag = aInserPara.Find(r => r.Column == aPara.Column);
                if (aTag == null)
                {
                    aInserPara.Add(aPara);
                }
            }
            aCmds.Add(SEMSeniorCardEditor.Insert(aInserPara.ToArray()));
            aCmds.Add(SemCardQueries.InsertTag(aNewMID, dataReaderItem, ETagType.Add, offcialResuit));
            aCmds.Add(BSEMIdeaList.InsertCommand(aNewMID , dataReaderItem,mID));
        }
    }
}
