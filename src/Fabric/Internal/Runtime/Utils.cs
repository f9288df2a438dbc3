/*
 * Writes a debug message to the Android log via android.util.Log over JNI.
 */
using UnityEngine;

namespace Fabric.Internal.Runtime
{
	public static class Utils
	{
		public static void Log(string tag, string message)
		{
			var log = new AndroidJavaClass("android.util.Log");
			log.CallStatic<int>("d", tag, message);
		}
	}
}
