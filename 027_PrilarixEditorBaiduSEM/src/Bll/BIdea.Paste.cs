// PasteFromGrid moved word for word from BIdea.Copy (out), which ModuleBatchAdd's paste calls; the cell
// text it writes (GetColumnText), which no built piece of BIdea held, is the stored value as text,
// as BGroup's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic,
            List<SqlColumn> sqlColumns,
            char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var list = aDic.Keys.ToList();
                var count = 0;
                foreach (var planId in list)
                {
                    var _Index = DBKeyHelper.GetTableIndex(0, planId);
                    var _idGroupId = aDic[planId];
                    var command = IdeaList.Select(sqlColumns.ToArray());
                    command.WhereBuilder = (Prilarix.Data.V3.Sem.IdeaList.IdeaId == _idGroupId.ToArray());
                    var item = command.ExecuteDataReader(_Index).Read();
                    foreach (var dataReaderItem in item)
                    {
                        if (aProgress!=null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            count++;
                            // Progress counts rows across all keys, not keys.
                            aProgress.SetValue(count);
                        }

                        foreach (var sqlColumn in sqlColumns)
                        {
                            _Builder.Append(GetColumnText(sqlColumn, dataReaderItem));
                            _Builder.Append(spltChar);
                        }

                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Paste from grid failed", ex);
            }
        }

        private static string GetColumnText(SqlColumn aColumn, DataReaderItem aItem)
        {
            return MyConvert.ToString(aItem[aColumn.Name]);
        }
    }
}
