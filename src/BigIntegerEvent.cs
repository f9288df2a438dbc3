/*
 * Non-generic event type whose listeners receive one BigInteger value when invoked.
 */
using ScottGarland;
using UnityEngine;
using UnityEngine.Events;

public class BigIntegerEvent : UnityEvent<BigInteger>{}
