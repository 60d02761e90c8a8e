using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        /// <summary>
        /// Computes the 32-bit FNV-1a hash of the text. It works per UTF-16 char, so each char is
        /// XORed in whole rather than byte by byte.
        /// </summary>
        private static uint GetNameHash(string text)
        {
            // FNV offset basis. Changing it or the prime below would invalidate every case
            // constant in SetCrownListRowValue.
            uint hash = 2166136261u;
            foreach (char c in text)
            {
                // Multiplication wraps modulo 2^32 because the project is not compiled with
                // checked arithmetic here. An empty string returns the offset basis unchanged.
                hash = (hash ^ c) * 16777619u;
            }
            return hash;
        }

        /// <summary>
        /// Routes one named column's value into one of the six display rows, as a Name or Url field
        /// for columns 1 to 6. The caller must have populated crownListRowList with at least six
        /// entries, or a matching case throws ArgumentOutOfRangeException.
        /// </summary>
        private static void SetCrownListRowValue(MCrownList model, Column column, string value)
        {
            // Lowercasing makes the lookup case-insensitive, so the case constants must be hashes
            // of lowercase names. ToLower uses the current culture, so the same column name can
            // hash differently under some cultures.
            string name = column.Name.ToLower();
            // Switching on a precomputed hash avoids string comparison. A name whose hash matches
            // no case is silently ignored, and the value is dropped without error.
            switch (GetNameHash(name))
            {
                case 409280757u:
                    model.crownListRowList[0].col1Name = value;
                    break;
                case 3502570391u:
                    model.crownListRowList[0].col1Url = value;
                    break;
                case 43093012u:
                    model.crownListRowList[0].col2Name = value;
                    break;
                case 1058770660u:
                    model.crownListRowList[0].col2Url = value;
                    break;
                case 936812407u:
                    model.crownListRowList[0].col3Name = value;
                    break;
                case 21270417u:
                    model.crownListRowList[0].col3Url = value;
                    break;
                case 809778622u:
                    model.crownListRowList[0].col4Name = value;
                    break;
                case 3607973534u:
                    model.crownListRowList[0].col4Url = value;
                    break;
                case 3977708217u:
                    model.crownListRowList[0].col5Name = value;
                    break;
                case 399334395u:
                    model.crownListRowList[0].col5Url = value;
                    break;
                case 1053780776u:
                    model.crownListRowList[0].col6Name = value;
                    break;
                case 871427704u:
                    model.crownListRowList[0].col6Url = value;
                    break;
                case 3158022832u:
                    model.crownListRowList[1].col1Name = value;
                    break;
                case 530732688u:
                    model.crownListRowList[1].col1Url = value;
                    break;
                case 597937537u:
                    model.crownListRowList[1].col2Name = value;
                    break;
                case 1631708819u:
                    model.crownListRowList[1].col2Url = value;
                    break;
                case 1188091430u:
                    model.crownListRowList[1].col3Name = value;
                    break;
                case 1577674742u:
                    model.crownListRowList[1].col3Url = value;
                    break;
                case 4197270815u:
                    model.crownListRowList[1].col4Name = value;
                    break;
                case 2322292745u:
                    model.crownListRowList[1].col4Url = value;
                    break;
                case 4250338940u:
                    model.crownListRowList[1].col5Name = value;
                    break;
                case 3365015868u:
                    model.crownListRowList[1].col5Url = value;
                    break;
                case 900019901u:
                    model.crownListRowList[1].col6Name = value;
                    break;
                case 1508522255u:
                    model.crownListRowList[1].col6Url = value;
                    break;
                case 1582576251u:
                    model.crownListRowList[2].col1Name = value;
                    break;
                case 791615029u:
                    model.crownListRowList[2].col1Url = value;
                    break;
                case 2092396142u:
                    model.crownListRowList[2].col2Name = value;
                    break;
                case 4104952974u:
                    model.crownListRowList[2].col2Url = value;
                    break;
                case 18570921u:
                    model.crownListRowList[2].col3Name = value;
                    break;
                case 4117410347u:
                    model.crownListRowList[2].col3Url = value;
                    break;
                case 1325710532u:
                    model.crownListRowList[2].col4Name = value;
                    break;
                case 1555750100u:
                    model.crownListRowList[2].col4Url = value;
                    break;
                case 1272642407u:
                    model.crownListRowList[2].col5Name = value;
                    break;
                case 518146689u:
                    model.crownListRowList[2].col5Url = value;
                    break;
                case 3187375274u:
                    model.crownListRowList[2].col6Name = value;
                    break;
                case 2602588986u:
                    model.crownListRowList[2].col6Url = value;
                    break;
                case 2623043342u:
                    model.crownListRowList[3].col1Name = value;
                    break;
                case 1123402158u:
                    model.crownListRowList[3].col1Url = value;
                    break;
                case 1647086107u:
                    model.crownListRowList[3].col2Name = value;
                    break;
                case 2105134677u:
                    model.crownListRowList[3].col2Url = value;
                    break;
                case 1495697336u:
                    model.crownListRowList[3].col3Name = value;
                    break;
                case 2723400328u:
                    model.crownListRowList[3].col3Url = value;
                    break;
                case 809517445u:
                    model.crownListRowList[3].col4Name = value;
                    break;
                case 1059472551u:
                    model.crownListRowList[3].col4Url = value;
                    break;
                case 3676342602u:
                    model.crownListRowList[3].col5Name = value;
                    break;
                case 3957685338u:
                    model.crownListRowList[3].col5Url = value;
                    break;
                case 1337152263u:
                    model.crownListRowList[3].col6Name = value;
                    break;
                case 1873243041u:
                    model.crownListRowList[3].col6Url = value;
                    break;
                case 998277393u:
                    model.crownListRowList[4].col1Name = value;
                    break;
                case 3442104739u:
                    model.crownListRowList[4].col1Url = value;
                    break;
                case 3599939392u:
                    model.crownListRowList[4].col2Name = value;
                    break;
                case 1267360992u:
                    model.crownListRowList[4].col2Url = value;
                    break;
                case 2762963939u:
                    model.crownListRowList[4].col3Name = value;
                    break;
                case 1227555853u:
                    model.crownListRowList[4].col3Url = value;
                    break;
                case 1485617362u:
                    model.crownListRowList[4].col4Name = value;
                    break;
                case 2506868882u:
                    model.crownListRowList[4].col4Url = value;
                    break;
                case 1724714061u:
                    model.crownListRowList[4].col5Name = value;
                    break;
                case 2245150559u:
                    model.crownListRowList[4].col5Url = value;
                    break;
                case 1768533196u:
                    model.crownListRowList[4].col6Name = value;
                    break;
                case 4101644172u:
                    model.crownListRowList[4].col6Url = value;
                    break;
                case 1203764188u:
                    model.crownListRowList[5].col1Name = value;
                    break;
                case 458340636u:
                    model.crownListRowList[5].col1Url = value;
                    break;
                case 2572766749u:
                    model.crownListRowList[5].col2Name = value;
                    break;
                case 2938391023u:
                    model.crownListRowList[5].col2Url = value;
                    break;
                case 2333670050u:
                    model.crownListRowList[5].col3Name = value;
                    break;
                case 3200006178u:
                    model.crownListRowList[5].col3Url = value;
                    break;
                case 3611016627u:
                    model.crownListRowList[5].col4Name = value;
                    break;
                case 805451997u:
                    model.crownListRowList[5].col4Url = value;
                    break;
                case 3664084752u:
                    model.crownListRowList[5].col5Name = value;
                    break;
                case 2385058928u:
                    model.crownListRowList[5].col5Url = value;
                    break;
                case 1846330081u:
                    model.crownListRowList[5].col6Name = value;
                    break;
                case 3020000883u:
                    model.crownListRowList[5].col6Url = value;
                    break;
            }
        }

        private static List<LocalStatusModel> FilterLocalStatusModels(List<LocalStatusModel> models)
        {
            return null;
        }

        /// <summary>
        /// Returns the last row read for the ad group and repeat number, or null when nothing
        /// matches. If several rows match, earlier ones are discarded, so "last" depends on the
        /// order the reader yields rows.
        /// </summary>
        internal static DataReaderItem? GetLastItemByRepeat(DBIndex dBIndex, long groupId, long repeat, List<SqlColumn> sqlColumns)
        {
            // Id, LocalStatus and Tag are always selected ahead of any caller columns. A caller
            // passing one of these again gets it selected twice.
            List<SqlColumn> list = new List<SqlColumn>
            {
                Prilarix.Data.V3.Sem.CrownListEditor.Id,
                CrownListEditor.LocalStatus,
                CrownListEditor.Tag
            };
            // A null column list is allowed and selects only the three fixed columns.
            if (sqlColumns != null)
            {
                list.AddRange(sqlColumns);
            }
            Prilarix.Data.V3.Command obj = AdvancedStylesList.Select(list.ToArray());
            // Assigning replaces any existing filter. The group condition must be added with And
            // afterwards, not assigned, or the repeat filter would be lost.
            obj.WhereBuilder = (Prilarix.Data.V3.Sem.CrownListEditor.Repeat == repeat);
            obj.WhereBuilder.And(Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId == groupId);
            DataReader dataReader = obj.ExecuteDataReader(dBIndex);
            DataReaderItem? result = null;
            // The whole result set is drained to keep only the final item.
            foreach (DataReaderItem item in dataReader.Read())
            {
                result = item;
            }
            return result;
        }

        /// <summary>
        /// Appends one line per creative to _Builder. Each selected field is followed by spltChar,
        /// including the last field, so every line ends with a trailing separator before the
        /// newline. The keys of aDic pick the database shard through DBKeyHelper, and each value
        /// lists creative ids queried in that shard.
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Snapshot of the keys, so the dictionary is only read by index below.
                List<long> list = aDic.Keys.ToList();
                // Counts rows across all keys, so the progress value is cumulative rather than per
                // shard.
                int num = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    long num2 = list[i];
                    DBIndex tableIndex = DBKeyHelper.GetTableIndex(num2);
                    List<long> list2 = aDic[num2];
                    Prilarix.Data.V3.Command obj = AdvancedStylesList.Select(sqlColumns.ToArray());
                    // One query per key, filtered by the whole id list at once. An empty id list
                    // still issues a query for that key.
                    obj.WhereBuilder = (AdvancedStylesList.Id == list2.ToArray());
                    foreach (DataReaderItem item in obj.ExecuteDataReader(tableIndex).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // On cancel the method returns at once. Lines already appended
                                // stay in _Builder, so the caller receives a partial result
                                // without any marker.
                                return;
                            }
                            Interlocked.Increment(ref num);
                            aProgress.SetValue(num);
                        }
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            // Values are appended unescaped. A value that contains spltChar or a
                            // newline shifts columns when the text is pasted.
                            _Builder.Append(GetColumnValue(sqlColumn, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null sqlColumns or aDic, is only logged. The caller
                // gets whatever was appended before the error, with no exception raised.
                LogService.LogError("创意粘贴失败", ex);
            }
        }

        /// <summary>
        /// Join chain for creative listings: creative to editor data, group, plan and account.
        /// </summary>
        public static JoinTable[] GetJoins(DBIndex dBIndex)
        {
            // The inner joins drop any creative whose editor, group, plan, plan editor, group
            // editor or account row is missing. The report statistics join is left, so creatives
            // without conversion stats are still listed with empty report columns.
            return new JoinTable[7]
            {
                new JoinTable(AdvancedStylesList, TableJoin.Inner, CrownListEditor),
                new JoinTable(AdvancedStylesList, TableJoin.Inner, GroupList),
                new JoinTable(GroupList, TableJoin.Inner, PlanList),
                new JoinTable(GroupList, TableJoin.Inner, GroupEditor),
                new JoinTable(PlanList, TableJoin.Inner, PlanEditor),
                new JoinTable(PlanList, TableJoin.Inner, Account),
                new JoinTable(AdvancedStylesList, TableJoin.Left, IdeaReportConvertStatis)
            };
        }
    }
}
