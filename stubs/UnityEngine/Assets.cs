// Stand-ins for the engine's art assets: Sprite, Texture, Texture2D, AudioClip, Font and
// RuntimeAnimatorController. The art is not here: each is a blank, named object.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        internal Sprite()
        {
        }

        public Bounds bounds
        {
            get { return default(Bounds); }
        }
    }

    public class Texture : Object
    {
        internal Texture()
        {
        }
    }

    public sealed class Texture2D : Texture
    {
        internal Texture2D()
        {
        }

        public Texture2D(int width, int height)
        {
        }
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip()
        {
        }
    }

    public sealed class Font : Object
    {
        internal Font()
        {
        }
    }

    public class RuntimeAnimatorController : Object
    {
        internal RuntimeAnimatorController()
        {
        }
    }
}
