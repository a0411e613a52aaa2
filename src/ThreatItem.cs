/*
 * Plain data record for one threat, holding its kind, identifier, local time in text and numeric
 * form, path and display row; AddItemsToSet does nothing unless overridden.
 */
using System;

/*
 * 
 * Use to track a ATP threat item.
 * 
 */
namespace ObmeRen
{
    public class ThreatItem
    {
        public ThreatItem() { }

        public enum ThreatType : UInt32
        {
            ATPThreat = 0,
            WebProtectionThreat = 1
        }

        public ThreatType type { get; set; }
        public String threatID { get; set; }
        public String localTime { get; set; }
        public UInt64 localTimeUint64 { get; set; }
        public String path { get; set; }

        public int viewTableRow { get; set; }


        public virtual void AddItemsToSet()
        {
        }

    }
}
