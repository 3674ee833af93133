/*
 * Client lifecycle: Initialize at startup, and Dispose to undo it at shutdown.
 */
using System;

namespace Mosaic.Analytics.Runtime.Core.Clients.Abstractions
{
    public interface IAnalyticsClientInitializationHandler : IDisposable
    {
        void Initialize();
    }
}
