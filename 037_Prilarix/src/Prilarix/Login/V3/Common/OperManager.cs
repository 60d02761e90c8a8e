/*
 * Two lazy paging helpers stream records from a fetch delegate that the caller supplies. One
 * splits an ID array into fixed-size batches. The other asks for numbered pages from 1 until a
 * page comes back short or empty. Both are iterators, so no fetch runs until enumeration starts,
 * and each later batch is fetched only after the earlier results have been consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Login.V3.Common
{
    public class OperManager
    {

        /// <summary>
        /// 按页获取对象记录（根据 ID）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="getInfo"></param>
        /// <param name="ids"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetByPage<T>(Func<long[], T[]> getInfo, long[] ids, int pageSize = 100)
        {
            // A null delegate or a null or empty ID array yields nothing and never calls getInfo.
            if (getInfo == null || ids == null || ids.Length == 0) yield break;
            var eno = new List<long>();//存放本页
            foreach (long item in ids)
            {
                eno.Add(item);
                // With 250 ids and pageSize 100, this calls getInfo for ids 1–100 and 101–200, and
                // the last 50 go to the trailing call below.
                if (eno.Count < pageSize) continue;
                var page = getInfo(eno.ToArray());//获取数据
                if (page == null || page.Length == 0) break;
                foreach (var item2 in page) yield return item2;
                eno.Clear();
            }
            //非当页数量也要处理
            if (eno.Count > 0)
            {
                var page = getInfo(eno.ToArray());//获取数据
                if (page != null && page.Length > 0)
                {
                    foreach (var item2 in page) yield return item2;
                }
            }
        }

        /// <summary>
        /// 按页获取对象记录（根据页码）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="getInfo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetByPage<T>(Func<int, int, T[]> getInfo, int pageSize = 100)
        {
            ///分批获取关键词
            for (int pageIndex = 1; ; pageIndex++)
            {
                // A null delegate gives a null list here, which ends enumeration at once.
                var keywordList = getInfo?.Invoke(pageIndex, pageSize); 
                if (keywordList == null || keywordList.Length == 0) break;

                foreach (var item in keywordList)
                {
                    // A null entry stops only the current page, and later pages are still
                    // requested unless this page was short.
                    if (item == null) break;
                    yield return item;
                }
                // With pageSize 100, a page of 37 items is taken as the last one, so pageIndex+1
                // is never requested.
                if (keywordList.Length < pageSize) break;//不足够，跳出
            }

        }


    }
}
