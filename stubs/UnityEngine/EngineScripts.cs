// Not Unity API: the script side of the engine stand-in (see Engine.cs): engine messages and
// Invoke targets found by name through reflection (private ones in base classes too), coroutines
// and Invoke/InvokeRepeating timers. An exception from a script is printed and the loop goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Engine
    {
        internal enum WaitKind
        {
            Frame,
            Seconds,
            Custom,
            EndOfFrame,
            Child
        }

        private sealed class InvokeEntry
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float due;
            internal float rate;
            internal bool cancelled;
        }

        private static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();

        // ---- messages ----

        // The most derived instance method of that name taking no parameters (or one bool).
        internal static MethodInfo FindMethod(Type type, string name, bool withBool)
        {
            var key = (type, name, withBool ? 1 : 0);
            if (methodCache.TryGetValue(key, out MethodInfo cached))
            {
                return cached;
            }
            Type[] parameters = withBool ? new[] { typeof(bool) } : Type.EmptyTypes;
            MethodInfo found = null;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameters, null);
            }
            methodCache[key] = found;
            return found;
        }

        private static void CallMessage(Component c, string message)
        {
            MethodInfo m = FindMethod(c.GetType(), message, false);
            if (m != null)
            {
                Call(c, m, null, true);
            }
        }

        private static void CallMessage(Component c, string message, bool argument)
        {
            MethodInfo m = FindMethod(c.GetType(), message, true);
            if (m != null)
            {
                Call(c, m, new object[] { argument }, true);
            }
        }

        // Calls a script's method; a message that returns IEnumerator (like Start) runs as a
        // coroutine.
        private static void Call(Component c, MethodInfo m, object[] arguments, bool message)
        {
            object result;
            try
            {
                result = m.Invoke(c, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return;
            }
            if (message && result is IEnumerator routine && c is MonoBehaviour mb && !mb.isDestroyed)
            {
                StartCoroutine(mb, routine);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (owner.isDestroyed || owner.gameObjectValue == null)
            {
                return null;
            }
            if (!owner.gameObjectValue.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static Coroutine StartCoroutineByName(MonoBehaviour owner, string methodName)
        {
            MethodInfo m = methodName == null ? null : FindMethod(owner.GetType(), methodName, false);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object routine;
            try
            {
                routine = m.Invoke(owner, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            return routine == null ? null : StartCoroutine(owner, (IEnumerator)routine);
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in coroutines)
            {
                if (co.owner == owner && co.routine == routine)
                {
                    co.done = true;
                }
            }
        }

        internal static void StopCoroutinesOf(Component owner)
        {
            foreach (Coroutine co in coroutines)
            {
                if (co.owner == owner)
                {
                    co.done = true;
                }
            }
        }

        internal static void StopCoroutinesOn(GameObject go)
        {
            foreach (Coroutine co in coroutines)
            {
                if (co.owner.gameObjectValue == go)
                {
                    co.done = true;
                }
            }
        }

        // Runs the coroutine to its next yield and notes what it waits for.
        private static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                co.done = true;
                Debug.LogException(e);
                return;
            }
            if (co.done)
            {
                // Stopped from inside its own step.
                return;
            }
            if (!more)
            {
                co.done = true;
                Coroutine parent = co.waitingParent;
                co.waitingParent = null;
                if (parent != null && !parent.done && IsAlive(parent))
                {
                    Advance(parent);
                }
                return;
            }
            object current = co.routine.Current;
            co.yieldFrame = frame;
            co.waitFor = current;
            if (current is WaitForSeconds seconds)
            {
                co.wait = WaitKind.Seconds;
                co.resumeTime = Time.time + seconds.seconds;
            }
            else if (current is WaitForEndOfFrame)
            {
                co.wait = WaitKind.EndOfFrame;
            }
            else if (current is CustomYieldInstruction)
            {
                co.wait = WaitKind.Custom;
            }
            else if (current is Coroutine child)
            {
                WaitForChild(co, child);
            }
            else if (current is IEnumerator nested)
            {
                Coroutine started = new Coroutine(co.owner, nested);
                coroutines.Add(started);
                Advance(started);
                WaitForChild(co, started);
            }
            else
            {
                co.wait = WaitKind.Frame;
            }
        }

        private static void WaitForChild(Coroutine co, Coroutine child)
        {
            if (child.done)
            {
                co.wait = WaitKind.Frame;
                return;
            }
            co.wait = WaitKind.Child;
            child.waitingParent = co;
        }

        private static bool IsAlive(Coroutine co)
        {
            return !co.owner.isDestroyed && co.owner.gameObjectValue.activeInHierarchy;
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.wait == WaitKind.EndOfFrame || co.wait == WaitKind.Child || co.yieldFrame >= frame)
                {
                    continue;
                }
                if (!IsAlive(co))
                {
                    co.done = true;
                    continue;
                }
                bool ready = true;
                if (co.wait == WaitKind.Seconds)
                {
                    ready = Time.time >= co.resumeTime;
                }
                else if (co.wait == WaitKind.Custom)
                {
                    try
                    {
                        ready = !((CustomYieldInstruction)co.waitFor).keepWaiting;
                    }
                    catch (Exception e)
                    {
                        co.done = true;
                        Debug.LogException(e);
                        continue;
                    }
                }
                if (ready)
                {
                    Advance(co);
                }
            }
        }

        private static void RunEndOfFrameCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.wait != WaitKind.EndOfFrame)
                {
                    continue;
                }
                if (!IsAlive(co))
                {
                    co.done = true;
                    continue;
                }
                Advance(co);
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            if (repeatRate >= 0f && repeatRate <= 0.00001f)
            {
                throw new UnityException("Invoke repeat rate has to be larger than 0.00001F");
            }
            InvokeEntry entry = new InvokeEntry();
            entry.owner = owner;
            entry.method = methodName;
            entry.due = Time.time + Math.Max(0f, time);
            entry.rate = repeatRate;
            invokes.Add(entry);
        }

        internal static void CancelInvoke(MonoBehaviour owner, string methodName)
        {
            foreach (InvokeEntry entry in invokes)
            {
                if (entry.owner == (object)owner && entry.method == methodName)
                {
                    entry.cancelled = true;
                }
            }
        }

        internal static bool IsInvoking(MonoBehaviour owner, string methodName)
        {
            foreach (InvokeEntry entry in invokes)
            {
                if (!entry.cancelled && entry.owner == (object)owner && entry.method == methodName)
                {
                    return true;
                }
            }
            return false;
        }

        // Due timers fire (scaled time), also on disabled scripts and inactive objects, as in the
        // engine; a repeating one is due again after its rate.
        private static void RunInvokes()
        {
            foreach (InvokeEntry entry in invokes.ToArray())
            {
                if (entry.cancelled)
                {
                    continue;
                }
                if (entry.owner.isDestroyed)
                {
                    entry.cancelled = true;
                    continue;
                }
                if (Time.time < entry.due)
                {
                    continue;
                }
                if (entry.rate < 0f)
                {
                    entry.cancelled = true;
                }
                else
                {
                    entry.due += entry.rate;
                }
                MethodInfo m = FindMethod(entry.owner.GetType(), entry.method, false);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + entry.owner.GetType().Name + "." + entry.method + " couldn't be called.");
                    continue;
                }
                Call(entry.owner, m, null, false);
            }
        }
    }
}
