namespace Prilarix.ExControl
{
	/// <summary>
	/// Both places the inserted word at the start and also at the end.
	/// </summary>
	public enum EWordInsertPost
	{
		Start,
		End,
		Both,
	}
}
