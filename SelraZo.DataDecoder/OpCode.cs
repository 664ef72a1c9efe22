/*
 * Turns the type-tagged byte stream read through Decoder into .NET values, with one OpCode
 * subclass per type byte whose Decode reads that type's payload from decoder.Reader. Scalar and
 * fixed-value types read a set number of bytes, or none at all. Containers read a count with
 * GetByteDataLength and call decoder.ReadOpCode for each nested value, so decoding recurses
 * through the same reader and position. Compressed payloads are inflated with SharpZipLib and
 * handed to a fresh Decoder, whose start and end events are relayed to the outer decoder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Core;

namespace SelraZo.DataDecoder
{
    public abstract class OpCode
    {
        protected OpCode() { }

        /// <summary>
        /// Must consume exactly its own payload, because the next value is read from wherever the
        /// reader is left.
        /// </summary>
        public abstract object Decode(Decoder decoder);

        /// <summary>
        /// Code is the type byte a subclass handles, Name a display label and Length the payload
        /// size in bytes; the base defaults are 0, an empty string and -1 for "not fixed".
        /// </summary>
        public virtual byte Code { get { return 0; } }

        public virtual string Name { get { return String.Empty; } }

        public virtual OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }
        public virtual int Length { get { return -1; } }

        /// <summary>
        /// Reads a length prefix. A single byte holds 0 to 254 directly, while 0xff is an escape
        /// followed by an Int32; for example, byte 0x05 gives 5, and 0xff followed by an Int32 of
        /// 300 gives 300. Negative lengths throw, which stops callers from sizing reads or lists
        /// from a value that cannot be valid.
        /// </summary>
        protected int GetByteDataLength(Decoder decoder)
        {
            byte length = decoder.Reader.ReadByte();
            if (length == 0xff)
            {
                int extendedLength = decoder.Reader.ReadInt32();
                if (extendedLength < 0)
                    throw new InvalidDataException("Invalid data length.");

                Stream baseStream = decoder.Reader.BaseStream;
                // The remaining-bytes check runs only on seekable streams, since Length and
                // Position are not supported otherwise; there, a length longer than the bytes left
                // throws before anything is read.
                if (baseStream.CanSeek && extendedLength > baseStream.Length - baseStream.Position)
                    throw new InvalidDataException("Data length exceeds the remaining stream.");

                return extendedLength;
            }
            else
                return length;
        }
    }

    public class OpCodeNull : OpCode
    {
        public override byte Code { get { return 0x01; } }

        public override string Name { get { return "Null"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            return null;
        }
    }

    public class OpCodeByteLengthString : OpCode
    {
        public override byte Code { get { return 0x02; } }

        public override string Name { get { return "Byte-Length String"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSizeByteParameterIndicates;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Bytes are decoded as ASCII, so any byte above 0x7F comes back as '?'.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            var length = GetByteDataLength(decoder);

            var data = decoder.Reader.ReadBytes(length);
            return Encoding.ASCII.GetString(data);
        }
    }

    public class OpCodeInt64 : OpCode
    {
        public override byte Code { get { return 0x03; } }

        public override string Name { get { return "Int64"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 8; } }

        public override object Decode(Decoder decoder)
        {
            // The boxed result keeps its width, so callers get a long here, an int, short or sbyte
            // from the other integer codes, and must convert when they need one type.
            return decoder.Reader.ReadInt64();
        }
    }

    public class OpCodeInt32 : OpCode
    {
        public override byte Code { get { return 0x04; } }

        public override string Name { get { return "Int32"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 4; } }

        public override object Decode(Decoder decoder)
        {
            return decoder.Reader.ReadInt32();
        }
    }

    public class OpCodeInt16 : OpCode
    {
        public override byte Code { get { return 0x05; } }

        public override string Name { get { return "Int16"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 2; } }

        public override object Decode(Decoder decoder)
        {
            return decoder.Reader.ReadInt16();
        }
    }

    public class OpCodeInt8 : OpCode
    {
        public override byte Code { get { return 0x06; } }

        public override string Name { get { return "Int8"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 1; } }

        public override object Decode(Decoder decoder)
        {
            // The signed read makes byte 0xFF come back as -1 rather than 255.
            return decoder.Reader.ReadSByte();
        }
    }

    public class OpCodeMinusOneInt : OpCode
    {
        public override byte Code { get { return 0x07; } }

        public override string Name { get { return "Int (fixed value -1)"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        /// <summary>
        /// Fixed-value codes read no payload; the type byte alone implies the value.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            return -1;
        }
    }

    public class OpCodeZeroInt : OpCode
    {
        public override byte Code { get { return 0x08; } }

        public override string Name { get { return "Int (fixed value 0)"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }


        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            return 0;
        }
    }

    public class OpCodePlusOneInt : OpCode
    {
        public override byte Code { get { return 0x09; } }

        public override string Name { get { return "Int (fixed value 1)"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            return 1;
        }
    }

    public class OpCodeDouble : OpCode
    {
        public override byte Code { get { return 0x0a; } }

        public override string Name { get { return "Double"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 8; } }

        public override object Decode(Decoder decoder)
        {
            return decoder.Reader.ReadDouble();
        }
    }

    public class OpCodeZeroDouble : OpCode
    {
        public override byte Code { get { return 0x0b; } }

        public override string Name { get { return "Double (fixed value 0.0)"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            // The cast boxes a double, so callers that test the value's type see double rather
            // than int.
            return (double)0;
        }
    }

    public class OpCode0C : OpCode
    {
        public override byte Code { get { return 0x0c; } }

        public override string Name { get { return "Unknown: 0C"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCodeBuffer : OpCode
    {
        public override byte Code { get { return 0x0d; } }

        public override string Name { get { return "Buffer"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSizeByteParameterIndicates;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Outer decoder of the latest Decode call, kept so the relay handlers below can reach it.
        /// It is set before the nested decode starts because those handlers fire during that
        /// decode.
        /// </summary>
        Decoder decoder;

        public override object Decode(Decoder decoder)
        {
            this.decoder = decoder;
            int length = GetByteDataLength(decoder);

            byte[] data = decoder.Reader.ReadBytes(length);

            // The payload is a zlib stream; InflaterInputStream reads its header and inflates the
            // data behind it.
            MemoryStream compressedStream = new MemoryStream(data);
            Stream stream = new InflaterInputStream(compressedStream);

            Decoder newDecoder = null;

            MemoryStream decompressedStream = new MemoryStream();
            try
            {
                // The whole payload is inflated into memory, through a 1000-byte copy buffer,
                // before nested decoding begins.
                StreamUtils.Copy(stream, decompressedStream, new byte[1000]);
            }
            catch (ICSharpCode.SharpZipLib.SharpZipBaseException)
            {
                throw new NotImplementedException("Something happens here.");
            }

            // The copy leaves the position at the end, so without this rewind the nested decoder
            // would find no data.
            decompressedStream.Seek(0, SeekOrigin.Begin);
            newDecoder = new Decoder(decompressedStream);
            // Subscribing before Decode relays each nested opcode's start and end through the
            // outer decoder, so listeners see one continuous run of events.
            newDecoder.OpCodeDecodeEnded +=
                new OpCodeReadEventHandler(dec_OpCodeDecodeEnded);
            newDecoder.OpCodeDecodeStarted +=
                new OpCodeReadEventHandler(dec_OpCodeDecodeStarted);
            newDecoder.Decode();

            // The nested stream's decoded root becomes this opcode's value.
            return newDecoder.DecodedObject;
        }

        /// <summary>
        /// Relays a nested opcode's start event to the outer decoder, keeping the original sender
        /// and arguments.
        /// </summary>
        void dec_OpCodeDecodeStarted(object sender, OpCodeReadEventArgs args)
        {
            decoder.OnOpCodeReadStarted(sender, args);
        }

        /// <summary>
        /// Relays a nested opcode's end event in the same way.
        /// </summary>
        void dec_OpCodeDecodeEnded(object sender, OpCodeReadEventArgs args)
        {
            decoder.OnOpCodeReadEnded(sender, args);
        }
    }

    public class OpCodeEmptyString : OpCode
    {
        public override byte Code { get { return 0x0e; } }

        public override string Name { get { return "Empty String"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            return String.Empty;
        }
    }

    public class OpCodeCharacter : OpCode
    {
        public override byte Code { get { return 0x0f; } }

        public override string Name { get { return "Character"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 1; } }

        public override object Decode(Decoder decoder)
        {
            // The byte maps straight to the code point of the same value, so 0xE9 becomes U+00E9.
            return (char)decoder.Reader.ReadByte();
        }
    }

    public class OpCodeByteLengthString2 : OpCode
    {
        public override byte Code { get { return 0x10; } }

        public override string Name { get { return "Byte-length String (Alternative)"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSizeByteParameterIndicates;
            }
        }

        public override int Length { get { return 0; } }

        Decoder decoder;

        /// <summary>
        /// Reads the length-prefixed payload the same way as OpCodeByteLengthString, then uses its
        /// first byte to choose between plain text and a compressed nested stream.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            int length = GetByteDataLength(decoder);

            byte[] data = decoder.Reader.ReadBytes(length);

            // 0x78 is the usual first byte of a zlib header, so such a payload is inflated and
            // decoded like OpCodeBuffer. An empty payload skips the test and returns an empty
            // string.
            if (data.Length > 0 && data[0] == 0x78)        // Compressed data
            {
                MemoryStream compressedStream = new MemoryStream(data);
                Stream stream = new InflaterInputStream(compressedStream);

                MemoryStream decompressedStream = new MemoryStream();
                StreamUtils.Copy(stream, decompressedStream, new byte[1000]);

                decompressedStream.Seek(0, SeekOrigin.Begin);
                // Only this branch sets the field, right before the nested decode whose events the
                // relay handlers forward.
                this.decoder = decoder;
                Decoder newDecoder = new Decoder(decompressedStream);
                newDecoder.OpCodeDecodeEnded +=
                    new OpCodeReadEventHandler(dec_OpCodeDecodeEnded);
                newDecoder.OpCodeDecodeStarted +=
                    new OpCodeReadEventHandler(dec_OpCodeDecodeStarted);
                newDecoder.Decode();
                return newDecoder.DecodedObject;
            }

            return Encoding.ASCII.GetString(data);
        }

        void dec_OpCodeDecodeStarted(object sender, OpCodeReadEventArgs args)
        {
            decoder.OnOpCodeReadStarted(sender, args);
        }

        void dec_OpCodeDecodeEnded(object sender, OpCodeReadEventArgs args)
        {
            decoder.OnOpCodeReadEnded(sender, args);
        }
    }

    public class OpCodeStringTableString : OpCode
    {
        public override byte Code { get { return 0x11; } }

        public override string Name { get { return "StringTable String"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }


        public override int Length { get { return 1; } }

        public override object Decode(Decoder decoder)
        {
            // The byte is a 1-based index into EveStringTable.Table: byte 1 selects entry 0, and
            // byte 5 selects entry 4.
            return EveStringTable.Table[decoder.Reader.ReadByte() - 1];
        }
    }

    public class OpCode12 : OpCode
    {
        public override byte Code { get { return 0x12; } }

        public override string Name { get { return "Unknown: 12"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCode13 : OpCode
    {
        public override byte Code { get { return 0x13; } }

        public override string Name { get { return "Unknown: 13"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCodeTuple : OpCode
    {
        public override byte Code { get { return 0x14; } }

        public override string Name { get { return "Tuple"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSize;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Reads the element count, then that many nested values in order. The result is a
        /// List&lt;object&gt;, the same type OpCodeList returns, so tuples and lists cannot be told
        /// apart once decoded.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            int length = GetByteDataLength(decoder);

            List<object> result = new List<object>(length);
            // A count of 0 yields an empty list without reading anything more.
            for (int i = 0; i < length; i++)
            {
                result.Add(decoder.ReadOpCode());
            }
            return result;
        }
    }

    public class OpCodeList : OpCode
    {
        public override byte Code { get { return 0x15; } }

        public override string Name { get { return "List"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSize;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Same layout as OpCodeTuple: a count from GetByteDataLength, then that many nested
        /// values.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            int length = GetByteDataLength(decoder);

            List<object> result = new List<object>(length);
            for (int i = 0; i < length; i++)
            {
                result.Add(decoder.ReadOpCode());
            }
            return result;
        }
    }

    public class OpCodeDict : OpCode
    {
        public override byte Code { get { return 0x16; } }

        public override string Name { get { return "Dictionary"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSize;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Reads a pair count, then, for each pair, the key before the value.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            int length = GetByteDataLength(decoder);

            Dictionary<object, object> result = new Dictionary<object, object>(length);
            for (int i = 0; i < length; i++)
            {
                object key = decoder.ReadOpCode();
                object value = decoder.ReadOpCode();

                // Dictionary rejects null keys, so a null key is wrapped. Each wrapper is a new
                // instance, so a second null key does not collide either.
                if (key == null)
                    key = new KeyHolder(null);

                // A repeated key is wrapped rather than replacing or rejecting the pair, so every
                // pair survives; because KeyHolder keeps reference equality, each wrapper is a
                // distinct key. Consumers must unwrap KeyHolder to see the original key.
                if (result.ContainsKey(key))
                    key = new KeyHolder(key);
                result.Add(key, value);
            }
            return result;
        }
    }

    /// <summary>
    /// Holds a key that cannot be used directly. It does not override Equals or GetHashCode, so a
    /// lookup matches only the same instance.
    /// </summary>
    class KeyHolder
    {
        public object Key;

        public KeyHolder(object key)
        {
            Key = key;
        }
    }

    public class OpCodeObject : OpCode
    {
        public override byte Code { get { return 0x17; } }

        public override string Name { get { return "Object"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSize;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Both the name and the arguments are read before anything else, so the stream stays
        /// aligned even when the name is unknown and the arguments are discarded.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            object name = decoder.ReadOpCode();
            object arguments = decoder.ReadOpCode();

            string strName = name as string;
            // A name that is not a string throws, since the name selects the class to build.
            if (strName == null)
                throw new Exception("Invalid Object");

            InternalObjects.InternalObject internalObject = this.CreateInternalObject(strName);

            // An unknown name yields null, which is returned as the decoded value.
            if (internalObject != null)
                internalObject.Create(arguments);

            return internalObject;
        }

        /// <summary>
        /// Maps the decoded class name to an internal object; only the two listed names are
        /// recognised.
        /// </summary>
        private InternalObjects.InternalObject CreateInternalObject(string name)
        {
            switch (name)
            {
                case "objectCaching.CachedObject":
                    return new InternalObjects.ObjectCachingCachedObject();

                case "util.Rowset":
                    return new InternalObjects.ObjectRowset();

                default :
                    return null;
            }
        }
    }

    public class OpCode18 : OpCode
    {
        public override byte Code { get { return 0x18; } }

        public override string Name { get { return "Unknown: 18"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCode19 : OpCode
    {
        public override byte Code { get { return 0x19; } }

        public override string Name { get { return "Unknown: 19"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCode1A : OpCode
    {
        public override byte Code { get { return 0x1a; } }

        public override string Name { get { return "Unknown: 1A"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCodeMarkedObjectReference : OpCode
    {
        public override byte Code { get { return 0x1b; } }

        public override string Name { get { return "Reference to marked Object"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            // The byte is a 1-based index into decoder.MarkerObjects: byte 1 returns element 0.
            byte index = decoder.Reader.ReadByte();
            return decoder.MarkerObjects[index - 1];
        }
    }

    public class OpCode1C : OpCode
    {
        public override byte Code { get { return 0x1c; } }

        public override string Name { get { return "Unknown: 1C"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCodeObsolete1D : OpCode
    {
        public override byte Code { get { return 0x1d; } }

        public override string Name { get { return "Unknown: 1D"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCodeObsolete1E : OpCode
    {
        public override byte Code { get { return 0x1e; } }

        public override string Name { get { return "Unknown: 1E"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCodeTrue : OpCode
    {
        public override byte Code { get { return 0x1f; } }

        public override string Name { get { return "Fixed value: True"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            return true;
        }
    }

    public class OpCodeFalse : OpCode
    {
        public override byte Code { get { return 0x20; } }

        public override string Name { get { return "Fixed value: False"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            return false;
        }
    }

    public class OpCode21 : OpCode
    {
        public override byte Code { get { return 0x21; } }

        public override string Name { get { return "Unknown: 21"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            throw new System.NotImplementedException("Opcode not implemented!");
        }
    }

    public class OpCodeRowHeader : OpCode
    {
        public override byte Code { get { return 0x22; } }

        public override string Name { get { return "RowHeader"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSize;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Reads three nested values, keeping the first as the column list and discarding the other
        /// two. The first must be a List&lt;object&gt;, or the cast throws InvalidCastException.
        /// The resulting BlueDBRowDescriptor is what DataTableObject checks for to choose where its
        /// rows are.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            object list = decoder.ReadOpCode();
            decoder.ReadOpCode();
            decoder.ReadOpCode();

            InternalObjects.BlueDBRowDescriptor rowDescriptor = new InternalObjects.BlueDBRowDescriptor();
            rowDescriptor.Create((List<object>)list);

            return rowDescriptor;
        }
    }

    public class OpCodeResultSet : OpCode
    {
        public override byte Code { get { return 0x23; } }

        public override string Name { get { return "ResultSet"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.Unknown;
            }
        }

        public override int Length { get { return -1; } }

        /// <summary>
        /// Reads the row descriptor; only that descriptor is returned.
        /// </summary>
        public override object Decode(Decoder decoder)
        {
            object rowDescriptor = decoder.ReadOpCode();
            // Peeking does not advance, so each following value whose type byte is '*' (0x2A) is
            // read and discarded. The first byte that differs ends the loop and is left for the
            // caller's next read.
            while (decoder.Reader.PeekChar() == '*')
            {
                decoder.ReadOpCode();
            }
            return rowDescriptor;
        }
    }

    public class OpCodeEmptyTuple : OpCode
    {
        public override byte Code { get { return 0x24; } }

        public override string Name { get { return "Empty Tuple"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            // A new list on each call, so a caller can add to the result without touching other
            // decoded values.
            return new List<object>(0);
        }
    }

    public class OpCodeOneTuple : OpCode
    {
        public override byte Code { get { return 0x25; } }

        public override string Name { get { return "One Tuple"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSize;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            // Exactly one nested value follows, with no count prefix.
            List<object> tuple = new List<object>(1);
            tuple.Add(decoder.ReadOpCode());
            return tuple;
        }
    }

    public class OpCodeEmptyList : OpCode
    {
        public override byte Code { get { return 0x26; } }

        public override string Name { get { return "Empty List"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            // Like OpCodeEmptyTuple, this gives a fresh empty List<object>, so empty tuples and
            // empty lists decode to the same type.
            return new List<object>(0);
        }
    }

    public class OpCodeOneList : OpCode
    {
        public override byte Code { get { return 0x27; } }

        public override string Name { get { return "One List"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.VariableSize;
            }
        }

        public override int Length { get { return -1; } }

        public override object Decode(Decoder decoder)
        {
            // Same as OpCodeOneTuple: one nested value and no count.
            List<object> lst = new List<object>(1);
            lst.Add(decoder.ReadOpCode());
            return lst;
        }
    }

    public class OpCodeEmptyUnicode : OpCode
    {
        public override byte Code { get { return 0x28; } }

        public override string Name { get { return "Empty Unicode String"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 0; } }

        public override object Decode(Decoder decoder)
        {
            // Nothing is read; the result equals what OpCodeEmptyString returns.
            return String.Empty;
        }
    }

    public class OpCodeCharacterUnicode : OpCode
    {
        public override byte Code { get { return 0x29; } }

        public override string Name { get { return "Unicode Character"; } }

        public override OpCodeLength OpCodeLength
        {
            get
            {
                return OpCodeLength.FixedSize;
            }
        }

        public override int Length { get { return 2; } }

        public override object Decode(Decoder decoder)
        {
            // Two bytes are read as a signed Int16 and cast to char. The cast keeps the bit
            // pattern, so -1 becomes U+FFFF.
            return (char)decoder.Reader.ReadInt16();
        }
    }
}
