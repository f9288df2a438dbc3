/// <summary>
/// A mutable static field rather than a const, so any code can reassign it at runtime.
/// </summary>
public static class Constants
{
	public static int UNDERGROUND_PARKING_SPOT_NUMBER = 999;
}
