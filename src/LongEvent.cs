/*
 * Non-generic event type whose listeners receive one long value when invoked.
 */
using UnityEngine.Events;

public class LongEvent : UnityEvent<long>{}
