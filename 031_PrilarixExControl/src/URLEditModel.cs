/*
 * Carries the settings for a URL edit over a list of SQL columns; the mode defaults to URL and
 * null skipping is off.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using System.Collections.Generic;
using System.Runtime;

namespace Prilarix.ExControl
{
    public class URLEditModel
    {
        public string Str { get; set; }
        public EURLEditOpt URLOpt { get; set; } = EURLEditOpt.URL;
        public bool IsSkipNull { get; set; } = false;
        public List<SqlColumn> Columns { get; set; } = new List<SqlColumn>();
        public string Key { get; set; }
    }
}
