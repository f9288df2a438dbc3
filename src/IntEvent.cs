/*
 * Non-generic event type whose listeners receive one int value when invoked.
 */
using UnityEngine.Events;

public class IntEvent : UnityEvent<int>{}
