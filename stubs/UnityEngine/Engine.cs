// Not Unity API: the control of this engine stand-in, used by the start and the tests.
// It holds the registered scenes and the live objects, and runs the player loop one frame per
// Step: pending scene load, Start, Update, coroutines, Invoke timers, LateUpdate, FixedUpdate,
// end-of-frame coroutines, pending destroys. Time advances by FrameTime * Time.timeScale a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Engine
    {
        // The fixed length of one simulated frame, in unscaled seconds.
        public const float FrameTime = 1f / 30f;

        private static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>();
        // The scenes' inspector values (see RegisterSceneSetup).
        private static readonly Dictionary<string, Action> sceneSetups = new Dictionary<string, Action>();
        private static string pendingScene;
        internal static string activeSceneName = "";
        private static bool quitRequested;
        private static bool quitMessagesSent;
        private static int frame;

        // Registers a scene: when it is built, each component type gets its own active GameObject
        // named after the type.
        public static void RegisterScene(string name, params Type[] components)
        {
            foreach (Type type in components)
            {
                if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                {
                    throw new ArgumentException(type + " is not a component type that can be added.");
                }
            }
            scenes[name] = (Type[])components.Clone();
        }

        // Gives a scene the values its objects hold in the editor (numbers, references, prefabs):
        // the setup runs when the scene is built, after its components are made and before the
        // wiring fills the fields it left null and before Awake; it may add objects
        // (AddSceneComponent). Kept by Reset like the scenes.
        public static void RegisterSceneSetup(string name, Action setup)
        {
            sceneSetups[name] = setup;
        }

        public static bool QuitRequested
        {
            get { return quitRequested; }
        }

        // Runs frames until Application.Quit was called or maxFrames have run; returns the frames
        // run. When it ends on Quit, OnApplicationQuit is sent (see SendApplicationQuit).
        public static int Run(int maxFrames)
        {
            int frames = 0;
            while (frames < maxFrames && !quitRequested)
            {
                Step();
                frames++;
            }
            if (quitRequested && !quitMessagesSent)
            {
                SendApplicationQuit();
            }
            return frames;
        }

        // One frame of the player loop.
        public static void Step()
        {
            frame++;
            Time.frameCountValue = frame;
            if (frame > 1)
            {
                Time.Advance(FrameTime);
            }

            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadSceneNow(name);
            }

            RunStarts();
            RunMessage("Update");
            RunCoroutines();
            RunInvokes();
            RunMessage("LateUpdate");
            Time.fixedTimeValue = Time.time;
            RunMessage("FixedUpdate");
            RunEndOfFrameCoroutines();
            RunTimedDestroys();
            RunPendingDestroys();
            Compact();
        }

        // For tests: destroys everything at once (no messages), drops the pending load, the quit
        // flag, coroutines and timers, sets time back to 0, re-reads Application's folders from the
        // environment and reloads PlayerPrefs from the data folder. Registered scenes are kept.
        public static void Reset()
        {
            foreach (GameObject go in liveObjects)
            {
                go.isDestroyed = true;
                foreach (Component c in go.components)
                {
                    c.isDestroyed = true;
                }
            }
            liveObjects.Clear();
            sceneComponents = new List<Component>();
            liveComponents.Clear();
            scripts.Clear();
            pendingDestroys.Clear();
            timedDestroys.Clear();
            deferredActivations.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingScene = null;
            activeSceneName = "";
            quitRequested = false;
            quitMessagesSent = false;
            frame = 0;
            Time.ResetClock();
            Application.ResetPaths();
            PlayerPrefs.Reload();
            Resources.ClearCache();
            SceneManagement.SceneManager.ClearSceneLoaded();
        }

        // The live components of type T (active or not), in creation order.
        public static IEnumerable<T> FindAll<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component c in liveComponents)
            {
                if (!c.isDestroyed && c is T t)
                {
                    found.Add(t);
                }
            }
            return found;
        }

        // Calls the named message (no parameters) on every script on the object, as the engine
        // does for OnMouseDown and the like; an exception is printed and does not stop the rest.
        public static void SendMessage(GameObject target, string message)
        {
            if (target == null)
            {
                return;
            }
            foreach (Component c in target.components.ToArray())
            {
                if (!c.isDestroyed && ReceivesMessages(c))
                {
                    CallMessage(c, message);
                }
            }
        }

        // OnApplicationPause(paused) to every script on an active object.
        public static void SendApplicationPause(bool paused)
        {
            foreach (Component c in scripts.ToArray())
            {
                if (!c.isDestroyed && c.gameObjectValue.activeInHierarchy)
                {
                    CallMessage(c, "OnApplicationPause", paused);
                }
            }
        }

        // OnApplicationQuit to every script on an active object, then PlayerPrefs are saved (the
        // engine writes them when the application quits).
        public static void SendApplicationQuit()
        {
            quitMessagesSent = true;
            foreach (Component c in scripts.ToArray())
            {
                if (!c.isDestroyed && c.gameObjectValue.activeInHierarchy)
                {
                    CallMessage(c, "OnApplicationQuit");
                }
            }
            PlayerPrefs.Save();
        }

        internal static void RequestQuit()
        {
            quitRequested = true;
        }

        internal static void RequestSceneLoad(string name)
        {
            if (name == null || !scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            pendingScene = name;
        }

        private static void LoadSceneNow(string name)
        {
            foreach (GameObject go in liveObjects.ToArray())
            {
                if (!go.isDestroyed && go.transformComponent.parentTransform == null && !go.dontDestroyOnLoad)
                {
                    DestroyGameObject(go);
                }
            }
            pendingDestroys.RemoveAll(o => o.isDestroyed);
            activeSceneName = name;
            Time.levelLoadTime = Time.time;
            BuildScene(scenes[name], sceneSetups.TryGetValue(name, out Action setup) ? setup : null);
            SceneManagement.SceneManager.RaiseSceneLoaded(name);
        }

        // Start for each script that is active and enabled and has not started; repeated for
        // scripts that appear during the pass.
        private static void RunStarts()
        {
            for (int pass = 0; pass < 16; pass++)
            {
                bool any = false;
                foreach (Component c in scripts.ToArray())
                {
                    if (c.isDestroyed || c.engineStarted || !c.engineAwoken || !IsActiveAndEnabled(c))
                    {
                        continue;
                    }
                    c.engineStarted = true;
                    any = true;
                    CallMessage(c, "Start");
                }
                if (!any)
                {
                    break;
                }
            }
        }

        private static void RunMessage(string message)
        {
            foreach (Component c in scripts.ToArray())
            {
                if (!c.isDestroyed && c.engineStarted && IsActiveAndEnabled(c))
                {
                    CallMessage(c, message);
                }
            }
        }

        private static void RunPendingDestroys()
        {
            while (pendingDestroys.Count > 0)
            {
                Object[] batch = pendingDestroys.ToArray();
                pendingDestroys.Clear();
                foreach (Object o in batch)
                {
                    DestroyNow(o);
                }
            }
        }

        private static void Compact()
        {
            liveObjects.RemoveAll(o => o.isDestroyed);
            liveComponents.RemoveAll(c => c.isDestroyed);
            scripts.RemoveAll(c => c.isDestroyed);
            coroutines.RemoveAll(c => c.done);
            invokes.RemoveAll(i => i.cancelled);
        }

        internal static bool IsActiveAndEnabled(Component c)
        {
            if (c.gameObjectValue == null || !c.gameObjectValue.activeInHierarchy)
            {
                return false;
            }
            Behaviour b = c as Behaviour;
            return b == null || b.enabledValue;
        }
    }
}
