/// <summary>
/// Holds one parked car's identity, type, spot, state, sale timer and price, draw order and
/// movement.
/// </summary>
public class ParkingCarData
{
	public int id;

	public int typeId;

	public string parkingSpotId;

	public States.ParkingCarState state;

	public float sellingTime;

	public long price;

	public int sortingOrder;

	public ParkingCarRotateDirection rotateDirection;

	public bool isMovingAway;
}
