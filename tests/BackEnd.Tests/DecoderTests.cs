/*
 * Checks the binary Decoder against small streams built byte by byte. Stream wraps a body in a
 * five-byte header that starts with 0x7E. Str prefixes UTF-8 text with an opcode and a one-byte
 * length. Decode runs the decoder over a MemoryStream and returns it so its result properties can
 * be read. The tests cover plain values and containers, object names and table types, scanning,
 * saved references, compressed and nested streams, the start and end events, and the exceptions
 * raised for bad input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using SelraZo.DataDecoder;
using Xunit;

namespace BackEnd.Tests
{
	public class DecoderTests
	{
		/// <summary>
		/// RejectsInvalidInput swaps the leading 0x7E for 0x7F to provoke "Invalid header". The
		/// first opcode of the body sits at offset 5.
		/// </summary>
		static byte[] Stream(params byte[] body)
		{
			return new byte[] { 0x7E, 0, 0, 0, 0 }.Concat(body).ToArray();
		}

		/// <summary>
		/// The length is one byte, so text is limited to 255 UTF-8 bytes; Str(0x02, "key") yields
		/// 02 03 'k' 'e' 'y'.
		/// </summary>
		static byte[] Str(byte code, string text)
		{
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
			return new byte[] { code, (byte)bytes.Length }.Concat(bytes).ToArray();
		}

		static Decoder Decode(byte[] data)
		{
			Decoder decoder = new Decoder(new MemoryStream(data));
			decoder.Decode();
			return decoder;
		}

		[Fact]
		public void DecodesScalarsStringsAndContainers()
		{
			// A list with a count of 16: fourteen scalars, then a nested list, then a dictionary,
			// matching result.Take(14), result[14] and result[15].
			List<byte> body = new List<byte> { 0x14, 16 };
			body.AddRange(new byte[] { 0x04, 0x2A, 0, 0, 0 });
			body.AddRange(new byte[] { 0x03 }.Concat(BitConverter.GetBytes(1L << 40)));
			body.AddRange(new byte[] { 0x05, 0xFE, 0xFF, 0x06, 0xC8, 0x07, 0x08, 0x09 });
			body.AddRange(new byte[] { 0x0A }.Concat(BitConverter.GetBytes(2.5)));
			body.AddRange(new byte[] { 0x1F, 0x20, 0x01 });
			body.AddRange(Str(0x02, "ascii"));
			// The accented text is five UTF-8 bytes, not three, so the length byte is 5.
			body.AddRange(Str(0x2E, "\u00e9t\u00e9"));
			// Two bytes, 0x34 then 0x12, are read low byte first as 0x1234 = 4660 and returned as
			// a decimal.
			body.AddRange(new byte[] { 0x2F, 2, 0x34, 0x12 });
			body.AddRange(new byte[] { 0x15, 2, 0x0E, 0x0F, (byte)'x' });
			body.AddRange(new byte[] { 0x16, 1 }.Concat(Str(0x02, "key")).Concat(new byte[] { 0x09 }));

			List<object> result = (List<object>)Decode(Stream(body.ToArray())).DecodedObject;

			Assert.Equal(new object[] { 42, 1L << 40, (short)-2, (sbyte)-56, -1, 0, 1, 2.5, true, false, null, "ascii", "\u00e9t\u00e9", 4660M },
				result.Take(14).ToArray());
			Assert.Equal(new List<object> { "", 'x' }, result[14]);
			Assert.Equal(1, ((Dictionary<object, object>)result[15])["key"]);
			// An empty alternative string, and a variable integer of eight bytes.
			Assert.Equal(new List<object> { "", 18446744073709551615M }, Decode(Stream(0x14, 2, 0x10, 0, 0x2F, 8, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF)).DecodedObject);
		}

		[Fact]
		public void NamesTheDecodedObjectAndItsTableType()
		{
			// The object's name picks the matching table type.
			Decoder decoder = Decode(Stream(new byte[] { 0x25 }.Concat(Str(0x02, "config.Units")).ToArray()));
			Assert.Equal("config.Units", decoder.DecodedObjectName);
			Assert.Equal(typeof(SelraZo.DataDecoder.EveObjects.Units), decoder.DecodedEveObjectType);

			// A scan reads the values it leaves out, so the next object of the stream decodes.
			decoder = new Decoder(new MemoryStream(Stream(new byte[] { 0x2C, 0x2C }.Concat(Str(0x02, "cfg")).Concat(Str(0x02, "units")).Concat(new byte[] { 0x09 }).ToArray()).Concat(Stream(0x09)).ToArray()));
			// Scan reads past the values it skips, so a following Decode starts at the second
			// stream and yields its value, 1.
			decoder.Scan();
			Assert.Equal("cfg", decoder.DecodedObjectName);
			decoder.Decode();
			Assert.Equal(1, decoder.DecodedObject);

			// A name of nested lists is joined with dots; a name that fits no table gives no type.
			byte[] nested = new byte[] { 0x25, 0x14, 2 }.Concat(Str(0x02, "cfg")).Concat(new byte[] { 0x25 }).Concat(Str(0x02, "invmetatypes")).ToArray();
			decoder = Decode(Stream(nested));
			Assert.Equal("cfg.invmetatypes", decoder.DecodedObjectName);
			Assert.Equal(typeof(SelraZo.DataDecoder.EveObjects.Invmetatypes), decoder.DecodedEveObjectType);

			Assert.Null(Decode(Stream(new byte[] { 0x25 }.Concat(Str(0x02, "config.Nothing")).ToArray())).DecodedEveObjectType);
			Assert.Null(Decode(Stream(0x04, 1, 0, 0, 0)).DecodedObjectName);
		}

		[Fact]
		public void ReadsBackASavedReference()
		{
			// One string is saved under marker 1, and the second list entry reads it back by that
			// number.
			byte[] body = new byte[] { 0x14, 2 }.Concat(Str(0x42, "saved")).Concat(new byte[] { 0x1B, 1 }).ToArray();
			Decoder decoder = Decode(Stream(body));

			// The reference resolves to the same string, and MarkerObjects lists each saved value
			// once.
			Assert.Equal(new List<object> { "saved", "saved" }, decoder.DecodedObject);
			Assert.Equal(new List<object> { "saved" }, decoder.MarkerObjects);
		}

		[Fact]
		public void DecodesCompressedBuffersAndSubStreams()
		{
			// Disposing the deflater finishes the compressed data; ToArray still works on the
			// MemoryStream after it is closed.
			MemoryStream compressed = new MemoryStream();
			using(DeflaterOutputStream deflater = new DeflaterOutputStream(compressed))
			{
				byte[] inner = Stream(Str(0x02, "packed"));
				deflater.Write(inner, 0, inner.Length);
			}
			byte[] data = compressed.ToArray();

			// The compressed length fits in one byte, so the packed stream must stay under 256
			// bytes. The sub-stream of 10 bytes is the five-byte header, the opcode and a
			// four-byte integer.
			byte[] body = new byte[] { 0x2C, 0x0D, (byte)data.Length }.Concat(data)
				.Concat(new byte[] { 0x2B, 10 }).Concat(Stream(0x04, 7, 0, 0, 0)).ToArray();

			Assert.Equal(new List<object> { "packed", 7 }, Decode(Stream(body)).DecodedObject);
		}

		[Fact]
		public void RaisesNestedDecodeEvents()
		{
			Decoder decoder = new Decoder(new MemoryStream(Stream(0x25, 0x27, 0x09)));
			List<string> events = new List<string>();
			decoder.OpCodeDecodeStarted += (s, e) => events.Add("+" + e.OpCode.Name + "@" + e.Position);
			decoder.OpCodeDecodeEnded += (s, e) => events.Add("-" + e.OpCode.Name + "=" + (e.Value is List<object> ? "list" : e.Value));
			decoder.Decode();

			// Each position is one past its opcode byte: the first opcode sits at offset 5 and is
			// reported at 6. End events fire innermost first.
			Assert.Equal(new[] { "+One Tuple@6", "+One List@7", "+Int (fixed value 1)@8", "-Int (fixed value 1)=1", "-One List=list", "-One Tuple=list" }, events);
		}

		[Fact]
		public void RejectsInvalidInput()
		{
			// The same "Invalid opcode detected" message covers an opcode above the known range
			// and a zero byte.
			Assert.Equal("Invalid header", Assert.Throws<Exception>(() => Decode(new byte[] { 0x7F, 0, 0, 0, 0, 0x01 })).Message);
			Assert.Equal("Invalid opcode detected", Assert.Throws<Exception>(() => Decode(Stream(0x30))).Message);
			Assert.Equal("Invalid opcode detected", Assert.Throws<Exception>(() => Decode(Stream(0x00))).Message);
			Assert.Equal("New Flag found!", Assert.Throws<Exception>(() => Decode(Stream(0x81))).Message);
			Assert.Equal("New Flag found!", Assert.Throws<Exception>(() => Decode(Stream(0xC1))).Message);
			Assert.Throws<NotImplementedException>(() => Decode(Stream(0x2A)));
		}
	}
}
