/*
 * Checks the protocol buffer Serializer on PlayerIOChannel message types. A message written to a
 * stream must take exactly the bytes CalculateSize predicts and must read back with the same field
 * values. The reader must reject a field whose wire type doesn't match, while skipping fields the
 * type does not know. These tests need no backend, so the class carries no collection attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient.Internal;
using Xunit;

namespace Tests
{
	public class ProtocolBufferTests
	{
		[Fact]
		public void MessageRoundTripsAndWritesItsCalculatedSize()
		{
			// Ports includes -1 and 0, so negative and zero values in a repeated int field must
			// survive the round trip.
			var spec = new PlayerIOChannel.JoinClusterArgs {
				ClusterAccessKey = "machine",
				IsDevelopmentServer = true,
				Ports = new List<int> { 8184, -1, 0 },
				CpuMaxClockSpeed = 300,
				RamSpeed = 7
			};
			var stream = new MemoryStream();
			Serializer.Serialize(stream, spec);
			// A message whose predicted size differs from the bytes actually written fails here.
			Assert.Equal(spec.CalculateSize(new object()), stream.Length);

			var read = Serializer.Deserialize<PlayerIOChannel.JoinClusterArgs>(new MemoryStream(stream.ToArray()));
			Assert.Equal("machine", read.ClusterAccessKey);
			Assert.True(read.IsDevelopmentServer);
			Assert.Equal(new List<int> { 8184, -1, 0 }, read.Ports);
			Assert.Equal(300u, read.CpuMaxClockSpeed);
			Assert.Equal(7u, read.RamSpeed);
			// MachineName was never set and reads back null, so an unset string field is not
			// written as an empty string.
			Assert.Null(read.MachineName);

			var scores = new PlayerIOChannel.OneScoreLoadOutput {
				OneScores = new List<PlayerIOChannel.OneScore> {
					new PlayerIOChannel.OneScore { UserId = "a", Score = -5, Percentile = 12.5f, TopRank = 3 },
					new PlayerIOChannel.OneScore { UserId = "b" }
				}
			};
			stream = new MemoryStream();
			Serializer.Serialize(stream, scores);
			Assert.Equal(scores.CalculateSize(new object()), stream.Length);
			var readScores = Serializer.Deserialize<PlayerIOChannel.OneScoreLoadOutput>(new MemoryStream(stream.ToArray())).OneScores;
			Assert.Equal(2, readScores.Count);
			Assert.Equal(-5, readScores[0].Score);
			Assert.Equal(12.5f, readScores[0].Percentile);
			Assert.Equal(3, readScores[0].TopRank);
			Assert.Equal("b", readScores[1].UserId);
			Assert.Equal(0, readScores[1].Score);
		}

		[Fact]
		public void WrongWireTypeIsRefusedWithItsFieldAndUnknownFieldsAreSkipped()
		{
			// field 9 (unknown, varint 5), field 1 as a varint where a string is expected
			var wrongType = new byte[] { 0x48, 0x05, 0x08, 0x01 };
			// ThrowsAny also accepts a subclass of MessageParseException; FieldNumber must name
			// the mistyped field, 1, not the unknown field read before it.
			var e = Assert.ThrowsAny<MessageParseException>(() => Serializer.Deserialize<PlayerIOChannel.JoinClusterArgs>(new MemoryStream(wrongType)));
			Assert.Equal(1, e.FieldNumber);

			// field 9 (unknown, string "xy"), then field 4 = "ok"
			var unknown = new byte[] { 0x4A, 0x02, (byte)'x', (byte)'y', 0x22, 0x02, (byte)'o', (byte)'k' };
			// A stream that cannot seek forces the unknown field to be skipped by reading past its
			// bytes.
			var read = Serializer.Deserialize<PlayerIOChannel.JoinClusterArgs>(new NonSeekableStream(unknown));
			Assert.Equal("ok", read.MachineName);
		}

		/// <summary>
		/// A MemoryStream that reports no seeking and throws on Length and Position, so any code
		/// that relies on them fails.
		/// </summary>
		private class NonSeekableStream : MemoryStream
		{
			public NonSeekableStream(byte[] data) : base(data) { }
			public override bool CanSeek { get { return false; } }
			public override long Length { get { throw new NotSupportedException(); } }
			public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		}
	}
}
