using System.Collections.Generic;

namespace SelraZo.DataDecoder
{
	/// <summary>
	/// The shared string table of the game client that the StringTable String opcode (0x11)
	/// points into. It is not part of this library: the caller fills it, it is empty until then.
	/// </summary>
	public static class EveStringTable
	{
		private static readonly List<string> table = new List<string>();

		/// <summary>
		/// Gets the string table, indexed from 0.
		/// </summary>
		public static List<string> Table
		{
			get { return table; }
		}
	}
}
