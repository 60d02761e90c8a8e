using Prilarix.Data.V3;
using QuaveNor.Model;
using Log;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
    }
}
