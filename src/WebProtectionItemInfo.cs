/*
 * Plain data for one web-filtering event as delivered to the CFC event callbacks. The constructor
 * fixes the base ThreatItem type, and every other field is set by whoever reads the event.
 */
namespace ObmeRen
{
    /// <summary>
    /// One blocked or filtered web request read from the web-filtering events.
    /// </summary>
    public class WebProtectionItemInfo : ThreatItem
    {
        /// <summary>
        /// The tests expect a blocked-domain event as WebProtectionFilterType and a
        /// category-blocked event as WebContentFilterType.
        /// </summary>
        public enum webFilteringType
        {
            WebProtectionFilterType,
            WebContentFilterType
        }

        public WebProtectionItemInfo()
        {
            this.type = ThreatItem.ThreatType.WebProtectionThreat;
        }

        public webFilteringType filterType { get; set; }

        public bool showPopupHTTP { get; set; }

        public bool showPopupMalware { get; set; }

        public string popupMsg { get; set; }

        public string fullUrl { get; set; }

        public string shortUrl { get; set; }

        public string policy { get; set; }

        public string user { get; set; }

        public string blockedReason { get; set; }

        public bool blocked { get; set; }

        public bool overriden { get; set; }
    }
}
