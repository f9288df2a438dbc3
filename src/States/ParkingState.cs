/*
 * Five states numbered 0 to 4; the default value 0 is None.
 */
namespace States
{
    public enum ParkingState
    {
        None,
        Ready,
        Upgrading,
        Getting_Ready,
        LOCKED
    }
}
