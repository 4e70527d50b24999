/*
 * Checks the values that event params export. Completion statuses must come out as upper-case
 * names, even under a Turkish culture, and attribution strings must be cut to each param's maximum
 * length.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Loader;
using UnityEngine.GameGrowth;
using Xunit;

namespace GameGrowth.Tests
{
    public class EventParamTests
    {
        [Fact]
        public void AdCompletionStatusExportsUpperCaseNames()
        {
            Assert.Equal("COMPLETED", AdCompletionStatus.Completed.ExportForEvent());
            Assert.Equal("PARTIAL", AdCompletionStatus.Partial.ExportForEvent());
            Assert.Equal("INCOMPLETE", AdCompletionStatus.Incomplete.ExportForEvent());
            // An undefined value such as 7 throws KeyNotFoundException rather than exporting a
            // name.
            Assert.Throws<KeyNotFoundException>(() => ((AdCompletionStatus)7).ExportForEvent());

            // A fresh copy of the library fills its lookup under a Turkish culture, whose upper case
            // of i is dotted.
            var culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
                // A collectible load context gives a second copy of the assembly, whose static
                // lookup is built while tr-TR is current.
                var library = new AssemblyLoadContext("Turkish", true).LoadFromAssemblyPath(typeof(AdCompletionStatus).Assembly.Location);
                // The copy's enum is a different type, so the value is converted to it before the
                // reflected call.
                var partial = Enum.ToObject(library.GetType(typeof(AdCompletionStatus).FullName), AdCompletionStatus.Partial);
                Assert.Equal("PARTIAL", library.GetType(typeof(AdCompletionStatusExtensions).FullName).GetMethod("ExportForEvent").Invoke(null, new[] { partial }));
            }
            finally
            {
                // Restoring the culture keeps the Turkish setting from reaching other tests.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AttributionParamsCutValuesToTheirLimits()
        {
            var limits = new Dictionary<DeltaDnaEventParam, int>
            {
                { AdjustAttributionExtensions.acquisitionChannelParam, 72 },
                { AdjustAttributionExtensions.activityKindParam, 72 },
                { AdjustAttributionExtensions.adGroupParam, 255 },
                { AdjustAttributionExtensions.campaignParam, 255 },
                { AdjustAttributionExtensions.creativeParam, 255 },
                { AdjustAttributionExtensions.networkParam, 255 },
                { AdjustAttributionExtensions.trackerNameParam, 4096 },
                { AdjustAttributionExtensions.trackerTokenParam, 4096 },
            };
            foreach (var pair in limits)
            {
                // A value one past the limit, e.g. 73 x's for acquisition channel, must come back
                // as exactly 72.
                Assert.Equal(new string('x', pair.Value), pair.Key.GetStringValue(new string('x', pair.Value + 1)));
                Assert.Equal("short", pair.Key.GetStringValue("short"));
                // Null exports as an empty string.
                Assert.Equal(string.Empty, pair.Key.GetStringValue(null));
            }
        }
    }
}
