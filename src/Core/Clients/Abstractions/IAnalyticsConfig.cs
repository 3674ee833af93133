namespace Mosaic.Analytics.Runtime.Core.Clients.Abstractions
{
    /// <summary>
    /// Marks a client's config; AnalyticsClientFactory checks that its type matches the method.
    /// </summary>
    public interface IAnalyticsConfig
    {
    }
}
