/*
 * Top-level analytics contract combining the client registry, event dispatch and a Unity agent
 * object. InitializeClients starts the registered clients and Dispose tears them down.
 */
using System;
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Core.Service.Abstractions
{
    public interface IAnalyticsService : IDisposable
    {
        IAnalyticsClientManager ClientManager { get; }
        IAnalyticsEventHandler EventHandler { get; }
        GameObject Agent { get; }
        
        void InitializeClients();
        void SendEventToAll(IAnalyticEvent evt);
        void SendEventToClient<T>(IAnalyticEvent evt) where T : IAnalyticsClient;
    }
}
