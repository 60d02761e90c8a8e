using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using log4net;
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (PasteIdeasWithUrls), moved word for word from BSEMSeniorPanorama.CopyCut.cs, which stays out (README).
    public partial class BSEMSeniorPanorama
    {
        /// <summary>
        /// Pastes all edited creatives of a source plan into one target group. With
        /// ParameterOperat.Yes a tracking parameter for the target account is added to each target
        /// url; with No it is removed; None leaves urls unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PasteIdeasWithUrls(long sourceAcc, long sourcePlanId, long targetAcc,
            long targetGroupId, long targetPlanId, ParameterOperat parameterOperat = ParameterOperat.None)
        {
            try
            {
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);
                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                sqlColumns.AddRange(BaseColumns2);
                sqlColumns.AddRange(EditorColumns);
                Command command = IdeaList.Select(sqlColumns.ToArray());
                command.InnerJoin(SEMSeniorPanoramaEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorPanoramaEditor.IdeaId));
                command.WhereBuilder = IdeaList.PlanId == sourcePlanId;

                DataReader dataReader = command.ExecuteDataReader(_SourceIndex);
                List<Command> list = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    string title = (string)item[SEMSeniorPanoramaEditor.Title];
                    string desctext = (string)item[SEMSeniorPanoramaEditor.Desctext];
                    string picimg = (string)item[SEMSeniorPanoramaEditor.Picimg];
                    if (sourceAcc != targetAcc)
                    {
                        picimg = BTag.ConvertImagePath(targetAcc, sourceAcc, picimg);
                    }
                    string targeturl = (string)item[SEMSeniorPanoramaEditor.Targeturl];
                    if (parameterOperat == ParameterOperat.Yes)
                    {
                        // The parameter text is built from DefaultValueConfig.DefaultXLPara with
                        // the target account id.
                        string text = string.Format(DefaultValueConfig.DefaultXLPara, targetAcc);
                        targeturl = BTag.GetAddXlParamNewUrl(targeturl, text);
                    }
                    else if (parameterOperat == ParameterOperat.No)
                    {
                        targeturl = BTag.GetDelXlParamNewUrl(targeturl);
                    }

                    Dictionary<SqlColumn, object> @params = new Dictionary<SqlColumn, object>();
                    @params.Add(SEMSeniorPanoramaEditor.Title, item[SEMSeniorPanoramaEditor.Title]);
                    @params.Add(SEMSeniorPanoramaEditor.Showurl, item[SEMSeniorPanoramaEditor.Showurl]);
                    @params.Add(SEMSeniorPanoramaEditor.Targeturl, targeturl);
                    @params.Add(SEMSeniorPanoramaEditor.Desctext, item[SEMSeniorPanoramaEditor.Desctext]);
                    @params.Add(SEMSeniorPanoramaEditor.Picimg, picimg);

                    string r = SEMSeniorPanoramaValid.ValidColumns(@params, targetAcc);
                    long num = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                    BCommandHelper.IdeaPasteByParent(list,
                        num, targetPlanId, targetGroupId,
                        item,
                        @params, r,
                        CommandHost.PanoramaEditorQueries.BuildInsertEditor, CommandHost.PanoramaEditorQueries.InsertTagRow,
                        title,
                        desctext,
                        10134);

                    // Commands are flushed in batches above AppConfig.LargeTaskCount; the final
                    // call runs the remainder, which may be empty.
                    if (list.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_TargetIndex, list);
                        list.Clear();
                    }
                }

                BCommandHelper.ExCommandNoProgress(_TargetIndex, list);
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }

        }
    }
}
