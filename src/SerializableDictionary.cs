/*
 * A Dictionary that Unity can serialize. Before serializing, it copies every pair into parallel
 * key and value lists; after deserializing, it clears itself and rebuilds from those lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
    {
        [SerializeField]
        private List<TKey> m_Keys = new List<TKey>();
        [SerializeField]
        private List<TValue> m_Values = new List<TValue>();

        public void OnBeforeSerialize()
        {
            m_Keys.Clear();
            m_Values.Clear();
            foreach(KeyValuePair<TKey, TValue> pair in this)
            {
                m_Keys.Add(pair.Key);
                m_Values.Add(pair.Value);
            }
        }

        public void OnAfterDeserialize()
        {
            Clear();

            // Keys and values pair by index. A repeated key makes Add throw, and so does a value
            // list shorter than the key list.
            for(int i = 0; i < m_Keys.Count; i++)
                Add(m_Keys[i], m_Values[i]);
        }
    }
}
