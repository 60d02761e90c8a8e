/*
 * Merges per-item results into one Result, dropping nulls, ordering by position and setting status
 * from how many items carry code 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data;

namespace QuaveNor.Common
{
    public class ApiBase
    {
        protected static Result getResult(List<Result.Data> datas)
        {
            Result ret = new Result() { status = Status.Fail };

            // Walks backwards so RemoveAt does not shift entries that are still to be checked.
            for (int i = datas.Count - 1; i >= 0; i--)
            {
                if(null == datas[i])
                	datas.RemoveAt(i);
            }
            
            int sucCount = 0, failCount = 0;
            foreach (var l in datas)
            {
                if (0 == l.code)
                {
                    sucCount++;
                }
                else
                {
                    failCount++;
                }
            }
            datas.Sort((l, r) => l.postion.CompareTo(r.postion));
            ret.data = datas.ToArray();
            // An empty list gives failCount 0 == Count 0 and is reported as Fail; two items with
            // only one code 0 give PartOf.
            if (failCount == datas.Count)
                ret.status = Status.Fail;
            else if (sucCount == datas.Count)
                ret.status = Status.Success;
            else
                ret.status = Status.PartOf;

            return ret;
        }
    }
}
