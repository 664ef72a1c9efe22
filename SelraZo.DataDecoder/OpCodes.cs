using System;
using SelraZo.DataDecoder;

namespace SelraZo.DataDecoder
{
	/// <summary>
	/// A collection of OpCodes (Bytes) that can be serialized into a eve cache file.
	/// </summary>
	public static class OpCodes
	{
		/// <summary>
		/// An Array of every possible OpCode
		/// </summary>
		private static OpCode[] codes;

		/// <summary>
		/// The OpCode with the highest Code
		/// </summary>
		private static int maxOpCode;

		/// <summary>
		/// Our static constructor
		/// </summary>
		static OpCodes()
		{
			// The array index must equal each code's Code value, because codes are looked up by
			// their byte. Slot 0 has no code and stays null, Null is 0x01, SubStream is 0x2B and
			// VarInteger is 0x2F. Inserting or removing an entry shifts every later code.
			codes = new OpCode[] 
			{
				null,
				new OpCodeNull(),
				new OpCodeByteLengthString(),
				new OpCodeInt64(),
				new OpCodeInt32(),
				new OpCodeInt16(),
				new OpCodeInt8(),
				new OpCodeMinusOneInt(),
				new OpCodeZeroInt(),
				new OpCodePlusOneInt(),
				new OpCodeDouble(),
				new OpCodeZeroDouble(),
				new OpCode0C(),
				new OpCodeBuffer(),
				new OpCodeEmptyString(),
				new OpCodeCharacter(),
				new OpCodeByteLengthString2(),
				new OpCodeStringTableString(),
				new OpCode12(),
				new OpCode13(),
				new OpCodeTuple(),
				new OpCodeList(),
				new OpCodeDict(),
				new OpCodeObject(),
				new OpCode18(),
				new OpCode19(),
				new OpCode1A(),
				new OpCodeMarkedObjectReference(),
				new OpCode1C(),
				new OpCodeObsolete1D(),
				new OpCodeObsolete1E(),
				new OpCodeTrue(),
				new OpCodeFalse(),
				new OpCode21(),
				new OpCodeRowHeader(),
				new OpCodeResultSet(),
				new OpCodeEmptyTuple(),
				new OpCodeOneTuple(),
				new OpCodeEmptyList(),
				new OpCodeOneList(),
				new OpCodeEmptyUnicode(),
				new OpCodeCharacterUnicode(),
				new OpCodeDBRow(),
				new OpCodeSubStream(),
				new OpCodeTwoTuple(),
				new OpCodeTerminator(),
				new OpCodeUnicodeString(),
				new OpCodeVarInteger()
			};

			// There are 48 entries, so the highest valid code is 0x2F, which is 47.
			maxOpCode = codes.Length - 1;
		}

		/// <summary>
		/// An Array of every possible OpCode
		/// </summary>
		public static OpCode[] Codes
		{
			get { return OpCodes.codes; }
		}

		/// <summary>
		/// The OpCode with the highest Code
		/// </summary>
		public static int MaxOpCode
		{
			get { return OpCodes.maxOpCode; }
		}
	}

	/// <summary>
	/// The EventArgs for the event Decoder.OpCodeReadEvent
	/// </summary>
	public class OpCodeReadEventArgs : EventArgs
	{
		/// <summary>
		/// The opCode of the event
		/// </summary>
		private OpCode opCode;

		/// <summary>
		/// The opCodeFlags of the event
		/// </summary>
		private OpCodeFlags opCodeFlags;

		/// <summary>
		/// The current position of the stream
		/// </summary>
		private long position;

		/// <summary>
		/// The value that has been read as an OpCode
		/// </summary>
		private object value;

		/// <summary>
		/// Gets or sets the opCode of the event
		/// </summary>
		public OpCode OpCode
		{
			get
			{
				return opCode;
			}
			set
			{
				opCode = value;
			}
		}

		/// <summary>
		/// Gets or sets the current position of the stream
		/// </summary>
		public long Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}

		/// <summary>
		/// Gets the value that has been read and has been converted from an OpCode
		/// </summary>
		public object Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}

		/// <summary>
		/// Creates an instance of the OpCodeReadEventArgs
		/// </summary>
		/// <param name="opCode">The opCode that has been read</param>
		/// <param name="opCodeFlags">The flags of the opCode</param>
		/// <param name="value">The decoded value of the opCode</param>
		/// <param name="position">The position of the stream</param>
		public OpCodeReadEventArgs( OpCode opCode , OpCodeFlags opCodeFlags , object value , long position )
		{
			this.opCode = opCode;
			this.opCodeFlags = opCodeFlags;
			this.value = value;
			this.position = position;
		}

		/// <summary>
		/// Gets or sets the opCodeFlags of the event
		/// </summary>
		public OpCodeFlags OpCodeFlags
		{
			get
			{
				return opCodeFlags;
			}
			set
			{
				opCodeFlags = value;
			}
		}
	}
}
