// Stand-in for UnityEngine.Events.UnityEventBase (Unity engine, not here): keeps the listeners
// added at run time, in the order they were added. No persistent (inspector) calls: scenes are not here.

using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        // Run-time listeners are not serialized in Unity, so a copied event starts without them.
        [NonSerialized]
        private List<Delegate> calls;

        public void RemoveAllListeners()
        {
            calls = null;
        }

        protected void AddCall(Delegate call)
        {
            if (calls == null)
            {
                calls = new List<Delegate>();
            }
            calls.Add(call);
        }

        protected void RemoveCall(Delegate call)
        {
            if (calls != null)
            {
                calls.RemoveAll(c => c.Equals(call));
            }
        }

        // Like Unity, an Invoke calls the listeners present when it starts; adding or removing
        // during the Invoke takes effect from the next one.
        protected Delegate[] CallsToInvoke()
        {
            return calls == null ? Array.Empty<Delegate>() : calls.ToArray();
        }
    }
}
