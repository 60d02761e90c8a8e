namespace Prilarix.ExControl
{
	/// <summary>
	/// Both means matching on case and on whole words together; None applies neither.
	/// </summary>
	public enum EWordReplaceOpt
	{
		Case,
		MatchWord,
		Both,
		None,
		// 033 ModuleSeniorReplace's names: part (any match) or whole-word replace, each also case-sensitive (Lower).
		ReplacePart = None,
		ReplaceAll = MatchWord,
		ReplacePartLower = Case,
		ReplaceAllLower = Both,
		// 013 FastAdd's find-and-replace names: substring or whole word, case-insensitive or not.
		SearchCaseInsensitiveSubString = None,
		SearchCaseSensitiveSubString = Case,
		SearchCaseInsensitiveWholeWord = MatchWord,
		SearchCaseSensitiveWholeWord = Both
	}
}
