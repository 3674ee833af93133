// Stand-in for the Metrix SDK's Metrix class (not the SDK): it sends nothing, and keeps the user's
// details as given in properties that a game or a test can read back.
using System.Collections.Generic;

namespace ir.metrix.unity
{
    public static class Metrix
    {
        public static string UserCustomId { get; private set; }
        public static string UserFirstName { get; private set; }
        public static string UserLastName { get; private set; }
        public static string UserPhoneNumber { get; private set; }
        public static string UserHashedPhoneNumber { get; private set; }
        public static string UserEmail { get; private set; }
        public static string UserHashedEmail { get; private set; }
        public static string UserCountry { get; private set; }
        public static string UserCity { get; private set; }
        public static string UserRegion { get; private set; }
        public static string UserLocality { get; private set; }
        public static string UserGender { get; private set; }
        public static long? UserBirthday { get; private set; }
        public static Dictionary<string, object> UserAttributes { get; private set; }

        public static void SetUserCustomId(string customId)
        {
            UserCustomId = customId;
        }

        public static void SetUserFirstName(string firstName)
        {
            UserFirstName = firstName;
        }

        public static void SetUserLastName(string lastName)
        {
            UserLastName = lastName;
        }

        public static void SetUserPhoneNumber(string phoneNumber)
        {
            UserPhoneNumber = phoneNumber;
        }

        public static void SetUserHashedPhoneNumber(string hashedPhoneNumber)
        {
            UserHashedPhoneNumber = hashedPhoneNumber;
        }

        public static void SetUserEmail(string email)
        {
            UserEmail = email;
        }

        public static void SetUserHashedEmail(string hashedEmail)
        {
            UserHashedEmail = hashedEmail;
        }

        public static void SetUserCountry(string country)
        {
            UserCountry = country;
        }

        public static void SetUserCity(string city)
        {
            UserCity = city;
        }

        public static void SetUserRegion(string region)
        {
            UserRegion = region;
        }

        public static void SetUserLocality(string locality)
        {
            UserLocality = locality;
        }

        public static void SetUserGender(string gender)
        {
            UserGender = gender;
        }

        public static void SetUserBirthday(long birthdayUnixMilliseconds)
        {
            UserBirthday = birthdayUnixMilliseconds;
        }

        public static void SetUserAttributes(Dictionary<string, object> attributes)
        {
            UserAttributes = attributes;
        }

        public static void DeleteUserCustomId()
        {
            UserCustomId = null;
        }
    }
}
