/*
 * Converts a weekly schedule between an int[7,24] grid, an MScheduleRange of MScheduleValue cells,
 * and a string or per-day hour lists built from that range. Each conversion walks rows 0–6 and
 * columns 0–23, so only the first 24 of the range's 48 columns are read or written. Every method
 * that takes an MScheduleRange treats null as all hours selected.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.TouTiao.Model
{
    public class MBidRunWayRange
    {
        public int ScheduleInterval { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int[,] ScheduleArry { get; set; }
        
        public List<List<int>> ScheduleList { get; set; }

        /// <summary>
        /// Copies ScheduleArry into a new range, so ScheduleArry must be at least 7 by 24; columns
        /// 24–47 keep the constructor's value of 1.
        /// </summary>
        public MScheduleRange GetScheduleRange()
        {
            var _ScheduleRange = new MScheduleRange();
            for (int i = 0; i <= 6; i++)
            {
                for (int ii = 0; ii <= 23; ii++)
                {
                    _ScheduleRange.ScheduleValue[i, ii].Value = ScheduleArry[i, ii];
                }
            }

            return _ScheduleRange;
        }

        /// <summary>
        /// Does the same copy as GetScheduleRange() but reads from _sche and leaves ScheduleArry
        /// untouched.
        /// </summary>
        public MScheduleRange GetScheduleRange(int[,] _sche)
        {
            var _ScheduleRange = new MScheduleRange();
            for (int i = 0; i <= 6; i++)
            {
                for (int ii = 0; ii <= 23; ii++)
                {
                    _ScheduleRange.ScheduleValue[i, ii].Value = _sche[i, ii];
                }
            }

            return _ScheduleRange;
        }

        /// <summary>
        /// Reverses GetScheduleRange: a null range yields a grid of all 1s.
        /// </summary>
        public int[,] GetScheduleArry(MScheduleRange ScheduleRange)
        {
            var _ScheduleArry = new int[7, 24];
            for (int i = 0; i <= 6; i++)
            {
                for (int ii = 0; ii <= 23; ii++)
                {
                    if (ScheduleRange != null)
                    {
                        _ScheduleArry[i, ii] = ScheduleRange.ScheduleValue[i, ii].Value;
                    }
                    else
                    {
                        _ScheduleArry[i, ii] = 1;
                    }
                }
            }

            return _ScheduleArry;
        }

        /// <summary>
        /// Appends each cell's value as decimal text, row after row, with no separator, so 0/1
        /// values give a 168-character string and null gives 168 ones.
        /// </summary>
        public String GetScheduleString(MScheduleRange ScheduleRange)
        {
            var _ScheduleString = new StringBuilder();
            for (int i = 0; i <= 6; i++)
            {
                for (int ii = 0; ii <= 23; ii++)
                {
                    if (ScheduleRange != null)
                    {
                        _ScheduleString.Append(ScheduleRange.ScheduleValue[i, ii].Value);
                    }
                    else
                    {
                        _ScheduleString.Append(1);
                    }
                }
            }

            return _ScheduleString.ToString();
        }

        /// <summary>
        /// Builds one list per row holding the column indexes whose value is exactly 1; a row with
        /// 1 only at columns 9 and 10 gives [9, 10], and null gives 0–23 for all seven rows.
        /// </summary>
        public List<List<int>> GetScheduleList(MScheduleRange ScheduleRange)
        {
            var _ScheduleList = new List<List<int>>();
            for (int i = 0; i <= 6; i++)
            {
                var Hours = new List<int>();
                for (int ii = 0; ii <= 23; ii++)
                {
                    if (ScheduleRange != null)
                    {
                        if (ScheduleRange.ScheduleValue[i, ii].Value == 1)
                        {
                            Hours.Add(ii);
                        }
                    }
                    else
                    {
                        Hours.Add(ii);
                    }
                }

                _ScheduleList.Add(Hours);
            }

            return _ScheduleList;
        }
    }
}
