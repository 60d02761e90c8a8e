using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
    }
}
