namespace SelraZo.Live.Factional
{
	/// <summary>
	/// Victory points of a factional warfare participant; no call fills it yet.
	/// </summary>
	public class FactionalScore
	{
		public int VictoryPointsTotal { get; set; }
	}
}
