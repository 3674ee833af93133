// The game's part: place the settings, create the service and clients, register the game's
// senders, initialize, send events, dispose. Each line printed is read back from the runtime or
// from the SDK stand-ins.
using System;
using System.Collections.Generic;
using System.Linq;
using GameAnalyticsSDK;
using ir.metrix.unity;
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Clients.GameAnalytics;
using Mosaic.Analytics.Runtime.Clients.Metrix;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Factory;
using Mosaic.Analytics.Runtime.Core.Service;
using Mosaic.Analytics.Runtime.Core.Settings;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using UnityEngine;

// What Unity would bake from Resources/Mosaic/Analytics/AnalyticsSettings.asset.
var placedSettings = ScriptableObject.CreateInstance<AnalyticsSettings>();
// The loop below walks this array in order, so the GameAnalytics client is created and registered
// before the Metrix one. Only GameAnalytics has a client settings entry. Its prefab is what the
// GameAnalytics client copies under the agent at initialization, and the Metrix client initializes
// without an entry.
placedSettings.AnalyticsMethods = new[] { AnalyticsMethod.GameAnalytics, AnalyticsMethod.Metrix };
placedSettings.AnalyticsClientSettings = new[]
{
    new AnalyticsClientSettings { AnalyticsMethod = AnalyticsMethod.GameAnalytics, Prefab = new GameObject("GameAnalytics") }
};
// Placed at the path the settings helper reads, ahead of the LoadSettings call below. Another
// asset placed at this path later is not seen while this one stays cached and undestroyed.
Resources.Add("Mosaic/Analytics/AnalyticsSettings", placedSettings);

var service = new AnalyticsService();
// The service builds its agent itself; the tests expect it to be named "Analytics Agent" and
// marked by DontDestroyOnLoad.
Console.WriteLine($"Agent: {service.Agent.name}, kept across scene loads: {service.Agent.keptAcrossSceneLoads}");

// Options left unset here stay null, and the GameAnalytics client then skips the matching SDK
// calls, leaving earlier SDK values in place.
var gameAnalyticsConfig = new GameAnalyticsConfig
{
    CustomUserId = "player-42",
    BuildVersion = "1.4.0",
    CustomFields = new Dictionary<string, object> { ["store"] = "bazaar" },
    EnableAdTracking = true
};
// Null fields are skipped when the client pushes these into the SDK, but UserId is always sent,
// even when null.
var metrixConfig = new MetrixConfig
{
    UserId = "player-42",
    UserFirstName = "Sara",
    UserEmail = "sara@example.com",
    UserBirthdayUnixMilliseconds = 946684800000,
    UserAttributes = new Dictionary<string, object> { ["tier"] = "gold" }
};

var settings = AnalyticsSettingsHelper.LoadSettings();
foreach (var method in settings.AnalyticsMethods)
{
    // Every method other than GameAnalytics gets the Metrix config. The factory throws
    // ArgumentException for a config of the wrong type and gives null for Adjust and Statsig, so
    // only methods that have a client belong in the placed list.
    IAnalyticsConfig config = method == AnalyticsMethod.GameAnalytics ? gameAnalyticsConfig : metrixConfig;
    var client = AnalyticsClientFactory.CreateClient(method, config);
    // Registering hands the client this service; a second client of the same type would be refused
    // with false and get no service.
    var registered = service.ClientManager.RegisterClient(client);
    // Keyed by LevelCompleted on this client alone. Each client gets its own sender, named after
    // the client's type, so the printed lines tell the clients apart.
    var senderRegistered = client.EventHandler.RegisterEventSender<LevelCompleted>(new ConsoleSender(client.GetType().Name));
    Console.WriteLine($"{method}: {client.GetType().Name} registered: {registered}, sender registered: {senderRegistered}");
}

// Comes after registration so that both clients take part. It pushes each config into its SDK and,
// for GameAnalytics, places the prefab copy under the agent.
service.InitializeClients();
Console.WriteLine($"GameAnalytics SDK: custom id {GameAnalytics.CustomId}, build {GameAnalytics.BuildAllPlatforms}, " +
    $"ad tracking {GameAnalytics.AdvertisingIdTrackingEnabled}, custom fields {Describe(GameAnalytics.GlobalCustomEventFields)}, " +
    $"initialized {GameAnalytics.Initialized}");
// UserBirthday.Value throws if no birthday reached the SDK; here the Metrix config sets one.
Console.WriteLine($"Metrix SDK: custom id {Metrix.UserCustomId}, first name {Metrix.UserFirstName}, email {Metrix.UserEmail}, " +
    $"birthday {DateTimeOffset.FromUnixTimeMilliseconds(Metrix.UserBirthday.Value):yyyy-MM-dd}, attributes {Describe(Metrix.UserAttributes)}");
// Child 0 is the GameAnalytics prefab copy, named "GameAnalytics(Clone)". The reference is kept
// because Dispose takes the copy out of the agent's children.
var prefabCopy = service.Agent.transform.GetChild(0).gameObject;
Console.WriteLine($"Agent's children: {string.Join(", ", Enumerable.Range(0, service.Agent.transform.childCount).Select(i => service.Agent.transform.GetChild(i).gameObject.name))}");

// Each client's handler finds the ConsoleSender registered for LevelCompleted, so one line is
// printed per client.
service.SendEventToAll(new LevelCompleted(3));
// Only the Metrix client gets this. No sender is registered for PurchaseMade, so its handler falls
// back to the first sender whose CanSend accepts the event, which is the ConsoleSender.
service.SendEventToClient<MetrixClient>(new PurchaseMade("gem-pack", 4.99m));

var loadedAsync = await AnalyticsSettingsHelper.LoadSettingsAsync();
Console.WriteLine($"LoadSettingsAsync gives the same settings: {ReferenceEquals(loadedAsync, settings)}");

// After this, the implicit bool of a destroyed Object is false, so the negations below print true.
service.Dispose();
Console.WriteLine($"After Dispose: prefab copy destroyed {!prefabCopy}, agent destroyed {!service.Agent}, " +
    $"Metrix custom id cleared {Metrix.UserCustomId == null}");

static string Describe(IEnumerable<KeyValuePair<string, object>> fields)
{
    // For example, the custom fields {store: bazaar} give "store=bazaar". A null dictionary makes
    // Select throw ArgumentNullException.
    return string.Join(", ", fields.Select(field => $"{field.Key}={field.Value}"));
}

record LevelCompleted(int Level) : IAnalyticEvent;

record PurchaseMade(string Item, decimal Price) : IAnalyticEvent;

/// <summary>
/// Registered for LevelCompleted; its CanSend also accepts PurchaseMade, which reaches it through
/// the client's fallback scan.
/// </summary>
class ConsoleSender : IAnalyticEventSender
{
    private readonly string _clientName;

    public ConsoleSender(string clientName)
    {
        _clientName = clientName;
    }

    public bool CanSend(IAnalyticEvent evt)
    {
        // Consulted only when no sender is registered for the event's exact type, as happens for
        // PurchaseMade here.
        return evt is LevelCompleted or PurchaseMade;
    }

    public void Send(IAnalyticEvent evt)
    {
        // A record prints its members, so the first event gives "GameAnalyticsClient sends
        // LevelCompleted { Level = 3 }".
        Console.WriteLine($"{_clientName} sends {evt}");
    }
}
