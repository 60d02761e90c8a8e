using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // Moved word for word from BSEMTagAbstract.PasteEdits.cs (out on another data layer): the per-row common/delete word edits BSEMTagAbstract.Workers's workers call.
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// Sets the common string on each chosen column. It adds the new values, plus the rebuilt
        /// per-field status JSON, to parms. It returns false when nothing changed or when an error
        /// occurs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyCommonEdit(long acc, string localStatus, DataReaderItem reader,
           WordCommonEditModel _WordCommonEditModel, ref ParameterArray parms)
        {
            // mResult is always true here, so mIsEditorClick becomes true as soon as any column is
            // changed.
            bool mResult = true; //是否进行批量操作

            try
            {
                string mLocalStatus = null;
                // The stored status JSON is updated field by field, so fields that are not edited
                // keep their earlier status.
                var models = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var mIsEditorClick = false;
                for (int i = 0; i < _WordCommonEditModel.Columns.Count; i++)
                {
                    var mc = _WordCommonEditModel.Columns[i].Column;
                    var mColumnName = mc.Name;
                    var mc_LowerName = mColumnName.ToLower();
                    // Column names are compared without case. The three URL columns go through the
                    // HTTP-aware helper and store its NewValue.
                    if (mc_LowerName == HuiChuan.SEMTagAbstractEditor.TargetUrl.Name.ToLower() || mc_LowerName == HuiChuan.SEMTagAbstractEditor.TargetUrl1.Name.ToLower() || mc_LowerName == HuiChuan.SEMTagAbstractEditor.TargetUrl2.Name.ToLower())
                    {
                        // When IsSkipNull is set, empty fields are left as they are.
                        if (_WordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(( string )reader[mColumnName]))
                            continue;
                        WordEditResult mResult0 = WordEditHelper.WordEditCommonHttp(( string )reader[mColumnName],
                                               _WordCommonEditModel.CommonString);
                        var mValue0 = mResult0.NewValue;
                        if (mResult0.Result)
                        {
                            parms.Add(mc, mValue0);
                            models = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(mc, mValue0, acc), models, mColumnName);
                            mIsEditorClick |= mResult;
                        }
                        continue;
                    }

                    if (_WordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(( string )reader[mColumnName]))
                        continue;
                    var mResult1 = WordEditHelper.WordEditCommon(( string )reader[mColumnName],
                                            _WordCommonEditModel.CommonString);
                    if (mResult1.Result)
                    {
                        // Non-URL columns receive the common string itself, not a value returned
                        // by the helper.
                        parms.Add(mc, _WordCommonEditModel.CommonString);
                        models = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(mc, _WordCommonEditModel.CommonString, acc), models, mColumnName);
                        mIsEditorClick |= mResult;
                    }

                }
                // When no column changed, LocalStatus is not rewritten and the caller issues no
                // update.
                if (!mIsEditorClick)
                    return mIsEditorClick;
                mLocalStatus = MyJson.SerializeObject(models, "");
                parms.Add(HuiChuan.SEMTagAbstractEditor.LocalStatus, mLocalStatus);
                return mIsEditorClick;

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-字词文本-公共模式下，出现错误。", ex);
                return false;
            }
        }

        /// <summary>
        /// Clears each chosen column that currently has a value and revalidates it as empty.
        /// Already-empty fields are skipped, so a row whose fields are all empty gets no update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyDeleteEdit(string localStatus, DataReaderItem reader,
           WordDeleteEditModel _WordDeleteEditModel, ref ParameterArray parms)
        {
            bool mResult = true; //是否进行批量操作

            try
            {
                string mLocalStatus = null;
                var models = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var mIsEditorClick = false;
                for (int i = 0; i < _WordDeleteEditModel.Columns.Count; i++)
                {
                    var mc = _WordDeleteEditModel.Columns[i].Column;
                    var mColumnName = mc.Name;
                    var mLowerColumnName = mColumnName.ToLower();
                    if (string.IsNullOrEmpty((string)reader[mColumnName]))
                        continue;
                    parms.Add(mc, "");
                    // An empty value is validated with no account.
                    models = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(mc, "", null), models, mColumnName);
                    mIsEditorClick |= mResult;
                }
                if (!mIsEditorClick)
                    return mIsEditorClick;
                mLocalStatus = MyJson.SerializeObject(models, "");
                parms.Add(HuiChuan.SEMTagAbstractEditor.LocalStatus, mLocalStatus);
                return mIsEditorClick;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-字词文本-删除模式下，出现错误。", ex);
                return false;
            }
        }
    }
}
