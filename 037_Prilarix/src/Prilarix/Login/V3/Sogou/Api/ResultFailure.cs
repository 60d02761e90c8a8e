/*
 * One error entry of an API result; login reads the first entry's code.
 */
using System;

namespace Prilarix.Login.V3.Sogou.Api
{
    [Serializable]
    public class ResultFailure
    {
        public long code { get; set; }
        public string position { get; set; }
        public string message { get; set; }
        public string content { get; set; }
    }
}
