/*
 * Stores a stat's contributions as a list of values and derives totals from them on read. The
 * computed properties are ProtoIgnore, so only stat and values are serialized.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract()]
	public class LootedItemStat
	{
		[ProtoMember (1)]
		public UnitStatType stat{ get; set; }

		[ProtoMember (2)]
		public List<LootedItemStatValue> values{ get; set; }

        [ProtoIgnore]
		public float value 
		{
			// Sums ADD entries and PERCENTAGE entries separately and scales the additive sum by
			// the summed percentage; other apply types are ignored. Example: ADD 10 and 5 with
			// PERCENTAGE 0.2 gives 15 + 15 × 0.2 = 18. An empty list gives 0.
			get
			{
				float addValue = 0.0f;
				float multValue = 0.0f;

				for(int i = 0; i < values.Count; i++)
				{
					LootedItemStatValue statValue = values[i];

					if (statValue.applyType == StatApplyType.ADD)
					{
						addValue += statValue.value;
					}

					if (statValue.applyType == StatApplyType.PERCENTAGE)
					{
						multValue += statValue.value;
					}
				}

				return addValue + (addValue * multValue);
			}
		}

		[ProtoIgnore]
		public float addValue
		{
			get
			{
				float returnValue = 0.0f;

				for (int i = 0; i < values.Count; i++) {
					LootedItemStatValue statValue = values [i];

					if (statValue.applyType == StatApplyType.ADD) {
						returnValue += statValue.value;
					}
				}

				return returnValue;
			}
		}

		[ProtoIgnore]
		public float multValue
		{
			get
			{
				float returnValue = 0.0f;

				for (int i = 0; i < values.Count; i++) {
					LootedItemStatValue statValue = values [i];

					if (statValue.applyType == StatApplyType.PERCENTAGE) {
						returnValue += statValue.value;
					}
				}

				return returnValue;
			}
		}

		public LootedItemStat()
		{
			this.values = new List<LootedItemStatValue> ();
		}
	}
}
