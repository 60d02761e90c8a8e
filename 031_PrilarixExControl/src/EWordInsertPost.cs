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

	/// <summary> Where an insert puts its text, as 027 BPlan's word insert reads it (WordInsertEditModel.Position). </summary>
	public enum EInsertPosition
	{
		Front,
		End,
		Both,
	}
}
