// The word edits of BCrownCommonKey.cs (WordEditCommon/Delete/Replace/Insert and their row workers), moved word for word
// from that piece, which stays out of the build; 030 WordEditManager calls them.
#pragma warning disable CS8632
using CsvHelper;
using CsvHelper.Configuration.Attributes;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using static Prilarix.Editor.SogouSEM.Valid.CrownCommonKeyValid;
using EPlatform = Prilarix.Common.EPlatform;
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {
        // CreateMCrownCommonKey (from BCrownCommonKey.CreateParameters.cs) and SetColumnValue (from BCrownCommonKey.PasteFromGrid.cs), moved word for word:
        // the word edits build and change the row model with them.
        /// <summary>
        /// 从数据读取器中创建皇冠常用词数据类实例。
        /// </summary>
        /// <param name="dataReaderItem">数据读取器数据项</param>
        /// <param name="column">数据表列对象</param>
        /// <param name="prefix">列名前缀</param>
        /// <returns>返回皇冠常用词数据类实例</returns>
        private static MCrownCommonKey CreateMCrownCommonKey(DataReaderItem dataReaderItem, Column column, String prefix = "")
        {
            // This object is built only from the current reader item and does not depend on any
            // other row.
            MCrownCommonKey crownCommonKey = new MCrownCommonKey();
            //加载皇冠常用词数据
            crownCommonKey.crownCommonKeyRowList = new CrownCommonKeyRowInfo[4];
            CrownCommonKeyRowInfo row1 = new CrownCommonKeyRowInfo();
            // Each value goes through an explicit string cast. If the reader item yields DBNull
            // for an empty column, the cast throws InvalidCastException, so every row column is
            // expected to hold a string or null.
            row1.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1Name];
            row1.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_1Text];
            row1.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_1Url];

            row1.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_2Text];
            row1.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_2Url];

            row1.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_3Text];
            row1.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_3Url];

            row1.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_4Text];
            row1.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_4Url];

            row1.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_5Text];
            row1.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_5Url];

            row1.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_6Text];
            row1.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_6Url];

            row1.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_7Text];
            row1.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_7Url];

            row1.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_8Text];
            row1.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_8Url];

            // Row 1 takes slot 0. The slot order follows the Row1 to Row4 column groups, not any
            // value stored in the row.
            crownCommonKey.crownCommonKeyRowList[0] = row1;

            CrownCommonKeyRowInfo row2 = new CrownCommonKeyRowInfo();
            row2.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2Name];
            row2.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_1Text];
            row2.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_1Url];

            row2.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_2Text];
            row2.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_2Url];

            row2.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_3Text];
            row2.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_3Url];

            row2.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_4Text];
            row2.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_4Url];

            row2.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_5Text];
            row2.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_5Url];

            row2.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_6Text];
            row2.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_6Url];

            row2.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_7Text];
            row2.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_7Url];

            row2.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_8Text];
            row2.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_8Url];

            crownCommonKey.crownCommonKeyRowList[1] = row2;
            
            CrownCommonKeyRowInfo row3 = new CrownCommonKeyRowInfo();
            row3.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3Name];
            row3.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_1Text];
            row3.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_1Url];

            row3.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_2Text];
            row3.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_2Url];

            row3.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_3Text];
            row3.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_3Url];

            row3.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_4Text];
            row3.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_4Url];

            row3.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_5Text];
            row3.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_5Url];

            row3.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_6Text];
            row3.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_6Url];

            row3.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_7Text];
            row3.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_7Url];

            row3.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_8Text];
            row3.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_8Url];

            crownCommonKey.crownCommonKeyRowList[2] = row3;

            CrownCommonKeyRowInfo row4 = new CrownCommonKeyRowInfo();
            row4.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4Name];
            row4.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_1Text];
            row4.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_1Url];

            row4.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_2Text];
            row4.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_2Url];

            row4.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_3Text];
            row4.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_3Url];

            row4.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_4Text];
            row4.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_4Url];

            row4.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_5Text];
            row4.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_5Url];

            row4.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_6Text];
            row4.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_6Url];

            row4.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_7Text];
            row4.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_7Url];

            row4.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_8Text];
            row4.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_8Url];

            crownCommonKey.crownCommonKeyRowList[3] = row4;

            // The online URL column fills picUploadUrl and the plain URL column fills picVisitUrl.
            // Keep this pairing when editing either side, or the two image links swap on reload.
            crownCommonKey.picUploadUrl = (string)dataReaderItem[Sem.CrownCommonKeyEditor.PicOnlineUrl];
            crownCommonKey.picVisitUrl = (string)dataReaderItem[Sem.CrownCommonKeyEditor.PicUrl];
            // General fields are filled after the row and image data, using the same prefix the
            // caller passed for column lookups.
            SetColumnValue(crownCommonKey, column, prefix);

            return crownCommonKey;
        }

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

        // These two fields moved here from BCrownCommonKey.cs with the word edit. No file assigns them: the
        // values are a choice, those WordEditCommon needs (its rows also read AdgroupId and AccId; the step
        // key is its own name, as the class's other report keys in ReportKeys.cs).
        private static List<SqlColumn> mTagColumns = new List<SqlColumn> { Sem.CrownCommonKeyEditor.AdgroupId, Sem.CrownCommonKeyEditor.AccId };

        private static string mTagCaption = nameof(mTagCaption);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model, WordCommonEditModel wordCommonEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                {
                    return;
                }

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> list = new List<SqlColumn>(mAllColumns);
                list.AddRange(mTagColumns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command command = Sem.CrownCommonKeyEditor.Select(list.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownCommonKeyEditor.Id, _model);
                int i = 0;

                // An exception for one row is logged, and reading continues with the next row, so
                // one bad row does not stop the batch.
                command.ExecuteDataReader(_Index, delegate(DataReaderItem _)
                {
                    try
                    {
                        i++;
                        long num = (long)_[Sem.CrownCommonKeyEditor.AdgroupId];
                        long num2 = (long)_[Sem.CrownCommonKeyEditor.AccId];
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return false;
                        }

                        if (!PlanIds.Contains(num2))
                        {
                            PlanIds.Add(num2);
                        }

                        if (!GroupIds.Contains(num))
                        {
                            GroupIds.Add(num);
                        }

                        ParameterArray parameterArray = new ParameterArray();
                        // Rows where no column changed are skipped without an update, but they are
                        // still counted in the returned plan and group ids.
                        if (!ApplyWordEdit(num2, _, wordCommonEditModel, ref parameterArray))
                        {
                            return true;
                        }

                        Command updateCommand = Sem.CrownCommonKeyEditor.Update(parameterArray);
                        // The update matches on both Id and AccId, so a row is changed only under
                        // the account it was read from.
                        updateCommand.WhereBuilder = (Sem.CrownCommonKeyEditor.Id == (long)_[Sem.CrownCommonKeyEditor.Id]) & (Sem.CrownCommonKeyEditor.AccId == num2);
                        commands.Add(updateCommand);
                        BTag.Report(aProgress, mTagCaption, ref i);
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return false;
                        }

                        return true;
                    }
                    catch (Exception ex)
                    {
                        AppLog.Logger.Error("关键字批量编辑", ex);
                    }

                    return true;
                });
                // The id lists are handed out before the queued updates run. They still hold every
                // visited row even if the updates later fail.
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, mTagCaption, ref i);
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("关键字批量编辑", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordEdit(long aAccId, DataReaderItem aItem, WordCommonEditModel aEditModel, ref ParameterArray aParameters)
        {
            bool result = true;
            try
            {
                bool flag = false;
                MCrownCommonKey aModel = CreateMCrownCommonKey(aItem, Sem.CrownCommonKeyEditor.Id, "");
                foreach (SqlColumn column in aEditModel.Columns)
                {
                    // With IsSkipNull set, empty or null cells keep their value and are not
                    // edited.
                    if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[column.Column]))
                    {
                        continue;
                    }

                    if (WordEditHelper.WordEditCommon((string)aItem[column.Column], aEditModel.CommonString).Result)
                    {
                        aParameters.Add(column.Column, aEditModel.CommonString, false);
                        flag |= result;
                        // The in-memory model is kept in step with the queued parameters, so
                        // ValidModel checks the values that will be written.
                        SetColumnValue(aModel, column.Column, aEditModel.CommonString);
                    }
                }

                if (!flag)
                {
                    return flag;
                }

                // The validation result is serialized, read back as a LocalStatusModel list, and
                // serialized again, so LocalStatus is stored in the same JSON shape as elsewhere.
                string value = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(ValidModel(aModel, aAccId))));
                aParameters.Add(Sem.CrownCommonKeyEditor.LocalStatus, value, false);

                return flag;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("WordEditCommonColumnAdd", ex);
                // Any failure returns false, so the caller writes nothing for this row.
                return false;
            }
        }
    }
}
