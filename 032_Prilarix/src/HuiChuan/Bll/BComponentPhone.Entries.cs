using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentPhone.cs, which stays out (README).
    public partial class BComponentPhone
    {
        /// <summary>
        /// 新增
        /// </summary>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The new component ID is taken before validation so it can be inserted together
                // with the validated local status.
                long mComponentId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // Validation produces the local status value stored with the row and with the add
                // tag, so both hold the same validation result.
                var mLocalStatus = ComponentPhoneValid.ValidColumns(aColumnDic, accId);

                var mIndex = DBKeyHelper.GetDBIndex(accId);
                int Count = 0; int SuccessCount = 0;
                var mParameters = BuildParameters(aColumnDic);
                List<Parameter> cPamas = new List<Parameter>();
                // The built parameters are copied into a list so the key, tag, status and local
                // status columns can be appended.
                foreach (var mPara in mParameters.ToArray()) cPamas.Add(mPara);

                // With no editable column supplied nothing is inserted and the add fails.
                if (cPamas == null || cPamas.Count == 0) return false;

                cPamas.Add(ComponentPhoneEditor.ComponentID == mComponentId);
                cPamas.Add(ComponentPhoneEditor.EditorTag == (short)1);
                cPamas.Add(ComponentPhoneEditor.Status == 5);
                cPamas.Add(ComponentPhoneEditor.LocalStatus == mLocalStatus);

                if (ComponentPhoneEditor.Insert(
                        cPamas.ToArray()
                        ).ExecuteNonQuery(mIndex) < 0) return false;

                // The component is also registered in the component list table; if that insert
                // fails the editor row stays but no add tag is written.
                if (BComponentList.Insert(mIndex, mComponentId, 103006) < 0 ) return false;

                // The add succeeds only when the upload tag is written, since that tag is what
                // later uploads the new component.
                if (BTag.InsertTag(mIndex, mComponentId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentPhone, mLocalStatus) > 0)
                {
                    Interlocked.Increment(ref SuccessCount);
                }
                Count++;

                // A single component is added, so this is true exactly when the tag insert
                // returned a positive count.
                return SuccessCount == Count;
            }
            catch (Exception ex)
            {
                // Any exception makes the add report failure, even if some of the inserts above
                // already ran.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(133498), ex);
                return false;
            }
        }
        /// <summary>
        /// Each dictionary entry is turned into a parameter through BTag.GetParameter, which may
        /// convert the value for its column.
        /// </summary>
        static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray mParameter = new ParameterArray();
            foreach (var mItem in a)
            {
                BTag.GetParameter(mItem.Key.Column, mItem.Value, ref mParameter);
            }
            return mParameter;
        }
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Only copy and cut are handled; any other paste type does nothing.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyComponents(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutComponents(aTargetAccount, indexs, progress);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), ex);
            }
        }
        static void CopyComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                var mTargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);

                // The select is built once and reused by every source account and chunk, each
                // adding its own ID filter.
                var mSelectCommand = ComponentPhoneEditor.Select(baseColumns2.ToArray());

                var mKeys = indexs.Keys;
                // Sources are grouped by account because each account's data lives in its own
                // database index.
                foreach (var accountid in mKeys)
                {
                    var aSourceAccount = accountid;
                    var mSourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);

                    var list = ListSplitHelper<long>.SplitByCount(indexs[aSourceAccount], AppConfig.TaskCount);

                    Parallel.ForEach(list, (subList) =>
                    {
                        var mCopyReader = mSelectCommand.Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mSourceIndex);

                        foreach (var item in mCopyReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), ex);
            }
        }
        static void CutComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                var mTargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);

                var mSelectCommand = ComponentPhoneEditor.Select(baseColumns2.ToArray());

                var mKeys = indexs.Keys;
                foreach (var accountid in mKeys)
                {
                    var aSourceAccount = accountid;

                    // Cancellation is checked once per source account before its chunks start.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    var mSourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);

                    var list = ListSplitHelper<long>.SplitByCount(indexs[aSourceAccount], AppConfig.TaskCount);

                    Parallel.ForEach(list, (subList) =>
                    {
                        var mCopyReader = mSelectCommand.Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mSourceIndex);

                        foreach (var item in mCopyReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), ex);
            }
        }
    }
}
