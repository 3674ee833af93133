/*
 * Contract for a sender that checks whether it can deliver an event, then delivers it.
 */
namespace Mosaic.Analytics.Runtime.Abstractions
{
    public interface IAnalyticEventSender
    {
        bool CanSend(IAnalyticEvent evt);
        void Send(IAnalyticEvent evt);
    }
}
