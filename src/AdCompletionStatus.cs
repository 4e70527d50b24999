/*
 * Maps each ad completion status to the uppercase text used when it is exported in events. The
 * static constructor fills the lookup once from every enum member, so Partial exports as
 * "PARTIAL".
 */
using System.Collections.Generic;

namespace UnityEngine.GameGrowth
{
    public enum AdCompletionStatus
    {
        Completed,
        Partial,
        Incomplete
    }

    public static class AdCompletionStatusExtensions
    {
        private static Dictionary<AdCompletionStatus, string> s_EventExportValues;

        static AdCompletionStatusExtensions()
        {
            s_EventExportValues = new Dictionary<AdCompletionStatus, string>();
            foreach (AdCompletionStatus status in System.Enum.GetValues(typeof(AdCompletionStatus)))
            {
                s_EventExportValues.Add(status, status.ToString().ToUpperInvariant());
            }
        }

        public static string ExportForEvent(this AdCompletionStatus adCompletionStatus)
        {
            // A value outside the declared members has no entry in the lookup and throws
            // KeyNotFoundException.
            return s_EventExportValues[adCompletionStatus];
        }
    }
}
