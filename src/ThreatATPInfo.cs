/*
 * Holds data about one detected file as settable properties, and marks itself as an ATP threat so
 * code handling ThreatItem values can tell it apart.
 */
namespace ObmeRen
{
    public class ThreatATPInfo: ThreatItem
    {
        public ThreatATPInfo()
        {
            // Set in the constructor, so each instance carries this type without callers having to
            // set it.
            this.type = ThreatItem.ThreatType.ATPThreat;
        }
        public bool isATP { get; set; }

        public string file { get; set; }

        public string fileType { get; set; }

        public string filePath { get; set; }

        public string firstSeen { get; set; }

        public string sha { get; set; }

        public string action { get; set; }

        public int lastDbRow { get; set; }


        public bool isDone { get; set; }

        public bool showOnDash { get; set; }

        public bool isBlocked { get; set; }

        public bool isQuarantined { get; set; }

        public bool isSuspicious { get; set; }

        public bool isThreatActive { get; set; }

    }
}
