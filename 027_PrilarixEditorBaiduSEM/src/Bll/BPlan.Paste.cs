// PasteFromGrid moved word for word from BPlan.PriceRegion (out), which ModuleBatchAdd's paste calls; the cell
// text it writes (GetSpreadString), which no file held, is the stored value as text, as BGroup's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Each plan becomes one line. Every column value is followed by spltChar, including the
        /// last one, and then a line break. Accounts are read one after another and their lines are
        /// appended to the same builder.
        /// </summary>
        public static void PasteFromGrid(Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var i = 0;
                foreach (long accId in aDic.Keys.ToList())
                {
                    DBIndex Index = DBKeyHelper.GetTableIndex(0, accId);
                    List<long> planIds = aDic[accId];
                    var command = Prilarix.Data.V3.Sem.PlanEditor.Select(sqlColumns.ToArray());
                    command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.Sem.PlanEditor.PlanId == planIds.ToArray());

                    var r = command.ExecuteDataReader(Index);
                    // Progress counts rows across all accounts. A cancel returns straight away and
                    // leaves in _Builder whatever has already been appended.
                    foreach (var item in r.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            Interlocked.Increment(ref i);
                            aProgress.SetValue(i);
                        }
                        foreach (var columnName in sqlColumns)
                        {
                            _Builder.Append(GetSpreadString(columnName, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }

            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                return;
            }
        }

        private static string GetSpreadString(SqlColumn aColumn, DataReaderItem aItem)
        {
            return MyConvert.ToString(aItem[aColumn.Name]);
        }
    }
}
