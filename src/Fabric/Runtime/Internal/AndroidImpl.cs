/*
 * Asks the Java FabricInitializer class, over JNI, for the comma-separated plugin list to start on
 * Android.
 */
using Fabric.Internal.Runtime;
using UnityEngine;

namespace Fabric.Runtime.Internal
{
	internal class AndroidImpl : Impl
	{
		private static readonly AndroidJavaClass Impl = new AndroidJavaClass("io.fabric.unity.android.FabricInitializer");

		public override string Initialize()
		{
			return Impl.CallStatic<string>("JNI_InitializeFabric", new object[0]);
		}
	}
}
