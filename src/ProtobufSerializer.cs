/*
 * Acts as a protobuf-net type model for a fixed set of Proto types. The static table gives each
 * type a dense integer key. GetKeyImpl turns a type into that key, and the base TypeModel hands
 * the key back to Serialize and Deserialize to write or read a value. Enumerations travel as one
 * varint field holding their number, while message types write no fields and skip every field met
 * when read. The table is filled once, before any member runs, and both directions rely on it, so
 * supporting another type means adding one entry with an unused key.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel {

	/// <summary>
	/// Maps each supported type to its key. Keys run from 0 to 159 with no gaps, so the initial
	/// capacity of 160 holds every entry without the dictionary growing. It is written only in the
	/// static constructor and only read afterwards.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(160);

	/// <summary>
	/// Runs once, before the class is first used, and fills the table. Dictionary.Add throws on a
	/// repeated type, so listing a type twice makes type initialization fail and leaves the class
	/// unusable. A repeated number is accepted here, but Deserialize would then take whichever
	/// matching entry it meets first.
	/// </summary>
	static ProtobufSerializer() {
		// Each container type is followed directly by its nested types. For example, BattleAction
		// at 1 is followed by BattleAction.CardInfo at 2, so BattleResult moves to 3.
		knownTypes.Add(typeof(Proto.Battle), 0);
		knownTypes.Add(typeof(Proto.BattleAction), 1);
		knownTypes.Add(typeof(Proto.BattleAction.CardInfo), 2);
		knownTypes.Add(typeof(Proto.BattleResult), 3);
		knownTypes.Add(typeof(Proto.C2SBattleDetail), 4);
		knownTypes.Add(typeof(Proto.C2SBattleResult), 5);
		knownTypes.Add(typeof(Proto.C2SCreateHall), 6);
		knownTypes.Add(typeof(Proto.C2SCreateRoom), 7);
		knownTypes.Add(typeof(Proto.C2SDeskBreak), 8);
		knownTypes.Add(typeof(Proto.C2SInteraction), 9);
		knownTypes.Add(typeof(Proto.C2SJoinHall), 10);
		knownTypes.Add(typeof(Proto.C2SJoinRoom), 11);
		knownTypes.Add(typeof(Proto.C2SLHQChiGroup), 12);
		knownTypes.Add(typeof(Proto.C2SLHQOutCard), 13);
		knownTypes.Add(typeof(Proto.C2SLogin), 14);
		// Enumerations such as C2SLogin.SexType take keys from the same sequence as messages.
		// Serialize and Deserialize tell them apart by Type.IsEnum, not by key range.
		knownTypes.Add(typeof(Proto.C2SLogin.SexType), 15);
		knownTypes.Add(typeof(Proto.C2SMJOutCard), 16);
		knownTypes.Add(typeof(Proto.C2SPHZChiGroup), 17);
		knownTypes.Add(typeof(Proto.C2SPHZOutCard), 18);
		knownTypes.Add(typeof(Proto.C2SWHZChiGroup), 19);
		knownTypes.Add(typeof(Proto.C2SWHZOutCard), 20);
		knownTypes.Add(typeof(Proto.C2SWHZPiao), 21);
		knownTypes.Add(typeof(Proto.C2SWHZQin), 22);
		knownTypes.Add(typeof(Proto.C2SWUFUTip), 23);
		knownTypes.Add(typeof(Proto.CSMJGame), 24);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJChiWords), 25);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJFangZi), 26);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJHuData), 27);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJOutCards), 28);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJResult), 29);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJResultPlayer), 30);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJWord), 31);
		// Nesting goes two levels deep here: CSMJWord at 31 sits inside CSMJGame, and its two
		// enumerations take 32 and 33 before CSMJGame.eCSMJHuType gets 34.
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJWord.eGangType), 32);
		knownTypes.Add(typeof(Proto.CSMJGame.CSMJWord.eWordType), 33);
		knownTypes.Add(typeof(Proto.CSMJGame.eCSMJHuType), 34);
		knownTypes.Add(typeof(Proto.CSMJOption), 35);
		knownTypes.Add(typeof(Proto.dicCode), 36);
		knownTypes.Add(typeof(Proto.eInterActionType), 37);
		knownTypes.Add(typeof(Proto.evCode), 38);
		knownTypes.Add(typeof(Proto.EventCSMJChiCard), 39);
		knownTypes.Add(typeof(Proto.EventCSMJGang), 40);
		knownTypes.Add(typeof(Proto.EventCSMJHuCard), 41);
		knownTypes.Add(typeof(Proto.EventCSMJPengCard), 42);
		knownTypes.Add(typeof(Proto.EventCSMJPengGangTip), 43);
		knownTypes.Add(typeof(Proto.EventDeskBreak), 44);
		knownTypes.Add(typeof(Proto.EventDingShen), 45);
		knownTypes.Add(typeof(Proto.EventInteraction), 46);
		knownTypes.Add(typeof(Proto.EventLHQBadCard), 47);
		knownTypes.Add(typeof(Proto.EventLHQChiCard), 48);
		knownTypes.Add(typeof(Proto.EventLHQHuCard), 49);
		knownTypes.Add(typeof(Proto.EventLHQPao), 50);
		knownTypes.Add(typeof(Proto.EventLHQPengCard), 51);
		knownTypes.Add(typeof(Proto.EventLHQPengChiTip), 52);
		knownTypes.Add(typeof(Proto.EventLHQTi), 53);
		knownTypes.Add(typeof(Proto.EventLHQWei), 54);
		knownTypes.Add(typeof(Proto.EventMessage), 55);
		knownTypes.Add(typeof(Proto.EventOutCard), 56);
		knownTypes.Add(typeof(Proto.EventOutHint), 57);
		knownTypes.Add(typeof(Proto.EventPHZBadCard), 58);
		knownTypes.Add(typeof(Proto.EventPHZChiCard), 59);
		knownTypes.Add(typeof(Proto.EventPHZHuCard), 60);
		knownTypes.Add(typeof(Proto.EventPHZPao), 61);
		knownTypes.Add(typeof(Proto.EventPHZPengCard), 62);
		knownTypes.Add(typeof(Proto.EventPHZPengChiTip), 63);
		knownTypes.Add(typeof(Proto.EventPHZTi), 64);
		knownTypes.Add(typeof(Proto.EventPHZWei), 65);
		knownTypes.Add(typeof(Proto.EventPlayerEnter), 66);
		knownTypes.Add(typeof(Proto.EventPlayerLeave), 67);
		knownTypes.Add(typeof(Proto.EventPlayerReady), 68);
		knownTypes.Add(typeof(Proto.EventPlayerState), 69);
		knownTypes.Add(typeof(Proto.EventRefreshCard), 70);
		knownTypes.Add(typeof(Proto.EventSendCards), 71);
		knownTypes.Add(typeof(Proto.EventTakeCard), 72);
		knownTypes.Add(typeof(Proto.EventTip), 73);
		knownTypes.Add(typeof(Proto.EventTurn), 74);
		knownTypes.Add(typeof(Proto.EventWHZBadCard), 75);
		knownTypes.Add(typeof(Proto.EventWHZChiCard), 76);
		knownTypes.Add(typeof(Proto.EventWHZHuCard), 77);
		knownTypes.Add(typeof(Proto.EventWHZPengCard), 78);
		knownTypes.Add(typeof(Proto.EventWHZPiao), 79);
		knownTypes.Add(typeof(Proto.EventWHZQin), 80);
		knownTypes.Add(typeof(Proto.EventWHZWai), 81);
		knownTypes.Add(typeof(Proto.EventWUFUTip), 82);
		knownTypes.Add(typeof(Proto.EventZhongShen), 83);
		knownTypes.Add(typeof(Proto.EventZPResult), 84);
		knownTypes.Add(typeof(Proto.EventZZMJGang), 85);
		knownTypes.Add(typeof(Proto.EventZZMJHuCard), 86);
		knownTypes.Add(typeof(Proto.EventZZMJPengCard), 87);
		knownTypes.Add(typeof(Proto.EventZZMJPengGangHuTip), 88);
		knownTypes.Add(typeof(Proto.gameResultType), 89);
		knownTypes.Add(typeof(Proto.gameType), 90);
		knownTypes.Add(typeof(Proto.LHQGame), 91);
		knownTypes.Add(typeof(Proto.LHQGame.eLHQHuType), 92);
		knownTypes.Add(typeof(Proto.LHQGame.LHQBadCards), 93);
		knownTypes.Add(typeof(Proto.LHQGame.LHQChiWords), 94);
		knownTypes.Add(typeof(Proto.LHQGame.LHQFangZi), 95);
		knownTypes.Add(typeof(Proto.LHQGame.LHQHuData), 96);
		knownTypes.Add(typeof(Proto.LHQGame.LHQResult), 97);
		knownTypes.Add(typeof(Proto.LHQGame.LHQResultPlayer), 98);
		knownTypes.Add(typeof(Proto.LHQGame.LHQWord), 99);
		knownTypes.Add(typeof(Proto.LHQGame.LHQWord.ePaoType), 100);
		knownTypes.Add(typeof(Proto.LHQGame.LHQWord.lhqWordType), 101);
		knownTypes.Add(typeof(Proto.LHQHuxi), 102);
		knownTypes.Add(typeof(Proto.LHQOption), 103);
		knownTypes.Add(typeof(Proto.MJScore), 104);
		knownTypes.Add(typeof(Proto.onlineState), 105);
		knownTypes.Add(typeof(Proto.opCode), 106);
		// The same pattern shows the numbering. PHZGame at 107 is followed by its eleven nested
		// types at 108 to 118, so PHZHuxi comes twelve slots later at 119.
		knownTypes.Add(typeof(Proto.PHZGame), 107);
		knownTypes.Add(typeof(Proto.PHZGame.ePHZHuType), 108);
		knownTypes.Add(typeof(Proto.PHZGame.PHZBadCards), 109);
		knownTypes.Add(typeof(Proto.PHZGame.PHZChiWords), 110);
		knownTypes.Add(typeof(Proto.PHZGame.PHZFangZi), 111);
		knownTypes.Add(typeof(Proto.PHZGame.PHZHuData), 112);
		knownTypes.Add(typeof(Proto.PHZGame.PHZLogicTip), 113);
		knownTypes.Add(typeof(Proto.PHZGame.PHZResult), 114);
		knownTypes.Add(typeof(Proto.PHZGame.PHZResultPlayer), 115);
		knownTypes.Add(typeof(Proto.PHZGame.PHZWord), 116);
		knownTypes.Add(typeof(Proto.PHZGame.PHZWord.ePaoType), 117);
		knownTypes.Add(typeof(Proto.PHZGame.PHZWord.phzWordType), 118);
		knownTypes.Add(typeof(Proto.PHZHuxi), 119);
		knownTypes.Add(typeof(Proto.PHZOption), 120);
		knownTypes.Add(typeof(Proto.PlayerScore), 121);
		knownTypes.Add(typeof(Proto.RoundBack), 122);
		knownTypes.Add(typeof(Proto.S2CBattleDetail), 123);
		knownTypes.Add(typeof(Proto.S2CBattleResult), 124);
		knownTypes.Add(typeof(Proto.S2CBattles), 125);
		knownTypes.Add(typeof(Proto.S2CCreateHall), 126);
		knownTypes.Add(typeof(Proto.S2CCreateRoom), 127);
		knownTypes.Add(typeof(Proto.S2CJoinHall), 128);
		knownTypes.Add(typeof(Proto.S2CJoinRoom), 129);
		knownTypes.Add(typeof(Proto.S2CLogin), 130);
		knownTypes.Add(typeof(Proto.S2CSystemMessage), 131);
		knownTypes.Add(typeof(Proto.WHZGame), 132);
		knownTypes.Add(typeof(Proto.WHZGame.eWHZHuType), 133);
		knownTypes.Add(typeof(Proto.WHZGame.WHZBadCards), 134);
		knownTypes.Add(typeof(Proto.WHZGame.WHZChiWords), 135);
		knownTypes.Add(typeof(Proto.WHZGame.WHZFangZi), 136);
		knownTypes.Add(typeof(Proto.WHZGame.WHZHuData), 137);
		knownTypes.Add(typeof(Proto.WHZGame.WHZResult), 138);
		knownTypes.Add(typeof(Proto.WHZGame.WHZResultPlayer), 139);
		knownTypes.Add(typeof(Proto.WHZGame.WHZWord), 140);
		// WHZWord carries three nested enumerations, at 141 to 143. That is why WHZHuxi lands at
		// 144 and not 141.
		knownTypes.Add(typeof(Proto.WHZGame.WHZWord.ePiaoTypeNW), 141);
		knownTypes.Add(typeof(Proto.WHZGame.WHZWord.ePiaoTypePS), 142);
		knownTypes.Add(typeof(Proto.WHZGame.WHZWord.whzWordType), 143);
		knownTypes.Add(typeof(Proto.WHZHuxi), 144);
		knownTypes.Add(typeof(Proto.WHZOption), 145);
		// ZPDesk at 146 has one nested type, DeskBreak at 147, so ZPPlayer follows at 148.
		knownTypes.Add(typeof(Proto.ZPDesk), 146);
		knownTypes.Add(typeof(Proto.ZPDesk.DeskBreak), 147);
		knownTypes.Add(typeof(Proto.ZPPlayer), 148);
		knownTypes.Add(typeof(Proto.ZZMJGame), 149);
		knownTypes.Add(typeof(Proto.ZZMJGame.eZZMJHuType), 150);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJFangZi), 151);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJHuData), 152);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJOutCards), 153);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJResult), 154);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJResultPlayer), 155);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJWord), 156);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJWord.eGangType), 157);
		knownTypes.Add(typeof(Proto.ZZMJGame.ZZMJWord.eWordType), 158);
		// The last key, 159, is one below the table's initial capacity.
		knownTypes.Add(typeof(Proto.ZZMJOption), 159);
	}

	/// <summary>
	/// Gives the type's index in this model, or -1 where the table has none, so that the base model
	/// refuses a type it does not know.
	/// </summary>
	protected override int GetKeyImpl(Type key) {
		int index;
		// TryGetValue matches only the exact Type object, so subclasses or other forms of a listed
		// type also get -1. Example: typeof(Proto.WHZHuxi) gives 144.
		return knownTypes.TryGetValue(key, out index) ? index : -1;
	}

	/// <summary>
	/// Writes an enumeration as field 1 holding its number, since the base model writes no header
	/// for an enum key. The messages declare no fields, so a message writes nothing.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest) {
		// Dispatch uses the runtime type of value, not the key, so the write path does not depend
		// on how keys are numbered.
		if (value.GetType().IsEnum) {
			ProtoWriter.WriteFieldHeader(Serializer.ListItemTag, WireType.Variant, dest);
			// Convert.ToInt32 takes the enum's underlying number, so a member with value 5 is
			// written as varint 5 after the header byte 0x08. A negative value takes ten bytes as
			// a protobuf int32 varint. An underlying value outside the Int32 range throws
			// OverflowException.
			ProtoWriter.WriteInt32(Convert.ToInt32(value), dest);
		}
	}

	/// <summary>
	/// Reads the type that has this key: an enumeration from its number, whose field header the base
	/// model has already read, or a message whose fields, none of them declared, are skipped until
	/// none is left. A message read into an instance returns that instance.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source) {
		// Reverses the key by scanning the table, a linear walk over up to 160 entries on each
		// call. Because every key appears once, the first match is the only one.
		Type type = null;
		foreach (KeyValuePair<Type, int> entry in knownTypes) {
			if (entry.Value == key) {
				type = entry.Key;
				break;
			}
		}
		// Enum.ToObject accepts numbers the enumeration does not define. An unknown number read
		// from the stream therefore comes back as that enum type holding the raw value, not as an
		// error.
		if (type.IsEnum) {
			return Enum.ToObject(type, source.ReadInt32());
		}
		// ReadFieldHeader returns 0 when the current message or stream ends, and each SkipField
		// consumes one field according to its wire type. Any fields on the wire are thus discarded
		// rather than stored.
		while (source.ReadFieldHeader() > 0) {
			source.SkipField();
		}
		// An instance passed in by the caller is returned unchanged. Otherwise
		// Activator.CreateInstance builds a new one, which needs a parameterless constructor on
		// the message type.
		return value ?? Activator.CreateInstance(type);
	}
}
