namespace Mosaic.Analytics.Runtime.Abstractions
{
    /// <summary>
    /// Marks a game's analytics event; senders are picked by the event's runtime type.
    /// </summary>
    public interface IAnalyticEvent
    {
    }
}
