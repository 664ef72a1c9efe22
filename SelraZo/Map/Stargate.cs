using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	/// <summary>Represents a jump to another system</summary>
	[SuppressMessage("Microsoft.Design", "CA1062")]
	public class Stargate : Celestial
	{
	}

	/// <summary>
	/// Adds no members over Celestial. Only the runtime type tells it apart from a Stargate.
	/// </summary>
	public class EveGate : Celestial
	{
	}
}
