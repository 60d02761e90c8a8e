using Prilarix.Data.V3;
using SemAtlasEditing;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAtlas
    {
        /// <summary>
        /// The editor rows of one creative with their plan and group ids (BaseColumns2 and
        /// EditorColumns), as .CopyCut's copy reads them; written from that caller.
        /// </summary>
        private static DataReader GetReader(long aId, DBIndex aIndex)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns2);
            columns.AddRange(EditorColumns);
            return GetReader(aId, SemAtlasEditorQueries.SelectEditorIdeas(columns), aIndex);
        }

        /// <summary>
        /// Runs aSelect for one creative id. The command is shared by the parallel chunks of .CopyCut's
        /// cut, so setting its filter and reading run one at a time.
        /// </summary>
        internal static DataReader GetReader(long aId, Command aSelect, DBIndex aIndex)
        {
            lock (aSelect)
            {
                aSelect.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == aId;
                return aSelect.ExecuteDataReader(aIndex);
            }
        }
    }
}
