// Stand-in for UnityEngine.Transform and UnityEngine.RectTransform: the object hierarchy
// (parent, children, sibling order) with positions, scale and angles kept as plain values.
// World values add the parents' values (scale multiplies); rotation does not turn positions.
// A placeholder's transform makes up its parent and the children asked for, on first use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        // For a placeholder: whether its parent is known (set, or made up already).
        internal bool parentResolved;

        internal Vector3 localPositionValue = new Vector3(0f, 0f, 0f);
        internal Vector3 localScaleValue = new Vector3(1f, 1f, 1f);
        internal Vector3 localEulerValue = new Vector3(0f, 0f, 0f);

        internal Transform()
        {
        }

        public Transform parent
        {
            get
            {
                // For a placeholder with no parent, the first read makes up a placeholder parent,
                // at most Engine.MadeUpParentLimit levels up, where Unity would give null;
                // parentResolved stops a second one being made.
                if (parentTransform == null && !parentResolved && gameObjectValue != null && gameObjectValue.isPlaceholder)
                {
                    parentResolved = true;
                    if (gameObjectValue.madeUpLevel < Engine.MadeUpParentLimit)
                    {
                        GameObject made = Engine.NewPlaceholder(gameObjectValue.name + " parent", gameObjectValue.isAsset);
                        made.madeUpLevel = gameObjectValue.madeUpLevel + 1;
                        made.transformComponent.Attach(this, 0);
                    }
                }
                return parentTransform;
            }
            set
            {
                SetParent(value, true);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            // A scene object's children are scene content that is not here, like a placeholder's.
            if (index >= 0 && gameObjectValue != null && (gameObjectValue.isPlaceholder || gameObjectValue.isSceneObject))
            {
                while (children.Count <= index)
                {
                    GameObject made = Engine.NewPlaceholder(gameObjectValue.name + " child " + children.Count, gameObjectValue.isAsset);
                    Attach(made.transformComponent, children.Count);
                }
            }
            if (index < 0 || index >= children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return children[index];
        }

        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.gameObjectValue.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                // A placeholder or scene object gets a made-up child for each missing path part,
                // so Find never gives null there, unlike Unity; any other transform gives null as
                // Unity does.
                if (next == null && (current.gameObjectValue.isPlaceholder || current.gameObjectValue.isSceneObject))
                {
                    GameObject made = Engine.NewPlaceholder(part, current.gameObjectValue.isAsset);
                    current.Attach(made.transformComponent, current.children.Count);
                    next = made.transformComponent;
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a copy taken now, so reparenting inside a foreach does not skip children,
            // unlike Unity, which walks the live child list by index.
            return new List<Transform>(children).GetEnumerator();
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            for (Transform t = parent; t != null; t = t.parentTransform)
            {
                if (t == this)
                {
                    Debug.LogError("Cannot make a transform a child of itself or of its own child: " + name);
                    return;
                }
            }
            Vector3 worldPosition = position;
            Vector3 worldScale = lossyScale;
            Vector3 worldEuler = eulerAngles;
            bool wasActive = gameObjectValue.activeInHierarchy;
            Detach();
            parentResolved = true;
            if (parent != null)
            {
                parent.Attach(this, parent.children.Count);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                Vector3 parentScale = parentTransform == null ? new Vector3(1f, 1f, 1f) : parentTransform.lossyScale;
                localScaleValue = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
                eulerAngles = worldEuler;
            }
            Engine.HierarchyChanged(gameObjectValue, wasActive);
        }

        // Links a child in at the given index, with no activation messages.
        internal void Attach(Transform child, int index)
        {
            child.parentTransform = this;
            child.parentResolved = true;
            children.Insert(Math.Min(index, children.Count), child);
        }

        internal void Detach()
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
                parentTransform = null;
            }
        }

        public int GetSiblingIndex()
        {
            // A root gives 0 here; Unity gives its place among the scene's root objects.
            return parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            // On a root this does nothing, where Unity reorders the scene's root objects.
            if (parentTransform == null)
            {
                return;
            }
            List<Transform> list = parentTransform.children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public Vector3 localPosition
        {
            get { return localPositionValue; }
            set { localPositionValue = value; }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null)
                {
                    return localPositionValue;
                }
                Vector3 p = parentTransform.position;
                Vector3 s = parentTransform.lossyScale;
                return new Vector3(p.x + s.x * localPositionValue.x, p.y + s.y * localPositionValue.y, p.z + s.z * localPositionValue.z);
            }
            set
            {
                localPositionValue = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
            }
        }

        public Vector3 localScale
        {
            get { return localScaleValue; }
            set { localScaleValue = value; }
        }

        internal Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null)
                {
                    return localScaleValue;
                }
                Vector3 s = parentTransform.lossyScale;
                return new Vector3(s.x * localScaleValue.x, s.y * localScaleValue.y, s.z * localScaleValue.z);
            }
        }

        public Vector3 localEulerAngles
        {
            get { return localEulerValue; }
            set { localEulerValue = NormalizeAngles(value); }
        }

        public Vector3 eulerAngles
        {
            get
            {
                if (parentTransform == null)
                {
                    return localEulerValue;
                }
                Vector3 p = parentTransform.eulerAngles;
                return NormalizeAngles(new Vector3(p.x + localEulerValue.x, p.y + localEulerValue.y, p.z + localEulerValue.z));
            }
            set
            {
                if (parentTransform == null)
                {
                    localEulerValue = NormalizeAngles(value);
                    return;
                }
                Vector3 p = parentTransform.eulerAngles;
                localEulerValue = NormalizeAngles(new Vector3(value.x - p.x, value.y - p.y, value.z - p.z));
            }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(eulerAngles); }
            set { eulerAngles = value.eulerAngles; }
        }

        public void Rotate(Vector3 eulers)
        {
            // Adds the angles to the local Euler angles, where Unity composes the rotation in self
            // space; the two agree for a turn about one axis, such as z alone.
            localEulerAngles = new Vector3(localEulerValue.x + eulers.x, localEulerValue.y + eulers.y, localEulerValue.z + eulers.z);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = this.position;
            Vector3 s = lossyScale;
            return new Vector3(Divide(position.x - p.x, s.x), Divide(position.y - p.y, s.y), Divide(position.z - p.z, s.z));
        }

        private static float Divide(float value, float by)
        {
            return by == 0f ? 0f : value / by;
        }

        private static float NormalizeAngle(float angle)
        {
            angle %= 360f;
            return angle < 0f ? angle + 360f : angle;
        }

        private static Vector3 NormalizeAngles(Vector3 v)
        {
            return new Vector3(NormalizeAngle(v.x), NormalizeAngle(v.y), NormalizeAngle(v.z));
        }
    }

    public sealed class RectTransform : Transform
    {
        // The pivot is not used by the game; the engine's default (the middle) is kept.
        private static readonly Vector2 Pivot = new Vector2(0.5f, 0.5f);

        internal Vector2 sizeDeltaValue = new Vector2(100f, 100f);
        internal Vector2 anchorMinValue = new Vector2(0.5f, 0.5f);
        internal Vector2 anchorMaxValue = new Vector2(0.5f, 0.5f);

        internal RectTransform()
        {
        }

        // Kept as the local position's x and y (anchors taken at the parent's pivot).
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPositionValue.x, localPositionValue.y); }
            set { localPositionValue = new Vector3(value.x, value.y, localPositionValue.z); }
        }

        public Vector2 sizeDelta
        {
            get { return sizeDeltaValue; }
            set { sizeDeltaValue = value; }
        }

        public Vector2 anchorMin
        {
            get { return anchorMinValue; }
            set { anchorMinValue = value; }
        }

        public Vector2 anchorMax
        {
            get { return anchorMaxValue; }
            set { anchorMaxValue = value; }
        }

        public Vector2 offsetMin
        {
            get
            {
                Vector2 a = anchoredPosition;
                return new Vector2(a.x - sizeDeltaValue.x * Pivot.x, a.y - sizeDeltaValue.y * Pivot.y);
            }
            set
            {
                Vector2 current = offsetMin;
                Vector2 offset = new Vector2(value.x - current.x, value.y - current.y);
                Vector2 a = anchoredPosition;
                sizeDeltaValue = new Vector2(sizeDeltaValue.x - offset.x, sizeDeltaValue.y - offset.y);
                anchoredPosition = new Vector2(a.x + offset.x * (1f - Pivot.x), a.y + offset.y * (1f - Pivot.y));
            }
        }

        public Vector2 offsetMax
        {
            get
            {
                Vector2 a = anchoredPosition;
                return new Vector2(a.x + sizeDeltaValue.x * (1f - Pivot.x), a.y + sizeDeltaValue.y * (1f - Pivot.y));
            }
            set
            {
                Vector2 current = offsetMax;
                Vector2 offset = new Vector2(value.x - current.x, value.y - current.y);
                Vector2 a = anchoredPosition;
                sizeDeltaValue = new Vector2(sizeDeltaValue.x + offset.x, sizeDeltaValue.y + offset.y);
                anchoredPosition = new Vector2(a.x + offset.x * Pivot.x, a.y + offset.y * Pivot.y);
            }
        }

        // Width and height: the size plus the stretch between the anchors of the parent's rect.
        public Rect rect
        {
            get
            {
                float parentWidth = 0f;
                float parentHeight = 0f;
                RectTransform parentRect = parentTransform as RectTransform;
                if (parentRect != null)
                {
                    Rect pr = parentRect.rect;
                    parentWidth = pr.width;
                    parentHeight = pr.height;
                }
                // Only width and height are set; x and y stay 0, where Unity puts the rect's
                // corner at minus the pivot times the size, e.g. x = -50 for a width of 100.
                Rect r = new Rect();
                r.width = sizeDeltaValue.x + parentWidth * (anchorMaxValue.x - anchorMinValue.x);
                r.height = sizeDeltaValue.y + parentHeight * (anchorMaxValue.y - anchorMinValue.y);
                return r;
            }
        }
    }
}
