using System.Security.Cryptography;
using System.Web;
using Prilarix.Common;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360 基类
    /// 进行一些公用定义
    /// </summary>
    public class serviceBaisc
    {
        /// <summary>
        /// The prefix defaults to "dianjing" unless a service passes another.
        /// </summary>
        internal serviceBaisc(string _servicetype, string _serviceTypePre = "dianjing")
        {
            this.serviceTypePre = _serviceTypePre;
            this.serviceType = _servicetype;
        }

        /// <summary>
        /// Services that name their service type on each BuildUrl call start with none.
        /// </summary>
        internal serviceBaisc() : this(string.Empty)
        {
        }

        protected string serviceTypePre { get; set; }

        protected string serviceType { get; set; }

        protected string methodType { get; set; }
        /// <summary>
        /// 拼接URL
        /// </summary>
        /// <param name="_methodType"></param>
        /// <returns></returns>
        internal string BuildUrl(string _methodType, string _serviceType = "", string _serviceTypePre = "")
        {
            // Produces "{Config.ApiHost}/api/{prefix}/{service}/{method}", e.g. ".../api/dianjing/account/getInfo";
            // empty overrides fall back to the values given to the constructor.
            return Config.ApiHost + string.Format(@"/api/{0}/{1}/" + _methodType,
                string.IsNullOrEmpty(_serviceTypePre) ? serviceTypePre : _serviceTypePre,
                string.IsNullOrEmpty(_serviceType) ? serviceType : _serviceType);
        }
    }
}
