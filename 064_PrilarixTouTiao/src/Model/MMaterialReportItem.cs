/*
 * Plain property bag with no logic: account ids, a start and end date, and an IsClear flag.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Model
{
    public class MMaterialReportItem
    {
        public List<long> AccountIds { get; set; }

        public DateTime StartDate { get; set; }
   
        public DateTime EndDate { get; set; }
        
        public bool IsClear { get; set; }
    }
}
