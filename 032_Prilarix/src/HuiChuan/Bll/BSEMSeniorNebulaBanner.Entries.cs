using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using SemBannerData;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static Prilarix.HuiChuan.Common.BCommandHelper;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorNebulaBanner.cs, which stays out (README).
    public partial class BSEMSeniorNebulaBanner
    {
        /// <summary>
        /// Adds one paused creative per unit listed in aParent (plan id mapped to unit ids), all
        /// sharing the field values in aColumnDic. Returns true only when every unit's insert
        /// reports success. An empty aParent gives 0 == 0 and so returns true. Any exception is
        /// logged and gives false.
        /// </summary>
        public static bool AddNew(
            long AccId,
            Dictionary<long, List<long>> aParent,
            Dictionary<SqlColumn, object> aColumnDic,
            Progress _Progress = null)
        {
            try
            {
                int aSuccessCount = 0;
                // Validation runs once for the shared values. Every new row stores the same
                // LocalStatus result.
                string aValidResult = SEMSeniorNebulaBannerValid.ValidColumns(aColumnDic, AccId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);
                int aTotalCount = 0;
                // These parameters are built once and copied into a fresh list for each unit. Each
                // insert can then append its own IdeaId without touching the shared set.
                ParameterArray ParentColumn = BuildParameters(aColumnDic);
                List<Command> _Commands = new List<Command>();
                foreach (var item in aParent.Keys)
                {
                    foreach (var _Unitid in aParent[item])
                    {
                        // Each unit gets its own local idea id, so one add of N units consumes N
                        // ids.
                        long SEMSeniorNebulaBannerId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> parameters = new List<Parameter>();
                        foreach (var parameter in ParentColumn.ToArray())
                        {
                            parameters.Add(parameter);
                        }
                        // If aColumnDic produced no parameters, no row is inserted for this unit.
                        // That unit still counts toward the total, so AddNew then returns false.
                        if (parameters == null || parameters.Count == 0)
                        {
                            continue;
                        }
                        // New rows are tagged NewAdd and start paused, whatever State aColumnDic
                        // carried.
                        parameters.Add(HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == SEMSeniorNebulaBannerId);
                        parameters.Add(HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add);
                        parameters.Add(HuiChuan.SEMSeniorNebulaBannerEditor.State == PromotionState.暂停);
                        parameters.Add(HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus == aValidResult);
                        Command command = HuiChuan.SEMSeniorNebulaBannerEditor.Insert(parameters.ToArray());
                        string Name = "";//创意名称
                        // The scan stops early once both the title and the description column have
                        // been seen. Only the title value is used afterwards, as the creative
                        // name.
                        bool isNameExist = false, isContentExist = false;
                        foreach (var item2 in aColumnDic)
                        {
                            if (item2.Key.Column.Name == HuiChuan.SEMSeniorNebulaBannerEditor.Title.Name)
                            {
                                Name = item2.Value.ToString();
                                isNameExist = true;
                            }
                            if (item2.Key.Column.Name == HuiChuan.SEMSeniorNebulaBannerEditor.Desctext.Name)
                            {
                                _ = item2.Value.ToString();
                                isContentExist = true;
                            }
                            if (isNameExist && isContentExist)
                            {
                                break;
                            }
                        }
                        int aSuccess = IdeaAdd(_Commands, SEMSeniorNebulaBannerId, item, _Unitid, ETemplateType.SEMSeniorNebulaBanner, Name, aValidResult, command, SemBannerRepository.InsertTag);
                        // Queued commands are flushed once they pass LargeTaskCount, which bounds
                        // memory on large adds. The progress step passed is one third of the
                        // queued command count.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            ExCommand(_Index, _Commands, _Progress, ProgressTitle, _Commands.Count / 3);
                            _Commands.Clear();
                        }
                        aSuccessCount += aSuccess;
                        aTotalCount++;
                    }
                }
                // Flushes whatever is left below the threshold. Without this, the last partial
                // batch would never be written.
                ExCommand(_Index, _Commands, _Progress, ProgressTitle, _Commands.Count / 3);
                return aSuccessCount == aTotalCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), e);
                return false;
            }

        }
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray _Parameters = new ParameterArray();
            foreach (var item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref _Parameters, false);
            }
            return _Parameters;
        }
    }
}
