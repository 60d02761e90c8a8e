/*
 * Holds a status entry: a data type, a code, a description, four code lists and one combined view
 * of those lists.
 */
using System.Collections.Generic;
namespace QuaveNor.Common
{
    public class MXiaoluStatus
    {
        public EDataType dataType { get; set; }
        public int code { get; set; }
        public string desc { get; set; }
        public List<int> bdCodes { get; set; }
        public List<int> djCodes { get; set; }
        public List<int> sgCodes { get; set; }
        public List<int> smCodes { get; set; }
        /// <summary>
        /// Builds a new list on each read by appending bdCodes, djCodes, sgCodes and smCodes in
        /// that order and skipping null lists; e.g. [1,2], null, null, [5] gives [1,2,5].
        /// </summary>
        public List<int> allMediaCodes
        {
            get
            {
                var list = new List<int>();
                if (bdCodes != null) list.AddRange(bdCodes);
                if (djCodes != null) list.AddRange(djCodes);
                if (sgCodes != null) list.AddRange(sgCodes);
                if (smCodes != null) list.AddRange(smCodes);
                return list;
            }
        }
    }
}
