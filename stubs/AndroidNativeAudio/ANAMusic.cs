// Stand-in for ANAMusic (the Android Native Audio plugin's music player, a device's sound, not here):
// nothing is loaded or played. load hands out a new music id and tells the loaded callback at once;
// play, pause, setLooping and release do nothing, and a completion callback is never called.
using System;

public static class ANAMusic
{
    private static int lastMusicId;

    // The flags change nothing here, the last one included.
    public static int load(string audioFile, bool usePersistentDataPath = false, bool loadAsync = true, Action<int> loadedCallback = null, bool lastFlag = false)
    {
        lastMusicId++;
        if (loadedCallback != null)
        {
            loadedCallback(lastMusicId);
        }
        return lastMusicId;
    }

    public static void play(int musicID, Action<int> completionCallback = null)
    {
    }

    public static void pause(int musicID)
    {
    }

    public static void setLooping(int musicID, bool looping)
    {
    }

    public static void release(int musicID)
    {
    }
}
