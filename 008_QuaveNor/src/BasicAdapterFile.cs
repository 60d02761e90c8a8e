/*
 * Base for adapters that read one record held as an array of strings, together with an index of
 * type T. Both are set only in the constructor, after ModuleInitializer.Initialize() runs.
 * Subclasses implement the abstract converters, each of which takes an int position and returns
 * that field as text, a string or int array, a number, a flag, a date, schedules or region
 * targets.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Internal;
using QuaveNor.Model;

namespace QuaveNor
{
	public abstract class BasicAdapterFile<T>
	{
		private string[] _values;
		private T _index;
		protected string[] Values
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _values;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_values = value;
			}
		}
		protected T Index
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _index;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_index = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BasicAdapterFile(string[] values, T index)
			: base()
		{
			ModuleInitializer.Initialize();
			Values = values;
			Index = index;
		}
		/// <summary>
		/// Values and Index have private setters, so subclasses can only read them.
		/// </summary>
		protected abstract string ToValueOriginal(int index);

		protected abstract string TotValue(int index);

		protected abstract string[] ToArray(int index);

		protected abstract int ToInt(int index);

		protected abstract int[] ToIntArray(int index);

		protected abstract bool ToBool(int index);

		protected abstract long ToLong(int index);

		protected abstract double ToDouble(int index);

		protected abstract DateTime ToDateTime(int index);

		protected abstract PlanSchedule[] ToSchedule(int index);

		protected abstract int[] ToRegionTarget(int index);
	}
}
