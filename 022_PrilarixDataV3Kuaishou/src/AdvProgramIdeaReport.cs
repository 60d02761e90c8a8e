/*
 * Declares a report table that adds two columns, GroupId and IdeaId, to what TableReport provides.
 */
using QuaveNor.Kuaishou.Model;
using System.Data.SqlClient;
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class AdvProgramIdeaReport : TableReport
    {
        /// <summary>
        /// Entry 1072 differs from the 1109 used by AdvProgramIdea.GroupId, so the report's column
        /// names are set independently of the table's.
        /// </summary>
        private readonly Column groupId = new Column(StringTable.StringTable.Get(1072));

        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return this.groupId;
            }
        }

        private readonly Column ideaId = new Column(StringTable.StringTable.Get(1049));

        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ideaId;
            }
        }

    }
}
