using System;

namespace SelraZo.Live.EMDR
{
	/// <summary>
	/// A market data message is of a format version that cannot be read.
	/// </summary>
	[Serializable]
	public class InvalidVersionException : Exception
	{
		public InvalidVersionException(string message) : base(message) { }
	}
}
