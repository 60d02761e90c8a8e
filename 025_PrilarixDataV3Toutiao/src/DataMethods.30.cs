using QuaveNor.Toutiao;
using Prilarix.Data.V3;
using QuaveNor;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
    }
}
