/*
 * Supported analytics back ends; the explicit values keep stored settings stable if members are
 * reordered.
 */
namespace Mosaic.Analytics.Runtime.Core.Settings.Abstractions
{
    public enum AnalyticsMethod
    {
        Adjust = 0,
        GameAnalytics = 10,
        Statsig = 20,
        Metrix = 30
    }
}
