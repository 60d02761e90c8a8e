using Prilarix.Data;
using QuaveNor.Model;
using Log;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
    }
}
