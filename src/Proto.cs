// The message types of the model, each at its index in the table of ProtobufSerializer. No schema
// is part of these files, so they declare no fields and no enum members.
namespace Proto {
	/// <summary>
	/// Battle is one of the types the tests expect IsDefined to report as known.
	/// </summary>
	public class Battle { }
	public class BattleAction {
		/// <summary>
		/// CardInfo declares no fields, so the tests read it with every field on the wire skipped.
		/// </summary>
		public class CardInfo { }
	}
	public class BattleResult { }
	public class C2SBattleDetail { }
	public class C2SBattleResult { }
	public class C2SCreateHall { }
	public class C2SCreateRoom { }
	public class C2SDeskBreak { }
	public class C2SInteraction { }
	public class C2SJoinHall { }
	public class C2SJoinRoom { }
	public class C2SLHQChiGroup { }
	public class C2SLHQOutCard { }
	public class C2SLogin {
		/// <summary>
		/// SexType has no members, yet any integer still casts to it, as the tests do with
		/// gameType.
		/// </summary>
		public enum SexType { }
	}
	public class C2SMJOutCard { }
	public class C2SPHZChiGroup { }
	public class C2SPHZOutCard { }
	public class C2SWHZChiGroup { }
	public class C2SWHZOutCard { }
	public class C2SWHZPiao { }
	public class C2SWHZQin { }
	public class C2SWUFUTip { }
	public class CSMJGame {
		public class CSMJChiWords { }
		public class CSMJFangZi { }
		public class CSMJHuData { }
		public class CSMJOutCards { }
		public class CSMJResult { }
		public class CSMJResultPlayer { }
		public class CSMJWord {
			/// <summary>
			/// CSMJWord and ZZMJWord both declare eGangType and eWordType; only the nesting keeps
			/// them apart, so moving either pair into the namespace would clash by name.
			/// </summary>
			public enum eGangType { }
			public enum eWordType { }
		}
		public enum eCSMJHuType { }
	}
	public class CSMJOption { }
	public enum dicCode { }
	public enum eInterActionType { }
	public enum evCode { }
	public class EventCSMJChiCard { }
	public class EventCSMJGang { }
	public class EventCSMJHuCard { }
	public class EventCSMJPengCard { }
	public class EventCSMJPengGangTip { }
	public class EventDeskBreak { }
	public class EventDingShen { }
	public class EventInteraction { }
	public class EventLHQBadCard { }
	public class EventLHQChiCard { }
	public class EventLHQHuCard { }
	public class EventLHQPao { }
	public class EventLHQPengCard { }
	public class EventLHQPengChiTip { }
	public class EventLHQTi { }
	public class EventLHQWei { }
	public class EventMessage { }
	public class EventOutCard { }
	public class EventOutHint { }
	public class EventPHZBadCard { }
	public class EventPHZChiCard { }
	public class EventPHZHuCard { }
	public class EventPHZPao { }
	public class EventPHZPengCard { }
	public class EventPHZPengChiTip { }
	public class EventPHZTi { }
	public class EventPHZWei { }
	public class EventPlayerEnter { }
	public class EventPlayerLeave { }
	public class EventPlayerReady { }
	public class EventPlayerState { }
	public class EventRefreshCard { }
	public class EventSendCards { }
	public class EventTakeCard { }
	public class EventTip { }
	public class EventTurn { }
	public class EventWHZBadCard { }
	public class EventWHZChiCard { }
	public class EventWHZHuCard { }
	public class EventWHZPengCard { }
	public class EventWHZPiao { }
	public class EventWHZQin { }
	public class EventWHZWai { }
	public class EventWUFUTip { }
	public class EventZhongShen { }
	public class EventZPResult { }
	public class EventZZMJGang { }
	public class EventZZMJHuCard { }
	public class EventZZMJPengCard { }
	public class EventZZMJPengGangHuTip { }
	public enum gameResultType { }
	/// <summary>
	/// Though memberless, gameType carries any value: the tests write (gameType)3 as the bytes 08
	/// 03 and read it back.
	/// </summary>
	public enum gameType { }
	public class LHQGame {
		public enum eLHQHuType { }
		public class LHQBadCards { }
		public class LHQChiWords { }
		public class LHQFangZi { }
		public class LHQHuData { }
		public class LHQResult { }
		public class LHQResultPlayer { }
		public class LHQWord {
			/// <summary>
			/// LHQWord and PHZWord both declare ePaoType, and the tests name the PHZ one by its
			/// full nested path, so these stay nested.
			/// </summary>
			public enum ePaoType { }
			public enum lhqWordType { }
		}
	}
	public class LHQHuxi { }
	public class LHQOption { }
	public class MJScore { }
	public enum onlineState { }
	public enum opCode { }
	public class PHZGame {
		public enum ePHZHuType { }
		public class PHZBadCards { }
		public class PHZChiWords { }
		public class PHZFangZi { }
		public class PHZHuData { }
		public class PHZLogicTip { }
		public class PHZResult { }
		public class PHZResultPlayer { }
		public class PHZWord {
			public enum ePaoType { }
			public enum phzWordType { }
		}
	}
	public class PHZHuxi { }
	public class PHZOption { }
	public class PlayerScore { }
	public class RoundBack { }
	public class S2CBattleDetail { }
	public class S2CBattleResult { }
	public class S2CBattles { }
	public class S2CCreateHall { }
	public class S2CCreateRoom { }
	public class S2CJoinHall { }
	public class S2CJoinRoom { }
	public class S2CLogin { }
	public class S2CSystemMessage { }
	public class WHZGame {
		public enum eWHZHuType { }
		public class WHZBadCards { }
		public class WHZChiWords { }
		public class WHZFangZi { }
		public class WHZHuData { }
		public class WHZResult { }
		public class WHZResultPlayer { }
		public class WHZWord {
			/// <summary>
			/// Two Piao enums sit side by side here; each is its own type in the table.
			/// </summary>
			public enum ePiaoTypeNW { }
			public enum ePiaoTypePS { }
			public enum whzWordType { }
		}
	}
	public class WHZHuxi { }
	public class WHZOption { }
	/// <summary>
	/// The tests pass an existing ZPDesk to Deserialize and get that same instance back, not a new
	/// one.
	/// </summary>
	public class ZPDesk {
		public class DeskBreak { }
	}
	public class ZPPlayer { }
	public class ZZMJGame {
		public enum eZZMJHuType { }
		public class ZZMJFangZi { }
		public class ZZMJHuData { }
		public class ZZMJOutCards { }
		public class ZZMJResult { }
		public class ZZMJResultPlayer { }
		public class ZZMJWord {
			public enum eGangType { }
			public enum eWordType { }
		}
	}
	public class ZZMJOption { }
}
