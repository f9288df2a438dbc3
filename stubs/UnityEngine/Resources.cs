// Stand-in for UnityEngine.Resources (engine not here): the art and prefabs are not here, so each
// path loads a blank placeholder asset, the same one each time: a GameObject (a prefab that is a
// placeholder, not in the scene) or a blank object of the asked type.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        private static Object Load(string path, Type type)
        {
            if (type == typeof(Object))
            {
                type = typeof(GameObject);
            }
            if (loaded.TryGetValue((path, type), out Object asset) && asset != null)
            {
                return asset;
            }
            string label = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(GameObject))
            {
                asset = Engine.NewPlaceholder(label, true);
            }
            else if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = (GameObject)Load(path, typeof(GameObject));
                asset = prefab.GetComponent(type);
            }
            else
            {
                asset = Engine.NewBlankAsset(type, label);
            }
            loaded[(path, type)] = asset;
            return asset;
        }

        internal static void ClearCache()
        {
            loaded.Clear();
        }
    }
}
