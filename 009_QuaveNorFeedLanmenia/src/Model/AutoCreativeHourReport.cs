/*
 * Extends the creative report row with an hour, for hourly breakdowns.
 */
using System;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
    public class AutoCreativeHourReport : AutoCreativeReport
    {


        /// <summary>
        /// 小时
        /// </summary>
        public Int32 Hour { get; set; }
 
    }
}
