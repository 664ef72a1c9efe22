namespace SelraZo.Live.Character
{
	/// <summary>
	/// A certificate a character has learned; no call fills it yet.
	/// </summary>
	public class Certificate
	{
	}
}
