/*
 * Reports whether authorization succeeded, plus an error string and its description.
 */
using System;

namespace Prilarix.Login.V3.Huichuan.Model
{
    [Serializable]
    public class ConfirmAuthorizationResponse
    {
        public bool Succeeded { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
    }
}
