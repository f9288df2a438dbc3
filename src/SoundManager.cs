/*
 * Plays the game's background music and sound effects through one persistent instance reached via
 * the static Instance field. Awake loads the background track through ANAMusic with
 * ZaladowanoDzwiek as its callback, and that callback starts the track unless the stored music
 * setting turns it off. Awake also preloads numbered effect files into an AndroidNativeAudio pool
 * and keeps their IDs in a list indexed by file number. Each public Play method checks
 * Opcje.instnacja.dzwiek and plays its pooled ID at the shared volume. In the Windows editor it
 * also plays the matching clip from Resources through efxSource, so Play calls depend on Awake
 * having filled the list first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; any later copy destroys itself, so callers reach the
    /// instance that owns the loaded sound IDs.
    /// </summary>
    public static SoundManager Instance;

	/// <summary>
	/// Used by PlaySingle, which the Play methods call in the Windows editor to play Resources
	/// clips in addition to the native call.
	/// </summary>
	public AudioSource efxSource;                   

    /// <summary>
    /// Track ID returned by ANAMusic.load in Awake; Wyjscie passes it to ANAMusic.release.
    /// </summary>
    public int Background;

    /// <summary>
    /// Pooled effect IDs: index 0 holds a placeholder 0 so that Sounds/i.mp3 sits at index i for i
    /// from 1 to 29, and index 30 holds powerup.mp3, giving 31 entries in all.
    /// </summary>
    private List<int> sounds;

	/// <summary>
	/// The Play methods gate on Opcje.instnacja.dzwiek, not on this field.
	/// </summary>
	public bool soundEnabled = true;

    /// <summary>
    /// Passed as both of the first two volume arguments to every AndroidNativeAudio.play call in
    /// this class.
    /// </summary>
    private float volume = 0.25f;

    /// <summary>
    /// True unless the stored wylaczonaMuzyka preference equals "tak"; a missing key reads as the
    /// empty default, so it is true.
    /// </summary>
    private bool canPlayBackground;

    public GameObject wylaczonaMuzyka;

    void Awake()
    {
        // Only the first instance initialises; any later copy, such as one in a reloaded scene, is
        // destroyed so the music and the pool are loaded once.
        if (Instance == null)
        {
            Instance = this;

            canPlayBackground = PlayerPrefs.GetString("wylaczonaMuzyka", string.Empty) != "tak";

            // Keeps this object alive across scene loads, so Instance and the stored IDs stay
            // reachable.
            DontDestroyOnLoad(gameObject);

            // ZaladowanoDzwiek is passed as the load callback and receives the track ID it starts.
            Background = (ANAMusic.load("Sounds/Muzyka.mp3", false, true, ZaladowanoDzwiek, false));

            // The pool is created before the load calls below.
            AndroidNativeAudio.makePool(29);
            sounds = new List<int>();
            // Placeholder so that sounds[i] corresponds to Sounds/i.mp3; for example, PlayCarSold
            // uses sounds[5], which is loaded from Sounds/5.mp3 when i is 5.
            sounds.Add(0);
            for (int i = 1; i <= 29; i++)
                sounds.Add(AndroidNativeAudio.load("Sounds/" + i.ToString() + ".mp3", false, null));
            // Appended after the loop, so it lands at index 30, which PlayPowerUp reads.
            sounds.Add(AndroidNativeAudio.load("Sounds/powerup.mp3", false, null));
        }
        else if (Instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// Load callback for the background track: it rereads the preference rather than using
    /// canPlayBackground, and when the value is not "tak" it sets the track to loop and starts it.
    /// </summary>
    private void ZaladowanoDzwiek(int _trackID)
    {
        if (PlayerPrefs.GetString("wylaczonaMuzyka") != "tak")
        {
            ANAMusic.setLooping(_trackID, true);
            ANAMusic.play(_trackID);
        }
    }

    /// <summary>
    /// PlayOneShot lets this clip overlap anything already playing on efxSource.
    /// </summary>
    public void PlaySingle(AudioClip clip)
    {
        efxSource.PlayOneShot(clip);
    }

    /// <summary>
    /// Frees the track loaded in Awake; Background should not be played after this.
    /// </summary>
    private void Wyjscie()
    {
        ANAMusic.release(Background);
    }

    /// <summary>
    /// Loads from a Resources folder at Sounds/name, so "7" gives Sounds/7; Resources.Load returns
    /// null when no such asset exists.
    /// </summary>
    private AudioClip loadClip(string name)
    {
        return Resources.Load<AudioClip>("Sounds/" + name);
    }

    /// <summary>
    /// Each numbered Play method follows this pattern: it does nothing when the sound setting is
    /// off, and otherwise it plays the pooled ID and, only in the Windows editor, also plays the
    /// Resources clip with the same number.
    /// </summary>
    public void PlayPrestigeOffer()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[1], volume, volume, 1, 0, 1f); // PrestigeOffer
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("1"));
        }
    }

    public void PlayPrestigeAccepted()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[2], volume, volume, 1, 0, 1f); // PrestigeAccepted
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("2"));
        }
    }

    public void PlayPanelClosed()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[3], volume, volume, 1, 0, 1f); // PanelClosed
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("3"));
        }
        // Clickability is restored whether or not sound is enabled.
        AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
    }

    /// <summary>
    /// The index in sounds[] and the name given to loadClip must stay equal, because both refer to
    /// file 4.
    /// </summary>
    public void PlayButtonPressed()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[4], volume, volume, 1, 0, 1f); // ButtonPressed
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("4"));
        }
    }

    public void PlayCarSold()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[5], volume, volume, 1, 0, 1f); // CarSold
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("5"));
        }
    }

    public void PlayPlanePowerup()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[6], volume, volume, 1, 0, 1f); // PlanePowerup
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("6"));
        }
    }

    public void PlayOfflineIncomeCounting()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[7], volume, volume, 1, 0, 1f); // OfflineIncomeCounting
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("7"));
        }
    }

    public void PlayStandBuildingStarted()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[8], volume, volume, 1, 0, 1f); // StandBuildingStarted
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("8"));
        }
    }

    public void PlayBuildingUpgradeFinished()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[9], volume, volume, 1, 0, 1f); // BuildingUpgradeFinished
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("9"));
        }
    }

    /// <summary>
    /// From here the indices have two digits; loadClip("10") matches the name that i.ToString()
    /// produced in the Awake loop.
    /// </summary>
    public void PlayProductionLineCompleted()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[10], volume, volume, 1, 0, 1f); // ProductionLineCompleted
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("10"));
        }
    }

    public void PlayGnomePowerup()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[11], volume, volume, 1, 0, 1f); // GnomePowerup
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("11"));
        }
    }

    public void PlayMaterialSold()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[12], volume, volume, 1, 0, 1f); // MaterialSold
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("12"));
        }
    }

    public void PlayLastSecondsOfCompanyTask()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[13], volume, volume, 1, 0, 1f); // LastSecondsOfCompanyTask
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("13"));
        }
    }

    public void PlayDisabledButtonPressed()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[14], volume, volume, 1, 0, 1f); // DisabledButtonPressed
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("14"));
        }
    }

    public void PlayNewMail()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[15], volume, volume, 1, 0, 1f); // NewMail
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("15"));
        }
    }

    public void PlayNewChatMessage()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[16], volume, volume, 1, 0, 1f); // NewChatMessage
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("16"));
        }
    }

    /// <summary>
    /// Index 17 pairs with clip "17", keeping the native and editor paths on the same file.
    /// </summary>
    public void PlayCompanyTaskError()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[17], volume, volume, 1, 0, 1f); // CompanyTaskError
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("17"));
        }
    }

    public void PlayMaterialBought()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[18], volume, volume, 1, 0, 1f); // MaterialBought
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("18"));
        }
    }

    public void PlayCompanyTaskTimeIsOut()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[19], volume, volume, 1, 0, 1f); // CompanyTaskTimeIsOut
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("19"));
        }
    }

    public void PlayDismissCompany()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[20], volume, volume, 1, 0, 1f); // DismissCompany
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("20"));
        }
    }

    public void PlayLeaveCompany()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[21], volume, volume, 1, 0, 1f); // LeaveCompany
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("21"));
        }
    }

    public void PlayKickedOutFromCompany()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[22], volume, volume, 1, 0, 1f); // KickedOutFromCompany
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("22"));
        }
    }

    public void PlayCarUpgradeBought()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[23], volume, volume, 1, 0, 1f); // CarUpgradeBought
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("23"));
        }
    }

    public void PlayPlainTaskCompleted()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[24], volume, volume, 1, 0, 1f); // PlainTaskCompleted
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("24"));
        }
    }

    public void PlayPlainTaskFailed()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[25], volume, volume, 1, 0, 1f); // PlainTaskFailed
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("25"));
        }
    }

    public void PlayAchievementTaken()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[26], volume, volume, 1, 0, 1f); // AchievementTaken
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("26"));
        }
    }

    public void PlayFansBattleResults()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[27], volume, volume, 1, 0, 1f); // FansBattleResults
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("27"));
        }
    }

    public void PlayBankrupt()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[28], volume, volume, 1, 0, 1f); // Bankrupt
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("28"));
        }
    }

    /// <summary>
    /// Index 29 is the last number the Awake loop loads, so this is the highest numbered entry.
    /// </summary>
    public void PlayMerchant()
    {
        if (Opcje.instnacja.dzwiek)
        {
            AndroidNativeAudio.play(sounds[29], volume, volume, 1, 0, 1f); // Merchant
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("29"));
        }
    }

    public void PlayPowerUp()
    {
        // Checked before the dzwiek setting, so the analytics event is sent whenever
        // WybudowanoOstatnieStanowisko returns true, even with sound turned off.
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
            Analytics.CustomEvent("Powerup");

        if (Opcje.instnacja.dzwiek)
        {
            // Index 30 is the powerup.mp3 entry appended after the loop, and the editor path loads
            // it by the name "powerup" rather than by a number.
            AndroidNativeAudio.play(sounds[30], volume, volume, 1, 0, 1f); // PowerUp
            if (Application.platform == RuntimePlatform.WindowsEditor)
                PlaySingle(loadClip("powerup"));
        }
    }
}
