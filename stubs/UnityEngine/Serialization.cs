// A plain stand-in for the engine's UnityEngine.Serialization, which src/ only imports.
using System;

namespace UnityEngine.Serialization
{
    /// <summary>
    /// Names a field's former serialized name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName)
        {
            this.oldName = oldName;
        }

        public string oldName { get; }
    }
}
