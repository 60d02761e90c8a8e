/*
 * Pairs a display label with the SqlColumn list one edit option covers.
 */
using Prilarix.Data.V3;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class SeniorEditModel
    {
        public string Content { get; set; }

        public List<SqlColumn> Column { get; set; }
    }
}
