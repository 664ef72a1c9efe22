using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SelraZo.DataDecoder
{
	/// <summary>
	/// Reads dictionary files and decodes their OpCode content.
	/// </summary>
	public class Decoder
	{
		/// <summary>
		/// Raised when reading an OpCode starts.
		/// </summary>
		public event OpCodeReadEventHandler OpCodeDecodeStarted;

		internal void OnOpCodeReadStarted(object obj, OpCodeReadEventArgs args)
		{
			if(OpCodeDecodeStarted != null)
				OpCodeDecodeStarted(obj, args);
		}

		/// <summary>
		/// Raised when an OpCode has been read completly.
		/// </summary>
		public event OpCodeReadEventHandler OpCodeDecodeEnded;

		internal void OnOpCodeReadEnded(object obj, OpCodeReadEventArgs args)
		{
			if(OpCodeDecodeEnded != null)
				OpCodeDecodeEnded(obj, args);
		}

		Stream dataStream;

		BinaryReader reader;

		/// <summary>
		/// The binary reader of the decoder.
		/// </summary>
		public BinaryReader Reader
		{
			get
			{
				return reader;
			}
		}

		object decodedObject;

		/// <summary>
		/// Gets the decoded object.
		/// </summary>
		public object DecodedObject
		{
			get
			{
				return decodedObject;
			}
		}

		Type decodedEveObjectType;

		/// <summary>
		/// Gets the object type of the decoded object.
		/// </summary>
		public Type DecodedEveObjectType
		{
			// Resolved on every get from the current name, so it changes after each Scan or
			// Decode.
			get 
			{
				return EveObjectCreator.GetTypeForEveObjectTypeName(decodedObjectName);
			}
		}

		string decodedObjectName;

		/// <summary>
		/// Gets the name of the decoded eve object.
		/// </summary>
		public string DecodedObjectName
		{
			get
			{
				return decodedObjectName;
			}
		}

		/// <summary>
		/// Never cleared, so repeated Scan or Decode calls on one decoder keep adding to the same
		/// list.
		/// </summary>
		List<object> markerObjects = new List<object>();

		/// <summary>
		/// A list of all decoded data that was flagged to be saved as a reference.
		/// </summary>
		public List<object> MarkerObjects
		{
			get
			{
				return markerObjects;
			}
		}
		/// <summary>
		/// Creates a new decoder object.
		/// </summary>
		/// <param name="stream"></param>
		public Decoder(Stream stream)
		{
			// The reader wraps the caller's stream and reads it forward from its current position;
			// each Scan or Decode continues from wherever the previous call stopped.
			dataStream = stream;
			reader = new BinaryReader(dataStream);
		}

		internal bool scanOnly;

		/// <summary>
		/// Scan does read only the types/names of the decoded data.
		/// It is used only for when the whole data not needed but the types of the data.
		/// </summary>
		public void Scan()
		{
			// Scan keeps the decoded data only long enough to read its name; DecodedObject is not
			// updated.
			scanOnly = true;
			object data = ReadStream();
			ReadObjectName(data);
		}

		/// <summary>
		/// Reads all data from the stream and provides the data.
		/// </summary>
		public void Decode()
		{
			scanOnly = false;
			decodedObject = ReadStream();
			ReadObjectName(decodedObject);
		}

		/// <summary>
		/// Checks the 0x7E marker byte, then skips the next four bytes unread, and decodes exactly
		/// one root opcode; any bytes after that root value are left in the stream.
		/// </summary>
		internal object ReadStream()
		{
			byte header = reader.ReadByte();
			if(header != 0x7E)
				throw new Exception("Invalid header");

			reader.ReadBytes(4);

			return ReadOpCode();
		}

		internal object ReadOpCode()
		{
			byte opCodeRaw = reader.ReadByte();
			// The low six bits select the opcode (1..MaxOpCode) and the top two bits carry flags;
			// e.g. 0x45 gives opcode 5 with SaveReference.
			int opCodeIndex = opCodeRaw & 0x3F;
			OpCodeFlags flags = (OpCodeFlags)(opCodeRaw & 0xC0);
			// Only 0x00 and 0x40 are accepted. A flag value of 0x80 or 0xC0 throws rather than
			// being decoded with an unknown meaning.
			if(flags != OpCodeFlags.SaveReference && flags != OpCodeFlags.None) 
				throw new Exception("New Flag found!");
			if(opCodeIndex == 0 || opCodeIndex > OpCodes.MaxOpCode)
				throw new Exception("Invalid opcode detected");
			OpCode opCode = OpCodes.Codes[opCodeIndex];
			// The position is taken after the opcode byte, so both events report the offset where
			// the opcode's payload begins.
			long currentComplexPosition = reader.BaseStream.Position;
			this.OnOpCodeReadStarted(this, new OpCodeReadEventArgs(opCode, flags, null, currentComplexPosition));
			// Decoding may recurse into ReadOpCode for nested values, so started and ended events
			// nest like brackets.
			object decodedData = opCode.Decode(this);
			// References are appended after their contents are decoded, so a container is added
			// after any flagged children it holds.
			if((flags & OpCodeFlags.SaveReference) == OpCodeFlags.SaveReference) 
				MarkerObjects.Add(decodedData);
			this.OnOpCodeReadEnded(this, new OpCodeReadEventArgs(opCode, flags, decodedData, currentComplexPosition));

			return decodedData;
		}

		/// <summary>
		/// Takes the name from the first element of a list root: either a string, or a list whose
		/// nested lists are joined with leading dots. Any other shape sets the name to null, and an
		/// empty list throws on index 0.
		/// </summary>
		void ReadObjectName(object decodedObject)
		{
			if(decodedObject is List<object>)
			{
				List<object> objectList = decodedObject as List<object>;
				if(objectList[0] is string)
				{
					decodedObjectName = (string)objectList[0];
					return;
				}
				else if(objectList[0] is List<object>)
				{
					StringBuilder stringBuilder = new StringBuilder();
					foreach(object element in (List<object>)objectList[0])
					{
						if(element is List<object>)
						{
							foreach(object innerElement in (List<object>)element)
								stringBuilder.Append("." + innerElement.ToString());
						}
						else
							stringBuilder.Append(element.ToString());
					}
					decodedObjectName = stringBuilder.ToString();
					return;
				}
			}

			decodedObjectName = null;
		}
	}
}
