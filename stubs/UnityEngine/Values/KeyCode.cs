// Stand-in for UnityEngine.KeyCode (engine not here): the keys the game names, with Unity's values.
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }
}
