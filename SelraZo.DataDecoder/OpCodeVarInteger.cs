namespace SelraZo.DataDecoder
{
	/// <summary>
	/// An unsigned integer of variable byte length, stored least significant byte first.
	/// </summary>
	public class OpCodeVarInteger : OpCode
	{
		/// <summary>
		/// Returns the OpCode of the OpCodeVarInteger
		/// </summary>
		public override byte Code => 0x2F;

		/// <summary>
		/// Returns the name of the OpCode
		/// </summary>
		public override string Name => "Variable Integer";

		/// <summary>
		/// Returns -1 (Variable)
		/// </summary>
		public override int Length => -1;

		/// <summary>
		///  Returns the Type of OpCode ( FixxedSize, Variable, etc ... )
		/// </summary>
		public override OpCodeLength OpCodeLength => OpCodeLength.VariableSizeByteParameterIndicates;

		/// <summary>
		/// Decodes the byte representation of the OpCodeVarInteger into an Object
		/// </summary>
		/// <param name="decoder">The decoder that holds this OpCode</param>
		/// <returns>Returns a decimal</returns>
		public override object Decode( Decoder decoder )
		{
			int length = GetByteDataLength( decoder );
			// An empty array leaves the result at 0.
			byte[] arr = decoder.Reader.ReadBytes( length );

			//little endian bytes
			var result = 0M;
			// The offset is the place value of the current byte. It starts at 1 and is multiplied
			// by 256 for each byte.
			decimal offset = 1;

			foreach( var b in arr )
			{
				// For example, bytes 0x34 0x12 give 0x34 * 1 + 0x12 * 256 = 52 + 4608 = 4660.
				result += b * offset;
				offset = offset * 256;
			}

			return result;
		}
	}
}
