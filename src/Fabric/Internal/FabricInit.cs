/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using Fabric.Internal.Runtime;
using Fabric.Runtime;

namespace Fabric.Internal
{
	public class FabricInit : MonoBehaviour
	{
	}
}
