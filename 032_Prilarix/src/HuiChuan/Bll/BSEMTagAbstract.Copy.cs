using System;
using System.Collections.Generic;
using System.Text;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using static QuaveNor.Ellanix.Account;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMTagAbstract.cs: the copy-to-text job, which filters on AccItem.AMCType/AccountMcType.
    public partial class BSEMTagAbstract
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            var mStringBuilder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    // Cancelling before the query returns an empty builder. Cancelling inside the
                    // loop returns null, so callers must handle both.
                    return mStringBuilder;
                }
                DBIndex mIndex = DBKeyHelper.GetDBIndex(acc);
                Command mCommand = SEMTagAbstractEditor.Select(mCopyColumn.ToArray());
                mCommand.WhereBuilder = (SEMTagAbstractEditor.IdeaId == list.ToArray());
                DataReader mReader = mCommand.ExecuteDataReader(mIndex);

                // Common-type accounts are excluded. If no account matches, the name is null and
                // the line starts with just a tab.
                var accountName = AppConfig.AccountList.Find(r => r.AID == acc && r.AMCType != AccountMcType.Common)?.AName;
                foreach (var r in mReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    // Progress advances by one for each row read.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressText);

                    mStringBuilder.AppendLine();
                    mStringBuilder.Append(accountName);
                    mStringBuilder.Append("\t");
                    foreach (var f in mCopyColumn)
                    {
                        mStringBuilder.Append(FormatColumnValue(f, r));
                        mStringBuilder.Append("\t");
                    }
                }
                return mStringBuilder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(1082. TID(), ex);
                return mStringBuilder;
            }
        }
    }
}
