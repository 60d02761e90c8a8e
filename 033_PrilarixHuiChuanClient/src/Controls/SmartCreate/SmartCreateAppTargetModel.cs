/*
 * Holds an app targeting choice as an array of app strings and an array of app category numbers.
 */
using Prilarix.Data.V3;

using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public class SmartCreateAppTargetModel
    {
        public string[] App { get; set; }

        public long[] Appcategory { get; set; }
    }
}
