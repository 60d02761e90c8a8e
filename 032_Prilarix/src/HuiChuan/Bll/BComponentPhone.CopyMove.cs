/*
 * Copies or moves phone-component records from one account's database to another, and runs a bulk
 * word edit over chosen components. Copy and move both read the selected component IDs from the
 * source database in batches through BSelectAllTaskHelper. For each source row they allocate a new
 * ID in the target account and queue three inserts: the component row, a component-list entry and
 * an Add tag. These are flushed to the target database under a progress window. A move then also
 * clears the source, either deleting rows outright or tagging them for deletion. Both return 0 in
 * every path shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentPhone
    {
        /// <summary>
        /// Copies the listed components from the source account into the target account and leaves
        /// the source untouched; the result is always 0.
        /// </summary>
        public static int CopyComponentIdeaToAccount(long aSourceAccount, List<long> aSourceComponentIds, long aTargetAccount)
        {
            // Copying an account onto itself does nothing and returns before any progress window
            // is opened.
            if (aTargetAccount == aSourceAccount)
            {
                return 0;
            }
            // Source and target may sit in different databases, so reads go to the source index
            // and writes go to the target index.
            DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);
            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
            Command _SelectCommand = ComponentPhoneEditor.Select(ComponentPhoneEditor.ComponentID, ComponentPhoneEditor.ButtonText, ComponentPhoneEditor.Telphone, ComponentPhoneEditor.ComponentStats, ComponentPhoneEditor.ComponentLevel, ComponentPhoneEditor.ComponentBindings,
                    ComponentPhoneEditor.ComponentIsAutoLoading, ComponentPhoneEditor.ComponentIsAutoSend, ComponentPhoneEditor.ComponentIsDelay, ComponentPhoneEditor.ComponentIsForced,
                    ComponentPhoneEditor.IsSendMessage, ComponentPhoneEditor.DelaySeconds, ComponentPhoneEditor.ComponentFirst, ComponentPhoneEditor.ClickCount,
                    ComponentPhoneEditor.ClickCost, ComponentPhoneEditor.TalkTime, ComponentPhoneEditor.ValidLength, ComponentPhoneEditor.BaseAndFeatures,
                    ComponentPhoneEditor.AutoReadButtonText, ComponentPhoneEditor.TelphoneTable, ComponentPhoneEditor.LongTelphone, ComponentPhoneEditor.LongNumberTable,
                    ComponentPhoneEditor.BeiTelNumber, ComponentPhoneEditor.MiddleTable, ComponentPhoneEditor.HistoryTable, ComponentPhoneEditor.SystemColumn1,
                    ComponentPhoneEditor.LocalStatus);
            Progress aProgress = WorkWindowHelper.BeginProcess(Messages.HuiChuanCopy, Messages.HuiChuanCopyWaiting);
            // The callback runs once per batch of IDs, and the one select command is reused with a
            // new WHERE clause each time.
            BSelectAllTaskHelper.GetSelectAllTaskList(_SourceIndex, aSourceComponentIds, aProgress, false, null, (ids) =>
            {
                _SelectCommand.WhereBuilder = ComponentPhoneEditor.ComponentID == ids.ToArray();
                DataReader _SourceReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _CommandList = new List<Command>();
                foreach (var item in _SourceReader.Read())
                {
                    // Each row's button text and telephone are checked against the target account
                    // before a new ID is allocated for it.
                    ComponentPhoneValid.ValidColumns(new Dictionary<SqlColumn, object>() { { Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ButtonText, item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ButtonText] }, { Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.Telphone, item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.Telphone] } }, aTargetAccount);
                    long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                    int _ComponentLevel = (int)item[ComponentPhoneEditor.ComponentLevel];
                    String _ComponentBindings = (String)item[ComponentPhoneEditor.ComponentBindings];
                    // Whenever the accounts differ, the copy gets level 1 and a bindings text made
                    // of a fixed label followed by the target account ID, in place of the source
                    // values.
                    if (aTargetAccount != aSourceAccount)
                    {
                        _ComponentLevel = 1;
                        _ComponentBindings = $"源平台组件ID:{aTargetAccount}\n";
                    }
                    // These two values override the matching source columns when the insert
                    // parameters are built from the row.
                    Dictionary<SqlColumn, object> _CustomDic = new Dictionary<SqlColumn, object>();
                    _CustomDic.Add(ComponentPhoneEditor.ComponentLevel, _ComponentLevel);
                    _CustomDic.Add(ComponentPhoneEditor.ComponentBindings, _ComponentBindings);
                    //插入组件表                
                    _CommandList.Add(BCommandHelper.GetInsertCommand(ComponentPhoneEditor, () => ParameterBuilder.PhoneComponentQueries.BuildInsertParameters(item, _NewComponentID, null, _CustomDic)));
                    //插入组件列表
                    _CommandList.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(_NewComponentID, 103006, aTargetAccount)));
                    //插入编辑标识
                    _CommandList.Add(BCommandHelper.GetInsertCommand(Tag, () => ParameterBuilder.PhoneComponentQueries.BuildTagParametersForId(_NewComponentID, ETagType.Add, (string)item[ComponentPhoneEditor.LocalStatus])));
                    // Each source row adds exactly three commands, so the buffer is flushed at
                    // 10000 commands and Count / 3 gives the row count. For example, 3334 rows
                    // make 10002 commands and are sent as 3334.
                    if (_CommandList.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(_TargetIndex, _CommandList, aProgress, lockKeyName, _CommandList.Count / 3);
                        _CommandList.Clear();
                    }
                }
                // Sends the rest of the batch. It runs even when the list is empty, for example
                // when no row matched the IDs.
                BCommandHelper.ExCommand(_TargetIndex, _CommandList, aProgress, lockKeyName, _CommandList.Count / 3);
            });

            return 0;
        }

        /// <summary>
        /// Moves the listed components: it inserts copies into the target account and then removes
        /// or delete-tags them in the source. Unlike the copy, it has no early exit when both
        /// accounts are the same. The result is always 0.
        /// </summary>
        public static int MoveComponentIdeaToAccount(long aSourceAccount, List<long> aSourceComponentIds, long aTargetAccount)
        {

            DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);
            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
            // Same columns as the copy, plus EditorTag, which decides how each source row is
            // removed.
            Command _SelectCommand = ComponentPhoneEditor.Select(ComponentPhoneEditor.ComponentID, ComponentPhoneEditor.ButtonText, ComponentPhoneEditor.Telphone, ComponentPhoneEditor.ComponentStats, ComponentPhoneEditor.ComponentLevel, ComponentPhoneEditor.ComponentBindings,
                     ComponentPhoneEditor.ComponentIsAutoLoading, ComponentPhoneEditor.ComponentIsAutoSend, ComponentPhoneEditor.ComponentIsDelay, ComponentPhoneEditor.ComponentIsForced,
                     ComponentPhoneEditor.IsSendMessage, ComponentPhoneEditor.DelaySeconds, ComponentPhoneEditor.ComponentFirst, ComponentPhoneEditor.ClickCount,
                     ComponentPhoneEditor.ClickCost, ComponentPhoneEditor.TalkTime, ComponentPhoneEditor.ValidLength, ComponentPhoneEditor.BaseAndFeatures,
                     ComponentPhoneEditor.AutoReadButtonText, ComponentPhoneEditor.TelphoneTable, ComponentPhoneEditor.LongTelphone, ComponentPhoneEditor.LongNumberTable,
                     ComponentPhoneEditor.BeiTelNumber, ComponentPhoneEditor.MiddleTable, ComponentPhoneEditor.HistoryTable, ComponentPhoneEditor.SystemColumn1,
                     ComponentPhoneEditor.EditorTag, ComponentPhoneEditor.LocalStatus);


            Progress aProgress = WorkWindowHelper.BeginProcess(Messages.HuiChuanMove, Messages.HuiChuanMoveWaiting);

            BSelectAllTaskHelper.GetSelectAllTaskList(_SourceIndex, aSourceComponentIds, aProgress, false, null, (ids) =>
            {
                // Cancellation is only checked at the start of each batch. A batch that has
                // already started still runs to the end.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<Command> _CommandList = new List<Command>();
                _SelectCommand.WhereBuilder = ComponentPhoneEditor.ComponentID == ids.ToArray();
                DataReader _SourceReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                // These lists collect the source-side work for this batch. Rows tagged as added go
                // into _DeleteTagIds, and every other row goes into _DeleteIds with a matching
                // Delete tag in _InsertTags.
                List<Parameters> _InsertTags = new List<Parameters>();
                List<long> _DeleteIds = new List<long>();
                List<long> _DeleteTagIds = new List<long>();
                foreach (var item in _SourceReader.Read())
                {
                    // In a move the new target ID is allocated before validation, whereas the copy
                    // validates first.
                    long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                    ComponentPhoneValid.ValidColumns(new Dictionary<SqlColumn, object>() { { Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ButtonText, item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ButtonText] }, { Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.Telphone, item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.Telphone] } }, aTargetAccount);
                    int _ComponentLevel = (int)item[ComponentPhoneEditor.ComponentLevel];
                    String _ComponentBindings = (String)item[ComponentPhoneEditor.ComponentBindings];
                    if (aTargetAccount != aSourceAccount)
                    {
                        _ComponentLevel = 1;
                        _ComponentBindings = $"源平台组件ID:{aTargetAccount}\n";
                    }
                    Dictionary<SqlColumn, object> _CustomDic = new Dictionary<SqlColumn, object>();
                    _CustomDic.Add(ComponentPhoneEditor.ComponentLevel, _ComponentLevel);
                    _CustomDic.Add(ComponentPhoneEditor.ComponentBindings, _ComponentBindings);
                    // A row whose editor tag equals Add is marked for physical deletion together
                    // with its tags. Every other row is kept in the source, flagged and given a
                    // Delete tag.
                    if ((int)item[ComponentPhoneEditor.EditorTag] == (int)ETagType.Add)
                    {
                        _DeleteTagIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ComponentID]);
                    }
                    else
                    {
                        _DeleteIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ComponentID]);
                        _InsertTags.Add((Parameters)ParameterBuilder.PhoneComponentQueries.BuildTagParametersForId((long)item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ComponentID], ETagType.Delete, (string)item[ComponentPhoneEditor.LocalStatus]));
                    }

                    //插入组件表                
                    _CommandList.Add(BCommandHelper.GetInsertCommand(ComponentPhoneEditor, () => ParameterBuilder.PhoneComponentQueries.BuildInsertParameters(item, _NewComponentID, "", _CustomDic)));
                    //插入组件列表
                    _CommandList.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(_NewComponentID, 103006, aTargetAccount)));
                    //插入编辑标识
                    _CommandList.Add(BCommandHelper.GetInsertCommand(Tag, () => ParameterBuilder.PhoneComponentQueries.BuildTagParametersForId(_NewComponentID, ETagType.Add, (string)item[ComponentPhoneEditor.LocalStatus])));
                    // Same flush rule as the copy: 3 commands per row, flushed at 10000 commands,
                    // with Count / 3 as the number of rows.
                    if (_CommandList.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(_TargetIndex, _CommandList, aProgress, statusKeyName, _CommandList.Count / 3);
                        _CommandList.Clear();
                    }
                }
                // Target inserts for the batch are executed before any change is made to the
                // source rows.
                BCommandHelper.ExCommand(_TargetIndex, _CommandList, aProgress, statusKeyName, _CommandList.Count / 3);
                // Rows kept in the source get their editor tag updated through
                // SetEditorTagForIdList and receive the Delete tags built in the loop.
                if (_DeleteIds.Count > 0)
                {
                    ParameterBuilder.PhoneComponentQueries.SetEditorTagForIdList(_SourceIndex, _DeleteIds);
                    BTag.InsertTag(_SourceIndex, _InsertTags);
                }
                // Rows tagged as added are removed from the source table, and their tags are
                // deleted for the ComponentPhone material type.
                if (_DeleteTagIds.Count > 0)
                {
                    ParameterBuilder.PhoneComponentQueries.DeleteByIds(_SourceIndex, _DeleteTagIds);
                    BTag.DeleteTag(_SourceIndex, _DeleteTagIds, ELocalMateriayType.ComponentPhone, true, null);
                }
            });

            return 0;
        }



        #region 仅转换列图生文
        /// <summary>
        /// Applies a word edit to the given component IDs. WordCommonEditHelper receives every
        /// Company column followed by every ComponentPhoneEditor column, in that order.
        /// </summary>
        public static void CopyComponentListToAnotherName(Account aAccount, List<long> ids, Progress aProgress, Func<bool> aIsCancel)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccount.Aid);
            List<SqlColumn> _Columns = new List<SqlColumn>();
            for (int i = 0; i < Company.Columns.Count; i++)
            {
                _Columns.Add(Company.Columns[i]);
            }
            for (int i = 0; i < ComponentPhoneEditor.Columns.Count; i++)
            {
                _Columns.Add(ComponentPhoneEditor.Columns[i]);
            }
            // The progress bar is set to its maximum on success and on failure alike. An exception
            // is reported through MessageHelper.Error and is not thrown on to the caller. A null
            // progress is tolerated.
            try
            {
                WordCommonEditModel wordCommonEditModel = new WordCommonEditModel(aAccount, ids, null, _Columns);
                WordCommonEditHelper.EditWordComList(aProgress, wordCommonEditModel, aIsCancel);
                aProgress?.SetValue(aProgress.MaxValue);
            }
            catch (Exception ex)
            {
                aProgress?.SetValue(aProgress.MaxValue);
                MessageHelper.Error(Messages.HuiChuanSms, ex);
            }
        }

        #endregion
    }
}
