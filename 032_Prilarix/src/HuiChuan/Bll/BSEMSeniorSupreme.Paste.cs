using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.Common;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (PasteIdeas), moved word for word from BSEMSeniorSupreme.CopyCut.cs, which stays out (README).
    public partial class BSEMSeniorSupreme
    {
        /// <summary>
        /// Pastes every creative of plan aOperatorId from the source account under aParentId in the
        /// target account. Tracking parameters in the three URL columns are handled according to
        /// xlParameterOperat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PasteIdeas(long aSourceId, long aOperatorId, long aTargetId, long olid, long aParentId, ParameterOperat xlParameterOperat = ParameterOperat.None)
        {
            try
            {
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceId);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetId);
                List<SqlColumn> select = new List<SqlColumn>();
                select.AddRange(ideaColumns);
                select.AddRange(EditorColumns);
                Command noContent = IdeaList.Select(select.ToArray());
                // The inner join means that creatives without an editor row are not pasted.
                noContent.InnerJoin(SEMSeniorSupremeEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorSupremeEditor.IdeaId));
                noContent.WhereBuilder = new Where(IdeaList.PlanId) == aOperatorId;
                var readerdata = noContent.ExecuteDataReader(_SourceIndex);
                List<Command> execSql = new List<Command>();
                foreach (DataReaderItem drItem in readerdata.Read())
                {
                    // Title and description are read from the source row unchanged. Only the URLs
                    // and image paths are rewritten.
                    string titleValue = (string)drItem[SEMSeniorSupremeEditor.Title];
                    string desctextValue = (string)drItem[SEMSeniorSupremeEditor.Desctext];
                    string Pic1imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic1img];
                    string Pic2imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic2img];
                    string Pic3imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic3img];
                    string Pic4imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic4img];
                    if (aSourceId != aTargetId)
                    {
                        Pic1imgValue = BTag.ConvertImagePath(aTargetId, aSourceId, Pic1imgValue);
                        Pic2imgValue = BTag.ConvertImagePath(aTargetId, aSourceId, Pic2imgValue);
                        Pic3imgValue = BTag.ConvertImagePath(aTargetId, aSourceId, Pic3imgValue);
                        Pic4imgValue = BTag.ConvertImagePath(aTargetId, aSourceId, Pic4imgValue);
                    }
                    
                    string url = (string)drItem[SEMSeniorSupremeEditor.Targeturl];
                    string url2 = (string)drItem[SEMSeniorSupremeEditor.Producturl_1];
                    string url3 = (string)drItem[SEMSeniorSupremeEditor.Producturl_2];
                    // Yes appends the default tracking parameter built for the target account, No
                    // strips it, and None leaves the URLs as they are.
                    switch (xlParameterOperat)
                    {
                        case ParameterOperat.Yes:
                            string urlxldefract = string.Format(DefaultValueConfig.DefaultXLPara, aTargetId);
                            url = BTag.GetAddXlParamNewUrl(url, urlxldefract);
                            url2 = BTag.GetAddXlParamNewUrl(url2, urlxldefract);
                            url3 = BTag.GetAddXlParamNewUrl(url3, urlxldefract);
                            break;
                        case ParameterOperat.No:
                            url = BTag.GetDelXlParamNewUrl(url);
                            url2 = BTag.GetDelXlParamNewUrl(url2);
                            url3 = BTag.GetDelXlParamNewUrl(url3);
                            break;
                        default:
                            break;
                    }
                    //增加单元
                    Dictionary<SqlColumn, Object> colValues = new Dictionary<SqlColumn, Object>();
                    colValues.Add(SEMSeniorSupremeEditor.Title, drItem[SEMSeniorSupremeEditor.Title]);
                    colValues.Add(SEMSeniorSupremeEditor.Desctext, drItem[SEMSeniorSupremeEditor.Desctext]);
                    colValues.Add(SEMSeniorSupremeEditor.Showurl, drItem[SEMSeniorSupremeEditor.Showurl]);
                    colValues.Add(SEMSeniorSupremeEditor.Targeturl, url);
                    colValues.Add(SEMSeniorSupremeEditor.Subtitleh1_1, drItem[SEMSeniorSupremeEditor.Subtitleh1_1]);
                    colValues.Add(SEMSeniorSupremeEditor.Subtitleh1_2, drItem[SEMSeniorSupremeEditor.Subtitleh1_2]);
                    colValues.Add(SEMSeniorSupremeEditor.Subtitleh1_3, drItem[SEMSeniorSupremeEditor.Subtitleh1_3]);

                    colValues.Add(SEMSeniorSupremeEditor.Producttitleh1_1, drItem[SEMSeniorSupremeEditor.Producttitleh1_1]);
                    colValues.Add(SEMSeniorSupremeEditor.Productpriceh1_1, drItem[SEMSeniorSupremeEditor.Productpriceh1_1]);
                    colValues.Add(SEMSeniorSupremeEditor.Producturl_1, url2);

                    colValues.Add(SEMSeniorSupremeEditor.Producttitleh1_2, drItem[SEMSeniorSupremeEditor.Producttitleh1_2]);
                    colValues.Add(SEMSeniorSupremeEditor.Productpriceh1_2, drItem[SEMSeniorSupremeEditor.Productpriceh1_2]);
                    colValues.Add(SEMSeniorSupremeEditor.Producturl_2, url3);

                    colValues.Add(SEMSeniorSupremeEditor.Subpathh1_3, drItem[SEMSeniorSupremeEditor.Subpathh1_3]);
                    colValues.Add(SEMSeniorSupremeEditor.Pic1img, Pic1imgValue);
                    colValues.Add(SEMSeniorSupremeEditor.Pic2img, Pic2imgValue);
                    colValues.Add(SEMSeniorSupremeEditor.Pic3img, Pic3imgValue);
                    colValues.Add(SEMSeniorSupremeEditor.Pic4img, Pic4imgValue);
                    // The repeat tag is validated against the target account, using the URLs after
                    // they were rewritten.
                    string repeattag = SEMSeniorSupremeValid.ValidColumns(colValues, aTargetId);
                    long newAddId = AddMaterialID.GetAddID(aTargetId, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(execSql, newAddId, aParentId, olid, drItem, colValues, repeattag, SemIdeaQueries.BuildInsertCommand, SemIdeaQueries.BuildTagRecord, titleValue, desctextValue, 10150);
                    // Large batches are flushed and cleared so that they are not executed again by
                    // the final call.
                    if (execSql.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_TargetIndex, execSql);
                        execSql.Clear();
                    }
                }
                // This final call executes whatever remains after the last flush. The list may be
                // empty here.
                BCommandHelper.ExCommandNoProgress(_TargetIndex, execSql);
            }
            catch (Exception aex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), aex);
            }
        }
    }
}
