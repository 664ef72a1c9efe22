namespace SelraZo.Live.Character
{
	/// <summary>
	/// One former corporation of a character; no call fills it yet.
	/// </summary>
	public class CharacterEmploymentHistory
	{
	}
}
