/*
 * Holds the request values for a material report: the accounts and the date range to cover.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Model
{
    public class MMaterialReportItem
    {

        public List<long> AccountIds { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
