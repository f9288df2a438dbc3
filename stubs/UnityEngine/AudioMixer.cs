// Stand-in for the UnityEngine.Audio namespace: the game imports it but uses nothing in it; this
// one engine type (unused) makes the namespace exist.
namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        internal AudioMixer()
        {
        }
    }
}
