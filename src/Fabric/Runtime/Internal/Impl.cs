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
		/// Always picks the Android implementation, whatever the running platform.
		/// </summary>
		public static Impl Make()
		{
			return new AndroidImpl();
		}
	}
}
