/*
 * Defines how operation results report status and how they combine. Return picks a default status
 * from its Code, Return<T> carries one item, and ReturnArray<T> carries many items plus Fail
 * entries that have positions. Its Add overloads merge results from several calls into one
 * ReturnArray by joining items, combining fails, adjusting fail positions and recomputing Status.
 * Conversions to and from object-typed forms let differently typed results pass through shared
 * code and be cast back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    // Status, Code, Message, Fails and [Serializable]: the other piece, 053_App/src/QuaveNor/Return.cs.
    public partial class Return
    {
        /// <summary>
        /// 缺省状态
        /// </summary>
        /// <returns></returns>
        public virtual EStatus GetDefaultStatus()
        {
            // The base rule looks only at Code: any nonzero value, such as 5 or -1, means Fail,
            // and 0 means Success.
            return Code != 0 ? EStatus.Fail : EStatus.Success;
        }

        // 036 ModuleAppInterest's check of an answer: every item succeeded.
        public bool IsOk() => Status == EStatus.Success;
    }

    /// <summary>
    /// Typed wrapper around Return for one result item; converts to and from Return&lt;object&gt;
    /// so differently typed results can share one path.
    /// </summary>
    // Data and the constructors: the other piece, 053_App/src/QuaveNor/Return.cs.
    public partial class Return<T> : Return where T : class, new()
    {
        public Return<object> ToObjectReturn()
        {
            // Only Code, Status and Data are carried over, so the object-typed copy has no
            // Message.
            return new Return<object>
            {
                Code = Code,
                Status = Status,
                Data = Data,
            };
        }
    }

    // Fail: the fuller copy (with Id and GetItem) is built in Config.cs.

    public class ReturnArray<T> : Return where T : class, new()
    {
        private T[] _datas;

        /// <summary>
        /// Fails is copied by reference. Each item is cast back to T, which throws
        /// InvalidCastException if an item has another type. Message is not copied.
        /// </summary>
        public ReturnArray(ReturnArray<object> data)
        {
            if (data != null)
            {
                Code = data.Code;
                Fails = data.Fails;
                Status = data.Status;

                if (data.Datas != null)
                {
                    Datas = data.Datas.Select(a => (T)a).ToArray();
                }

            }
        }

        public ReturnArray(Return<T> data)
        {
            if (data != null)
            {
                Code = data.Code;
                // A single result becomes at most one fail. For example, Status Fail with Code 3
                // yields one Fail holding 3 and the message. Datas gets the one item only when
                // Data is not null.
                Fails = new Fail[] { };
                if (data.Status != EStatus.Success)
                {
                    Fails = new[]
                    {
                        new Fail
                        {
                            Code = data.Code,
                            Message = data.Message,
                        }
                    };
                }
                Status = data.Status;

                if (data.Data != null)
                {
                    Datas = new[] { data.Data };
                }
            }
        }

        /// <summary>
        /// This constructor always sets Fails to an empty array; the copy constructor can leave it
        /// null, and Add and GetDefaultStatus read Fails.Length.
        /// </summary>
        public ReturnArray()
        {
            Fails = new Fail[] { };
        }

        public T[] Datas
        {
            get { return _datas; }
            set { _datas = value; }
        }

        public ReturnArray<object> ToObjectReturnArray()
        {
            // The new array shares this instance's Fails array and the Fail objects in it.
            return new ReturnArray<object>
            {
                Code = Code,
                Fails = Fails,
                Status = Status,
                Datas = Datas?.Select(a => (object)a).ToArray(),
            };
        }

        /// <summary>
        /// 转换返回类型: the feed SDKs' ResultArray (003, 009, 058) converts each item with funcConver.
        /// </summary>
        public ReturnArray<T1> ToReturnArray<T1>(Func<T, T1> funcConver) where T1 : class, new()
        {
            // A null converter yields null Datas, while status, code, message and fails are still
            // carried over.
            return new ReturnArray<T1>()
            {
                Status = Status,
                Code = Code,
                Message = Message,
                Fails = Fails,
                Datas = funcConver == null ? null : Datas?.Select(funcConver).ToArray(),
            };
        }

        /// <summary>
        /// 添加返回数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="raMode">1 追加失败信息，2 重排索引</param>
        public void Add(ReturnArray<T> data, EReturnAddMode raMode = EReturnAddMode.Default)
        {
            if (data == null) return;

            // Null Datas are replaced with empty arrays, both here and on the incoming result, so
            // the Union and length checks below can run.
            if (Datas == null)
            {
                Datas = new T[0];
            }

            if (data.Datas == null)
            {
                data.Datas = new T[0];
            }

            IEnumerable<Fail> fails = Fails.Merge(data.Fails);

            if (raMode == EReturnAddMode.AppendFail)
            {
                // AppendFail shifts incoming fail positions past everything already held. With 3
                // items and 1 fail here, an incoming fail at position 0 becomes 4. The Fail
                // objects themselves are changed, so data sees the new positions too.
                int postion = Datas.Length + Fails.Length;
                foreach (var i in data.Fails)
                {
                    i.Postion += postion;
                }
            }
            else if (raMode == EReturnAddMode.SortFail)
            {
                // 对失败信息重排索引
                fails = fails.Select((d1, idx) =>
                {
                    // Select is lazy, so this renumbering to 0, 1, 2 runs only when ToArray below
                    // enumerates fails.
                    d1.Postion = idx;
                    return d1;
                });
            }

            Fails = fails.ToArray();

            // Union drops duplicates by the item type's equality, so an item already present is
            // not added twice.
            Datas = Datas.Union(data.Datas).ToArray();

            Status = GetDefaultStatus();
        }

        /// <summary>
        /// 添加返回数据
        /// </summary>
        /// <param name="datas"></param>
        public void Add(List<Fail> datas)
        {
            if (datas == null) return;

            // The existing fails are appended to the caller's own list, so the new fails come
            // first and that list is modified.
            datas.AddRange(Fails);
            Fails = datas.ToArray();

            Status = GetDefaultStatus();
        }

        /// <summary>
        /// 转换返回类型
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="data"></param>
        /// <param name="convert"></param>
        public ReturnArray<T> Add<T1>(ReturnArray<T1> data, Func<T1, T> convert) where T1 : class, new()
        {
            if (data == null || convert == null) return this;

            if (Datas == null)
            {
                Datas = new T[0];
            }

            if (data.Datas == null)
            {
                data.Datas = new T1[0];
            }

            Datas = Datas.Union(data.Datas.Select(a => convert(a)).ToArray()).ToArray();

            Fails = Fails.Union(data.Fails).ToArray();
            // After the union, positions are renumbered from 0 no matter what they were in either
            // source. If both arrays end up empty, Status below is left as it was.
            for (int i = 0; i < Fails.Length; i++)
            {
                Fails[i].Postion = i;
            }

            if (Fails.Length > 0 && Datas.Length > 0)
            {
                Status = EStatus.PartFail;
            }
            else if (Fails.Length > 0)
            {
                Status = EStatus.Fail;
            }
            else if (Datas.Length > 0)
            {
                Status = EStatus.Success;
            }

            return this;
        }
        public override EStatus GetDefaultStatus()
        {
            // AuthFail is kept, so merging never hides an authorization failure. Otherwise 2 items
            // with 1 fail give PartFail, 0 items with 1 fail give Fail, and no fails give Success.
            // Fails and Datas must both be non-null here.
            if (Status == EStatus.AuthFail)
            {
                return EStatus.AuthFail;
            }

            if (Fails.Length > 0 && Datas.Length > 0)
            {
                return EStatus.PartFail;
            }
            else if (Fails.Length > 0)
            {
                return EStatus.Fail;
            }
            else
            {
                return EStatus.Success;
            }
        }
    }
}
