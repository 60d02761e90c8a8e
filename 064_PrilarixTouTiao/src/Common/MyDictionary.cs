using System.Collections.Generic;

namespace Prilarix.Common
{
    /// <summary>
    /// A process-wide registry that hands out a small int id for a value and gives the value back
    /// for the id (the Bll classes of the feed parts keep account and plan keys in it). Written from
    /// its callers: Add returns the id of the value, the same id when the value is already held; ids
    /// start at 1, so Count() is the highest id; an unknown id reads as default(T).
    /// </summary>
    public class MyDictionary<T>
    {
        private readonly object _lock = new object();
        private readonly List<T> _values = new List<T>();
        private readonly Dictionary<T, int> _ids = new Dictionary<T, int>();

        public int Add(T value)
        {
            lock (_lock)
            {
                int id;
                if (_ids.TryGetValue(value, out id))
                    return id;
                _values.Add(value);
                id = _values.Count;
                _ids[value] = id;
                return id;
            }
        }

        public T this[int id]
        {
            get
            {
                lock (_lock)
                {
                    return id >= 1 && id <= _values.Count ? _values[id - 1] : default(T);
                }
            }
        }

        public int Count()
        {
            lock (_lock)
            {
                return _values.Count;
            }
        }
    }
}
