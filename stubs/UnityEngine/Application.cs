// Stand-in for UnityEngine.Application (engine not here). persistentDataPath is the data folder:
// the GAME_DATA_DIR setting, else "data" under the current directory (made if missing).
// identifier is empty: no identifier is set for this build. Quit() ends Engine.Run after the
// current frame. The platform is what this machine is, a Linux player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public sealed class Application
    {
        private static string dataPath;
        private static int targetFrameRateValue = -1;

        private static readonly Dictionary<string, SystemLanguage> Languages = new Dictionary<string, SystemLanguage>
        {
            { "af", SystemLanguage.Afrikaans }, { "ar", SystemLanguage.Arabic }, { "eu", SystemLanguage.Basque },
            { "be", SystemLanguage.Belarusian }, { "bg", SystemLanguage.Bulgarian }, { "ca", SystemLanguage.Catalan },
            { "zh", SystemLanguage.Chinese }, { "cs", SystemLanguage.Czech }, { "da", SystemLanguage.Danish },
            { "nl", SystemLanguage.Dutch }, { "en", SystemLanguage.English }, { "et", SystemLanguage.Estonian },
            { "fo", SystemLanguage.Faroese }, { "fi", SystemLanguage.Finnish }, { "fr", SystemLanguage.French },
            { "de", SystemLanguage.German }, { "el", SystemLanguage.Greek }, { "he", SystemLanguage.Hebrew },
            { "hu", SystemLanguage.Hungarian }, { "is", SystemLanguage.Icelandic }, { "id", SystemLanguage.Indonesian },
            { "it", SystemLanguage.Italian }, { "ja", SystemLanguage.Japanese }, { "ko", SystemLanguage.Korean },
            { "lv", SystemLanguage.Latvian }, { "lt", SystemLanguage.Lithuanian }, { "nb", SystemLanguage.Norwegian },
            { "nn", SystemLanguage.Norwegian }, { "no", SystemLanguage.Norwegian }, { "pl", SystemLanguage.Polish },
            { "pt", SystemLanguage.Portuguese }, { "ro", SystemLanguage.Romanian }, { "ru", SystemLanguage.Russian },
            { "sr", SystemLanguage.SerboCroatian }, { "hr", SystemLanguage.SerboCroatian }, { "bs", SystemLanguage.SerboCroatian },
            { "sk", SystemLanguage.Slovak }, { "sl", SystemLanguage.Slovenian }, { "es", SystemLanguage.Spanish },
            { "sv", SystemLanguage.Swedish }, { "th", SystemLanguage.Thai }, { "tr", SystemLanguage.Turkish },
            { "uk", SystemLanguage.Ukrainian }, { "vi", SystemLanguage.Vietnamese }
        };

        private Application()
        {
        }

        public static RuntimePlatform platform
        {
            // This is a fixed value, LinuxPlayer whatever the host is, whereas Unity reports the
            // platform the player is actually running on.
            get { return RuntimePlatform.LinuxPlayer; }
        }

        // The language of the system's user interface culture (Unknown when it has none).
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                return Languages.TryGetValue(culture.TwoLetterISOLanguageName, out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }

        public static int targetFrameRate
        {
            get { return targetFrameRateValue; }
            set { targetFrameRateValue = value; }
        }

        public static string identifier
        {
            get { return ""; }
        }

        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    string setting = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    dataPath = Path.GetFullPath(string.IsNullOrEmpty(setting) ? Path.Combine(Directory.GetCurrentDirectory(), "data") : setting);
                }
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
        }

        public static void Quit()
        {
            Engine.RequestQuit();
        }

        /// <summary>
        /// Not part of Unity's Application: it clears the cached data folder and the frame-rate
        /// setting, so the next persistentDataPath read looks again at GAME_DATA_DIR or the current
        /// directory.
        /// </summary>
        internal static void ResetPaths()
        {
            dataPath = null;
            targetFrameRateValue = -1;
        }
    }
}
