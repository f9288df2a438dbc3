/*
 * Starts plugins from a comma-separated list of Class.Method entries returned by the platform
 * implementation, resolving each entry by reflection and invoking its static method.
 */
using Fabric.Runtime.Internal;
using UnityEngine;

namespace Fabric.Runtime
{
	public class Fabric
	{
		#region Private Interface

		private static readonly Impl Impl = Impl.Make();

		public static void Initialize()
		{
			var pluginNames = Impl.Initialize(); // Comma delimited list of plugins
			if (string.IsNullOrEmpty(pluginNames)) {
				return;
			}

			var plugins = pluginNames.Split(',');
			foreach (var plugin in plugins) {
				Initialize(plugin);
			}
		}

		internal static void Initialize(string plugin)
		{
			// Splits at the last dot, so "A.B.Init" gives class "A.B" and method "Init"; an entry
			// with no dot makes Substring throw.
			var index = plugin.LastIndexOf('.');
			var className = plugin.Substring(0, index);
			var methodName = plugin.Substring(index + 1);

			var type = System.Type.GetType(className);
			if (type == null) {
				return;
			}

			var methodInfo = type.GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			if (methodInfo == null) {
				return;
			}

			// Unity requires ScriptableObject types to be created through CreateInstance rather
			// than Activator.
			var instance = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : System.Activator.CreateInstance(type);
			if (instance == null) {
				return;
			}

			methodInfo.Invoke(instance, new object[0]);
		}
        #endregion
    }
}
