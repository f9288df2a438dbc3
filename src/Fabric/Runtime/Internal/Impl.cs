using Fabric.Internal.Runtime;
using UnityEngine;

namespace Fabric.Runtime.Internal
{
	internal class Impl
	{
        protected const string TAG = "Fabric";
		/// <summary>
		/// Returning an empty string tells the caller to start no modules.
		/// </summary>
		public virtual string Initialize()
		{
			Utils.Log(TAG, "Method Initialize () is unimplemented on this platform");
			return string.Empty;
		}
		/// <summary>
		/// Picks the Android implementation when running on Android, otherwise the default one.
		/// </summary>
		public static Impl Make()
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				return new AndroidImpl();
			}
			return new Impl();
		}
	}
}
