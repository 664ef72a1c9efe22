using System.Text;

namespace SelraZo.DataDecoder
{
	/// <summary>
	/// A length-prefixed string whose byte count comes from the parameter byte.
	/// </summary>
	public class OpCodeUnicodeString : OpCode
	{
		/// <summary>
		/// Returns the OpCode of the OpCodeUnicodeString
		/// </summary>
		public override byte Code => 0x2E;

		/// <summary>
		/// Returns the name of the OpCode
		/// </summary>
		public override string Name => "Unicode String";


		/// <summary>
		/// Gives the -1 length of the OpCodeUnicodeString
		/// </summary>
		public override int Length => -1;

		/// <summary>
		///  Returns the Type of OpCode ( FixxedSize, Variable, etc ... )
		/// </summary>
		public override OpCodeLength OpCodeLength => OpCodeLength.VariableSizeByteParameterIndicates;

		/// <summary>
		/// Decodes the byte representation of the OpCodeUnicodeString into an Object
		/// </summary>
		/// <param name="decoder">The decoder that holds this OpCode</param>
		/// <returns>Returns an UnicodeString</returns>
		public override object Decode( Decoder decoder )
		{
			// This is a byte count, not a character count. Multi-byte characters make the string
			// shorter than the length.
			int length = GetByteDataLength( decoder );
			var arr = decoder.Reader.ReadBytes( length );
			// The bytes are decoded as UTF-8. A zero length yields an empty string.
			return Encoding.UTF8.GetString( arr );
		}
	}
}
