/// <summary>
/// Explicit values fix Right at 0, Up at 1 and Down at 2.
/// </summary>
public enum ParkingCarRotateDirection
{
    Right = 0,
    Up = 1,
    Down = 2
}
