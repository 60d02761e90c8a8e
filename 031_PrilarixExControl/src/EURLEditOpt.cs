namespace Prilarix.ExControl
{
	/// <summary>
	/// Selects how a link is edited: replace it, append to it, set a parameter or delete it.
	/// </summary>
	public enum EURLEditOpt
	{
		URL,
		Append,
		Parameter,
		Delete,
	}
}
