/*
 * Holds the data shapes the client controls pass around: ad group option values, version and
 * account-copy items, schedule values, and a result type. Result<T> records a state, optional data
 * and a list of failures. The static Result helpers let a method build a failure without naming T,
 * and the implicit conversion from ResultFailed turns that failure into the Result<T> the method
 * returns. ModuleScheduleValue copies itself into a new object that has its own schedule list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using PlanSchedule = global::QuaveNor.Model.PlanTtSchedule;
namespace Prilarix.TouTiao.Client.Controls.Models
{
    public class value
    {
        public long _GroupId { get; set; }
        public int? _DownloadType { get; set; }
        public int? _LandingType { get; set; }
        public int? _MarketingPurpose { get; set; }
        public int? CampaignType { get; set; }
        public int? _PromotionType { get; set; }
        public int? _DeliveryRange { get; set; }
        public int? _AppType { get; set; }
        public int? _UnionVideoType { get; set; }

        /// <summary>
        /// 广告位
        /// </summary>
        public EInventoryCatalog? _InventoryCatalog { get; set; }

        /// <summary>
        /// 流量细分
        /// </summary>
        public List<int> _InventoryType { get; set; }
    }

    public class ModelVersion
    {
        public EGroupAppDownloadType? DownLoadType { get; set; }
        public int? Version { get; set; }
    }

    public class ModuleAccountCopyItem
    {
        public long AccountId { get; set; }

        public List<long> GroupIds { get; set; }

        public string AccountName { get; set; }
    }

    public class ModuleScheduleValue
    {
        /// <summary>
        /// 排期类型
        /// </summary>
        public int? ScheduleType { get; set; }

        /// <summary>
        /// 自定义排期时间表
        /// </summary>
        public List<PlanSchedule> Schedule { get; set; }

        /// <summary>
        /// Builds a new value whose Schedule is a fresh list holding the same entries, so adding to
        /// or removing from either list leaves the other alone; a null Schedule becomes an empty
        /// list.
        /// </summary>
        internal ModuleScheduleValue RebuildData()
        {
            ModuleScheduleValue value = new ModuleScheduleValue();
            value.Schedule = new List<PlanSchedule>();
            if (Schedule != null)
            {
                //排期数据可能会被修改
                value.Schedule.AddRange(Schedule);
            }
            value.ScheduleType = ScheduleType;

            return value;
        }

        // The form BatchAddPolicyGridItem copies through (CopyData): RebuildData.
        internal ModuleScheduleValue CopyData()
        {
            return RebuildData();
        }
    }

    public class Result<T> : IResult
    {
        /// <summary>
        /// Readonly and never null; Fails hands out a copy as an array, so callers cannot change
        /// this list through it.
        /// </summary>
        private readonly List<ResultFail> _fails;

        public Result()
        {
            _fails = new List<ResultFail>();
        }

        /// <summary>
        /// Holds default(ResultState) until Fail or Success sets it.
        /// </summary>
        public ResultState State { get; set; }
        public ResultFail[] Fails { get { return _fails.ToArray(); } }

        public T Data { get; set; }


        public Result<T> Fail(string message)
        {
            return Fail(0, message);
        }

        public Result<T> Fail(int code, string message)
        {
            Fail(new ResultFail(code, message));
            return this;
        }

        /// <summary>
        /// Sets the state to Fail and replaces, rather than appends to, any earlier failures; two
        /// Fail calls in a row leave only the second call's failures. Data keeps whatever it held
        /// before.
        /// </summary>
        public Result<T> Fail(params ResultFail[] fails)
        {

            State = ResultState.Fail;
            _fails.Clear();
            _fails.AddRange(fails);

            return this;
        }

        public Result<T> Success()
        {
            // With no data given, Data becomes default(T), which is null for reference types.
            return Success(default(T));
        }

        public Result<T> Success(T data)
        {
            State = ResultState.Success;
            this.Data = data;
            return this;
        }

        /// <summary>
        /// A failure made without naming the data type (Models.Result.Fail) becomes this result.
        /// </summary>
        public static implicit operator Result<T>(ResultFailed failed)
        {
            // Each conversion makes a new Result<T> and copies the failures out of failed's array
            // into its own list.
            return new Result<T>().Fail(failed.Fails);
        }
    }

    /// <summary>
    /// The results the screens answer without naming the data type (Models.Result.Fail,
    /// Models.Result.Success): each converts to the Result&lt;T&gt; the caller returns.
    /// </summary>
    public static class Result
    {
        public static ResultFailed Fail(string message)
        {
            // Uses code 0, the same code Result<T>.Fail(string) uses.
            return new ResultFailed(new ResultFail(0, message));
        }

        public static ResultFailed Fail(params ResultFail[] fails)
        {
            return new ResultFailed(fails);
        }

        public static Result<T> Success<T>(T data)
        {
            return new Result<T>().Success(data);
        }
    }

    /// <summary>
    /// The failures of a Models.Result.Fail call, until they become the caller's Result&lt;T&gt;.
    /// </summary>
    public class ResultFailed
    {
        public ResultFailed(params ResultFail[] fails)
        {
            // Keeps the given array itself, and Fails returns it without copying.
            this.Fails = fails;
        }

        public ResultFail[] Fails { get; private set; }
    }

    public class ResultFail
    {
        public ResultFail()
        {
        }

        public ResultFail(string message)
        {
            this.Message = message;
        }

        public ResultFail(int code, string message)
        {
            this.Code = code;
            this.Message = message;
        }

        public int Code { get; set; }
        public string Message { get; set; }
        public int Index { get; set; }
    }
}
