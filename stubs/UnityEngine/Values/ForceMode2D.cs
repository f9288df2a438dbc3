// Stand-in for UnityEngine.ForceMode2D (engine not here): how a 2D force is applied, with Unity's values.
namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force = 0,
        Impulse = 1
    }
}
