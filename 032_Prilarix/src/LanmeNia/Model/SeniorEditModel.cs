/*
 * Data holder pairing a content string with a list of column objects.
 */
using System.Collections.Generic;

namespace Prilarix.LanmeNia.Model
{
    public class SeniorEditModel
    {

        public string Content
        {
            set;
            get;
        }

        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        public List<Prilarix.Data.V3.SqlColumn> Column { get; set; }
    }
}
