namespace SelraZo.Live.Corporation
{
	/// <summary>
	/// A division or wallet of a corporation sheet; no call fills it yet.
	/// </summary>
	public class CorporationAccount
	{
	}
}
