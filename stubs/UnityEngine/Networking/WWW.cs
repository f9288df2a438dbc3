// Stand-in for UnityEngine.WWW (engine not here): a request to the server's plain stand-in, the
// server folder (see ServerFolder). The reply is there at once; a coroutine that yields it goes
// on at the next frame.
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        private readonly string replyText;
        private readonly string replyError;

        public WWW(string url)
        {
            ServerFolder.Request(url, out replyText, out replyError);
        }

        public string text
        {
            get { return replyText; }
        }

        // Null when the reply came; else what went wrong.
        public string error
        {
            get { return replyError; }
        }

        public bool isDone
        {
            get { return true; }
        }

        public override bool keepWaiting
        {
            get { return false; }
        }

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
