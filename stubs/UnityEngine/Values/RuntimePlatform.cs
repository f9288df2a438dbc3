// Stand-in for UnityEngine.RuntimePlatform (engine not here): the platforms the game names, plus
// LinuxPlayer (what a headless run on this machine is), with Unity's values.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }
}
