/*
 * Runs the line's last stand as a state machine: Invisible hides the object, Ready waits and
 * Production times a revision. Initialize loads saved fields and shows the state, Build makes it
 * Ready, and StartRevision begins a revision. Update then advances the timer at the rate set by
 * "Speed:multiplierChanged", returns to Ready, raises "FinalStand:productionCompleted" and plays
 * the dymek animation. Each state change is stored through GameDataStore.
 */
using UnityEngine;
using UnityEngine.Events;

public class FinalStand : MonoBehaviour
{
    /// <summary>
    /// Awake sets this, so it holds the last stand to wake and other code reaches the stand through
    /// it.
    /// </summary>
    public static FinalStand Instance;

    /// <summary>
    /// Starts at 1, so time runs at normal rate until the first event arrives.
    /// </summary>
    private int m_SpeedMultiplier = 1;
    public FinalStandCongratsPanel finalStandCongratsPanel;

    public States.FinalStandState state;

    public int carRevisionTimeSec;

    public bool revisionInProgress;

    public float timePassed;
    public Animator dymek;
    public TMPro.TextMeshProUGUI jakosc;

    private void Awake()
    {
        Instance = this;
    }

    public void SetState(States.FinalStandState new_state)
    {
        // Skipping an unchanged state avoids a redundant SetActive call and save.
        if (new_state == state)
            return;
        state = new_state;
        visualizeState(state);
        save();
    }

    private void onSpeedMultiplierChanged(int val)
    {
        m_SpeedMultiplier = val;
    }

    public void Initialize()
    {
        // Loading must come first so that the loaded state, not the inspector value, decides
        // visibility.
        GameDataStore.Instance.Load(this);
        visualizeState(state);
    }

    private void visualizeState(States.FinalStandState new_state)
    {
        if (new_state == States.FinalStandState.Invisible)
            gameObject.SetActive(false);
        else
            gameObject.SetActive(true);
    }


    public void StartRevision()
    {
        // Without a final stand (the line not yet complete) the part is announced as done at once,
        // so it moves on; a Ready stand starts the revision.
        if (state == States.FinalStandState.Invisible)
        {
            EventManager.TriggerEvent("FinalStand:productionCompleted");
            return;
        }



        SetState(States.FinalStandState.Production);
        revisionInProgress = true;
        save();
        QC.instancja.WlaczAnimacje();
    }

    private void save()
    {
        GameDataStore.Instance.Store(this);
    }



    public void Build()
    {
        SetState(States.FinalStandState.Ready);
        finalStandCongratsPanel.Show();

        save();
        Samouczek.instancja.WlaczSamouczek("Brawo! \n Zbudowałeś całą linię produkcyjną. Spróbuj wyprodukować swój pierwszy samochód. \n Pamiętaj, aby pilnować stan surowców na każdym stanowisku!", 12);
    }



    private void Start()
    {
        EventManager.AddListener("Speed:multiplierChanged", onSpeedMultiplierChanged);
    }


    void Update()
    {
        if (!revisionInProgress)
            return;

        // With multiplier 3 and 10 seconds per revision, about 3.33 real seconds finish it.
        timePassed += Time.deltaTime *m_SpeedMultiplier;

        if (timePassed >= carRevisionTimeSec)
        {
            revisionInProgress = false;
            // Reset before SetState so the saved data holds a zero timer.
            timePassed = 0;
            SetState(States.FinalStandState.Ready);
            save();
            EventManager.TriggerEvent("FinalStand:productionCompleted");
            QC.instancja.WylaczAnimacje();
            if (dymek.gameObject.activeInHierarchy == false)
            {
                dymek.gameObject.SetActive(true);
            }
            if (dymek.enabled == false)
            {
                dymek.enabled = true;
            }
            dymek.Play("Dymek animacja", -1, 0);
        }
    }
}
