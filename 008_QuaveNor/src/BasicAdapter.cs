/*
 * Wraps one value of type T that subclasses read through Value; it is set only in the constructor,
 * after ModuleInitializer.Initialize() runs, and subclasses supply ToRegionTarget.
 */
using System.Runtime.CompilerServices;
using QuaveNor.Internal;

namespace QuaveNor
{
	public abstract class BasicAdapter<T>
	{
		private T _value;
		protected T Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_value = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BasicAdapter(T value)
			: base()
		{
			ModuleInitializer.Initialize();
			Value = value;
		}

		protected abstract int[] ToRegionTarget(int[] datas);
	}
}
