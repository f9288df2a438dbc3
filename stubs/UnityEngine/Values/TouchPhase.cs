// Stand-in for UnityEngine.TouchPhase (engine not here): a touch's phases, with Unity's values.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }
}
