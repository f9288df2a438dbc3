// Stand-in for AndroidNativeAudio (the Android Native Audio plugin's sound pool, a device's sound,
// not here): nothing is loaded or played. load hands out a new sound id, play a new stream id.
using System;

public static class AndroidNativeAudio
{
    private static int lastFileId;
    private static int lastStreamId;

    public static void makePool(int maxStreams = 16)
    {
    }

    // The callback, if any, hears the id at once, as if the file had loaded.
    public static int load(string audioFile, bool usePersistentDataPath = false, Action<int> callback = null)
    {
        lastFileId++;
        if (callback != null)
        {
            callback(lastFileId);
        }
        return lastFileId;
    }

    public static int play(int fileID, float leftVolume = 1f, float rightVolume = -1f, int priority = 1, int loop = 0, float rate = 1f)
    {
        lastStreamId++;
        return lastStreamId;
    }
}
