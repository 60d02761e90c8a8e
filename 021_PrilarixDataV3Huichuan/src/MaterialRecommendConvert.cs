/*
 * Describes a table with ConvertChainId and RecommendList columns, each held in a readonly field
 * and exposed through a get-only property.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialRecommendConvert;


namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialRecommendConvert : Table
    {
        readonly Column _convertChainId;

        readonly Column _recommendList;

        public Column ConvertChainId { get { return _convertChainId; } }

        public Column RecommendList { get { return _recommendList; } }
    }
}
