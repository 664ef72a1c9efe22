using System;

namespace SelraZo.DataDecoder
{
	/// <summary>
	/// Contains flag parameters for a OpCode
	/// </summary>
	[Flags]
	public enum OpCodeFlags : int
	{
		/// <summary>
		/// No flags.
		/// </summary>
		None = 0x00,
		/// <summary>
		/// Indicated the data is a Reference.
		/// </summary>
		SaveReference = 0x40,
		/// <summary>
		/// Covers both top bits (0x40 | 0x80). The decoder rejects any flag combination other than
		/// None or SaveReference alone.
		/// </summary>
		Unused = 0xC0
	}

	/// <summary>
	/// Indicated how a OpCode will be terminated in the binary.
	/// </summary>
	public enum OpCodeLength : int
	{
		/// <summary>
		/// An unsupported OpCode
		/// </summary>
		Unknown = 0x00,
		/// <summary>
		/// An OpCode with a fixed size.
		/// </summary>
		FixedSize = 0x01,
		/// <summary>
		/// An OpCode with a variable size, the size the data is saved in the parameter.
		/// </summary>
		VariableSizeByteParameterIndicates = 0x02,
		/// <summary>
		/// An OpCode with a variable size, the size ends in a different OpCode.
		/// </summary>
		VariableSize = 0x03
	}
}
