/*
 * Builds the SMS endpoint URL from a config prefix and fixed path pieces, then posts a mobile
 * number and SMS type to it. On success it passes the returned token to EllanixConfig.BluhXWvIBP
 * and returns the result unchanged.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix.V4
{
    public class Send
    {
        /// <summary>
        /// Members take implicit values 0 through 4 in declaration order, so inserting or
        /// reordering members changes their numbers.
        /// </summary>
        public enum SendSmsType
        {
            Register,
            EditPwd,
            AutoRegister,
            SoftWarn,
            ValidCode,
        }
        public class Sms
        {
            /// <summary>
            /// Reading Send.baseUrl here runs Send's static field initializers first, so baseUrl is
            /// already set before this concatenation.
            /// </summary>
            private static string smsUrl = Send.baseUrl + JBwGUQ9lwJXdx9I7IE.JHOdMumIVcp15Fqxcg.CqypUEw7eV(2660);

            [Serializable]
            public class Model
            {
                public SendSmsType SmsType { get; set; }
                public string Mobile { get; set; }
            }
            [Serializable]
            public class Data
            {
                public string Token { get; set; }
                public int Expire { get; set; }
            }
            public static Result<Data> Post(Model model)
            {
                return cisZv4Ot9AS8NRAatf.CMUho1QyO0<Data>(smsUrl, model);
            }
        }
        private static string baseUrl = EllanixConfig.aMEhi23AUf + JBwGUQ9lwJXdx9I7IE.JHOdMumIVcp15Fqxcg.CqypUEw7eV(884);
        public static Result<Sms.Data> SendSms(string mobile, SendSmsType ssType)
        {
            var res = Sms.Post(new Sms.Model()
            {
                Mobile = mobile,
                SmsType = ssType,
            });
            // Failed results skip the token hand-off and are returned exactly as received.
            if (res.Status == ResultStatus.Success)
            {
                EllanixConfig.BluhXWvIBP(res.Data.Token);
            }
            return res;
        }
    }
}
