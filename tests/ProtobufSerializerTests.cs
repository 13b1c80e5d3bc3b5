using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Xunit;

public class ProtobufSerializerTests {

	[Fact]
	public void KnowsTheTypesOfItsTableAlone() {
		ProtobufSerializer model = new ProtobufSerializer();
		Assert.True(model.IsDefined(typeof(Proto.Battle)));
		Assert.True(model.IsDefined(typeof(Proto.PHZGame.PHZWord.ePaoType)));
		Assert.False(model.IsDefined(typeof(ProtobufSerializerTests)));
	}

	[Fact]
	public void EnumerationGoesThroughAStreamAndBack() {
		ProtobufSerializer model = new ProtobufSerializer();
		MemoryStream stream = new MemoryStream();
		model.Serialize(stream, (Proto.gameType)3);
		// 0x08 is the tag of field 1 with wire type varint (1 << 3 | 0), followed by the value 3.
		Assert.Equal(new byte[] { 0x08, 0x03 }, stream.ToArray());
		// Serialize leaves the stream at its end, so it is rewound before reading.
		stream.Position = 0;
		Assert.Equal((Proto.gameType)3, model.Deserialize(stream, null, typeof(Proto.gameType)));
	}

	[Fact]
	public void MessageSkipsUndeclaredFields() {
		ProtobufSerializer model = new ProtobufSerializer();
		// Two messages, each behind its length: field 1 varint 150 and field 2 string "hi". The second
		// is found only where the undeclared fields of the first are skipped.
		byte[] bytes = { 7, 0x08, 0x96, 0x01, 0x12, 0x02, 0x68, 0x69, 7, 0x08, 0x96, 0x01, 0x12, 0x02, 0x68, 0x69 };
		// Field number 0 reads each item behind a bare length with no tag before it, as these
		// bytes begin with 7.
		List<Proto.BattleAction.CardInfo> items = new List<Proto.BattleAction.CardInfo>(model.DeserializeItems<Proto.BattleAction.CardInfo>(new MemoryStream(bytes), PrefixStyle.Base128, 0));
		Assert.Equal(2, items.Count);
		// Offset 1, count 7 is the first message body without its length prefix.
		Assert.IsType<Proto.BattleAction>(model.Deserialize(new MemoryStream(bytes, 1, 7), null, typeof(Proto.BattleAction)));
		Proto.ZPDesk desk = new Proto.ZPDesk();
		Assert.Same(desk, model.Deserialize(new MemoryStream(bytes, 1, 7), desk, typeof(Proto.ZPDesk)));
	}

	[Fact]
	public void RefusesATypeOutsideTheTable() {
		ProtobufSerializer model = new ProtobufSerializer();
		Assert.Throws<InvalidOperationException>(() => model.Serialize(new MemoryStream(), new ProtobufSerializerTests()));
	}
}
