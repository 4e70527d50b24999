/*
 * Checks how a project summary is read and stored. Its JSON keys, some unlike the field names,
 * must reach the right fields and be written back unchanged. The engine's field form must load
 * into the asset, and a repeated ad unit key must stop the load. The environment's default and
 * labels are checked too.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.GameGrowth;
using Xunit;

namespace GameGrowth.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Three keys differ from their fields: iosValue fills iOSValue, and purchase fills
        /// purchaseToken. openMediation fills unityMonetization, both as the ad unit map and as the
        /// enabledMediationPlatform value.
        /// </summary>
        const string k_SummaryJson = @"{
            ""projectId"": ""p-1"", ""integrationLevel"": ""full"", ""organizationId"": ""org-1"", ""coreOrganizationId"": ""core-1"",
            ""providers"": {
                ""adjust"": { ""appToken"": { ""androidValue"": ""adj-a"", ""iosValue"": ""adj-i"" }, ""purchase"": ""adj-p"" },
                ""ddna"": { ""devKey"": { ""value"": ""dev"" }, ""liveKey"": { ""value"": ""live"" }, ""collect"": ""c"", ""engage"": ""e"" },
                ""admob"": { ""appId"": { ""androidValue"": ""am-a"", ""iosValue"": ""am-i"" } },
                ""facebook"": { ""appId"": ""fb"" },
                ""enabledMediationPlatform"": ""openMediation"",
                ""mopub"": { ""banner"": { ""name"": ""Banner"", ""type"": ""banner"", ""value"": ""mp-b"", ""platform"": ""android"" } },
                ""openMediation"": { ""rewarded"": { ""name"": ""Rewarded"", ""type"": ""rewarded"", ""value"": ""om-r"", ""platform"": ""ios"" } }
            }
        }";

        static ProjectSummary ReadSummary()
        {
            return JsonConvert.DeserializeObject<ProjectSummary>(k_SummaryJson, new StringEnumConverter());
        }

        [Fact]
        public void EnvironmentDefaultsToSandboxAndHasLabels()
        {
            // A fresh configuration must default to Sandbox, the same value the example falls back
            // to without a second argument.
            Assert.Equal(GameGrowthEnvironment.Sandbox, ScriptableObject.CreateInstance<GameGrowthConfiguration>().environment);
            Assert.Equal("sandbox", GameGrowthEnvironmentExtension.ToString(GameGrowthEnvironment.Sandbox));
            Assert.Equal("store", GameGrowthEnvironmentExtension.ToString(GameGrowthEnvironment.Store));
        }

        [Fact]
        public void SummaryJsonKeysReachTheirFieldsAndAreWrittenBack()
        {
            var summary = ReadSummary();
            var providers = summary.providers;
            Assert.Equal("adj-p", providers.adjust.purchaseToken);
            Assert.Equal("adj-i", providers.adjust.appToken.iOSValue);
            Assert.Equal(MediationProviderPlatform.unityMonetization, providers.enabledMediationPlatform);
            Assert.Equal("om-r", providers.unityMonetization["rewarded"].value);
            Assert.Equal("mp-b", providers.mopub["banner"].value);

            var written = JsonConvert.SerializeObject(summary, new StringEnumConverter());
            // DeepEquals compares key by key, so the written JSON must carry back the original key
            // names, such as purchase and iosValue, not the field names.
            Assert.True(JToken.DeepEquals(JObject.Parse(k_SummaryJson), JObject.Parse(written)), written);
        }

        [Fact]
        public void AssetLoadsTheSummaryThatTheEngineStored()
        {
            var asset = ScriptableObject.CreateInstance<GameGrowthConfigurationAsset>();
            // Same two steps as the example: Newtonsoft reads the file's keys, JsonUtility writes
            // field names, and the asset is filled from that under m_ProjectSummary.
            JsonUtility.FromJsonOverwrite("{\"m_ProjectSummary\":" + JsonUtility.ToJson(ReadSummary()) + "}", asset);

            var providers = asset.projectSummary.providers;
            Assert.Equal("p-1", asset.projectSummary.projectId);
            Assert.Equal("adj-p", providers.adjust.purchaseToken);
            Assert.Equal("am-i", providers.admob.appId.iOSValue);
            Assert.Equal(MediationProviderPlatform.unityMonetization, providers.enabledMediationPlatform);
            Assert.Equal("android", providers.mopub["banner"].platform);
            Assert.Equal("om-r", providers.unityMonetization["rewarded"].value);
        }

        [Fact]
        public void AssetWithDuplicateAdUnitKeyFailsToLoad()
        {
            var asset = ScriptableObject.CreateInstance<GameGrowthConfigurationAsset>();
            // In the stored form an ad unit map is kept as parallel m_Keys and m_Values lists. Two
            // entries under key a must make the load throw ArgumentException rather than keep one
            // of them.
            var json = "{\"m_ProjectSummary\":{\"providers\":{\"mopub\":{\"m_Keys\":[\"a\",\"a\"],\"m_Values\":[{},{}]}}}}";
            Assert.Throws<ArgumentException>(() => JsonUtility.FromJsonOverwrite(json, asset));
        }
    }
}
