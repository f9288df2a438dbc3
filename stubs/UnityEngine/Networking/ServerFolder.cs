// Not Unity API: the plain stand-in of the game's server, which is not here and is not rebuilt.
// The server is a folder (the GAME_SERVER_DIR setting, else "server" under the current directory).
// Each request's URL is appended as one line to requests.log there; the reply is the text of the
// file named after the request's script (the URL's last path segment before '?'), or no text and
// an error when there is no such file. Nothing goes over the network.
using System;
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    internal static class ServerFolder
    {
        internal static string Folder
        {
            get
            {
                string setting = Environment.GetEnvironmentVariable("GAME_SERVER_DIR");
                return Path.GetFullPath(string.IsNullOrEmpty(setting) ? Path.Combine(Directory.GetCurrentDirectory(), "server") : setting);
            }
        }

        internal static void Request(string url, out string text, out string error)
        {
            string folder = Folder;
            Directory.CreateDirectory(folder);
            string line = (url ?? "").Replace("\r", "\\r").Replace("\n", "\\n");
            File.AppendAllText(Path.Combine(folder, "requests.log"), line + "\n", Encoding.UTF8);

            string script = ScriptName(url ?? "");
            string file = script == null ? null : Path.Combine(folder, script);
            if (file != null && File.Exists(file))
            {
                text = File.ReadAllText(file, Encoding.UTF8);
                error = null;
            }
            else
            {
                text = "";
                error = "404 Not Found";
            }
        }

        // The last path segment before '?', or null when it cannot name a file.
        internal static string ScriptName(string url)
        {
            int query = url.IndexOf('?');
            string path = query >= 0 ? url.Substring(0, query) : url;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (name.Length == 0 || name == "." || name == ".." || name == "requests.log" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return null;
            }
            return name;
        }

        // The engine's URL encoding: a space is '+', other characters outside printable ASCII or
        // among @&;:<>=?"'/\!#%+$,{}|^[]` become %xx of their bytes in the given encoding.
        internal static string Escape(string s, Encoding e)
        {
            if (s == null || e == null)
            {
                return null;
            }
            const string forbidden = "@&;:<>=?\"'/\\!#%+$,{}|^[]`";
            const string hex = "0123456789abcdef";
            StringBuilder result = new StringBuilder();
            foreach (byte b in e.GetBytes(s))
            {
                if (b == (byte)' ')
                {
                    result.Append('+');
                }
                else if (b < 32 || b > 126 || forbidden.IndexOf((char)b) >= 0)
                {
                    result.Append('%').Append(hex[b >> 4]).Append(hex[b & 15]);
                }
                else
                {
                    result.Append((char)b);
                }
            }
            return result.ToString();
        }
    }
}
