using Prilarix.Data.V3.Table.Enums;
using Prilarix.Data.V3.Table.Interface;
using Prilarix.Data.V3.Table;
using static Prilarix.Data.V3.Table.Enums.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class IdeaReportConvert : TableReportConvert
    {
        /// <summary>
        /// The only column this level adds to the shared conversion report columns of
        /// TableReportConvert.
        /// </summary>
        private readonly Column ideaId;

        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ideaId; }
        }
    }
}
