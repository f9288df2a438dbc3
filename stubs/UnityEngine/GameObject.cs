// Stand-in for UnityEngine.GameObject: a named holder of components with an active flag.
// A placeholder (isPlaceholder) stands for scene content that is not here: asked for a component
// it adds a blank one and keeps it. The scene's own objects do the same for engine types only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformComponent;
        internal bool activeSelfValue = true;

        // Stands for scene content that is not here (see Engine).
        internal bool isPlaceholder;

        // Made by the scene builder for a registered component: in the real scene it carried the
        // engine components (Text, Image, Animator, ...) that the code asks it for.
        internal bool isSceneObject;

        // A loaded asset (Resources.Load): not in the scene, gets no messages.
        internal bool isAsset;

        internal bool dontDestroyOnLoad;
        internal bool destroyScheduled;

        // How many made-up parents sit below this one (limits the made-up chain upwards).
        internal int madeUpLevel;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false, false)
        {
        }

        internal GameObject(string name, bool rectTransform, bool asset)
        {
            this.name = name;
            isAsset = asset;
            Transform t = rectTransform ? new RectTransform() : new Transform();
            t.gameObjectValue = this;
            transformComponent = t;
            components.Add(t);
            if (!asset)
            {
                Engine.RegisterObject(this);
            }
        }

        public Transform transform
        {
            get { return transformComponent; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelfValue)
                {
                    return false;
                }
                Transform parent = transformComponent.parentTransform;
                return parent == null || parent.gameObjectValue.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            Engine.SetActive(this, value);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Engine.AddComponent(this, typeof(T), true);
        }

        public static GameObject Find(string name)
        {
            return Engine.FindGameObject(name);
        }

        internal Component FindComponent(Type type)
        {
            for (int i = 0; i < components.Count; i++)
            {
                Component c = components[i];
                if (!c.isDestroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        // GetComponent with the placeholder rule: a placeholder answers any concrete component
        // type with a blank one; a scene object does so for engine types only.
        internal Component GetComponent(Type type)
        {
            Component found = FindComponent(type);
            if (found != null || isDestroyed)
            {
                return found;
            }
            bool makeBlank = isPlaceholder || (isSceneObject && type.Assembly == typeof(GameObject).Assembly);
            if (makeBlank && Engine.CanMakeBlank(type))
            {
                return Engine.AddBlankComponent(this, type);
            }
            return null;
        }
    }
}
