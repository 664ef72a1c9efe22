namespace	SelraZo.Map
{
	/// <summary>
	/// Stargate between two solar systems.
	/// </summary>
	public class EveGate : Celestial
	{
		/// <summary>
		/// Adds no members of its own; a gate is treated as a Celestial.
		/// </summary>
		public	EveGate() : base()	{ }
	}

}
