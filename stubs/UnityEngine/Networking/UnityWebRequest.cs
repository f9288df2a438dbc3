// Stand-in for UnityEngine.Networking.UnityWebRequest (engine not here): the game only uses its
// URL encoding, the same as WWW.EscapeURL.
using System.Text;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        public static string EscapeURL(string s)
        {
            return EscapeURL(s, Encoding.UTF8);
        }

        public static string EscapeURL(string s, Encoding e)
        {
            return ServerFolder.Escape(s, e);
        }
    }
}
