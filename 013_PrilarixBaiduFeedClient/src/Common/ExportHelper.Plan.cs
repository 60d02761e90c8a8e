using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Model;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// The plan cell readers that ExportHelper.GetToPlan (ExportHelper.cs) calls, moved word for
    /// word out of ExportHelper.ApiSelections.cs, which waits on the creative export gaps.
    /// </summary>
    public partial class ExportHelper
    {
        /// <summary>
        /// Maps a subject to its API code. Note that iOS is 2 and Android is 3. Any other subject
        /// gives null.
        /// </summary>
        private static int? GetSubject(ESubject aSubject)
        {
            switch (aSubject)
            {
                case ESubject.Websitelinks:
                    return 1;
                case ESubject.AndroidAPP:
                    return 3;
                case ESubject.IOSAPP:
                    return 2;
                case ESubject.Ecommercestore:
                    return 7;

            }

            return null;
        }

        /// <summary>
        /// Builds seven day entries, Week 1 (周一) to 7 (周日), each with 24 hour flags where 1 means
        /// the hour is scheduled. Text is days joined by "|", each as "day:hours", with hours
        /// joined by ";" as a single hour or an inclusive "start-end" range. For example
        /// "周一:8-10;14" sets Monday hours 8, 9, 10 and 14 to 1 and leaves every other hour of every
        /// day at 0.
        /// </summary>
        private static PlanSchedule[] GetSchedule(string a)
        {
            List<PlanSchedule> items = new List<PlanSchedule>();
            for (int i = 1; i < 8; i++) {
                int[] hours = new int[24];
                // A null, empty or "不限" value starts every hour at 1, so that text means every
                // hour of every day. Any other text starts all at 0 and turns hours on only where
                // it names them.
                if (string.IsNullOrEmpty(a) || a == "不限")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        hours[j] = 1;
                    }
                }
                else
                {
                    for (int j = 0; j < 24; j++)
                    {
                        hours[j] = 0;
                    }
                }

                items.Add(new PlanSchedule()
                {
                    Week = i,
                    Hour = hours
                });
            }

            // "不限" has nothing left to parse once every hour is set. A null or empty value also
            // ends here, through the guard below.
            if (a == "不限")
            {
                return items.ToArray();
            }

            if (!string.IsNullOrEmpty(a) && "不限" != a)
            {
                string[] bs = a.Split('|');
                foreach (string b in bs)
                {
                    // A part without exactly one ':' is ignored, and so is its day.
                    string[] cs = b.Split(':');
                    if (cs.Length == 2)
                    {
                        int week = 0;
                        // An unknown day name leaves week at 0. No entry has Week 0, so Find
                        // returns null and that part sets nothing.
                        switch (cs[0])
                        {
                            case "周一":
                                week = 1;
                                break;
                            case "周二":
                                week = 2;
                                break;
                            case "周三":
                                week = 3;
                                break;
                            case "周四":
                                week = 4;
                                break;
                            case "周五":
                                week = 5;
                                break;
                            case "周六":
                                week = 6;
                                break;
                            case "周日":
                                week = 7;
                                break;
                        }

                        var item = items.Find(q => q.Week == week);
                        if (item != null)
                        {
                            // Later parts for the same day add hours and never clear any, so a day
                            // named twice ends up with the union of both hour lists.
                            foreach (string d in cs[1].Split(';'))
                            {
                                string[] ds = d.Split('-');
                                if (ds.Length == 1)
                                {
                                    // Text that is not a number gives null. A lifted comparison
                                    // with null is false, so such a value, like one outside 0..23,
                                    // is skipped.
                                    int? hour = d.ToNullableInt();

                                    if (hour >= 0 && hour < 24)
                                    {
                                        item.Hour[hour.Value] = 1;
                                    }
                                }
                                else if (ds.Length == 2)
                                {
                                    int? start = ds[0].ToNullableInt();
                                    int? end = ds[1].ToNullableInt();
                                    // A range must go strictly upward within 0..23. "10-10",
                                    // "20-8" and any range with an unparsable end set nothing. A
                                    // single hour has to be written without '-'.
                                    if (start >= 0 && start < 24 && end >= 0 && end < 24 && start < end)
                                    {
                                        // The end hour is inclusive, so "8-10" sets three hours.
                                        for (int i = start.Value; i <= end; i++)
                                        {
                                            item.Hour[i] = 1;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            return items.ToArray();
        }
    }
}
