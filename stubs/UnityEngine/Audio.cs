// Stand-ins for UnityEngine.AudioBehaviour and UnityEngine.AudioSource (engine not here): no sound
// is played.
namespace UnityEngine
{
    public class AudioBehaviour : Behaviour
    {
    }

    public sealed class AudioSource : AudioBehaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
