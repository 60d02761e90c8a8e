/*
 * Splits an operation's argument array into batches and sends each batch through the caller's
 * dojob delegate. The batch size comes from a built-in JSON table keyed by platform, data type and
 * operation type. OperDictionary parses that table once, on first read, and GetMaxPerCount looks
 * up one size in it. DoJob gathers every batch's per-item results into one Result, sends a batch a
 * second time when the token check asks for it, and stops early when a successful batch reports an
 * account or token error. Two ref counters carry progress across calls and are reported through
 * progressAction after each batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
namespace QuaveNor.Common
{
    public class OperManager
    {
        /// <summary>
        /// Three-level table whose outer keys are platforms, middle keys data types and inner keys
        /// operation types; each innermost number is the largest batch DoJob sends in one dojob
        /// call.
        /// </summary>
        static string s_json = "{\"1\":{\"1\":{\"1\":1,\"2\":1,\"3\":1,\"4\":100,\"5\":100,\"6\":100,\"7\":50,\"8\":50,\"9\":50,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"2\":{\"1\":100,\"2\":100,\"3\":100,\"4\":100,\"5\":100,\"6\":100,\"7\":50,\"8\":50,\"9\":50,\"10\":50,\"11\":50,\"12\":50,\"13\":1,\"14\":50,\"15\":50},\"3\":{\"1\":1,\"2\":1,\"3\":1,\"4\":50,\"5\":50,\"6\":50,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"4\":{\"1\":1,\"2\":1,\"3\":1,\"4\":100,\"5\":100,\"6\":100,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1}},\"2\":{\"1\":{\"1\":1,\"2\":1,\"3\":1,\"4\":20,\"5\":100,\"6\":20,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"2\":{\"1\":5,\"2\":2,\"3\":2,\"4\":1,\"5\":1,\"6\":1,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"3\":{\"1\":1,\"2\":1,\"3\":1,\"4\":20,\"5\":20,\"6\":20,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"4\":{\"1\":1,\"2\":1,\"3\":1,\"4\":1,\"5\":1,\"6\":1,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1}},\"3\":{\"1\":{\"1\":1,\"2\":1,\"3\":1,\"4\":100,\"5\":100,\"6\":100,\"7\":20,\"8\":20,\"9\":20,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"2\":{\"1\":100,\"2\":100,\"3\":100,\"4\":100,\"5\":100,\"6\":100,\"7\":20,\"8\":20,\"9\":20,\"10\":20,\"11\":20,\"12\":20,\"13\":1,\"14\":1,\"15\":1},\"3\":{\"1\":1,\"2\":1,\"3\":1,\"4\":20,\"5\":20,\"6\":20,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"4\":{\"1\":1,\"2\":1,\"3\":1,\"4\":1,\"5\":1,\"6\":1,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1}},\"4\":{\"1\":{\"1\":1,\"2\":1,\"3\":1,\"4\":50,\"5\":50,\"6\":50,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"2\":{\"1\":100,\"2\":100,\"3\":20,\"4\":1,\"5\":1,\"6\":1,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"3\":{\"1\":1,\"2\":50,\"3\":20,\"4\":20,\"5\":20,\"6\":20,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1},\"4\":{\"1\":1,\"2\":1,\"3\":1,\"4\":1,\"5\":1,\"6\":1,\"7\":1,\"8\":1,\"9\":1,\"10\":1,\"11\":1,\"12\":1,\"13\":1,\"14\":1,\"15\":1}}}";
        /// <summary>
        /// Stays null until OperDictionary is first read, then holds the parsed table for the rest
        /// of the process.
        /// </summary>
        static Dictionary<EPlatform, Dictionary<EDataType, Dictionary<EOperationType, int>>> s_dic = null;
        internal static Dictionary<EPlatform, Dictionary<EDataType, Dictionary<EOperationType, int>>> OperDictionary
        {
            get
            {
                // The parse runs only while the cache is empty, so every later read returns the
                // same dictionary instance.
                if (s_dic == null)
                {
                    s_dic = Prilarix.Common.MyJson.Deserialize<Dictionary<EPlatform, Dictionary<EDataType, Dictionary<EOperationType, int>>>>(s_json);
                }
                return s_dic;
            }
        }
        /// <summary>
        /// Walks the three levels in order and stops at the first missing key, so an unknown
        /// platform, data type or operation type gives a batch size of 1 (one item per call).
        /// </summary>
        internal static int GetMaxPerCount(EPlatform platform, EDataType dataType, EOperationType operationType)
        {
            Dictionary<EDataType, Dictionary<EOperationType, int>> dt1 = null;
            Dictionary<EOperationType, int> dt2 = null;
            int count;
            if (OperDictionary.TryGetValue(platform, out dt1) && dt1.TryGetValue(dataType, out dt2) && dt2.TryGetValue(operationType, out count))
            {
                return count;
            }
            else
            {
                return 1;
            }
        }
        public static Func<EPlatform?, long?, long?, bool> CanWrite { get; set; }
        internal static Result DoJob<T>(OperData<T> opdata, ref int successProgressCount, ref int totalProgressCount)
        {
            // This starting data, a single entry with code -1, is returned only by the guard
            // below; every other path replaces it with the collected per-item results.
            Result result = new Result { status = Prilarix.Data.Status.success, data = new Result.Data[] { new Result.Data { code = -1 } } };
            List<Result.Data> dataList = new List<Result.Data>();
            List<T> cidList = new List<T>();
            // Without dojob, args or errAction nothing can be sent or positioned, so the method
            // returns at once and leaves both counters unchanged.
            if (opdata.dojob == null || opdata.args == null || opdata.errAction == null)
            {
                return result;
            }
            int errPostion;
            // A size of 0 or below still makes the Count check true after every add, so each item
            // then goes out alone.
            int stepLen = GetMaxPerCount(opdata.platform, opdata.dataType, opdata.operType);
            // Items are added one at a time and a batch is sent once it reaches stepLen. With
            // stepLen 3 and 7 args, batches go out after indices 2 and 5, and the one remaining
            // item is sent after the loop.
            for (errPostion = 0; errPostion < opdata.args.Length; errPostion++)
            {
                cidList.Add(opdata.args[errPostion]);
                if (cidList.Count >= stepLen)
                {
                    Result tmpResult = opdata.dojob(opdata.userAccount, cidList.ToArray());
                    // When the token check on the first returned code gives 1, the same batch is
                    // sent once more and only the second result is used.
                    if (tmpResult.data != null && tmpResult.data.Length > 0 && AccountInvalidManager.CheckTokenError(opdata.platform, opdata.userAccount, tmpResult.data[0].code) == 1)
                    {
                        //重试
                        tmpResult = opdata.dojob(opdata.userAccount, cidList.ToArray());
                    }
                    if (tmpResult.status == Prilarix.Data.Status.success)
                    {
                        // A success keeps the overall status at success only while no earlier
                        // batch has failed; after a failure the status becomes 部分成功.
                        result.status = result.status == Prilarix.Data.Status.success ? Prilarix.Data.Status.success : Prilarix.Data.Status.部分成功;
                        if (tmpResult.data != null && tmpResult.data.Length > 0 && AccountInvalidManager.IsAccountOrTokenError(opdata.platform, tmpResult.data[0].code))
                        {
                            // errPostion is the index of the batch's last item, so this moves it
                            // back to the batch's first item. Every item from there to the end of
                            // args, including later items never sent, gets an entry with the error
                            // code and the position given by errAction. The method then returns
                            // without updating progress.
                            errPostion = errPostion - cidList.Count + 1;
                            for (; errPostion < opdata.args.Length; errPostion++)
                            {
                                dataList.Add(new Result.Data { code = tmpResult.data[0].code, postion = opdata.errAction(errPostion) });
                            }
                            result.data = dataList.ToArray();
                            return result;
                        }
                    }
                    else
                    {
                        // errPostion + 1 equals the batch size only for the first batch, so a
                        // failing first batch sets the status to fail. A later failure sets it to
                        // 部分成功, unless the status is already fail.
                        result.status = result.status == Prilarix.Data.Status.fail || errPostion + 1 == cidList.Count ? Prilarix.Data.Status.fail : Prilarix.Data.Status.部分成功;
                    }
                    dataList.AddRange(tmpResult.data);
                    // successProgressCount grows by the whole batch size whatever the outcome,
                    // while totalProgressCount grows only by the entries whose code is 0.
                    successProgressCount = successProgressCount + cidList.Count;
                    var sucCount = Array.FindAll(tmpResult.data, a => a.code == 0);
                    if (sucCount != null && sucCount.Length > 0)
                    {
                        totalProgressCount = totalProgressCount + sucCount.Length;
                    }
                    // The progress array holds successProgressCount, the value wantOperCountAction
                    // returns at this moment, and totalProgressCount, in that order.
                    if (opdata.progressAction != null) opdata.progressAction(OperData.EOperState.progress, new int[] { successProgressCount, opdata.wantOperCountAction(), totalProgressCount });
                    // The list is emptied so the next batch starts from the next argument.
                    cidList.Clear();
                }
            }
            // This sends the leftover items that never filled a whole batch. At this point
            // errPostion equals args.Length.
            if (cidList.Count > 0)
            {
                Result tmpResult = opdata.dojob(opdata.userAccount, cidList.ToArray());
                // Unlike the in-loop check, this one sends the batch again only when the first
                // call succeeded and its first data entry is not null.
                if (tmpResult.status == Prilarix.Data.Status.success && tmpResult.data != null && tmpResult.data.Length > 0 && tmpResult.data[0] != null && AccountInvalidManager.CheckTokenError(opdata.platform, opdata.userAccount, tmpResult.data[0].code) == 1)
                {
                    tmpResult = opdata.dojob(opdata.userAccount, cidList.ToArray());
                }
                if (tmpResult.status == Prilarix.Data.Status.success)
                {
                    result.status = result.status == Prilarix.Data.Status.success ? Prilarix.Data.Status.success : Prilarix.Data.Status.部分成功;
                    if (tmpResult.data != null && tmpResult.data.Length > 0 && AccountInvalidManager.IsAccountOrTokenError(opdata.platform, tmpResult.data[0].code))
                    {
                        // Because errPostion is already args.Length here, subtracting the leftover
                        // count lands on the first leftover item. With 7 args and 1 leftover,
                        // marking starts at index 6.
                        errPostion = errPostion - cidList.Count;
                        for (; errPostion < opdata.args.Length; errPostion++)
                        {
                            dataList.Add(new Result.Data { code = tmpResult.data[0].code, postion = opdata.errAction(errPostion) });
                        }
                        result.data = dataList.ToArray();
                        return result;
                    }
                }
                else
                {
                    // errPostion equals the leftover count only when this is the sole batch, so a
                    // failure here is then a full fail.
                    result.status = result.status == Prilarix.Data.Status.fail || errPostion == cidList.Count ? Prilarix.Data.Status.fail : Prilarix.Data.Status.部分成功;
                }
                dataList.AddRange(tmpResult.data);
                successProgressCount = successProgressCount + cidList.Count;
                var sucCount = Array.FindAll(tmpResult.data, a => a.code == 0);
                if (sucCount != null && sucCount.Length > 0)
                {
                    totalProgressCount = totalProgressCount + sucCount.Length;
                }
                if (opdata.progressAction != null) opdata.progressAction(OperData.EOperState.progress, new int[] { successProgressCount, opdata.wantOperCountAction(), totalProgressCount });
            }
            // The collected results replace the starting entry, in the order the batches were
            // sent.
            result.data = dataList.ToArray();
            return result;

        }
    }
}
