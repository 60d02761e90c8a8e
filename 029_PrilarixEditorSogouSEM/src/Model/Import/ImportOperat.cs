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
		Update,

		/// <summary>
		/// The names the import callers use for InsertUpdate (they take both the insert and the update
		/// branch for it).
		/// </summary>
		Ignore = InsertUpdate,
		Idel = InsertUpdate,
		None = InsertUpdate,
		All = InsertUpdate,
		Default = InsertUpdate,
		AddOrUpdate = InsertUpdate,
		InsertAndUpdate = InsertUpdate
	}
}
