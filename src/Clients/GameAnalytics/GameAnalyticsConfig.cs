/*
 * Optional GameAnalytics settings. A null or empty string, a null flag or null custom fields
 * leaves that SDK setting untouched during initialization.
 */
using System.Collections.Generic;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;

namespace Mosaic.Analytics.Runtime.Clients.GameAnalytics
{
    public class GameAnalyticsConfig : IAnalyticsConfig
    {
        public string CustomUserId;
        public string BuildVersion;
        public IDictionary<string, object> CustomFields;
        public bool? EnableAdTracking;
        public bool? UseManualSessionHandling;
        public bool? EnabledEventSubmission;
    }
}
