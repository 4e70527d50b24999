using System;

namespace UnityEngine.GameGrowth
{
    /// <summary>
    /// A structure to describe a parameter used to send a deltaDNA event.
    /// </summary>
    public class DeltaDnaEventParam
    {
        /// <summary>
        /// The name to which this parameter will be associated in the deltaDNA event.
        /// It can be referenced from event processing: ${event.parameters.<c>name</c>}
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// The maximum length of the value that this parameter supports.
        /// It can be reference from event processing: ${event.parameters.<c>name</c>.truncate(0,<c>maxLength</c>)}
        /// </summary>
        public int maxLength { get; set; }
    }

    /// <summary>
    /// Extensions to the <c>DeltaDnaEventParam</c> to help using this sort of object.
    /// </summary>
    public static class DeltaDnaEventParamExtension
    {
        /// <summary>
        /// Create a string representation of the provided value based on the
        /// <c>maxLength</c> expected by this parameter.
        /// </summary>
        /// <param name="param">The parameter that will store the string value.</param>
        /// <param name="value">The value to store in the parameter.</param>
        /// <returns>A string that can be safely stored as the value of the parameter.</returns>
        public static string GetStringValue(this DeltaDnaEventParam param, string value)
        {
            // A null value gives an empty string, and a longer value is cut. For example, with
            // maxLength 72, a 100-character value keeps its first 72 characters. A negative
            // maxLength would make Substring throw.
            return value?.Substring(0, Math.Min(value.Length, param.maxLength)) ?? string.Empty;
        }
    }
}
