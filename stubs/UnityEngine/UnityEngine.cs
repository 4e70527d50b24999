// A plain stand-in for the engine (UnityEngine), which can't be had here: only the types that
// src/ uses. JsonUtility hands on to Newtonsoft.Json, following the engine's serialization rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    /// <summary>
    /// Makes a private field serialized.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {}

    /// <summary>
    /// Hides a field from the inspector. It has no effect on serialization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute {}

    /// <summary>
    /// Data held in an asset.
    /// </summary>
    public class ScriptableObject
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return Activator.CreateInstance<T>();
        }
    }

    /// <summary>
    /// Called by the serializer before writing and after reading an object.
    /// </summary>
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    /// <summary>
    /// Writes and reads the instance fields that are public or marked [SerializeField], private
    /// ones of base classes too, each under the field's own name.
    /// </summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerSettings k_Settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldContractResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, k_Settings);
        }

        /// <summary>
        /// Replaces the fields that the JSON holds and leaves the others as they are.
        /// </summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonConvert.PopulateObject(json, objectToOverwrite, k_Settings);
        }

        class FieldContractResolver : DefaultContractResolver
        {
            protected override JsonContract CreateContract(Type objectType)
            {
                // The engine stores no dictionaries: a Dictionary subclass is stored by its fields.
                var contract = typeof(IDictionary).IsAssignableFrom(objectType) ? CreateObjectContract(objectType) : base.CreateContract(objectType);
                if (typeof(ISerializationCallbackReceiver).IsAssignableFrom(objectType))
                {
                    contract.OnSerializingCallbacks.Add((obj, context) => ((ISerializationCallbackReceiver)obj).OnBeforeSerialize());
                    contract.OnDeserializedCallbacks.Add((obj, context) => ((ISerializationCallbackReceiver)obj).OnAfterDeserialize());
                }
                return contract;
            }

            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                for (var type = objectType; type != null; type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
                        {
                            members.Add(field);
                        }
                    }
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                // A [JsonProperty] name is Newtonsoft's, not the engine's.
                var property = base.CreateProperty(member, memberSerialization);
                property.PropertyName = member.Name;
                property.Readable = true;
                property.Writable = true;
                return property;
            }
        }
    }
}
