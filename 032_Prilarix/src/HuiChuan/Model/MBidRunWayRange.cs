/*
 * Converts a weekly schedule between four shapes: a 7-by-24 int array, an MScheduleRange grid, a
 * flat digit string and per-day lists of hours. Every loop walks day index 0 to 6 and hour 0 to
 * 23, so each input grid must be at least 7 by 24. The converters that take an MScheduleRange
 * treat null as every hour switched on, writing 1 or listing the hour. Only the parameterless
 * GetScheduleRange reads the ScheduleArry property, so it must be set before that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using log4net;
using log4net.Appender;
using System.Web;
using System.Runtime.Caching;

namespace Prilarix.HuiChuan.Model
{
    public class MBidRunWayRange
    {
        public Int32 ScheduleInterval { get; set; }


        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Indexed [day, hour], with the day index first.
        /// </summary>
        public Int32[,] ScheduleArry { get; set; }
        public List<List<Int32>> ScheduleList { get; set; }

    

        /// <summary>
        /// 得到时间段
        /// </summary>
        /// <returns></returns>
        public MScheduleRange GetScheduleRange()
        {
            // Copies cell by cell; a null ScheduleArry throws NullReferenceException, and one
            // smaller than 7 by 24 throws IndexOutOfRangeException.
            MScheduleRange range = new MScheduleRange();
            for (int i = 0; i <7; i++)
            {
                for (int k = 0; k < 24; k++)
                {
                    range.ScheduleValue[i, k].Value = this.ScheduleArry[i, k];
                }
            }

            return range;
        }

        /// <summary>
        /// 得到时间段
        /// </summary>
        /// <returns></returns>
        public MScheduleRange GetScheduleRange(Int32[,] _sche)
        {
            // Same copy as the parameterless overload, but from _sche; the ScheduleArry property
            // is neither read nor changed.
            MScheduleRange range = new MScheduleRange();
            for (int i = 0; i < 7; i++)
            {
                for (int k = 0; k < 24; k++)
                {
                    range.ScheduleValue[i, k].Value = _sche[i, k];
                }
            }

            return range;
        }


        /// <summary>
        /// 得到时间段
        /// </summary>
        /// <returns></returns>
        public Int32[,]  GetScheduleArry(MScheduleRange ScheduleRange)
        {
            // Always a fresh 7-by-24 array; with a null range every cell becomes 1.
            int[,] ScheduleArry = new int[7,24];
            for (int i = 0; i < 7; i++)
            {
                for (int k = 0; k < 24; k++)
                {
                    if (ScheduleRange != null)
                    {
                        ScheduleArry[i, k] = ScheduleRange.ScheduleValue[i, k].Value;
                    }
                    else
                    {
                        ScheduleArry[i, k] = 1;

                    }
                }
            }

            return ScheduleArry;
        }

        /// <summary>
        /// 得到时间段
        /// </summary>
        /// <returns></returns>
        public String GetScheduleString(MScheduleRange ScheduleRange)
        {
            // Day-major with no separators: when each value is one digit, cell [d, h] is at
            // position d * 24 + h, so day 1 hour 3 is character 27 of 168. A null range yields 168
            // ones.
            StringBuilder sb = new StringBuilder();


            for (int i = 0; i <7; i++)
            {
                for (int k = 0; k < 24; k++)
                {
                    if (ScheduleRange != null)
                    {
                        sb.Append(ScheduleRange.ScheduleValue[i, k].Value);
                    }
                    else
                    {
                        sb.Append(1);
 
                    }
                }
            }

            return sb.ToString();
        }


        /// <summary>
        /// 得到时间段pl
        /// </summary>
        /// <returns></returns>
        private List<QuaveNor.Model.PlanSchedule> GetScheduleListEx(MScheduleValue[,] ScheduleListng)
        {
           

            List<QuaveNor.Model.PlanSchedule> ptsList = new List<QuaveNor.Model.PlanSchedule>();

            for (int i = 0; i < 7; i++)
            {
                QuaveNor.Model.PlanSchedule ItSt = new QuaveNor.Model.PlanSchedule();
                // Week runs 1 to 7 while the grid row runs 0 to 6, so row 0 becomes Week 1.
                ItSt.Week = i + 1;
                ItSt.Hour = new int[24];
                for (int k = 0; k < 24; k++)
                {
                    // A null grid gives all 24 hours of every day the value 1.
                    if (ScheduleListng != null)
                    {
                        ItSt.Hour[k] = ScheduleListng[i, k].Value;
                    }
                    else
                    {

                        ItSt.Hour[k] = 1;

                    }
                }

                ptsList.Add(ItSt);
            }

            return ptsList;
        }


        /// <summary>
        /// 得到时间段
        /// </summary>
        /// <returns></returns>
        public List<List<Int32>> GetScheduleList(MScheduleRange ScheduleRange)
        {
            List<List<Int32>> OutSoLSt = new List<List<Int32>>();
            
            for (int i = 0; i < 7; i++)
            {
                List<Int32> ItSt = new List<Int32>();

                for (int k = 0; k < 24; k++)
                {
                    if (ScheduleRange != null)
                    {
                        // Keeps the hour index, not the value, and only for cells equal to exactly
                        // 1; a row with 1 at hours 8 and 9 and 0 elsewhere gives [8, 9].
                        if (ScheduleRange.ScheduleValue[i, k].Value == 1)
                        {
                            ItSt.Add(k);
                        }
                    }
                    else
                    {
                        // A null range means every hour, so each of the 7 lists is 0 through 23.
                        ItSt.Add(k);

                     }
                }

                OutSoLSt.Add(ItSt);
            }

            return OutSoLSt;
        }

     
    }
}
