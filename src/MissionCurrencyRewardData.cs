/*
 * Currency reward granted by a mission, tagged with its currency type and the source it came from.
 * CombineElements merges a list of such rewards into one entry per source and type pair, summing
 * amounts, in the order each pair first appears, and drops pairs that net to zero.
 */
namespace TorlaNex.RocketBoy.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Currency reward for a mission
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class MissionCurrencyRewardData
    {
        /// <summary>
        /// The currency type of the reward
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public CurrencyType type { get; set; }
        /// <summary>
        /// The source of the reward
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public MissionRewardSource source { get; set; }
        /// <summary>
        /// The amount of the currency granted
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int amount { get; set; }

        public MissionCurrencyRewardData() 
        { 
        }
        public MissionCurrencyRewardData(CurrencyType type, MissionRewardSource source, int amount)
        {
            this.type = type;
            this.source = source;
            this.amount = amount;
        }

        /// <summary>
        /// Combines reward data from each sources
        /// </summary>
        public static List<MissionCurrencyRewardData> CombineElements(List<MissionCurrencyRewardData> input)
        {
            // Output entries are newly created, so the amounts of the input items are never
            // changed.
            List<MissionCurrencyRewardData> output = new List<MissionCurrencyRewardData>();

            for (int i = 0; i < input.Count; i++)
            {
                MissionCurrencyRewardData inputItem = input[i];
                MissionCurrencyRewardData outputItem = null;
                // Linear search for an entry with the same source and type; total work grows with
                // input size times the number of distinct pairs.
                for (int j = 0; j < output.Count; j++)
                {
                    MissionCurrencyRewardData outputItemTemp = output[j];
                    if (outputItemTemp.source == inputItem.source && outputItemTemp.type == inputItem.type)
                    {
                        outputItem = output[j];
                        break;
                    }
                }
                
                // First time this pair is seen: starting at 0 makes the addition below yield
                // exactly this input's amount.
                if (outputItem == null)
                {
                    outputItem = new MissionCurrencyRewardData(inputItem.type, inputItem.source, 0);
                    output.Add(outputItem);
                }

                // Example: inputs (type X, source S, 5), (X, S, -5) and (Y, S, 2) give X/S
                // totalling 0 and Y/S totalling 2.
                outputItem.amount += inputItem.amount;
            }

            // Removes pairs whose total is zero, so the example keeps only Y/S with 2; an empty
            // input returns an empty list, and a null input throws at input.Count.
            output.RemoveAll(q => q.amount == 0);

            return output;
        }
    }
}
