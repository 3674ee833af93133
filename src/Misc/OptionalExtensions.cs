/*
 * Runs a callback only when an optional value is present: nullable structs need a value, and
 * strings must be non-null and non-empty.
 */
using System;

namespace Mosaic.Analytics.Runtime.Misc
{
    public static class OptionalExtensions
    {
        public static void IfNotNull<T>(this T? value, Action<T> action) where T : struct
        {
            if (value.HasValue)
            {
                action(value.Value);
            }
        }

        public static void IfNotNull(this string value, Action<string> action)
        {
            // An empty string counts as absent, so an empty value is never forwarded.
            if (!string.IsNullOrEmpty(value))
            {
                action(value);
            }
        }
    }
}
