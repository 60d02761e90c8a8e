/*
 * Converts QH360 region text, region code lists and comma-joined domain strings into integer codes
 * and arrays, with every region lookup going through RegionManager for the QH360 platform. Region
 * text is split on ';' into entries and each entry on ':'. A one-part entry is looked up as a
 * province, while in a longer entry only the parts after the first are looked up as cities.
 * Lookups that return -1 are dropped instead of failing the whole conversion.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace QuaveNor.QH360
{
    public static class BasicAdapter
    {
        /// <summary>
        /// 360[省份参数;城市参数]
        /// </summary>
        internal static int[] ToRegionTargetCode(string qh360)
        {
            List<int> rt = new List<int>();
            // Null, empty or the nationwide literal returns a single fixed code instead of parsed
            // entries.
            if (string.IsNullOrEmpty(qh360) || qh360.Equals("全国"))
                return new int[] { 10009999 };
            string[] keyss = qh360.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string keys in keyss)
            {
                string[] keyarr = keys.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (keyarr == null || keyarr.Length == 0 || keyarr.Length < 0)
                    continue;
                if (keyarr.Length == 1)
                {
                    // A trailing 省 or 市 is stripped before lookup, so a name with or without that
                    // suffix resolves to the same province code.
                    if (keyarr[0].EndsWith("省") || keyarr[0].EndsWith("市"))
                        keyarr[0] = keyarr[0].Remove(keyarr[0].Length - 1, 1);
                    int m = RegionManager.ToCode(EPlatform.QH360, ERegionLevel.Province, keyarr[0]);
                    if (m != -1)
                        rt.Add(m);
                }
                else
                {
                    // For "A:B:C", B and C are looked up as cities and A itself is never added, so
                    // a province named first only groups its cities.
                    for (int j = 1; j < keyarr.Length; j++)
                    {
                        if (keyarr[j].EndsWith("省") || keyarr[j].EndsWith("市"))
                            keyarr[j] = keyarr[j].Remove(keyarr[j].Length - 1, 1);

                        int m = RegionManager.ToCode(EPlatform.QH360, ERegionLevel.City, keyarr[j]);
                        if (m != -1)
                            rt.Add(m);
                    }
                }
            }
            return rt.ToArray();
        }
        /// <summary>
        /// Null or empty input gives an empty array, while a lone 0 gives a one-element array
        /// holding 0, skipping lookup entirely.
        /// </summary>
        internal static int[] ToRegionTargetCode(int[] regions)
        {
            if (regions == null || regions.Length == 0)
                return new int[0];
            if (regions.Length == 1 && regions[0] == 0)
                return new int[1];

            List<int> rt = new List<int>();
            foreach (int j in regions)
            {
                int m = RegionManager.ToCode(EPlatform.QH360, j);
                if (m != -1)
                    rt.Add(m);
            }
            return rt.ToArray();
        }
        /// <summary>
        /// Null stays null, an empty list becomes one fixed code, and a lone 1 becomes an empty
        /// array. Other values go through GetCode, and results of 0 or -1 are dropped.
        /// </summary>
        internal static int[] ToRegionTargetName(int[] regions)
        {
            if (regions == null)
                return null;
            if (regions.Length == 0)
                return new int[] { 9999999 };
            if (regions.Length == 1 && regions[0] == 1)
                return new int[] { };

            List<int> rt = new List<int>();
            foreach (int j in regions)
            {
                int m = RegionManager.GetCode(EPlatform.QH360, j);
                if (m != 0 && m != -1)
                    rt.Add(m);
            }
            return rt.ToArray();
        }
        /// <summary>
        /// url1,url2
        /// </summary>
        internal static string[] SplitUrl(string url)
        {
            // Null or empty input gives an empty array. Pieces are not trimmed, so "a.com, b.com"
            // keeps the leading space on the second entry.
            if (string.IsNullOrEmpty(url))
                return new string[0];

            return url.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
