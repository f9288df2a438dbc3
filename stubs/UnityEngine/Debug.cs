// Stand-in for UnityEngine.Debug (engine not here): messages go to the console; errors and
// exceptions to the error stream, printed like the engine's console ("Type: message" and the stack).
using System;
using System.Text;

namespace UnityEngine
{
    public sealed class Debug
    {
        private Debug()
        {
        }

        public static void Log(object message)
        {
            Console.Out.WriteLine(Text(message));
        }

        public static void LogWarning(object message)
        {
            Console.Out.WriteLine(Text(message));
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(Text(message));
        }

        // The stack is shown without the reflection frames the engine stand-in called through.
        internal static void LogException(Exception exception)
        {
            StringBuilder text = new StringBuilder();
            text.Append(exception.GetType().Name).Append(": ").Append(exception.Message);
            foreach (string line in (exception.StackTrace ?? "").Split('\n'))
            {
                string frame = line.TrimEnd('\r');
                if (frame.Length > 0 && !frame.Contains(" System.Reflection.") && !frame.Contains(" InvokeStub_"))
                {
                    text.Append(Environment.NewLine).Append(frame);
                }
            }
            Console.Error.WriteLine(text.ToString());
        }

        private static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }
    }
}
