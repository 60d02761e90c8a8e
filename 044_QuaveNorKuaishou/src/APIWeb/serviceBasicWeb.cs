/*
 * Builds request addresses and headers for a configurable server. GetUrl puts the stored Server
 * value between text pieces taken from StringTable, then the endpoint name, and appends a
 * parameter only when one is given. InitAppHeader fills a request's header collection with fixed
 * entries plus a new random identifier on every call.
 */
using Resources;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 自定义服务器
    /// </summary>
    public class serviceBasicWeb
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal serviceBasicWeb(string server)
        {
            // Stored as given, and GetUrl inserts it verbatim, so an empty server leaves nothing
            // between the prefix and the separator.
            Server = server;
        }

        /// <summary>
        /// The web services are built with no argument (new UnitService()), so Server starts empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal serviceBasicWeb() : this(string.Empty)
        {
        }

        /// <summary>
        /// Joins an endpoint and the ph query value, as the other calls do by plain concatenation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string JoinUrlAndPh(string url, string ph)
        {
            // No delimiter is added, so ph must already carry any joining character it needs.
            return url + ph;
        }

        internal string Server { get; set; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetUrl(string appi, string parameter = null)
        {
            var url = string.Empty;
            url = StringTable.oQey7Zlmf4(10654) + Server + StringTable.oQey7Zlmf4(82) + appi;

            // A null or empty parameter drops both the joining text and the value, so the address
            // ends at appi.
            if (!string.IsNullOrEmpty(parameter))
            {
                url += StringTable.oQey7Zlmf4(10756) + parameter;
            }

            return url;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitAppHeader(RequestParament request)
        {
            request.Headers.Add(StringTable.oQey7Zlmf4(4986), StringTable.oQey7Zlmf4(10800));
            request.Headers.Add(StringTable.oQey7Zlmf4(5038), StringTable.oQey7Zlmf4(10814));
            // A fresh GUID is made on each call, so two requests prepared here never share this
            // header value.
            request.Headers.Add(StringTable.oQey7Zlmf4(10826), System.Guid.NewGuid().ToString());
            request.Headers.Add(StringTable.oQey7Zlmf4(5090), StringTable.oQey7Zlmf4(10852));
            request.Headers.Add(StringTable.oQey7Zlmf4(10878), StringTable.oQey7Zlmf4(10894));
        }



    }
}
