using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {
        /// <summary>
        /// Copies one imported cell onto the matching field of the model. It is called once per
        /// column, so a model is built up one value at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetColumnValue(MCrownCommonKey model, Prilarix.Data.V3.Column column, string value)
        {
            // Matching uses the lower-cased column name, so an imported header matches a key
            // whatever its case, provided the key is itself lower case. A name that matches no key
            // is ignored and the model is left unchanged.
            string s = column.Name.ToLower();
            // Each branch writes one field. Indexes 0 to 3 are the four link rows, so
            // crownCommonKeyRowList must already hold at least four rows, or an index exception is
            // thrown. Each row takes a title plus eight name/URL pairs.
            if (s == EncodedStrings.Get(57968)) { model.crownCommonKeyRowList[0].title = value; }
            else if (s == EncodedStrings.Get(56284)) { model.crownCommonKeyRowList[0].col1Name = value; }
            else if (s == EncodedStrings.Get(56308)) { model.crownCommonKeyRowList[0].col1Url = value; }
            else if (s == EncodedStrings.Get(56330)) { model.crownCommonKeyRowList[0].col2Name = value; }
            else if (s == EncodedStrings.Get(56354)) { model.crownCommonKeyRowList[0].col2Url = value; }
            else if (s == EncodedStrings.Get(56376)) { model.crownCommonKeyRowList[0].col3Name = value; }
            else if (s == EncodedStrings.Get(56400)) { model.crownCommonKeyRowList[0].col3Url = value; }
            else if (s == EncodedStrings.Get(56422)) { model.crownCommonKeyRowList[0].col4Name = value; }
            else if (s == EncodedStrings.Get(56446)) { model.crownCommonKeyRowList[0].col4Url = value; }
            else if (s == EncodedStrings.Get(56468)) { model.crownCommonKeyRowList[0].col5Name = value; }
            else if (s == EncodedStrings.Get(56492)) { model.crownCommonKeyRowList[0].col5Url = value; }
            else if (s == EncodedStrings.Get(56514)) { model.crownCommonKeyRowList[0].col6Name = value; }
            else if (s == EncodedStrings.Get(56538)) { model.crownCommonKeyRowList[0].col6Url = value; }
            else if (s == EncodedStrings.Get(57988)) { model.crownCommonKeyRowList[0].col7Name = value; }
            else if (s == EncodedStrings.Get(58012)) { model.crownCommonKeyRowList[0].col7Url = value; }
            else if (s == EncodedStrings.Get(58034)) { model.crownCommonKeyRowList[0].col8Name = value; }
            else if (s == EncodedStrings.Get(58058)) { model.crownCommonKeyRowList[0].col8Url = value; }
            else if (s == EncodedStrings.Get(58080)) { model.crownCommonKeyRowList[1].title = value; }
            else if (s == EncodedStrings.Get(56560)) { model.crownCommonKeyRowList[1].col1Name = value; }
            else if (s == EncodedStrings.Get(56584)) { model.crownCommonKeyRowList[1].col1Url = value; }
            else if (s == EncodedStrings.Get(56606)) { model.crownCommonKeyRowList[1].col2Name = value; }
            else if (s == EncodedStrings.Get(56630)) { model.crownCommonKeyRowList[1].col2Url = value; }
            else if (s == EncodedStrings.Get(56652)) { model.crownCommonKeyRowList[1].col3Name = value; }
            else if (s == EncodedStrings.Get(56676)) { model.crownCommonKeyRowList[1].col3Url = value; }
            else if (s == EncodedStrings.Get(56698)) { model.crownCommonKeyRowList[1].col4Name = value; }
            else if (s == EncodedStrings.Get(56722)) { model.crownCommonKeyRowList[1].col4Url = value; }
            else if (s == EncodedStrings.Get(56744)) { model.crownCommonKeyRowList[1].col5Name = value; }
            else if (s == EncodedStrings.Get(56768)) { model.crownCommonKeyRowList[1].col5Url = value; }
            else if (s == EncodedStrings.Get(56790)) { model.crownCommonKeyRowList[1].col6Name = value; }
            else if (s == EncodedStrings.Get(56814)) { model.crownCommonKeyRowList[1].col6Url = value; }
            else if (s == EncodedStrings.Get(58100)) { model.crownCommonKeyRowList[1].col7Name = value; }
            else if (s == EncodedStrings.Get(58124)) { model.crownCommonKeyRowList[1].col7Url = value; }
            else if (s == EncodedStrings.Get(58146)) { model.crownCommonKeyRowList[1].col8Name = value; }
            else if (s == EncodedStrings.Get(58170)) { model.crownCommonKeyRowList[1].col8Url = value; }
            else if (s == EncodedStrings.Get(58192)) { model.crownCommonKeyRowList[2].title = value; }
            else if (s == EncodedStrings.Get(56836)) { model.crownCommonKeyRowList[2].col1Name = value; }
            else if (s == EncodedStrings.Get(56860)) { model.crownCommonKeyRowList[2].col1Url = value; }
            else if (s == EncodedStrings.Get(56882)) { model.crownCommonKeyRowList[2].col2Name = value; }
            else if (s == EncodedStrings.Get(56906)) { model.crownCommonKeyRowList[2].col2Url = value; }
            else if (s == EncodedStrings.Get(56928)) { model.crownCommonKeyRowList[2].col3Name = value; }
            else if (s == EncodedStrings.Get(56952)) { model.crownCommonKeyRowList[2].col3Url = value; }
            else if (s == EncodedStrings.Get(56974)) { model.crownCommonKeyRowList[2].col4Name = value; }
            else if (s == EncodedStrings.Get(56998)) { model.crownCommonKeyRowList[2].col4Url = value; }
            else if (s == EncodedStrings.Get(57020)) { model.crownCommonKeyRowList[2].col5Name = value; }
            else if (s == EncodedStrings.Get(57044)) { model.crownCommonKeyRowList[2].col5Url = value; }
            else if (s == EncodedStrings.Get(57066)) { model.crownCommonKeyRowList[2].col6Name = value; }
            else if (s == EncodedStrings.Get(57090)) { model.crownCommonKeyRowList[2].col6Url = value; }
            else if (s == EncodedStrings.Get(58212)) { model.crownCommonKeyRowList[2].col7Name = value; }
            else if (s == EncodedStrings.Get(58236)) { model.crownCommonKeyRowList[2].col7Url = value; }
            else if (s == EncodedStrings.Get(58258)) { model.crownCommonKeyRowList[2].col8Name = value; }
            else if (s == EncodedStrings.Get(58282)) { model.crownCommonKeyRowList[2].col8Url = value; }
            else if (s == EncodedStrings.Get(58304)) { model.crownCommonKeyRowList[3].title = value; }
            else if (s == EncodedStrings.Get(57112)) { model.crownCommonKeyRowList[3].col1Name = value; }
            else if (s == EncodedStrings.Get(57136)) { model.crownCommonKeyRowList[3].col1Url = value; }
            else if (s == EncodedStrings.Get(57158)) { model.crownCommonKeyRowList[3].col2Name = value; }
            else if (s == EncodedStrings.Get(57182)) { model.crownCommonKeyRowList[3].col2Url = value; }
            else if (s == EncodedStrings.Get(57204)) { model.crownCommonKeyRowList[3].col3Name = value; }
            else if (s == EncodedStrings.Get(57228)) { model.crownCommonKeyRowList[3].col3Url = value; }
            else if (s == EncodedStrings.Get(57250)) { model.crownCommonKeyRowList[3].col4Name = value; }
            else if (s == EncodedStrings.Get(57274)) { model.crownCommonKeyRowList[3].col4Url = value; }
            else if (s == EncodedStrings.Get(57296)) { model.crownCommonKeyRowList[3].col5Name = value; }
            else if (s == EncodedStrings.Get(57320)) { model.crownCommonKeyRowList[3].col5Url = value; }
            else if (s == EncodedStrings.Get(57342)) { model.crownCommonKeyRowList[3].col6Name = value; }
            else if (s == EncodedStrings.Get(57366)) { model.crownCommonKeyRowList[3].col6Url = value; }
            else if (s == EncodedStrings.Get(58324)) { model.crownCommonKeyRowList[3].col7Name = value; }
            else if (s == EncodedStrings.Get(58348)) { model.crownCommonKeyRowList[3].col7Url = value; }
            else if (s == EncodedStrings.Get(58370)) { model.crownCommonKeyRowList[3].col8Name = value; }
            else if (s == EncodedStrings.Get(58394)) { model.crownCommonKeyRowList[3].col8Url = value; }
            else if (s == EncodedStrings.Get(55818)) { model.picUploadUrl = value; }
            else if (s == EncodedStrings.Get(55846)) { model.picVisitUrl = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<LocalStatusModel> GetLocalStatusList(List<LocalStatusModel> list)
        {
            return null;
        }

        /// <summary>
        /// Returns the stored style for one ad group and repeat value, or null when none is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataReaderItem? GetEditorItem(DBIndex dbIndex, long groupId, long repeat, List<SqlColumn> extraColumns)
        {
            // Id, LocalStatus and Tag always come first, and any extra columns are appended after
            // them. Readers of the result can rely on those three positions whatever extras are
            // passed.
            List<SqlColumn> sqlColumns = new List<SqlColumn>
            {
                (SqlColumn)Sem.CrownCommonKeyEditor.Id,
                (SqlColumn)Sem.CrownCommonKeyEditor.LocalStatus,
                (SqlColumn)Sem.CrownCommonKeyEditor.Tag
            };
            // A null extraColumns selects only the three fixed columns.
            bool flag = extraColumns != null;
            if (flag)
            {
                sqlColumns.AddRange(extraColumns);
            }
            Command command = ((Table)Sem.AdvancedStylesList).Select(sqlColumns.ToArray());
            // The lookup is keyed on both the repeat value and the ad group, so a style for one
            // group never matches another group with the same repeat value.
            command.WhereBuilder = (WhereBuilder)(Sem.CrownCommonKeyEditor.Repeat == (Value)repeat);
            command.WhereBuilder.And(Sem.AdvancedStylesList.GroupId == (Value)groupId);
            DataReader dataReader = command.ExecuteDataReader(dbIndex);
            DataReaderItem? result = null;
            // Each row read replaces the previous one. If several rows match, the last one read is
            // returned. If none match, the result stays null.
            foreach (DataReaderItem dataReaderItem in dataReader.Read())
            {
                result = new DataReaderItem?(dataReaderItem);
            }
            return result;
        }

        /// <summary>
        /// Appends the selected rows to _Builder as delimited text. Each key of aDic picks its own
        /// database through DBKeyHelper, and each key gets a separate query for its list of ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                List<long> list = aDic.Keys.ToList<long>();
                int num = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    long num2 = list[i];
                    DBIndex tableIndex = DBKeyHelper.GetTableIndex(num2);
                    List<long> ids = aDic[num2];
                    Command command = ((Table)Sem.AdvancedStylesList).Select(sqlColumns.ToArray());
                    command.WhereBuilder = (WhereBuilder)(Sem.AdvancedStylesList.Id == ids.ToArray());
                    foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(tableIndex).Read())
                    {
                        // Progress is optional. Without it the copy cannot be cancelled and no
                        // count is reported.
                        bool flag = aProgress != null;
                        if (flag)
                        {
                            bool isCancel = aProgress.IsCancel;
                            if (isCancel)
                            {
                                // On cancel the method returns at once. Rows already appended stay
                                // in _Builder, so the caller receives partial text.
                                return;
                            }
                            Interlocked.Increment(ref num);
                            // The count runs across all keys, not per key. For example, 2 keys
                            // returning 3 and 4 rows end at 7.
                            aProgress.SetValue((double)num);
                        }
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            // Column order follows sqlColumns. A separator follows every cell,
                            // including the last one. With three columns and a tab, a row reads
                            // "a\tb\tc\t" and then a line break.
                            _Builder.Append(GetColumnText(sqlColumn, dataReaderItem));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and not rethrown. Text appended before the failure
                // remains in _Builder.
                AppLogger.Log.Error(EncodedStrings.Get(55910), e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetJoins(DBIndex dBIndex)
        {
            // Inner joins drop any style that lacks a matching editor, group, plan, group editor,
            // plan editor or account row. Report statistics are left-joined, so a style with no
            // report data is still listed.
            return new JoinTable[]
            {
                new JoinTable((Table)Sem.AdvancedStylesList, TableJoin.Inner, (Table)Sem.CrownCommonKeyEditor),
                new JoinTable((Table)Sem.AdvancedStylesList, TableJoin.Inner, (Table)Sem.GroupList),
                new JoinTable((Table)Sem.GroupList, TableJoin.Inner, (Table)Sem.PlanList),
                new JoinTable((Table)Sem.GroupList, TableJoin.Inner, (Table)Sem.GroupEditor),
                new JoinTable((Table)Sem.PlanList, TableJoin.Inner, (Table)Sem.PlanEditor),
                new JoinTable((Table)Sem.PlanList, TableJoin.Inner, (Table)Sem.Account),
                new JoinTable((Table)Sem.AdvancedStylesList, TableJoin.Left, (Table)Sem.IdeaReportConvertStatis)
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCrownCommonKey()
        {
            // Runs the module initializer before the instance is used.
            QuaveNor.Internal.ModuleInitializer.Initialize();
        }
    }
}
