// A plain stand-in for the engine's UnityEngine.Events: only the types that src/ uses.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// Calls each listener, in the order they were added.
    /// </summary>
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> m_Listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_Listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var listener in m_Listeners)
            {
                listener(arg0);
            }
        }
    }
}
