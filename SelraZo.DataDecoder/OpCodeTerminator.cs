namespace SelraZo.DataDecoder
{
	/// <summary>
	/// Marks an end point in the stream and carries no payload bytes.
	/// </summary>
	public class OpCodeTerminator : OpCode
	{
		/// <summary>
		/// Returns the OpCode of the OpCodeTerminator
		/// </summary>
		public override byte Code => 0x2D;

		/// <summary>
		/// Returns the name of the OpCode
		/// </summary>
		public override string Name => "Terminator";


		/// <summary>
		/// Gives the Length of the OpCodeTerminator ( always 0 )
		/// </summary>
		public override int Length => 0;

		/// <summary>
		///  Returns the Type of OpCode ( FixxedSize, Variable, etc ... )
		/// </summary>
		public override OpCodeLength OpCodeLength => OpCodeLength.FixedSize;

		/// <summary>
		/// Decodes the byte representation of the OpCodeTerminator into an Object
		/// </summary>
		/// <param name="decoder">The decoder that holds this OpCode</param>
		/// <returns>Returns null</returns>
		public override object Decode( Decoder decoder )
		{
			// Nothing follows the code byte, so no reader position changes here.
			return null;
		}
	}
}
