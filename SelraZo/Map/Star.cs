using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	/// <summary>Represents a star</summary>
	[SuppressMessage("Microsoft.Design", "CA1062")]
	public class Star : NaturalObjectCelestial
	{
	}
}
