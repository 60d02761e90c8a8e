using System.Linq;
using QuaveNor.Model;

namespace QuaveNor.SEM
{
    /// <summary>
    /// The plan requests 028 UploadManager sends (add, edit, delete), handed on to QuaveNor.Plan, which
    /// sends them through the platform's client (QuaveNor.Baidu.Plan for a Baidu account). The answer is
    /// read as UploadManager reads it: failures with their request position and a nullable id, deleted
    /// items by Id.
    /// </summary>
    public partial class Plan
    {
        public static UploadReturn<PlanInfo> Add(Auth auth, PlanEdit[] datas) => UploadReturn<PlanInfo>.From(QuaveNor.Plan.Add(auth, datas), a => a);

        public static UploadReturn<PlanInfo> Edit(Auth auth, PlanEdit[] datas) => UploadReturn<PlanInfo>.From(QuaveNor.Plan.Edit(auth, datas), a => a);

        public static UploadReturn<UploadDeleted> Delete(Auth auth, QuaveNor.SEM.Model.PlanDelete data) =>
            UploadReturn<UploadDeleted>.From(QuaveNor.Plan.Delete(auth, new QuaveNor.Model.PlanDelete { PlanIds = data?.PlanIds }), a => new UploadDeleted { Id = a.id });
    }

    /// <summary>A failure of one item of an upload request.</summary>
    public class UploadFail
    {
        public long Code { get; set; }
        public string Message { get; set; }
        /// <summary>The item's position in the request.</summary>
        public int Postion { get; set; }
        /// <summary>The item's id, where the platform gave one.</summary>
        public long? Id { get; set; }
    }

    /// <summary>A deleted item.</summary>
    public class UploadDeleted
    {
        public long Id { get; set; }
    }

    /// <summary>The answer of an upload request: its state, the items done and the items failed (never null).</summary>
    public class UploadReturn<T>
    {
        public EStatus Status { get; set; }
        public T[] Datas { get; set; }
        public UploadFail[] Fails { get; set; } = new UploadFail[0];

        internal static UploadReturn<T> From<T2>(ReturnArray<T2> result, System.Func<T2, T> convert) where T2 : class, new()
        {
            // No client for the account's platform answers null: a failure with nothing done.
            if (result == null) return new UploadReturn<T> { Status = EStatus.Fail, Datas = new T[0] };
            return new UploadReturn<T>
            {
                Status = result.Status,
                Datas = result.Datas?.Select(convert).ToArray(),
                Fails = result.Fails?.Select(f => new UploadFail { Code = f.Code, Message = f.Message, Postion = f.Postion, Id = f.Id == 0 ? null : f.Id }).ToArray() ?? new UploadFail[0],
            };
        }
    }
}
