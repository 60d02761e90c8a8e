using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The pieces BIdea's word edits (BIdea.WordEdit) call, written from their callers and from
    /// EditCommon beside them: the columns an edit reads, the selection filter, the replace of
    /// one idea's texts, and the edit tag.
    /// </summary>
    public partial class BIdea
    {

        /// <summary>
        /// The base columns of BIdea.UrlEdit's GetSelectArray: the cells
        /// its word-insert and URL edits read from every row besides the edited ones.
        /// </summary>
        private static readonly List<SqlColumn> _ideaBaseColumns = new List<SqlColumn> { IdeaEditor.IdeaId, IdeaEditor.LocalStatus, IdeaEditor.AdGroupId };

        /// <summary> The edit's columns and the idea columns the edits read and write back. </summary>
        private static List<SqlColumn> GetIdeaSqlColumns(List<SqlColumn> aColumns)
        {
            var columns = new List<SqlColumn>(aColumns ?? new List<SqlColumn>());
            foreach (Column column in new[] { IdeaEditor.IdeaId, IdeaEditor.PlanId, IdeaEditor.LocalStatus, IdeaEditor.Tag, IdeaEditor.Title, IdeaEditor.Description1, IdeaEditor.Description2, IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDestinationUrl, IdeaEditor.MiniProgramUrl })
            {
                if (!columns.Any(c => c.Name == column.Name)) columns.Add(column);
            }
            return columns;
        }

        private static WhereBuilder GetExWhere(long acc, SqlColumn aColumn, GetExSelectedModel aModel) => BTag.GetExWhere(acc, aColumn, aModel);

        /// <summary>
        /// The listed texts with the matches replaced, as EditCommon sets them: a text changes only
        /// where the helper finds a match, gets its validation status, and LocalStatus is written
        /// back when one changed.
        /// </summary>
        private static bool EditReplace(object obj, Regex aRegex, DataReaderItem item, WordReplaceEditModel aModel, ref ParameterArray set)
        {
            List<LocalStatusModel> ll = MyJson.Deserialize<List<LocalStatusModel>>(obj);
            bool isOk = false;
            long id = item[IdeaEditor.IdeaId];
            foreach (var sqlColumn in aModel.Columns)
            {
                Column column = new[] { IdeaEditor.Title, IdeaEditor.Description1, IdeaEditor.Description2, IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDestinationUrl, IdeaEditor.MiniProgramUrl }
                    .FirstOrDefault(c => c.Name.ToLower() == sqlColumn.Name?.ToLower());
                if (column is null) continue;
                bool isUrl = column.Name.EndsWith("Url");
                var result = isUrl ? WordEditHelper.WordEditReplaceHttp((string)item[column], aModel.ReplaceString, aRegex) : WordEditHelper.WordEditReplace((string)item[column], aModel.ReplaceString, aRegex);
                if (!result.Result) continue;
                set.Add(column, result.NewValue, false);
                ll = ValidCommon.GetLocalStatusModel(isUrl ? IdeaValid.ValidColumn(column, result.NewValue, id) : IdeaValid.ValidColumn(column, result.NewValue), ll, column.Name);
                isOk = true;
            }
            if (!isOk) return isOk;
            set.Add(IdeaEditor.LocalStatus, MyJson.SerializeObject(ll), false);
            return isOk;
        }

        /// <summary>
        /// The edit tag of a changed idea (EditCommon(item, set, 2): ETagType.Update); a new idea
        /// not yet uploaded keeps its Add tag.
        /// </summary>
        private static void EditCommon(DataReaderItem item, ParameterArray set, int aTag)
        {
            if ((int)item[IdeaEditor.Tag] != (int)ETagType.Add)
            {
                set.Add(IdeaEditor.Tag, aTag, false);
            }
        }
    }

    /// <summary> One update to queue: the table and the columns it sets (BIdea's word edits). </summary>
    public class ExequteModel
    {
        public Table Command { get; set; }
        public Parameter[] Sets { get; set; }
    }

    public static class ExequteModelExtensions
    {
        /// <summary> commands.CommandAddModel(id, index, model): the model's update of that row, as BTag.CommandAdd queues one. </summary>
        public static void CommandAddModel(this List<Command> aCommands, long aId, DBIndex aIndex, ExequteModel aModel)
        {
            var array = new ParameterArray();
            array.AddRange(aModel.Sets);
            BTag.CommandAdd(aCommands, aModel.Command, array, aId);
        }
    }
}
