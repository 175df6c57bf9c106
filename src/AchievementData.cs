/*
 * Protobuf-serializable record for one achievement: its id and name, a required completed
 * achievement, whether progress is incremental toward a maximum, identifiers per third-party
 * platform, and reward costs.
 */
namespace TorlaNex.RocketBoy.Contracts
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    [ProtoBuf.ProtoContract]
    public class AchievementData
    {
        [ProtoBuf.ProtoMember(1)]
        public int id { get; set; }
        [ProtoBuf.ProtoMember(2)]
        public string name { get; set; }
        [ProtoBuf.ProtoMember(3)]
        public int requiredCompletedAchievement { get; set; }
        [ProtoBuf.ProtoMember(4)]
        public bool isIncremental { get; set; }
        [ProtoBuf.ProtoMember(5)]
        public int maxProgress { get; set; }
        [ProtoBuf.ProtoMember(6)]
        public Dictionary<ThirdPartyIdentifiers, string> platformIdentifiers { get; set; }
        [ProtoBuf.ProtoMember(7)]
        public List<PurchaseCost> rewards { get; set; }
        
        /// <summary>
        /// Creates both collections empty, so a fresh instance can take platform identifiers and
        /// rewards without null checks.
        /// </summary>
        public AchievementData() 
        {
            this.platformIdentifiers = new Dictionary<ThirdPartyIdentifiers, string>();
            this.rewards = new List<PurchaseCost>();
        }

        /// <summary>
        /// Renders id and name, e.g. id 5 with name "Pilot" gives "5: Pilot".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", this.id, this.name);
        }
    }
}
