/*
 * Base for adapters that wrap one value of type T, fixed at construction, and map int arrays to
 * int arrays.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Model
{
    public abstract class BasicAdapter<T>
    {
        protected T Value { get; private set; }
        public BasicAdapter(T value)
        {
            Value = value;
        }
        protected abstract int[] ToRegionTarget(int[] datas);
    }
}
