/*
 * Central analytics entry point. It creates the client manager and event handler, both pointing
 * back to this service, and a persistent "Analytics Agent" GameObject under which client handlers
 * parent their objects. Clients are registered through ClientManager, then InitializeClients
 * starts each one. Sends delegate to the event handler, and Dispose tears down each client before
 * destroying the agent.
 */
using System;
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Service.Abstractions;
using PurrNet;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Core.Service
{
    public class AnalyticsService : IAnalyticsService
    {
        public IAnalyticsClientManager ClientManager { get; }
        public IAnalyticsEventHandler EventHandler { get; }
        public GameObject Agent { get; }

        public AnalyticsService()
        {
            ClientManager = new AnalyticsClientManager(this);
            EventHandler = new AnalyticsEventHandler(this);

            Agent = new GameObject("Analytics Agent");
            // Kept across scene loads, so children spawned under it, such as the GameAnalytics
            // prefab, persist too.
            UnityProxy.DontDestroyOnLoad(Agent);
        }

        public void InitializeClients()
        {
            foreach (var client in ClientManager.GetClients())
            {
                // Initializes every client registered so far; a client registered later is not
                // initialized unless this is called again.
                client.InitializationHandler.Initialize();
            }
        }

        public void SendEventToAll(IAnalyticEvent evt)
        {
            EventHandler.SendEventToAll(evt);
        }

        public void SendEventToClient<T>(IAnalyticEvent evt) where T : IAnalyticsClient
        {
            EventHandler.SendEventToClient<T>(evt);
        }

        public void Dispose()
        {
            foreach (var client in ClientManager.GetClients())
            {
                client.InitializationHandler.Dispose();
            }

            // Destroyed only after each handler's own Dispose has run.
            UnityProxy.Destroy(Agent);
        }
    }
}
