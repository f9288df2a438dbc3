/*
 * Non-generic event type whose listeners receive one float value when invoked.
 */
using UnityEngine.Events;

public class FloatEvent : UnityEvent<float>{}
