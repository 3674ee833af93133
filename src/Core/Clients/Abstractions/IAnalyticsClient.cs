/*
 * Client contract: the owning service, set by the client manager on registration, plus handlers
 * for startup and event delivery.
 */
using Mosaic.Analytics.Runtime.Core.Service.Abstractions;

namespace Mosaic.Analytics.Runtime.Core.Clients.Abstractions
{
    public interface IAnalyticsClient
    {
        IAnalyticsService Service { get; set; }
        IAnalyticsClientInitializationHandler InitializationHandler { get; }
        IAnalyticsClientEventHandler EventHandler { get; }
    }
}
