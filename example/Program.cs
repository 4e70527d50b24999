/*
 * Runs the library's parts once from the command line: args[0] is a project summary JSON file, and
 * an optional args[1] names the environment. The summary goes through the same store-and-load path
 * as the engine, so the printed values are what the game reads back. An ad impression is then
 * passed to a printing listener, and the Adjust attribution params print with their cut values.
 * Last, the ids are posted, with the main thread waiting for the answer.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;
using UnityEngine.GameGrowth;

namespace GameGrowth.Example
{
    /// <summary>
    /// Plays the part of a game's script and of the engine, going through each job once.
    /// Arguments: the project summary JSON file, then sandbox or store.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // The engine stores the summary in the asset, and the game reads it back from there.
            var summaryJson = File.ReadAllText(args[0]);
            // StringEnumConverter accepts enum names such as openMediation. JsonUtility.ToJson
            // then writes each public or [SerializeField] field under its field name, which is the
            // form an asset holds, not the summary file's keys.
            var stored = JsonUtility.ToJson(JsonConvert.DeserializeObject<ProjectSummary>(summaryJson, new StringEnumConverter()));
            var asset = ScriptableObject.CreateInstance<GameGrowthConfigurationAsset>();
            // m_ProjectSummary is the asset's field, and FromJsonOverwrite replaces only the
            // fields the JSON holds.
            JsonUtility.FromJsonOverwrite("{\"m_ProjectSummary\":" + stored + "}", asset);
            var summary = asset.projectSummary;
            PrintSummary(summary);

            var configuration = ScriptableObject.CreateInstance<GameGrowthConfiguration>();
            // Enum.Parse ignores case here, so store and Store both give Store. An unknown name
            // throws ArgumentException, and with no second argument the environment is Sandbox.
            configuration.environment = args.Length > 1 ? Enum.Parse<GameGrowthEnvironment>(args[1], true) : GameGrowthEnvironment.Sandbox;
            Console.WriteLine("Environment: " + GameGrowthEnvironmentExtension.ToString(configuration.environment));

            var adImpressionHandler = new AdImpressionHandler();
            // The listener is added before Invoke so that it receives the impression below.
            adImpressionHandler.AddListener(PrintAdImpression);
            adImpressionHandler.Invoke(new AdImpressionData("mopub", "{\"revenue\":0.00125}", AdCompletionStatus.Completed)
            {
                adEcpmUsd = 1.25f,
                adProvider = "mopub",
                placementId = "mopub-rewarded-0002",
                placementName = "Rewarded",
                placementType = "rewarded"
            });

            PrintAttribution();

            // SendIds reports through a callback; passing SetResult turns that report into a task
            // the thread can block on.
            var requestCompleted = new TaskCompletionSource<IRequestCompletedData>();
            // Argument order: IDFA, Google advertising id, Adjust id, DDNA user id, DDNA
            // environment key (here the summary's development key), device id, platform, analytics
            // user id, project id, callback.
            new DataPlatformAccessLayer().SendIds("6D92078A-8246-4BA4-AE5B-76104861E7DC", "38400000-8cf0-11bd-b23e-10b96e40000d", "adjust-adid-0001",
                "ddna-user-0001", summary.providers.ddna.devKey.value, "device-0001", "android", "analytics-user-0001", summary.projectId, requestCompleted.SetResult);
            // Result blocks until the callback runs, so Main does not return before it. When
            // WEB_REQUEST_HOST is set, it sends the request to that scheme, host and port instead.
            var result = requestCompleted.Task.Result;
            Console.WriteLine("SendIds: responseCode " + result.responseCode + ", error " + (result.error ?? "none") + ", responseText " + result.responseText);
        }

        static void PrintSummary(ProjectSummary summary)
        {
            var providers = summary.providers;
            Console.WriteLine(ProjectSummary.k_InspectorProjectIdLabel + ": " + summary.projectId);
            Console.WriteLine(ProjectSummary.k_InspectorOrganizationIdLabel + ": " + summary.organizationId);
            // Platform-specific values print side by side; the summary file's iosValue key is what
            // fills iOSValue.
            Console.WriteLine(AdjustProviderConfiguration.k_AdjustLabel + " " + AdjustProviderConfiguration.k_AppTokenLabel + ": android " + providers.adjust.appToken.androidValue + ", ios " + providers.adjust.appToken.iOSValue);
            // purchaseToken comes from the summary key purchase.
            Console.WriteLine(AdjustProviderConfiguration.k_AdjustLabel + " " + AdjustProviderConfiguration.k_PurchaseTokenLabel + ": " + providers.adjust.purchaseToken);
            Console.WriteLine(DeltaDNAProviderConfiguration.k_DdnaLabel + " " + DeltaDNAProviderConfiguration.k_DevelopmentKeyLabel + ": " + providers.ddna.devKey.value);
            Console.WriteLine(DeltaDNAProviderConfiguration.k_DdnaLabel + " " + DeltaDNAProviderConfiguration.k_LiveKeyLabel + ": " + providers.ddna.liveKey.value);
            Console.WriteLine(DeltaDNAProviderConfiguration.k_DdnaLabel + " " + DeltaDNAProviderConfiguration.k_CollectUrlLabel + ": " + providers.ddna.collect);
            Console.WriteLine(DeltaDNAProviderConfiguration.k_DdnaLabel + " " + DeltaDNAProviderConfiguration.k_EngageUrlLabel + ": " + providers.ddna.engage);
            Console.WriteLine(AdMobProviderConfiguration.k_AdMobLabel + " " + AdMobProviderConfiguration.k_AppIdLabel + ": android " + providers.admob.appId.androidValue + ", ios " + providers.admob.appId.iOSValue);
            Console.WriteLine(FacebookProviderConfiguration.k_FacebookLabel + " " + FacebookProviderConfiguration.k_AppIdLabel + ": " + providers.facebook.appId);
            // A summary value of openMediation prints here as unityMonetization.
            Console.WriteLine("Enabled mediation platform: " + providers.enabledMediationPlatform);
            PrintAdUnits(MoPubProviderConfiguration.k_MoPubLabel, providers.mopub);
            // This map is filled from the summary's openMediation key.
            PrintAdUnits(UnityMonetizationProviderConfiguration.k_UnityMonetizationLabel, providers.unityMonetization);
        }

        static void PrintAdUnits(string label, MediationProviderConfiguration adUnits)
        {
            // Each entry pairs a key such as banner with the unit's name, type, value and
            // platform; an empty map prints nothing.
            foreach (var adUnit in adUnits)
            {
                Console.WriteLine(label + " ad unit " + adUnit.Key + ": " + adUnit.Value.name + ", " + adUnit.Value.type + ", " + adUnit.Value.value + ", " + adUnit.Value.platform);
            }
        }

        static void PrintAdImpression(AdImpressionData data)
        {
            Console.WriteLine("Event " + AdImpressionData.adImpressionEventName + ":");
            // ExportForEvent gives the status in upper case, e.g. COMPLETED.
            Console.WriteLine("  " + AdImpressionData.adCompletionStatusParamName + " = " + data.adCompletionStatus.ExportForEvent());
            Console.WriteLine("  " + AdImpressionData.adEcpmUsdParamName + " = " + data.adEcpmUsd);
            Console.WriteLine("  " + AdImpressionData.adProviderParamName + " = " + data.adProvider);
            Console.WriteLine("  " + AdImpressionData.placementIdParamName + " = " + data.placementId);
            Console.WriteLine("  " + AdImpressionData.placementNameParamName + " = " + data.placementName);
            Console.WriteLine("  " + AdImpressionData.placementTypeParamName + " = " + data.placementType);
        }

        static void PrintAttribution()
        {
            Console.WriteLine("Event " + AdjustAttributionExtensions.adjustAttributionEventName + ":");
            // 100 characters is over this param's limit of 72, so the value is cut and the line
            // shows 72 of 100 chars. The other values are short and pass whole.
            PrintParam(AdjustAttributionExtensions.acquisitionChannelParam, new string('c', 100));
            PrintParam(AdjustAttributionExtensions.activityKindParam, "install");
            PrintParam(AdjustAttributionExtensions.adGroupParam, "spring-group");
            PrintParam(AdjustAttributionExtensions.campaignParam, "spring-campaign");
            PrintParam(AdjustAttributionExtensions.creativeParam, "video-15s");
            PrintParam(AdjustAttributionExtensions.networkParam, "Organic");
            PrintParam(AdjustAttributionExtensions.trackerNameParam, "Organic::spring");
            PrintParam(AdjustAttributionExtensions.trackerTokenParam, "abc123");
        }

        static void PrintParam(DeltaDnaEventParam param, string value)
        {
            // GetStringValue cuts the value to the param's limit. The value must not be null here,
            // because its Length is printed too.
            var exported = param.GetStringValue(value);
            Console.WriteLine("  " + param.name + " = " + exported + " (" + exported.Length + " of " + value.Length + " chars, limit " + param.maxLength + ")");
        }
    }
}
