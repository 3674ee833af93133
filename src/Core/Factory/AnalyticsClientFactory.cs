/*
 * Builds an analytics client for the chosen method from a config whose concrete type must match
 * that method. A mismatched config, including null, throws ArgumentException. An undefined enum
 * value throws ArgumentOutOfRangeException. Adjust and Statsig produce no client: they log an
 * error and return null.
 */
using System;
using Mosaic.Analytics.Runtime.Clients.GameAnalytics;
using Mosaic.Analytics.Runtime.Clients.Metrix;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Core.Factory
{
    /// <summary>
    /// Factory class for creating new analytics clients
    /// </summary>
    public static class AnalyticsClientFactory
    {
        public static IAnalyticsClient CreateClient(AnalyticsMethod method, IAnalyticsConfig config)
        {
            IAnalyticsClient client = null;

            switch (method)
            {
                case AnalyticsMethod.GameAnalytics:
                    // The type pattern also fails on null, so a null config for this method throws
                    // rather than building a client without settings.
                    if (config is not GameAnalyticsConfig gameAnalyticsConfig)
                    {
                        throw new ArgumentException("[Mosaic Analytics] Config type must match the Analytics method.");
                    }

                    client = new GameAnalyticsClient(gameAnalyticsConfig);
                    break;

                case AnalyticsMethod.Metrix:
                    if (config is not MetrixConfig metrixConfig)
                    {
                        throw new ArgumentException("[Mosaic Analytics] Config type must match the Analytics method.");
                    }

                    client = new MetrixClient(metrixConfig);
                    break;

                // These methods leave client null, which reaches the error log below and returns
                // null to the caller.
                case AnalyticsMethod.Adjust:
                case AnalyticsMethod.Statsig:
                    break;

                default:
                    // Reached for values cast from undefined integers, for example
                    // (AnalyticsMethod)5.
                    throw new ArgumentOutOfRangeException(nameof(method), method, null);
            }

            if (client == null)
            {
                Debug.LogError($"[Mosaic Analytics] Could not create client for analytics method {method}.");
            }

            return client;
        }
    }
}
