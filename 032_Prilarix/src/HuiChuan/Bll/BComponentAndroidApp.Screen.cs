using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The entry points the 033 Android-app component screen (ComponentAndroidAppControl) calls, each starting the
    // family's .5/.7 worker (nothing called them; BComponentAndroidApp.cs/.2/.3 hold another version's API and stay
    // out), in the form of BComponentShortChain.Screen; and the row helpers those workers call, moved word for word:
    // Copy and FormatColumnValue from .cs, BuildEditorSelect from .2, LacksEditorTag and BuildUpdateParameters from .3.
    public partial class BComponentAndroidApp
    {
        // The app the .7 AndroidAppSyncState writes into each row (AppChanged hands it on).
        private sealed partial class AndroidAppSyncState
        {
            public AndroidAndIOSAppModel AppInfo;
        }

        /// <summary>Reverts the rows' local edits by their editor tag (.7 AndroidAppDeleteState per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            AndroidAppDeleteState _Worker = new AndroidAppDeleteState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteComponentsAndTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied rows into the target account (.5 LeadToAcc), or moves cut ones there (.5 CopyToDraft).</summary>
        public static void Paste(long aTargetAccount, Progress progress, CopyCutPasteType editType, Dictionary<long, List<long>> indexs)
        {
            try
            {
                foreach (long _Acc in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    if (editType == CopyCutPasteType.Copy)
                    {
                        LeadToAcc(_Acc, indexs[_Acc], aTargetAccount, progress);
                    }
                    else if (editType == CopyCutPasteType.Cut)
                    {
                        CopyToDraft(_Acc, indexs[_Acc], aTargetAccount, progress);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴", ex);
            }
        }

        /// <summary>Deletes the rows (.5 NDelete).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null) => NDelete(acc, list, aProgress);

        /// <summary>Re-adds the rows under new ids and deletes the originals (.5 NCancelDel).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                NCancelDel(acc, list, aProgress);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // As .cs's DeleteReAdd (out) ends.
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
                return 0;
            }
            // NCancelDel returns no count: the rows handed in (a choice).
            return list.Count;
        }

        /// <summary>Sets the binding of the rows (.7 AndroidAppBindingState per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            AndroidAppBindingState _Worker = new AndroidAppBindingState { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UnbindComponents);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Writes the chosen app into the rows (.7 AndroidAppSyncState per chunk).</summary>
        public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            AndroidAppSyncState _Worker = new AndroidAppSyncState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(accId), AppInfo = AppInfo };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.SyncAppsToComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AppChanged", ex);
            }
            return _Worker._SuccessCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder aStrBuilder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return aStrBuilder;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _SelectCommand = ComponentAndroidAppEditor.Select(mCopyColumn.ToArray());
                _SelectCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == list.ToArray();
                var _DataReader = _SelectCommand.ExecuteDataReader(_Index);
                // If the account is not in AppConfig.AccountList the name is null, and
                // Append(null) adds nothing, so the row starts with a bare tab.
                string _AccountName = AppConfig.AccountList.Find(a => a.AId == acc)?.AName;
                int _TempProgressValue = 0;
                foreach (var _DataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return aStrBuilder;
                        }
                        Interlocked.Increment(ref _TempProgressValue);
                        // Progress is reported in batches of AppConfig.LargeTaskCount rows. Rows
                        // left over below that size at the end are never added to the progress
                        // value.
                        if (_TempProgressValue >= AppConfig.LargeTaskCount)
                        {
                            // The read and update of the progress value are done together under
                            // the lock so they stay one step.
                            lock (progressLock)
                            {
                                var _Value = aProgress.Value.ToInt(0);
                                _Value += _TempProgressValue;
                                aProgress.SetValue(_Value);
                                _TempProgressValue = 0;
                            }
                        }
                    }
                    aStrBuilder.AppendLine();
                    aStrBuilder.Append(_AccountName);
                    aStrBuilder.Append("\t");
                    foreach (var column in mCopyColumn)
                    {
                        aStrBuilder.Append(FormatColumnValue(column, _DataReaderItem));
                        aStrBuilder.Append("\t");
                    }
                }
                return aStrBuilder;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return aStrBuilder;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn aColumn, Prilarix.Data.V3.DataReaderItem _DataReaderItem)
        {
            switch (aColumn.Name)
            {
                case "roi":
                    var roi = MyConvert.ToDouble((string)_DataReaderItem[aColumn.Name], 0d);
                    if (roi == -1)
                    {
                        return "－";
                    }
                    return roi.ToString("P");
                case "pause":
                    return CommonTypeManager.GetPauseDesc(_DataReaderItem[aColumn.Name]);
                case "fstate":
                    GetCommonType.GetFinanceStateDesc(_DataReaderItem[aColumn.Name], out string _DStates);
                    return _DStates;
                default:
                    // The status column name and its values are compared against localized
                    // strings. Any status value that is not one of the two known ones maps to the
                    // third label.
                    if (aColumn.Name == StringResources.StringLookup.GetMessage(25850))
                    {
                        var _StateValue = _DataReaderItem[aColumn.Name].ToString();
                        if (_StateValue == StringResources.StringLookup.GetMessage(125388))
                        {
                            return StringResources.StringLookup.GetMessage(248);
                        }
                        if (_StateValue == StringResources.StringLookup.GetMessage(125394))
                        {
                            return StringResources.StringLookup.GetMessage(262);
                        }
                        return StringResources.StringLookup.GetMessage(240);
                    }
                    return _DataReaderItem[aColumn.Name].ToString();
            }
        }

        private static Command BuildEditorSelect(List<long> aId, params Column[] aColumn)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            foreach (Column item in aColumn)
            {
                list.Add(item);
            }
            // ComponentID, LocalStatus and EditorTag are always appended after the requested
            // columns.
            list.Add(HuiChuan.ComponentAndroidAppEditor.ComponentID);

            //新增两列
            list.Add(HuiChuan.ComponentAndroidAppEditor.LocalStatus);
            list.Add(HuiChuan.ComponentAndroidAppEditor.EditorTag);

            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(list.ToArray());
            // With a null or empty id list no filter is set, so the command selects every row.
            if (aId != null && aId.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == aId.ToArray();
            }
            return cmd;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LacksEditorTag(Prilarix.Data.V3.DBIndex _Index, DataReaderItem a)
        {
            // This is the exact negation of RuleHasValue. It is true only when EditorTag is 0.
            if ((int)a[Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.EditorTag] == 0)
            {
                return true;
            }


            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildUpdateParameters(ParameterArray _paramter, int aEditorTag, string strLocalStatus = null, string materialLibRelations = null)
        {


            // This changes the array it is given and returns it. The caller's cast back to
            // ParameterArray depends on that.
            if (aEditorTag == 0)
            {
                _paramter.Add(
                       Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.EditorTag,
                       2, false);
            }

            if (materialLibRelations != null)
            {
                _paramter.Add(Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.MaterialLibRelations, materialLibRelations, false);
            }

            // A null status leaves the column untouched, while "" clears it.
            if (strLocalStatus != null)
            {
                _paramter.Add(
                  Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.LocalStatus,
                  strLocalStatus, false);
            }


            return _paramter;
        }
    }
}
