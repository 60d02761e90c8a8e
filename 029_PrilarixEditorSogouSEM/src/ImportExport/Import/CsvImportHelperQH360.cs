/*
 * Converts text cells from a QH360 CSV import into the values the editor stores: pause state,
 * numbers, discounts, bids with a price type, match types, dates, region code lists, weekly hour
 * schedules and value lists. The converters that wrap their work in a try block log any caught
 * exception and return false, so the caller learns of failure from the return value.
 * ConvertFeePersent, ConvertDateTime, StrToValueFloat and StrToCPC return true without catching,
 * so exceptions from them reach the caller. Region, schedule and value-list conversions keep
 * per-instance ConcurrentDictionary caches keyed by their input, so a repeated cell is parsed
 * once. These caches are only filled, never cleared, here, and the region and schedule results are
 * JSON text built with MyJson.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaveNor.SEM;

using QuaveNor;
using QuaveNor.Model;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public partial class CsvImportHelperQH360
    {
        /// <summary>
        /// Item separator for region lists in ConvertPlaceCode and, together with ';', for time
        /// segments in ConvertTimeArray; ConvertReadyStatusType uses a literal '|' instead.
        /// </summary>
        protected readonly char mSplitChar;
        /// <summary>
        /// Sets the separator to '|' and creates the four caches, which live as long as the
        /// instance and are shared by every call made on it.
        /// </summary>
        public CsvImportHelperQH360()
        {
            mSplitChar = '|';
            _mPlaceCacheDic = new ConcurrentDictionary<string, string>();
            _mWeekdayCacheDic = new ConcurrentDictionary<string, int>();
            _mTimeCacheDic = new ConcurrentDictionary<string, string>();
            _mMobileCacheDic = new ConcurrentDictionary<string, string>();
        }
        /// <summary>
        /// Region code results from ConvertPlaceCode, keyed by the cell, the platform type and the
        /// old value joined with newlines.
        /// </summary>
        ConcurrentDictionary<string, string> _mPlaceCacheDic;
        /// <summary>
        /// Holds the rtype from ConvertPlaceCode under the same key as _mPlaceCacheDic; every
        /// cached exit writes both, because the cache-hit path reads this one without checking for
        /// the key.
        /// </summary>
        ConcurrentDictionary<string,int> _mWeekdayCacheDic;
        /// <summary>
        /// Schedule JSON from ConvertTimeArray, keyed by the raw cell text, including empty
        /// results.
        /// </summary>
        ConcurrentDictionary<string, string> _mTimeCacheDic;
        /// <summary>
        /// Value-list JSON from ConvertReadyStatusType, keyed by the raw cell text.
        /// </summary>
        ConcurrentDictionary<string, string> _mMobileCacheDic;
        /// <summary>
        /// Maps the status cell to EPause: one value gives enable, another gives pause, and any
        /// other text keeps the enable default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ConvertPlayStatus(string obj, out EPause nTo)
        {
            nTo = EPause.enable;
            try
            {
                if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19382))
                {
                    nTo = EPause.enable;
                }
                else if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19390))
                {
                    nTo = EPause.pause;
                }
                // True is returned for every input, matched or not, so an unknown status is never
                // reported as a failure.
                return true;
            }
            catch (Exception ex)
            {
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Parses a number cell, mapping one exact value straight to 0.0 before any parsing is
        /// tried.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool StrToFloat(string obj, out double nTo)
        {
            nTo = 0.0;
            try
            {
                if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19398))
                {
                    nTo = 0.0;
                }
                else
                {
                    nTo = MyConvert.ToDouble(obj, 0.0);
                }
                return true;
            }
            catch (Exception ex)
            {
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
                return false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ConvertFeePersent(string obj, out double d)
        {
            d = MyConvert.ToDoubleFormat(obj, BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19412));
            return true;
        }
        /// <summary>
        /// Turns a region cell into a JSON list of region codes (strCode) plus a kind flag (rtype):
        /// 2 for an empty result, 1 for a fixed code, 0 when oldValue is passed back. All three
        /// inputs change the result, so all three form the cache key. The fixed-value checks run
        /// first; otherwise items are looked up in RegionManager as provinces or cities, and the
        /// new list is compared with oldValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ConvertPlaceCode(string obj,long iPlatformType, string oldValue, out string strCode,out int rtype)
        {
            strCode = "";
            // rtype stays 2 on every path that does not set it, including the empty results and
            // the code-list results.
            rtype = 2;
            try
            {
                string cacheKey = obj + "\n" + iPlatformType + "\n" + oldValue;
                if (_mPlaceCacheDic.ContainsKey(cacheKey))
                {
                    strCode = _mPlaceCacheDic[cacheKey];
                    rtype = _mWeekdayCacheDic[cacheKey];
                    return true;
                }

                // This exact value gives an empty code with rtype 2.
                if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(15698))
                {
                    strCode = "";
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }

                // Any of these three values gives one fixed code with rtype 1, with no region
                // lookup.
                if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(15712) || obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19420) || obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19432))
                { 
                     rtype = 1;
                    strCode = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(15724);
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }


                // Any of these three values returns oldValue unchanged with rtype 0.
                if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19440) || obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(16150) || obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(16186))
                {
                    rtype = 0;
                    strCode =oldValue;
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }

                StringBuilder sbRet = new StringBuilder();
                // RemoveEmptyEntries means a cell such as "||" yields no items and ends as an
                // empty code; a null cell throws here and the catch returns false.
                string[] objs = obj.Split(new char[] { mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                if (objs == null || objs.Length == 0)
                {
                    strCode = "";
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }

                var lists = new List<long>();
                foreach(var item in objs)
                {
                     string[] arr = null;
                    // An item with '-' is split on '-', otherwise on ';', so "X-Y" gives ["X","Y"]
                    // and "X" gives ["X"].
                    if (item.Contains('-'))
                    {
                        arr = item.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    else
                    {
                        arr = item.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    String strRegion = "";
                    if (arr.Length>0)
                    {
                        // A single part is looked up as a province and several parts as cities.
                        if(arr.Length==1)
                        {
                            strRegion = arr[0];
                            if (!string.IsNullOrEmpty(strRegion))
                            {
                                // The four containment checks run in order, so when the text
                                // contains more than one of these values, the last matching one
                                // replaces strRegion.
                                if(strRegion.Contains(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19460)))
                                {
                                    strRegion = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19460);
                                }
                                if (strRegion.Contains(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19468)))
                                {
                                    strRegion = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19468);
                                }
                                if (strRegion.Contains(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19476)))
                                {
                                    strRegion = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19476);
                                }
                                if (strRegion.Contains(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19484)))
                                {
                                    strRegion = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19484);
                                }
                                // The lookup gets strRegion, so the replacement made just above
                                // decides the code found here.
                                int iCode = RegionManager.ToCode(EPlatform.QH360, ERegionLevel.Province, strRegion);
                                if (iCode != 0)
                                {
                                    lists.Add(iCode);
                                }
                            }

                        }
                        else
                        {
                            // Part zero is skipped, and each later non-empty part triggers a city
                            // lookup of the whole item; "A-B-C" therefore looks up "A-B-C" twice
                            // and adds the same code twice, and Distinct removes the copy later.
                            for(int i=0;i<arr.Length;i++)
                            {
                                if (i == 0) continue;

                                if(!string.IsNullOrEmpty(arr[i]))
                                {
                                    int iCode = RegionManager.ToCode(EPlatform.QH360, ERegionLevel.City, item);
                                    if (iCode != 0)
                                    {
                                        lists.Add(iCode);
                                    }
                                }
                            }
                        }


                    }
                }
                // When no lookup found a code (all returned 0), the result is an empty code with
                // rtype 2.
                if(lists.Count==0)
                {
                    strCode = "";
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }

                // Codes are de-duplicated, then sorted ascending before serialising; [310,110,310]
                // becomes [110,310], serialised as the JSON array [110,310].
                lists = lists.Distinct().ToList();
                lists.Sort();
                strCode= Prilarix.Common.MyJson.SerializeObject(lists);
                // Platform type 0 returns the new list without comparing it with oldValue.
                if (iPlatformType == 0)
                {
                    strCode = Prilarix.Common.MyJson.SerializeObject(lists);
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }
                var odsCodes = new List<long>();
                string str = oldValue;
                // With no old value there is nothing to compare, so the new list is returned.
                if (str == null)
                {
                    strCode = Prilarix.Common.MyJson.SerializeObject(lists);
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }
                else
                {
                    // If oldValue cannot be parsed, or parses to null so that Count throws, the
                    // catch logs the error and returns false.
                    odsCodes = Prilarix.Common.MyJson.Deserialize<List<long>>(str);
                    // The fixed marker replaces the list only when the old list has the same count
                    // and none of its codes is missing from the new list: old [1,3] with new [1,3]
                    // gives the marker, old [1,2] with new [1,3] gives [1,3].
                    if(odsCodes.Count== lists.Count)
                    {
                        IEnumerable<long> retPlaceCodes = odsCodes.Except(lists);
                        if (retPlaceCodes == null || retPlaceCodes.Count() == 0)
                        {
                            strCode = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19492);
                            _mPlaceCacheDic[cacheKey] = strCode;
                            _mWeekdayCacheDic[cacheKey] = rtype;
                            return true;
                        }
                    }
                    _mPlaceCacheDic[cacheKey] = strCode;
                    _mWeekdayCacheDic[cacheKey] = rtype;
                    return true;
                }              

            }
            catch (Exception ex)
            {
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Builds a weekly schedule JSON from a time cell: fixed values map straight to fixed
        /// outputs. Other text is split into tokens that either name a day or give an hour range,
        /// and ranges set Hour entries on one PlanSchedule per weekday.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ConvertTimeArray(string obj, out string nTo)
        {
            nTo = "";
            try
            {
                // A cached cell returns its earlier result, including an empty one, without
                // reparsing.
                if (_mTimeCacheDic.ContainsKey(obj))
                {
                    nTo = _mTimeCacheDic[obj];
                }
                else
                {
                    // This exact value gives an empty schedule.
                    if(obj== BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(16300))
                    {
                        nTo = "";
                    }
                    else  if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(16268) || obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(16280))
                    {
                        // Either of these two values gives the same fixed output.
                        nTo = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(54);
                    }
                    else if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19502))
                    {
                        // This value and the next one both map to the same fixed output.
                        nTo = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(17356);
                    }
                    else if (obj == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19512))
                    {
                        nTo = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(17356);
                    }
                    else
                    {
                        Dictionary<int, PlanSchedule> dics = new Dictionary<int, PlanSchedule>();
                        // Both ';' and the item separator split tokens, so "a;b|c" gives three
                        // tokens.
                        string[] dayTimes = obj.Split(new char[]{';',mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                        string strDateText = string.Empty;
                        // True only for a token from the first marker branch; it keeps Hour[end]
                        // from being cleared.
                        bool isLast = false;
                        for (int i = 0; i < dayTimes.Length; i++)
                        {
                            string strTemp = dayTimes[i];//5-20-21
                            int start = 0;
                            int end = 0;
                            if (strTemp.Contains(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19520)))
                            {
                                // In a token with the first marker, the day character sits at
                                // index 2 and the hour range starts at index 3.
                                strDateText = dayTimes[i].Substring(2, 1);
                                var retDays = dayTimes[i].Substring(3).Split(new char[] { '-' });
                                start = retDays[0].ToInt();
                                end = retDays[1].ToInt();
                                isLast = true;
                            }
                            else if (strTemp.Contains(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19528)))
                            {
                                 // A token with the second marker only sets the day at index 1;
                                 // start and end stay 0, so no hours are set.
                                 strDateText = dayTimes[i].Substring(1, 1);
                                isLast = false;
                            }
                            else
                            {
                                // A plain range token keeps the day from the last day token, since
                                // strDateText is declared outside the loop; "8-12" gives start 8,
                                // end 12. A token without '-' makes retDays[1] throw, and the
                                // catch returns false.
                                var retDays = dayTimes[i].Substring(0).Split(new char[] { '-' });
                                start = retDays[0].ToInt();
                                end = retDays[1].ToInt();
                                isLast = false;
                            }

                            // Index stays 1 when strDateText is empty or matches no case, so
                            // ranges before any day token go to day 1.
                            int index = 1;
                            switch (strDateText)
                            {
                                //周一=1；周二=2；周三=3；周四=4；周五=5；周六=6;周日=7
                                case "一":index = 1;break;
                                case "二":index = 2;break;
                                case "三":index = 3;break;
                                case "四":index = 4;break;
                                case "五":index = 5;break;
                                case "六":index = 6;break;
                                case "日":index = 7;break;
                            }

                            PlanSchedule schedul = new PlanSchedule();
                            // Ranges for the same day merge into one PlanSchedule, so several
                            // segments can mark hours on one day.
                            if (dics.ContainsKey(index))
                            {
                                schedul = dics[index];
                            }
                            else
                            {
                                schedul.Week = index;
                                dics[index] = schedul;
                            }

                            if (schedul != null)
                            {
                                // End is exclusive: start 8, end 12 sets Hour[8] to Hour[11] to 1.
                                for (int j = start; j < end; j++)
                                {
                                    schedul.Hour[j] = 1;
                                }
                                // Outside the first marker branch Hour[end] is set to 0; with end
                                // 12 that clears Hour[12], and for a day-only token (end 0) it
                                // clears Hour[0].
                                if (!isLast)
                                {
                                    schedul.Hour[end] = 0;
                                }
                            }
                        }

                        List<PlanSchedule> lists = new List<PlanSchedule>();
                        if (dics.Count>0)
                        {
                            lists= dics.Values.ToList();
                        }
                        if(lists.Count>0)
                        {
                            // Schedules are sorted by Week so the JSON lists days in order 1 to 7.
                            lists.Sort((PlanSchedule x, PlanSchedule y) => x.Week.CompareTo(y.Week));
                            nTo = Prilarix.Common.MyJson.SerializeObject(lists);
                        }
                        else
                        {
                            nTo = "";
                        }

                    }

                    // The result is cached even when it is empty.
                    _mTimeCacheDic[obj] = nTo;
                }
                return true;
            }
            catch (Exception ex)
            {
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Reads a percentage and divides by 100, so a cell of 85 gives 0.85; text that MyConvert
        /// cannot parse falls back to 0.0, giving 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool StrToDiscount(string obj, out double d)
        {
            d = 0.0;
            try
            {
                double r = MyConvert.ToDouble(obj,0.0);
                d = r / 100.0;
                return true;
            }
            catch (Exception ex)
            {
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Turns a list cell into a JSON array of strings, with one exact value giving an empty
        /// result. A null cell makes the ContainsKey call throw, and the catch returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ConvertReadyStatusType(string obj, out string sCValue)
        {
            sCValue = "";
            try
            {
                if (_mMobileCacheDic.ContainsKey(obj))
                {
                    sCValue = _mMobileCacheDic[obj];
                }
                else
                {
                    if(obj==BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19534))
                    {
                        sCValue = "";
                    }
                   else
                    {
                        List<string> lists= new List<string>();
                        // '|' is tried before ';', so "a;b|c" gives ["a;b","c"]; Split keeps empty
                        // entries, so "a|" gives ["a",""].
                        if (obj.Contains('|'))
                        {
                            lists = obj.Split(new char[] { '|' }).ToList();
                        }
                        else  if (obj.Contains(';'))
                        {
                            lists = obj.Split(new char[] { ';'}).ToList();
                        }
                        else if (obj.Length > 0)
                        {
                            // A single value with no separator is stored as a one-item JSON array,
                            // so ConvertToReadyCount reads it as a list of one. An empty cell
                            // stays empty.
                            lists.Add(obj);
                        }
                        if(lists.Count>0)
                        {
                            sCValue = Prilarix.Common.MyJson.SerializeObject(lists);
                        }
                    }
                    _mMobileCacheDic[obj] = sCValue;
                }
                return true;
            }
            catch (Exception ex)
            {
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Counts the items of a JSON string array such as the one ConvertReadyStatusType produces;
        /// null, empty or unparsable input gives 0, and parse errors are logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int ConvertToReadyCount(string obj)
        {
            int iCount = 0;
            try
            {
                List<string> values = MyJson.Deserialize<List<string>>(obj);
                if(values!=null&&values.Count>0)
                {
                    iCount = values.Count;
                }
              

            }
            catch (Exception ex)
            {
                iCount = 0;
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error("准备数量转换出错了", ex);
            }
            return iCount;
        }
        /// <summary>
        /// The DateTime.Now default is overwritten by ToDateTime's result; there is no try block
        /// and the return is always true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ConvertDateTime(string obj, out DateTime d)
        {
            d = DateTime.Now;
            d=obj.ToDateTime();
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool StrToValueFloat(String obj, out double valueF)
        {
            valueF = obj.ToDouble();
            return true;
        }
        /// <summary>
        /// Splits a bid cell into an amount and a price type: empty text, or text starting with one
        /// fixed prefix, gives 0 with Auto, and other text is parsed and locked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool StrToCPC(string obj, out double valueF, out EPriceType ePriceType)
        {
            if (string.IsNullOrEmpty(obj) || obj.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19580)))
            {
                valueF = 0;
                ePriceType = EPriceType.Auto;
            }
            else
            {
                valueF = obj.ToDouble();
                ePriceType = EPriceType.Lock;
                // A parsed zero falls back to Auto, so "0" behaves like an empty cell while "1.5"
                // gives 1.5 with Lock.
                if (valueF == 0)
                {
                    ePriceType = EPriceType.Auto;
                }
            }
            return true;
        }
        /// <summary>
        /// Resolves the match type through MatchTypeManager, then remaps it with
        /// CsvImportHelper.ConvertMatchType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ConvertMatchType(string obj, out int iMatch)
        {
            iMatch = 1;
            try
            {
                iMatch = QuaveNor.MatchTypeManager.GetXiaoluCode(obj);
                // An unknown type (-1) becomes 1 and skips the remapping step.
                if (iMatch == -1)
                {
                    iMatch = 1;
                    return true;
                }
                iMatch = CsvImportHelper.ConvertMatchType(iMatch);
                return true;
            }
            catch (Exception ex)
            {
                RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
                return false;
            }
        }
    }
}
