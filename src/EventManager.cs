/*
 * Provides a scene-wide publish/subscribe hub that maps event names to Unity events, with one
 * dictionary per payload type: none, int, long, BigInteger and float. The static AddListener
 * methods create an event the first time a name is subscribed and add to that same event on later
 * calls. The typed Trigger methods invoke the event under that name in their own dictionary. If
 * none exists there, they invoke the parameterless event of the same name. Every static call
 * reaches the state through the lazily located scene instance, whose dictionaries Init creates on
 * first access.
 */
using System.Collections.Generic;
using ScottGarland;
using UnityEngine;
using UnityEngine.Events;

public class EventManager : MonoBehaviour {
    /// <summary>
    /// Each dictionary is keyed by event name independently, so one name can hold separate events
    /// for several payload types at once.
    /// </summary>
    private Dictionary<string,UnityEvent> gameEvents;
	private Dictionary<string,IntEvent> gameIntEvents;		
	private Dictionary<string, LongEvent> gameLongEvents;
    private Dictionary<string, BigIntegerEvent> gameBigIntegerEvents;	
	private Dictionary<string, FloatEvent> gameFloatEvents;
	
	/// <summary>
	/// Cached scene instance; it stays null until the instance property is first read and finds a
	/// manager.
	/// </summary>
	private static EventManager eventManager;

    public static EventManager instance
    {
        get
        {
            // Unity's object truth test also treats a destroyed manager as absent, which causes a
            // fresh scene search.
            if (!eventManager)
            {
                eventManager = FindObjectOfType(typeof (EventManager)) as EventManager;


                if (!eventManager)
                {
                    Debug.LogError("There needs to be one active EventManager script on a GameObject in your scene.");

                    // Static methods below read dictionaries from this result, so they need an
                    // active EventManager in the scene.
                    return null;
                }
                else
                {
                    eventManager.Init();
                }
            }
            return eventManager;
        }
    }

	/// <summary>
	/// Only null dictionaries are replaced, so calling Init again on an already initialised manager
	/// keeps its existing registrations.
	/// </summary>
	void Init()
	{
		if (gameEvents==null)
		{
			gameEvents = new Dictionary<string,UnityEvent>();
		}
		if (gameIntEvents==null)
		{
			gameIntEvents = new Dictionary<string, IntEvent> ();
		}
		if (gameLongEvents==null)
		{
			gameLongEvents = new Dictionary<string, LongEvent> ();
		}
        if (gameBigIntegerEvents == null)
        {
            gameBigIntegerEvents = new Dictionary<string, BigIntegerEvent>();
        }
        if (gameFloatEvents==null)
		{
			gameFloatEvents = new Dictionary<string,FloatEvent> ();
		}

	}

	/// <summary>
	/// For example, the first call for "score" creates a LongEvent holding the listener and stores
	/// it, and a second call for "score" adds its listener to that same LongEvent.
	/// </summary>
	public static void AddListenerLong(string eventName,UnityAction<long> listener)
	{
		LongEvent thisEvent = null;
		if (instance.gameLongEvents.TryGetValue (eventName, out thisEvent))
		{
			thisEvent.AddListener (listener);
		} 
		else
		{
			thisEvent = new LongEvent ();
			thisEvent.AddListener (listener);
			instance.gameLongEvents.Add (eventName, thisEvent);
		}
	}
	
    public static void AddListenerBigInteger(string eventName, UnityAction<BigInteger> listener)
    {
        BigIntegerEvent thisEvent = null;
        if (instance.gameBigIntegerEvents.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new BigIntegerEvent();
            thisEvent.AddListener(listener);
            instance.gameBigIntegerEvents.Add(eventName, thisEvent);
        }
    }

    public static void AddListenerFloat(string eventName,UnityAction<float> listener)
	{
		FloatEvent thisEvent = null;
		if (instance.gameFloatEvents.TryGetValue (eventName, out thisEvent))
		{
			thisEvent.AddListener (listener);
		} 
		else
		{
			thisEvent = new FloatEvent ();
			thisEvent.AddListener (listener);
			instance.gameFloatEvents.Add (eventName, thisEvent);
		}
	}

	/// <summary>
	/// The int and parameterless overloads share the name AddListener and are told apart by the
	/// delegate type passed.
	/// </summary>
	public static void AddListener(string eventName,UnityAction<int> listener)
	{
		IntEvent thisEvent = null;
		if (instance.gameIntEvents.TryGetValue (eventName, out thisEvent))
		{
			thisEvent.AddListener (listener);
		} 
		else
		{
			thisEvent = new IntEvent ();
			thisEvent.AddListener (listener);
			instance.gameIntEvents.Add (eventName, thisEvent);
		}
	}

	public static void AddListener(string eventName,UnityAction listener)
	{
		UnityEvent thisEvent = null;
		if (instance.gameEvents.TryGetValue(eventName,out thisEvent))
		{
			thisEvent.AddListener(listener);
		}
		else
		{
			thisEvent = new UnityEvent();
			thisEvent.AddListener(listener);
			instance.gameEvents.Add(eventName,thisEvent);
		}
	}

	public static void RemoveListener(string eventName,UnityAction<int> listener)
	{
		// Reading the field rather than instance means removal never searches the scene or logs an
		// error, and it does nothing when no manager was found or the manager was destroyed.
		if (eventManager==null) return;
		IntEvent thisEvent=null;
		if (instance.gameIntEvents.TryGetValue (eventName, out thisEvent))
		{
			thisEvent.RemoveListener (listener);		
		}
	}


	public static void RemoveFloatListener(string eventName,UnityAction<float> listener)
	{
		if (eventManager==null) return;
        FloatEvent thisEvent = null;
        if (instance.gameFloatEvents.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }
	public static void RemoveListener(string eventName,UnityAction listener)
	{
		if (eventManager==null) return;
		UnityEvent thisEvent=null;
		if (instance.gameEvents.TryGetValue(eventName,out thisEvent))
		{
			thisEvent.RemoveListener(listener);		
		}
	}

	/// <summary>
	/// For example, TriggerEventLong("score", 5) with no long event named "score" but a plain one
	/// registered invokes the plain event without the value.
	/// </summary>
	public static void TriggerEventLong(string eventName,long sample)
	{
		LongEvent thisEvent = null;
		if (instance.gameLongEvents.TryGetValue (eventName, out thisEvent)) {
			thisEvent.Invoke (sample);
		}
		else
		{
			UnityEvent normalEvent = null;
			if (instance.gameEvents.TryGetValue (eventName, out normalEvent)) {
				normalEvent.Invoke ();
			}
		}
	}


	public static void TriggerEventFloat(string eventName,float sample)
	{
		FloatEvent thisEvent = null;
		if (instance.gameFloatEvents.TryGetValue (eventName, out thisEvent)) {
			thisEvent.Invoke (sample);
		}
		else
		{
			UnityEvent normalEvent = null;
			if (instance.gameEvents.TryGetValue (eventName, out normalEvent)) {
				normalEvent.Invoke ();
			}
		}
	}


	public static void TriggerEvent(string eventName,int sample)
	{
		IntEvent thisEvent = null;
		if (instance.gameIntEvents.TryGetValue (eventName, out thisEvent)) {
			thisEvent.Invoke (sample);
		}
		else
		{
			UnityEvent normalEvent = null;		
			if (instance.gameEvents.TryGetValue (eventName, out normalEvent)) {
				normalEvent.Invoke ();
			}
		}
	}


	/// <summary>
	/// Unlike the typed triggers, this has no fallback, so a name registered only in a typed
	/// dictionary is ignored here.
	/// </summary>
	public static void TriggerEvent(string eventName)
	{
		UnityEvent thisEvent = null;
		if (instance.gameEvents.TryGetValue (eventName, out thisEvent)) {
			thisEvent.Invoke ();
		}
	}

    /// <summary>
    /// Same lookup-then-fallback order as the other typed triggers, using the BigInteger dictionary
    /// first.
    /// </summary>
    public static void TriggerEventBigInteger(string eventName, BigInteger sample)
	{
		BigIntegerEvent thisEvent = null;
		if (instance.gameBigIntegerEvents.TryGetValue (eventName, out thisEvent)) {
			thisEvent.Invoke (sample);
		}
		else
		{
			UnityEvent normalEvent = null;		
			if (instance.gameEvents.TryGetValue (eventName, out normalEvent)) {
				normalEvent.Invoke ();
			}
		}
	}
}
