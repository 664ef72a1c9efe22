using System;
using System.Collections.Generic;

namespace SelraZo.DataDecoder
{
	/// <summary>
	/// Decodes two consecutive values into a list of at most two items.
	/// </summary>
	public class OpCodeTwoTuple : OpCode
	{
		public override byte Code => 0x2C;

		public override string Name => "Two Tuple";

		public override int Length => -1;

		public override OpCodeLength OpCodeLength => OpCodeLength.VariableSize;

		public override object Decode( Decoder decoder )
		{
			var resultList = new List<object>( 2 );
			resultList.Add( decoder.ReadOpCode() );

			// In scan-only mode the second value is still read, to keep the stream in step, but
			// the list then holds a single item.
			var second = decoder.ReadOpCode();
			if( !decoder.scanOnly )
				resultList.Add( second );

			return resultList;
		}
	}
}
