using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using SemSeniorEditorQueries;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (PasteIdeaChain), moved word for word from BSEMSubChain.PlanSync.cs, which stays out (README).
    public partial class BSEMSubChain
    {
		/// <summary>
		/// Copies every sub-chain creative of the source plan into the target plan and group. With
		/// pop set to Yes or No, the four link columns are rewritten, and every other column is
		/// copied as read. Each row gets a fresh local id from AddMaterialID. Any exception is
		/// logged and swallowed, so a failure part way leaves the batches already flushed in the
		/// target database.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PasteIdeaChain(long sourceAccountId, long sourcePlanId, long targetAccountId, long targetPlanId, long targetGroupId, ParameterOperat pop = ParameterOperat.None)
        {
            try
            {
                DBIndex dbindex = DBKeyHelper.GetDBIndex(sourceAccountId);
                DBIndex dbindex2 = DBKeyHelper.GetDBIndex(targetAccountId);
                // The inner join on IdeaId drops ideas that have no sub-chain editor row, so those
                // ideas are never copied.
                Command command = IdeaList.Select(BSEMSubChain.ExtraColumns.ToArray());
                command.InnerJoin(SEMSeniorSubChainEditor, new ColumnPair[]
                {
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorSubChainEditor.IdeaId)
                });
                command.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                DataReader dataReader = command.ExecuteDataReader(dbindex);
                List<Command> list = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    string val = (string)dataReaderItem[SEMSeniorSubChainEditor.Title];
                    string text = (string)dataReaderItem[SEMSeniorSubChainEditor.DescText];
                    string text2 = (string)dataReaderItem[SEMSeniorSubChainEditor.TargetUrl];
                    string text3 = (string)dataReaderItem[SEMSeniorSubChainEditor.Target1];
                    string text4 = (string)dataReaderItem[SEMSeniorSubChainEditor.Target2];
                    string text5 = (string)dataReaderItem[SEMSeniorSubChainEditor.Target3];
                    // Only the four link columns change. TargetUrl and Target1 to Target3 get the
                    // tracking parameter for the target account with Yes, or lose it with No. None
                    // leaves them untouched.
                    if (pop == ParameterOperat.Yes)
                    {
                        // The parameter is built from the target account id, so the copied links
                        // carry the account they now belong to.
                        string val2 = string.Format(DefaultValueConfig.DefaultXLPara, targetAccountId);
                        text2 = BTag.GetAddXlParamNewUrl(text2, val2);
                        text3 = BTag.GetAddXlParamNewUrl(text3, val2);
                        text4 = BTag.GetAddXlParamNewUrl(text4, val2);
                        text5 = BTag.GetAddXlParamNewUrl(text5, val2);
                    }
                    else if (pop == ParameterOperat.No)
                    {
                        text2 = BTag.GetDelXlParamNewUrl(text2);
                        text3 = BTag.GetDelXlParamNewUrl(text3);
                        text4 = BTag.GetDelXlParamNewUrl(text4);
                        text5 = BTag.GetDelXlParamNewUrl(text5);
                    }
                    Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
                    dictionary.Add(SEMSeniorSubChainEditor.Title, dataReaderItem[SEMSeniorSubChainEditor.Title]);
                    dictionary.Add(SEMSeniorSubChainEditor.DescText, dataReaderItem[SEMSeniorSubChainEditor.DescText]);
                    dictionary.Add(SEMSeniorSubChainEditor.TargetUrl, text2);
                    dictionary.Add(SEMSeniorSubChainEditor.ShowUrl, dataReaderItem[SEMSeniorSubChainEditor.ShowUrl]);
                    dictionary.Add(SEMSeniorSubChainEditor.H11, dataReaderItem[SEMSeniorSubChainEditor.H11]);
                    dictionary.Add(SEMSeniorSubChainEditor.Text1, dataReaderItem[SEMSeniorSubChainEditor.Text1]);
                    dictionary.Add(SEMSeniorSubChainEditor.Target1, text3);
                    dictionary.Add(SEMSeniorSubChainEditor.H21, dataReaderItem[SEMSeniorSubChainEditor.H21]);
                    dictionary.Add(SEMSeniorSubChainEditor.Text2, dataReaderItem[SEMSeniorSubChainEditor.Text2]);
                    dictionary.Add(SEMSeniorSubChainEditor.Target2, text4);
                    dictionary.Add(SEMSeniorSubChainEditor.H31, dataReaderItem[SEMSeniorSubChainEditor.H31]);
                    dictionary.Add(SEMSeniorSubChainEditor.Text3, dataReaderItem[SEMSeniorSubChainEditor.Text3]);
                    dictionary.Add(SEMSeniorSubChainEditor.Target3, text5);
                    // Validation runs on the rewritten links, against the target account. The
                    // status string it returns is stored with the copy and its tag.
                    string text6 = SEMSubChainValid.ValidColumns(dictionary, targetAccountId);
                    long addID = AddMaterialID.GetAddID(targetAccountId, ELocalMateriayType.Idea);
                    // Queues into list the insert for the editor row, the idea row, and the tag,
                    // as built by the two delegates. The 10144 is passed through unchanged, the
                    // same value PasteDBToSameGroup passes to BSEMIdeaList.GetParameter.
                    BCommandHelper.IdeaPasteByParent(list, addID, targetGroupId, targetPlanId, dataReaderItem, dictionary, text6, new Func<DataReaderItem, long, string, Dictionary<SqlColumn, object>, Command>(SemSeniorEditorCommands.BuildInsertCommand), new Func<long, long, long, ETagType, string, Command>(SemSeniorEditorCommands.InsertTag), val, text, 10144);
                    // Flushes in batches once the queue passes AppConfig.LargeTaskCount, which
                    // bounds memory on large plans. The batch can exceed that limit by one row's
                    // commands.
                    if (list.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(dbindex2, list);
                        list.Clear();
                    }
                }
                // Runs whatever is left after the loop. It can be empty when the plan has no rows
                // or the last batch was just flushed.
                BCommandHelper.ExCommandNoProgress(dbindex2, list);
            }
            catch (Exception ex)
            {
				Diagnostics.AppLogger.Logger.Error("{0575FA39-A2F6-4B80-ADE5-DE5504E09789}", ex);
            }
        }
    }
}
