namespace SelraZo.Live.Account
{
	/// <summary>
	/// A character of an API key; no call fills it yet.
	/// </summary>
	public class AccountCharacter
	{
	}
}
