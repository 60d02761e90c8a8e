using DataAccess;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SqlColumn = Prilarix.Data.V3.SqlColumn;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (PasteIdeasByParent), moved word for word from BSEMHunter.CopyCut.cs, which stays out (README).
    public partial class BSEMHunter
    {
        /// <summary>
        /// 按父级粘贴智搜创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PasteIdeasByParent(long sourceAcc, long sourcePlanId, long targetAcc, long targetPlanId, long targetUnitId, ParameterOperat paraOperat = ParameterOperat.None)
        {
            try
            {
                DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(targetAcc);
                Command select = IdeaList.Select(ExtraColumns.ToArray());
                // The inner join means only plan ideas that have an editor row are pasted.
                select.InnerJoin(SEMSeniorHunterEditor, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorHunterEditor.IdeaId) });
                select.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                DataReader reader = select.ExecuteDataReader(sourceIndex);
                List<Command> commands = new List<Command>();
                foreach (var dr in reader.Read())
                {
                    string title = (string)dr[SEMSeniorHunterEditor.Title];
                    string desc = (string)dr[SEMSeniorHunterEditor.DescText];
                    string url = (string)dr[SEMSeniorHunterEditor.TargetUrl];
                    // Yes adds the target account's tracking parameters, No strips them, and None
                    // copies the URL as it is.
                    if (paraOperat == ParameterOperat.Yes)
                    {
                        string paraItems = string.Format(DefaultValueConfig.DefaultXLPara, targetAcc);
                        url = BTag.GetAddXlParamNewUrl(url, paraItems);
                    }
                    else if (paraOperat == ParameterOperat.No)
                    {
                        url = BTag.GetDelXlParamNewUrl(url);
                    }

                    var columns = new Dictionary<SqlColumn, object>
                    {
                        { SEMSeniorHunterEditor.Title, dr[SEMSeniorHunterEditor.Title] },
                        { SEMSeniorHunterEditor.DescText, dr[SEMSeniorHunterEditor.DescText] },
                        { SEMSeniorHunterEditor.TargetUrl, url },
                        { SEMSeniorHunterEditor.ShowUrl, dr[SEMSeniorHunterEditor.ShowUrl] },
                        { SEMSeniorHunterEditor.H11, dr[SEMSeniorHunterEditor.H11] },
                    };
                    // Validation uses the URL after it has been adjusted, so the edit status
                    // matches what is stored.
                    string editStatus = SEMHunterValid.ValidColumns(columns, targetAcc);
                    long newIdeaId = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(commands, newIdeaId, targetUnitId, targetPlanId, dr, columns, editStatus, SemIdeaQueries.BuildInsertIdea, SemIdeaQueries.CreateTagInsert, title, desc, 10126);

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Here the queue is flushed without progress reporting. The last partial
                        // batch is run after the loop.
                        BCommandHelper.ExCommandNoProgress(targetIndex, commands);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(targetIndex, commands);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
    }
}
