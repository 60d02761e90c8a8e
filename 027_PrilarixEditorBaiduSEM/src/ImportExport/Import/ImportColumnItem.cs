/*
 * Data holder that pairs a SQL column with its local material type. It has no logic beyond plain
 * get and set accessors, and either value may remain unset (null or default).
 */
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
	public class ImportColumnItem
	{
		private SqlColumn mColumn;

		private ELocalMateriayType myDataType;

		public SqlColumn Column
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return mColumn;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				mColumn = value;
			}
		}

		public ELocalMateriayType DataType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return myDataType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				myDataType = value;
			}
		}
	}
}
