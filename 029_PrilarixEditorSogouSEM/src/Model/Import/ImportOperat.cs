using System.Runtime.CompilerServices;

namespace Prilarix.Editor.SogouSEM.Model.Import
{
	public enum ImportOperat
	{
		/// <summary>
		/// InsertUpdate is 0, the default choice.
		/// </summary>
		InsertUpdate,
		Insert,
		Update
	}
}
