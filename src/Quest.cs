/*
 * Defines quests made of keyed actions and derives a numeric id for each action from the quest id
 * and its key. Progress is counted by matching completed action ids against those derived ids.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class Quest
	{
		[ProtoMember(1)]
		public int id { get; set; }
		
		[ProtoMember(2)]
		public string name { get; set; }
		
		[ProtoMember(3)]
		public Dictionary<int, QuestAction> actions { get; set; }

		[ProtoMember(4)]
		public int localizedQuestName { get; set; }

		[ProtoMember(5)]
		public int localizedQuestDesc { get; set; }

		[ProtoMember(6)]
		public bool repeatable { get; set; }

		public Quest() {
			this.actions = new Dictionary<int, QuestAction>();
		}

		public override string ToString() {
			return this.id + ": " + this.name;
		}
		
		/// <summary>
		/// Finds the action by reference, since QuestAction does not override Equals, and returns
		/// id &lt;&lt; 8 plus its key: quest 3 with key 5 gives 3 * 256 + 5 = 773. Keys must stay
		/// within 0–255 to keep ids distinct across quests, and an action not in this quest throws.
		/// </summary>
		public int GetActionId(QuestAction action) {
			foreach (KeyValuePair<int, QuestAction> entry in this.actions) {
				if (entry.Value == action) {
					return (this.id << 8) + entry.Key;
				}
			}
			throw new Exception("QuestAction does not exist in this quest");
		}

		/// <summary>
		/// Counts how many entries of completedActions equal one of this quest's action ids; a
		/// repeated completed id is counted each time, and GetActionId rescans actions for every
		/// comparison.
		/// </summary>
		public int GetQuestProgress(IEnumerable<int> completedActions) {
			int cur = 0;
			foreach (var actionId in completedActions) {
				foreach (KeyValuePair<int, QuestAction> entry in this.actions) {
					if (actionId == this.GetActionId(entry.Value)) {
						cur++;
					}
				}
			}
			return cur;
		}
	}

	[ProtoContract]
	public class QuestAction
	{
		[ProtoMember(1)]
		public int id { get; set; }
		
		[ProtoMember(2)]
		public QuestActionType type { get; set; }

		[ProtoMember(3)]
		public int localizedObjective { get; set; }
		
		[ProtoMember(4)]
		public int localizedDescShort { get; set; }
		
		[ProtoMember(5)]
		public int localizedDescLong { get; set; }

		[ProtoMember(6)]
		public int objectiveCount { get; set; }

		[ProtoMember(7)]
		public int questGiverId { get; set; }

		[ProtoMember(8)]
		public int linkedActionInt { get; set; }
		
		[ProtoMember(9)]
		public string linkedActionString { get; set; }
		
		[ProtoMember(10)]
		public int softCurReward { get; set; }

		[ProtoMember(11)]
		public int hardCurReward { get; set; }

		[ProtoMember(12)]
		public PurchasableItem itemReward { get; set; }

		[ProtoMember(13)]
		public string name { get; set; }

		public override string ToString() {
			return this.id + ": " + this.name;
		}
	}
}
