// Not Unity API: the object side of the engine stand-in (see Engine.cs): live objects, activation
// messages (Awake, OnEnable, OnDisable, OnDestroy), AddComponent, Destroy, Instantiate, finding,
// placeholders, and building a registered scene with its serialized fields filled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static partial class Engine
    {
        // How many parents a placeholder's made-up chain may have.
        internal const int MadeUpParentLimit = 8;

        private const int SerializationDepthLimit = 7;
        private const BindingFlags DeclaredInstance = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly Assembly StubsAssembly = typeof(Engine).Assembly;

        private static readonly List<GameObject> liveObjects = new List<GameObject>();
        private static readonly List<Component> liveComponents = new List<Component>();
        private static readonly List<Component> scripts = new List<Component>();
        private static readonly List<Object> pendingDestroys = new List<Object>();
        // Destroy(obj, t): each object with the game time at which it goes.
        private static readonly List<KeyValuePair<Object, float>> timedDestroys = new List<KeyValuePair<Object, float>>();
        private static readonly List<Component> deferredActivations = new List<Component>();
        private static bool buildingScene;
        private static readonly Dictionary<Type, List<FieldInfo>> serializedFieldCache = new Dictionary<Type, List<FieldInfo>>();

        internal static void RegisterObject(GameObject go)
        {
            liveObjects.Add(go);
        }

        // Engine messages go to the game's scripts only, not to the stand-ins, and not to assets.
        internal static bool ReceivesMessages(Component c)
        {
            return c.GetType().Assembly != StubsAssembly && c.gameObjectValue != null && !c.gameObjectValue.isAsset;
        }

        internal static GameObject NewPlaceholder(string name, bool asset)
        {
            GameObject go = new GameObject(name, true, asset);
            go.isPlaceholder = true;
            return go;
        }

        // ---- activation ----

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.isDestroyed || go.activeSelfValue == value)
            {
                return;
            }
            bool wasActive = go.activeInHierarchy;
            go.activeSelfValue = value;
            HierarchyChanged(go, wasActive);
        }

        internal static void HierarchyChanged(GameObject go, bool wasActive)
        {
            if (go.isAsset || go.isDestroyed)
            {
                return;
            }
            bool active = go.activeInHierarchy;
            if (active && !wasActive)
            {
                ActivateTree(go);
            }
            else if (!active && wasActive)
            {
                DeactivateTree(go);
            }
        }

        private static void ActivateTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                ActivateComponent(c);
            }
            foreach (Transform child in go.transformComponent.children.ToArray())
            {
                if (child.gameObjectValue.activeSelfValue)
                {
                    ActivateTree(child.gameObjectValue);
                }
            }
        }

        // Awake once, then OnEnable if enabled; the object must be active.
        private static void ActivateComponent(Component c)
        {
            if (c.isDestroyed || !ReceivesMessages(c))
            {
                return;
            }
            if (buildingScene)
            {
                deferredActivations.Add(c);
                return;
            }
            if (!c.gameObjectValue.activeInHierarchy)
            {
                return;
            }
            if (!c.engineAwoken)
            {
                c.engineAwoken = true;
                CallMessage(c, "Awake");
            }
            Behaviour b = c as Behaviour;
            if (b != null && !b.isDestroyed && b.enabledValue && !b.engineEnabledSent && b.gameObjectValue.activeInHierarchy)
            {
                b.engineEnabledSent = true;
                CallMessage(b, "OnEnable");
            }
        }

        private static void DeactivateTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b != null && !b.isDestroyed && b.engineEnabledSent)
                {
                    b.engineEnabledSent = false;
                    CallMessage(b, "OnDisable");
                }
            }
            StopCoroutinesOn(go);
            foreach (Transform child in go.transformComponent.children.ToArray())
            {
                if (child.gameObjectValue.activeSelfValue)
                {
                    DeactivateTree(child.gameObjectValue);
                }
            }
        }

        internal static void SetEnabled(Behaviour b, bool value)
        {
            if (b.enabledValue == value)
            {
                return;
            }
            b.enabledValue = value;
            if (b.isDestroyed || !ReceivesMessages(b) || !b.gameObjectValue.activeInHierarchy || !b.engineAwoken)
            {
                return;
            }
            if (value && !b.engineEnabledSent)
            {
                b.engineEnabledSent = true;
                CallMessage(b, "OnEnable");
            }
            else if (!value && b.engineEnabledSent)
            {
                b.engineEnabledSent = false;
                CallMessage(b, "OnDisable");
            }
        }

        // ---- components ----

        internal static bool CanMakeBlank(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters
                && !typeof(Transform).IsAssignableFrom(type) && type.GetConstructor(DeclaredInstance & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null;
        }

        internal static Component AddComponent(GameObject go, Type type, bool runMessages)
        {
            if (go == null || go.isDestroyed)
            {
                return null;
            }
            if (type.IsInstanceOfType(go.transformComponent))
            {
                return go.transformComponent;
            }
            if (!CanMakeBlank(type))
            {
                Debug.LogError("AddComponent asking for invalid type " + type.FullName);
                return null;
            }
            // Made like the engine makes it: the object is known before the script's constructor
            // (its field initializers) runs.
            Component c = (Component)RuntimeHelpers.GetUninitializedObject(type);
            c.gameObjectValue = go;
            go.components.Add(c);
            try
            {
                type.GetConstructor(DeclaredInstance & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null).Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            if (!go.isAsset)
            {
                liveComponents.Add(c);
                if (ReceivesMessages(c))
                {
                    scripts.Add(c);
                }
                if (runMessages)
                {
                    ActivateComponent(c);
                }
            }
            return c;
        }

        // ---- destroying ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            timedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, t)));
        }

        private static void RunTimedDestroys()
        {
            foreach (KeyValuePair<Object, float> entry in timedDestroys.ToArray())
            {
                if (Time.time >= entry.Value)
                {
                    timedDestroys.Remove(entry);
                    ScheduleDestroy(entry.Key);
                }
            }
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (go.destroyScheduled)
                {
                    return;
                }
                go.destroyScheduled = true;
            }
            else if (obj is Component c)
            {
                if (c.engineDestroyScheduled)
                {
                    return;
                }
                c.engineDestroyScheduled = true;
            }
            pendingDestroys.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            if (obj is GameObject go)
            {
                DestroyGameObject(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
            }
            else
            {
                obj.isDestroyed = true;
            }
        }

        private static void DestroyGameObject(GameObject go)
        {
            if (go.isDestroyed)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is Transform))
                {
                    DestroyComponent(c);
                }
            }
            foreach (Transform child in go.transformComponent.children.ToArray())
            {
                DestroyGameObject(child.gameObjectValue);
            }
            go.transformComponent.Detach();
            go.transformComponent.isDestroyed = true;
            go.isDestroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c.isDestroyed)
            {
                return;
            }
            if (ReceivesMessages(c))
            {
                Behaviour b = c as Behaviour;
                if (b != null && b.engineEnabledSent)
                {
                    b.engineEnabledSent = false;
                    CallMessage(b, "OnDisable");
                }
                if (c.engineAwoken)
                {
                    CallMessage(c, "OnDestroy");
                }
            }
            c.isDestroyed = true;
            c.gameObjectValue.components.Remove(c);
            StopCoroutinesOf(c);
        }

        internal static void MarkDontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component c)
            {
                go = c.gameObjectValue;
            }
            if (go == null)
            {
                return;
            }
            if (go.transformComponent.parentTransform != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.dontDestroyOnLoad = true;
        }

        // ---- finding ----

        internal static Object FindObjectOfType(Type type)
        {
            foreach (Component c in liveComponents)
            {
                if (!c.isDestroyed && type.IsInstanceOfType(c) && c.gameObjectValue.activeInHierarchy)
                {
                    return c;
                }
            }
            return null;
        }

        // An active object by name, or by path ("a/b", a leading '/' meaning from a root).
        internal static GameObject FindGameObject(string name)
        {
            if (name == null)
            {
                return null;
            }
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in liveObjects)
            {
                if (go.isDestroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                Transform t = go.transformComponent;
                bool match = true;
                for (int i = parts.Length - 1; i >= 0; i--)
                {
                    if (t == null || t.gameObjectValue.name != parts[i])
                    {
                        match = false;
                        break;
                    }
                    t = t.parentTransform;
                }
                if (match && (!fromRoot || t == null))
                {
                    return go;
                }
            }
            return null;
        }

        // ---- instantiating ----

        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            if (source == null && original is Component oc)
            {
                source = oc.gameObjectValue;
            }
            if (source == null)
            {
                // A non-GameObject original, such as a ScriptableObject or a blank asset, is
                // copied with MemberwiseClone, so list, array and class fields stay shared with
                // the original, unlike Unity, which builds the copy from the original's serialized
                // data.
                Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<Component> pairs = new List<Component>();
            GameObject clone = CloneTree(source, map, pairs);
            clone.name = source.name + "(Clone)";
            Transform ct = clone.transformComponent;
            Transform st = source.transformComponent;
            ct.parentResolved = true;
            if (parent != null && !worldPositionStays)
            {
                parent.Attach(ct, parent.children.Count);
            }
            else
            {
                ct.localPositionValue = st.position;
                ct.localEulerValue = st.eulerAngles;
                if (parent != null)
                {
                    Vector3 world = ct.localPositionValue;
                    Vector3 euler = ct.localEulerValue;
                    parent.Attach(ct, parent.children.Count);
                    ct.position = world;
                    ct.eulerAngles = euler;
                }
            }
            if (setPose)
            {
                ct.position = position;
                ct.rotation = rotation;
            }
            foreach (Component c in pairs)
            {
                CopyFields(c, (Component)map[c], map);
            }
            if (!clone.isAsset && clone.activeInHierarchy)
            {
                ActivateTree(clone);
            }
            return original is GameObject ? clone : map[original];
        }

        // Copies the object, its transform values, components (made, not yet filled) and children.
        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<Component> pairs)
        {
            Transform st = source.transformComponent;
            GameObject clone = new GameObject(source.name, st is RectTransform, false);
            clone.activeSelfValue = source.activeSelfValue;
            clone.isPlaceholder = source.isPlaceholder;
            clone.isSceneObject = source.isSceneObject;
            Transform ct = clone.transformComponent;
            ct.localPositionValue = st.localPositionValue;
            ct.localScaleValue = st.localScaleValue;
            ct.localEulerValue = st.localEulerValue;
            if (st is RectTransform sr && ct is RectTransform cr)
            {
                cr.sizeDeltaValue = sr.sizeDeltaValue;
                cr.anchorMinValue = sr.anchorMinValue;
                cr.anchorMaxValue = sr.anchorMaxValue;
            }
            map[source] = clone;
            map[st] = ct;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.isDestroyed)
                {
                    continue;
                }
                Component copy = AddComponent(clone, c.GetType(), false);
                if (copy != null)
                {
                    if (c is Behaviour sb && copy is Behaviour cb)
                    {
                        cb.enabledValue = sb.enabledValue;
                    }
                    map[c] = copy;
                    pairs.Add(c);
                }
            }
            foreach (Transform child in st.children)
            {
                if (child.gameObjectValue.isDestroyed)
                {
                    continue;
                }
                GameObject childClone = CloneTree(child.gameObjectValue, map, pairs);
                ct.Attach(childClone.transformComponent, ct.children.Count);
            }
            return clone;
        }

        // The engine copies what it serializes: for the game's scripts the serialized fields; for
        // the stand-ins (whose fields stand for the engine's own data) every field, except that
        // helper objects they make for themselves (events and the like) stay the clone's own.
        // References into the copied hierarchy point to the copies; lists and arrays are new.
        private static void CopyFields(Component source, Component target, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
            {
                bool standIn = t.Assembly == StubsAssembly;
                foreach (FieldInfo f in t.GetFields(DeclaredInstance))
                {
                    if (f.IsInitOnly || (!standIn && !IsSerialized(f)))
                    {
                        continue;
                    }
                    object value = f.GetValue(source);
                    if (standIn && value != null && !IsPlainValue(value))
                    {
                        if (f.GetValue(target) == null)
                        {
                            f.SetValue(target, value);
                        }
                        continue;
                    }
                    f.SetValue(target, CopyValue(value, map, 0));
                }
            }
        }

        private static bool IsPlainValue(object value)
        {
            return value is Object || value is string || value.GetType().IsValueType || value is Array || IsList(value.GetType());
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return value;
            }
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            Type type = value.GetType();
            if (value is Array array && array.Rank == 1)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                }
                return copy;
            }
            if (IsList(type))
            {
                IList list = (IList)value;
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map, depth + 1));
                }
                return copy;
            }
            if (IsSerializableClass(type) && depth < SerializationDepthLimit)
            {
                object copy = NewSerializable(type);
                if (type.Assembly != StubsAssembly)
                {
                    for (Type t = type; t != null && t.Assembly != StubsAssembly && t != typeof(object); t = t.BaseType)
                    {
                        foreach (FieldInfo f in t.GetFields(DeclaredInstance))
                        {
                            if (IsSerialized(f))
                            {
                                f.SetValue(copy, CopyValue(f.GetValue(value), map, depth + 1));
                            }
                        }
                    }
                }
                return copy;
            }
            return value;
        }

        // ---- building a scene ----

        private static void BuildScene(Type[] types, Action setup)
        {
            List<Component> built = new List<Component>();
            sceneComponents = built;
            buildingScene = true;
            try
            {
                foreach (Type type in types)
                {
                    GameObject go = new GameObject(type.Name, true, false);
                    go.isSceneObject = true;
                    Component c = AddComponent(go, type, false);
                    if (c != null)
                    {
                        built.Add(c);
                    }
                }
                if (setup != null)
                {
                    setup();
                }
                foreach (Component c in built.ToArray())
                {
                    FillSerializedFields(c, built);
                }
            }
            finally
            {
                buildingScene = false;
            }
            List<Component> later = new List<Component>(deferredActivations);
            deferredActivations.Clear();
            foreach (Component c in built)
            {
                ActivateComponent(c);
            }
            foreach (Component c in later)
            {
                ActivateComponent(c);
            }
        }

        // Each null serialized field declared by the game's classes gets what the scene would
        // have given it (see FillValue).
        private static void FillSerializedFields(object target, List<Component> scene)
        {
            FillSerializedFields(target, scene, 0);
        }

        private static void FillSerializedFields(object target, List<Component> scene, int depth)
        {
            foreach (FieldInfo f in SerializedFields(target.GetType()))
            {
                if (f.GetValue(target) != null)
                {
                    continue;
                }
                object value = FillValue(f.FieldType, f.Name, scene, depth);
                if (value != null)
                {
                    f.SetValue(target, value);
                }
            }
        }

        // A string is empty; an engine object is the scene's one component of that type if there
        // is exactly one, else a blank placeholder (a GameObject or Transform always is); a list
        // or array is empty; a [Serializable] class is made and filled the same way.
        private static object FillValue(Type type, string label, List<Component> scene, int depth)
        {
            if (type == typeof(string))
            {
                return "";
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                return FillObject(type, label, scene);
            }
            if (type.IsArray && type.GetArrayRank() == 1 && IsSerializableType(type.GetElementType()))
            {
                Array array = Array.CreateInstance(type.GetElementType(), 0);
                return ScenePartsOf(type.GetElementType(), scene, array);
            }
            if (IsList(type) && IsSerializableType(type.GetGenericArguments()[0]))
            {
                return ScenePartsOf(type.GetGenericArguments()[0], scene, (System.Collections.IList)Activator.CreateInstance(type));
            }
            if (IsSerializableClass(type) && depth < SerializationDepthLimit)
            {
                object made = NewSerializable(type);
                FillSerializedFields(made, scene, depth + 1);
                return made;
            }
            return null;
        }

        // The components of the scene built last: blank parts are wired to them as well.
        private static List<Component> sceneComponents = new List<Component>();
        private static int blankWiringDepth;

        // A blank part a placeholder gives out is wired like a scene component (its null
        // serialized fields filled, see FillValue) before it wakes, a few levels deep; the parts
        // past that depth stay unwired and asleep (they hold values and run no messages), so a
        // running part never finds a field of its own empty.
        internal static Component AddBlankComponent(GameObject go, Type type)
        {
            Component c = AddComponent(go, type, false);
            if (c == null || go.isAsset)
            {
                return c;
            }
            if (blankWiringDepth >= 3 && type.Assembly != StubsAssembly)
            {
                return c;
            }
            blankWiringDepth++;
            try
            {
                FillSerializedFields(c, sceneComponents);
            }
            finally
            {
                blankWiringDepth--;
            }
            ActivateComponent(c);
            return c;
        }

        // For a scene's setup (RegisterSceneSetup): adds a component to an object, which becomes
        // part of the scene; the component is wired and wakes with the scene's own components.
        // A prefab's parts are not wired (wire false): a prefab holds no references to a scene.
        public static T AddSceneComponent<T>(GameObject go, bool wire = true) where T : Component
        {
            go.isSceneObject = true;
            Component c = AddComponent(go, typeof(T), !wire);
            if (wire)
            {
                sceneComponents.Add(c);
            }
            return (T)c;
        }

        // A list or array of a component type holds the scene's components of that type, in the
        // scene's order (a scene with several stands fills the list of stands); else it is empty.
        private static System.Collections.IList ScenePartsOf(Type element, List<Component> scene, System.Collections.IList empty)
        {
            if (!typeof(Component).IsAssignableFrom(element))
            {
                return empty;
            }
            // A list or array whose element is a component type receives every scene component of
            // that type, where Unity leaves a list or array that was not filled in the scene
            // empty.
            List<Component> found = scene.FindAll(c => element.IsInstanceOfType(c));
            if (empty.IsFixedSize)
            {
                Array array = Array.CreateInstance(element, found.Count);
                for (int i = 0; i < found.Count; i++)
                {
                    array.SetValue(found[i], i);
                }
                return array;
            }
            foreach (Component c in found)
            {
                empty.Add(c);
            }
            return empty;
        }

        private static Object FillObject(Type type, string label, List<Component> scene)
        {
            // A null object reference is filled in: a GameObject or Transform gets a new
            // placeholder, a component gets the scene's only component of that type or a blank one
            // on a placeholder, and any other type gets a blank asset. In Unity, a reference left
            // unassigned in the scene stays null.
            if (type == typeof(GameObject))
            {
                return NewPlaceholder(label, false);
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                return NewPlaceholder(label, false).transformComponent;
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                Component single = null;
                int count = 0;
                foreach (Component c in scene)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        single = c;
                        count++;
                    }
                }
                if (count == 1)
                {
                    return single;
                }
                if (!CanMakeBlank(type))
                {
                    return null;
                }
                return NewPlaceholder(label, false).GetComponent(type);
            }
            return NewBlankAsset(type, label);
        }

        // A blank asset object (Sprite, AudioClip, ...) standing for art that is not here.
        internal static Object NewBlankAsset(Type type, string label)
        {
            if (type.IsAbstract || type.ContainsGenericParameters || typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
            {
                return null;
            }
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            Object made = ctor != null ? (Object)ctor.Invoke(null) : (Object)RuntimeHelpers.GetUninitializedObject(type);
            made.name = label;
            return made;
        }

        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            if (!serializedFieldCache.TryGetValue(type, out List<FieldInfo> fields))
            {
                fields = new List<FieldInfo>();
                for (Type t = type; t != null && t.Assembly != StubsAssembly && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(DeclaredInstance))
                    {
                        if (IsSerialized(f))
                        {
                            fields.Add(f);
                        }
                    }
                }
                serializedFieldCache[type] = fields;
            }
            return fields;
        }

        // Public or [SerializeField]; not static, readonly, const or [NonSerialized].
        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
            {
                return false;
            }
            // The field's type is not checked here, unlike Unity, which also skips fields whose
            // type it cannot serialize, such as a Dictionary. In CopyFields, such a public field
            // is given the source's own reference, so the clone shares it. In Unity, the clone
            // keeps what its field initializer made.
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static bool IsSerializableType(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || (type.IsValueType && type.IsDefined(typeof(SerializableAttribute), false) && !IsSystemType(type)) || IsSerializableClass(type);
        }

        private static bool IsSerializableClass(Type type)
        {
            return type.IsClass && !type.IsAbstract && type.IsDefined(typeof(SerializableAttribute), false) && !type.ContainsGenericParameters
                && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
                && !type.IsArray && !IsSystemType(type);
        }

        private static bool IsSystemType(Type type)
        {
            string ns = type.Namespace ?? "";
            return ns == "System" || ns.StartsWith("System.") || ns == "Microsoft" || ns.StartsWith("Microsoft.");
        }

        private static object NewSerializable(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
        }
    }
}
