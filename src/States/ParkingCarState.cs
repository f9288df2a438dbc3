/*
 * Six states numbered 0 to 5; the default value 0 is Init.
 */
namespace States
{
   public enum ParkingCarState
    {
        Init,
        Ready,
        Moving,
        Parked,
        WaitingToLeave,
        Leaving
    }
}
