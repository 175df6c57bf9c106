/*
 * Serializable bundle of a comment, item list, code list and code count; numberOfCodes is stored
 * apart from codes.Count, and nothing here keeps them equal.
 */
using System;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Contracts.DataModel.Utility
{
    [Serializable]
    public class RedeemableCodeBundleInfo
    {
        public string comment { get; set; }
        public List<ItemInfo> itemInfo { get; set; }
        public List<string> codes { get; set; }
        public int numberOfCodes { get; set; }


        public RedeemableCodeBundleInfo()
        {
            // Both lists start empty rather than null.
            this.itemInfo = new List<ItemInfo>();
            this.codes = new List<string>();
        }
    }
}
