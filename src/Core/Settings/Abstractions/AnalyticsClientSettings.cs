/*
 * Serialized pairing of an analytics method with the prefab a client can spawn for it.
 */
using System;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Core.Settings.Abstractions
{
    [Serializable]
    public class AnalyticsClientSettings
    {
        public AnalyticsMethod AnalyticsMethod;
        public GameObject Prefab;
    }
}
