namespace SelraZo.DataDecoder
{
	/// <summary>
	/// A packed database row. Its byte layout is not decoded.
	/// </summary>
	public class OpCodeDBRow : OpCode
	{
		public override byte Code => 0x2A;

		public override string Name => "Packed Row";

		public override int Length => -1;

		public override OpCodeLength OpCodeLength => OpCodeLength.Unknown;

		public override object Decode( Decoder decoder )
		{
			throw new System.NotImplementedException( "Opcode not implemented!" );
		}
	}
}
