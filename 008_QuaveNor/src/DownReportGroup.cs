/*
 * Holds the settings for one batch of report downloads: a date span, an optional creation date and
 * a list of DownReport entries. Distinct thins that list to one entry per start-date key, and Copy
 * makes a new group whose entries are copied one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    /// <summary>
    /// 下载报表的分组
    /// </summary>
    public class DownReportGroup
    {
        DateTime _MinDate;
        /// <summary>
        /// 最小开始日期
        /// </summary>
        public DateTime MinDate
        {
            get { return _MinDate; }
            set { _MinDate = value; }
        }
        DateTime _MaxDate;
        /// <summary>
        /// 最大结束日期
        /// </summary>
        public DateTime MaxDate
        {
            get { return _MaxDate; }
            set { _MaxDate = value; }
        }
        DateTime? _CreateDate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }
        List<DownReport> _DownReports = new List<DownReport>();
        /// <summary>
        /// 下载报表的集合
        /// </summary>
        public List<DownReport> DownReports
        {
            get { return _DownReports; }
            set { _DownReports = value; }
        }
        /// <summary>
        /// 去重
        /// </summary>
        /// <returns></returns>
        public List<DownReport> Distinct()
        {
            var ls = new List<DownReport>();
            // With DownReports null, the result is an empty list, not null.
            if (DownReports != null)
            {
                // 去重
                var dic = new HashSet<int>();
                foreach (var item in DownReports)
                {
                    // Only the int key that Report.GetDate gives for StartDate decides duplicates.
                    // The first report with a key is kept and later ones are dropped, even when
                    // their EndDate or Device differ.
                    var key = Report.GetDate(item.StartDate);
                    if (!dic.Contains(key))
                    {
                        dic.Add(key);
                        ls.Add(item);
                    }
                }
            }
            return ls;
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public DownReportGroup Copy()
        {
            DownReportGroup obj = new DownReportGroup();
            obj.MinDate = MinDate;
            obj.MaxDate = MaxDate;
            obj.CreateDate = CreateDate;
            // DownReport.Copy carries only StartDate, EndDate, Device and the same RTypes list, so
            // the copies share RTypes. Unlike Distinct, this line reads DownReports without a null
            // check.
            obj.DownReports = DownReports.Select(a => a.Copy()).ToList();
            return obj;
        }
    }
}
