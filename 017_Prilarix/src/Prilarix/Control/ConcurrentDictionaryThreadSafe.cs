/*
 * Wraps a ConcurrentDictionary and takes one private lock around each member, so calls on the same
 * instance run one at a time. Members forward directly to the inner dictionary and keep its
 * semantics. Enumeration holds the lock for the whole loop, so other threads calling any member
 * wait until the iteration ends.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Prilarix.Control
{
        /// <summary>
        /// 键值对,线程安全的哈希字典
        /// </summary>
        /// <typeparam name="TKey">主键</typeparam>
        /// <typeparam name="TValue">键值</typeparam>
        public class ConcurrentDictionaryThreadSafe<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
        {
            /// <summary>
            /// 对象锁，所有读写操作都对主体数据集加锁（lock）
            /// </summary>
            private readonly object _object = new object();

            /// <summary>
            /// 线程安全的键值对容器
            /// </summary>
            private ConcurrentDictionary<TKey, TValue> _dicInfo = new ConcurrentDictionary<TKey, TValue>();

            /// <summary>
            /// 键值对
            /// </summary>
            /// <param name="aKey"></param>
            /// <returns></returns>
            public bool TryGetValue(TKey aKey, out TValue oValue)
            {
                // A missing key returns false, with oValue set to default(TValue).
                lock (_object)
                    return _dicInfo.TryGetValue(aKey, out oValue);
            }

            /// <summary>
            /// 键获取值
            /// </summary>
            /// <param name="aKey"></param>
            /// <returns></returns>
            public TValue this[TKey aKey]
            {
                get
                {
                    // A missing key throws KeyNotFoundException; use TryGetValue when the key may
                    // be absent.
                    lock (_object)
                        return _dicInfo[aKey];
                }
                set
                {
                    // Adds the key or overwrites its existing value; a null key throws
                    // ArgumentNullException.
                    lock (_object)
                        _dicInfo[aKey] = value;
                }
            }

            /// <summary>
            /// 键对应值的个数
            /// </summary>
            public int Count
            {
                get
                {
                    lock (_object)
                        return _dicInfo.Count;
                }
            }

            /// <summary>
            /// 键值
            /// </summary>
            public ICollection<TValue> Values
            {
                get
                {
                    // The lock covers only fetching the collection; anything read from it
                    // afterwards happens outside the lock.
                    lock (_object)
                        return _dicInfo.Values;
                }
            }

            /// <summary>
            /// 主键
            /// </summary>
            public ICollection<TKey> Keys
            {
                get
                {
                    lock (_object)
                        return _dicInfo.Keys;
                }
            }

            /// <summary>
            /// 清空
            /// </summary>
            public void Clear()
            {
                lock (_object)
                    _dicInfo.Clear();
            }


            /// <summary>
            /// 是否存在
            /// </summary>
            /// <param name="aKey"></param>
            /// <returns></returns>
            public bool ContainsKey(TKey aKey)
            {
                lock (_object)
                    return _dicInfo.ContainsKey(aKey);
            }

            /// <summary>
            /// 线程安全的移除
            /// </summary>
            /// <param name="aKey"></param>
            /// <param name="oValue"></param>
            /// <returns></returns>
            public bool TryRemove(TKey aKey, out TValue oValue)
            {
                // Returns false and default(TValue) when the key is absent.
                lock (_object)
                    return _dicInfo.TryRemove(aKey, out oValue);
            }
            public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
            {
                // Because this is an iterator, the lock is taken at the first MoveNext, not at the
                // GetEnumerator call. It is held across every yield until the loop finishes or the
                // enumerator is disposed. Monitor locks are reentrant, so the same thread may call
                // other members inside the loop.
                lock (_object)
                    foreach (KeyValuePair<TKey, TValue> item in _dicInfo)
                    {
                        yield return item;
                    }
            }
            /// <summary>
            /// The non-generic enumerator runs the same locking iterator.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }
}
