/*
 * Throttles PlayerPrefs.Save so that, while saving is enabled, writes happen at most about once
 * per savingDelay seconds. Save and EnableSaving go through the scene instance, which is found
 * lazily. If the delay has already passed, SavePlayerPrefs writes at once. Otherwise it starts a
 * coroutine that polls until the delay elapses and then writes. dirty decides whether a save is
 * attempted at all, and inProgress keeps a single coroutine waiting.
 */
using UnityEngine;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class PlayerPrefsManager : MonoBehaviour
{
    bool dirty = false;
    float savingDelay = 60f;
    private static PlayerPrefsManager _instance;
    /// <summary>
    /// Starts at DateTime.MinValue, so the first enabled save is past the delay and writes
    /// immediately.
    /// </summary>
    private DateTime lastSaveTime;
    /// <summary>
    /// True while the coroutine is waiting: blocks both a second coroutine and an immediate write
    /// until that coroutine saves.
    /// </summary>
    bool inProgress = false;

    public static PlayerPrefsManager instance
    {
        get
        {
            if (!_instance)
            {
                _instance = FindObjectOfType(typeof(PlayerPrefsManager)) as PlayerPrefsManager;

                if (!_instance)
                {
                    Debug.LogError("There needs to be one active PlayerPrefsManager script on a GameObject in your scene.");
                }
                else
                {
                    // Cleared when the instance is first found, so saving stays off until
                    // EnableSaving sets it.
                    _instance.dirty = false;
                }
            }

            return _instance;
        }
    }

    [System.Diagnostics.DebuggerHiddenAttribute]
    IEnumerator waitToSaveCoroutine()
    {
        while ((System.DateTime.UtcNow - lastSaveTime).TotalSeconds < savingDelay)
        {
            inProgress = true;
            // Polls every 0.1 s while dirty, otherwise every savingDelay/60 seconds, which is 1 s
            // with the default 60.
            yield return new WaitForSecondsRealtime(dirty ? 0.1f : savingDelay/60f);
        }
        _save();
        inProgress = false;
    }

    private void _save()
    {
        lastSaveTime = System.DateTime.UtcNow;
        PlayerPrefs.Save();
    }


    public static void EnableSaving()
    {
        PlayerPrefsManager.instance.dirty = true;
        PlayerPrefsManager.Save();
    }

    public void SavePlayerPrefs()
    {
        if (!dirty)
            return;

        // Example: last save 20 s ago with delay 60 gives false, so the coroutine waits about 40 s
        // more.
        bool isTimeToSave = (System.DateTime.UtcNow - lastSaveTime).TotalSeconds >= savingDelay;
        if (isTimeToSave)
        {
            if (!inProgress)
            {
                _save();
            }
            return;
        }
        else
        {
            if (!inProgress)
                StartCoroutine(waitToSaveCoroutine());
        }

    }

    public static void DisableSaving()
    {
        PlayerPrefsManager.instance.dirty = false;
    }

    public static void Save()
    {
        PlayerPrefsManager.instance.SavePlayerPrefs();
    }
}
