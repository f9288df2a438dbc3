// Stand-in for UnityEngine.Screen (engine not here): a fixed portrait phone screen in pixels.
namespace UnityEngine
{
    public sealed class Screen
    {
        private Screen()
        {
        }

        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }
    }
}
