using System.Collections.Generic;
using System.Linq;

namespace QuaveNor;

/// <summary>
/// 一批待提交的数据：按加入顺序记下每项及其在原数组中的位置，
/// 以便把接口返回的失败位置（批内位置）换回原位置。
/// Written from its callers in OperManager (missing from the parts).
/// </summary>
public class Questions<T>
{
    private readonly List<KeyValuePair<int, T>> _items = new List<KeyValuePair<int, T>>();

    public int Count => _items.Count;

    public void Add(int position, T item) => _items.Add(new KeyValuePair<int, T>(position, item));

    public T[] ToArray() => _items.Select(x => x.Value).ToArray();

    /// <summary>批内位置对应的原位置；超出范围时为 -1</summary>
    public int GetPosition(int index) => index >= 0 && index < _items.Count ? _items[index].Key : -1;

    public void Reset() => _items.Clear();
}
