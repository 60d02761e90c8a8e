using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// 统计数据
    /// </summary>
    public partial class Download : BasicApiKuaishou, IDownload
    {
    }
}
