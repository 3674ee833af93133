/*
 * User profile values for Metrix. At initialization UserId is always passed on, even when null.
 * Every other field is applied only when non-null, and the birthday only when it has a value.
 */
using System.Collections.Generic;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;

namespace Mosaic.Analytics.Runtime.Clients.Metrix
{
    public class MetrixConfig : IAnalyticsConfig
    {
        public string UserId;
        public string UserFirstName;
        public string UserLastName;
        public string UserPhoneNumber;
        public string UserHashedPhoneNumber;
        public string UserEmail;
        public string UserHashedEmail;
        public string UserCountry;
        public string UserCity;
        public string UserRegion;
        public string UserLocality;
        public string UserGender;
        /// <summary>
        /// Milliseconds since the Unix epoch, passed to the SDK unchanged.
        /// </summary>
        public long? UserBirthdayUnixMilliseconds;
        public Dictionary<string, object> UserAttributes;
    }
}
