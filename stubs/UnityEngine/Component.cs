// Stand-in for UnityEngine.Component and UnityEngine.Behaviour: a part of a GameObject.
// Behaviour.enabled sends OnEnable/OnDisable like the engine when the object is active.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectValue;

        // Engine bookkeeping of the messages this component has had.
        internal bool engineAwoken;
        internal bool engineStarted;
        internal bool engineEnabledSent;
        internal bool engineDestroyScheduled;

        public GameObject gameObject
        {
            get { return gameObjectValue; }
        }

        public Transform transform
        {
            get { return gameObjectValue == null ? null : gameObjectValue.transformComponent; }
        }

        /// <summary>
        /// A component with no GameObject gets the default (null) here; in Unity every component
        /// belongs to a GameObject, so that case does not arise.
        /// </summary>
        public T GetComponent<T>()
        {
            if (gameObjectValue == null)
            {
                return default(T);
            }
            return gameObjectValue.GetComponent<T>();
        }

        internal override string GetObjectName()
        {
            return gameObjectValue == null ? base.GetObjectName() : gameObjectValue.name;
        }

        internal override void SetObjectName(string value)
        {
            if (gameObjectValue == null)
            {
                base.SetObjectName(value);
            }
            else
            {
                gameObjectValue.name = value;
            }
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set { Engine.SetEnabled(this, value); }
        }
    }
}
