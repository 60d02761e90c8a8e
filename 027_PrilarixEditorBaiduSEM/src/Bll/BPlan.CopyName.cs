using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// The name a copied plan takes in the target account (BPlan.GetCopyName(reader, x =>
        /// x["PlanName"].ToString(), () => name)): its own name, or, when a plan there has it, the
        /// name with the first free number after it ("name(1)", a choice).
        /// </summary>
        public static string GetCopyName(DataReader aReader, Func<DataReaderItem, string> aName, Func<string> aOriginal)
        {
            var names = new HashSet<string>(aReader.Read().Select(aName));
            string name = aOriginal();
            for (int i = 1; names.Contains(name); i++)
            {
                name = aOriginal() + "(" + i + ")";
            }
            return name;
        }
    }
}
