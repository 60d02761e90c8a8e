/*
 * Builds the parameters and the select command used to work with golden-zone editor records and
 * their ideas, alongside a static column selection shared by every caller. Editor parameters start
 * from a column and value, then get a tag that depends on the operation type, plus optional image
 * relations and a status. The select command joins editor rows to ideas and can narrow them to
 * given ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using Prilarix.ExControl;
using Prilarix.Common;
using Huichuan = Prilarix.Data.V3.Huichuan;
using Prilarix.SDKV3.Huichuan;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using static Prilarix.Data.V3.Config;
using System.Collections.Concurrent;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorGoldenzone
    {
        /// <summary>
        /// Reads and writes the static columnArray, so a set here changes the selection for every
        /// caller in the process.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return columnArray; }
            set { columnArray = value; }
        }
        private static Parameters BuildEditorParameters(Column column, object value, int operType, string status = null, string imgRelations = null)
        {
            var pars = new ParameterArray();
            BTag.GetParameter(column, value, ref pars);
            // Only operType 0 sets EditorTag to 2; any other value leaves the tag out of the
            // parameters.
            if (operType == 0)  //新增
            {
                pars.Add(SEMSeniorGoldenzoneEditor.EditorTag, 2);
            }
            if (imgRelations != null)
            {
                pars.Add(SEMSeniorGoldenzoneEditor.ImageLibRelations, imgRelations);
            }
            // LocalStatus is added even when status is null, whereas imgRelations is skipped when
            // null.
            pars.Add(SEMSeniorGoldenzoneEditor.LocalStatus, status);
            return pars;
        }
        private static Command BuildIdeaSelectCommand(List<long> idsList)
        {
            var szFields = new List<SqlColumn>();
            szFields.Add(SEMSeniorGoldenzoneEditor.IdeaId);
            szFields.Add(SEMSeniorGoldenzoneEditor.EditorTag);
            szFields.Add(SEMSeniorGoldenzoneEditor.LocalStatus);
            szFields.Add(SEMSeniorGoldenzoneEditor.RepeatTag);
            szFields.Add(SEMSeniorGoldenzoneEditor.Targeturl);
            szFields.Add(IdeaList.Title);
            szFields.Add(IdeaList.GroupId);
            szFields.Add(IdeaList.PlanId);
            //获取所有创意
            Command cmd = SEMSeniorGoldenzoneEditor.Select(szFields.ToArray());
            // The inner join keeps only editor rows with a matching IdeaList row, so editor
            // entries without an idea are not returned.
            cmd.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorGoldenzoneEditor.IdeaId));

            // A null or empty list adds no filter, so every joined row is returned rather than
            // none.
            if (idsList != null && idsList.Count > 0)        //获取指定创意
            {
                cmd.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == idsList.ToArray();

            }
            return cmd;
        }
    }
}
