/*
 * Copies a Metrix config into the Metrix SDK's user profile when the client is initialized, and
 * clears the custom user id on dispose. Without a config, Initialize returns before touching the
 * SDK. Unlike the GameAnalytics handler, it spawns no object and makes no SDK start call.
 */
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;

namespace Mosaic.Analytics.Runtime.Clients.Metrix
{
    public class MetrixInitializationHandler : IAnalyticsClientInitializationHandler
    {
        private readonly MetrixClient _client;

        public MetrixInitializationHandler(MetrixClient client)
        {
            _client = client;
        }

        public void Initialize()
        {
            if (_client.Config == null)
            {
                return;
            }

            var config = _client.Config;
            // Called before any null checks, so a null UserId is forwarded as is.
            ir.metrix.unity.Metrix.SetUserCustomId(config.UserId);

            // Each remaining field is set only when non-null, so an empty string still passes.
            // This differs from the GameAnalytics path, which also skips empty strings.
            if (config.UserFirstName != null)
            {
                ir.metrix.unity.Metrix.SetUserFirstName(config.UserFirstName);
            }

            if (config.UserLastName != null)
            {
                ir.metrix.unity.Metrix.SetUserLastName(config.UserLastName);
            }

            if (config.UserPhoneNumber != null)
            {
                ir.metrix.unity.Metrix.SetUserPhoneNumber(config.UserPhoneNumber);
            }

            if (config.UserHashedPhoneNumber != null)
            {
                ir.metrix.unity.Metrix.SetUserHashedPhoneNumber(config.UserHashedPhoneNumber);
            }

            if (config.UserEmail != null)
            {
                ir.metrix.unity.Metrix.SetUserEmail(config.UserEmail);
            }

            if (config.UserHashedEmail != null)
            {
                ir.metrix.unity.Metrix.SetUserHashedEmail(config.UserHashedEmail);
            }

            if (config.UserCountry != null)
            {
                ir.metrix.unity.Metrix.SetUserCountry(config.UserCountry);
            }

            if (config.UserCity != null)
            {
                ir.metrix.unity.Metrix.SetUserCity(config.UserCity);
            }

            if (config.UserRegion != null)
            {
                ir.metrix.unity.Metrix.SetUserRegion(config.UserRegion);
            }

            if (config.UserLocality != null)
            {
                ir.metrix.unity.Metrix.SetUserLocality(config.UserLocality);
            }

            if (config.UserGender != null)
            {
                ir.metrix.unity.Metrix.SetUserGender(config.UserGender);
            }

            if (config.UserBirthdayUnixMilliseconds.HasValue)
            {
                // Unwraps the nullable; the HasValue check guarantees a value is present.
                ir.metrix.unity.Metrix.SetUserBirthday((long)config.UserBirthdayUnixMilliseconds);
            }

            if (config.UserAttributes != null)
            {
                ir.metrix.unity.Metrix.SetUserAttributes(config.UserAttributes);
            }
        }

        public void Dispose()
        {
            // Runs even when Initialize returned early because the config was null.
            ir.metrix.unity.Metrix.DeleteUserCustomId();
        }
    }
}
