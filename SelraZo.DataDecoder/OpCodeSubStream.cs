using System;

namespace SelraZo.DataDecoder
{
	public class OpCodeSubStream : OpCode
	{
		/// <summary>
		/// Return the Code 0x2B
		/// </summary>
		public override byte Code => 0x2B;

		/// <summary>
		/// Returns the Name
		/// </summary>
		public override string Name => "SubStream";

		/// <summary>
		/// Returns -1 (Variable)
		/// </summary>
		public override int Length => -1;

		/// <summary>
		/// Return VariableSizeByteParameterIndicates
		/// </summary>
		public override OpCodeLength OpCodeLength => OpCodeLength.VariableSizeByteParameterIndicates;

		/// <summary>
		/// The Decode Method
		/// </summary>
		/// <param name="decoder">The Decoder</param>
		/// <returns>The Object decoded from the sub stream</returns>
		/// <exception cref="Exception">Thrown when the sub stream header is invalid</exception>
		public override object Decode( Decoder decoder )
		{
			// The length prefix is consumed only to advance the reader; its value is not used to
			// bound the nested read.
			GetByteDataLength( decoder ); //Read unused length bytes

			// The sub stream must start with 0x7E. Any other byte throws, so the nested data is
			// never decoded from a misaligned position.
			byte b = decoder.Reader.ReadByte(); //Read the sub stream header
			if( b != 0x7E )
				throw new Exception( "Invalid header" );

			// These 4 bytes follow the header and are not interpreted. They must be skipped so the
			// next byte read is a type code.
			decoder.Reader.ReadBytes( 4 ); //skip the next 4 bytes.

			// Only one value is decoded from the sub stream, and it becomes the result of this
			// code.
			return decoder.ReadOpCode();
		}
	}
}
