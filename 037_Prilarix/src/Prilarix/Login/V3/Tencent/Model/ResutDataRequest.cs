/*
 * Wraps a request as a header object paired with a raw string body.
 */
using System;

namespace Prilarix.Login.V3.Tencent.Model
{
    [Serializable]
    public class ResutDataRequest
    {
        private ResutHeader _requestHeader;
        private string _requestBody;

        /// <summary>
        /// A new instance always starts with a header, so Header is non-null until someone assigns
        /// null; Body stays null until it is set.
        /// </summary>
        public ResutDataRequest() => Header = new ResutHeader();

        public ResutHeader Header
        {
            get => _requestHeader;
            set => _requestHeader = value;
        }

        public string Body
        {
            get => _requestBody;
            set => _requestBody = value;
        }
    }
}
