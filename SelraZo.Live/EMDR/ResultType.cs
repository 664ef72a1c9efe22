namespace SelraZo.Live.EMDR
{
	/// <summary>
	/// The kind of rows a market data message carries, named as the message names them.
	/// </summary>
	public enum ResultType
	{
		orders,
		history
	}
}
