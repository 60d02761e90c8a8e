/*
 * Inherits the creative report fields, not the idea report's, and adds an hour.
 */
using System;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
    public class AutoIdeaHourReport : AutoCreativeReport
    {
        /// <summary>
        /// 小时
        /// </summary>
        public Int32 Hour { get; set; }
    }
}
