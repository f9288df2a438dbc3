using UnityEngine;

public class FlyingNumbersController : MonoBehaviour
{
    public static FlyingNumbersController Instance;

    public FlyingNumber template;

	private void Awake()
	{
		// Last Awake wins: a second controller in the scene replaces the static reference.
		Instance = this;
	}

	public void CreateFlyingNumberGold(long A, Vector3 B)
	{
		FlyingNumber a = createInstance(B);
		a.InitializeGold(A);
	}

	public void CreateFlyingNumberFans(long A, Vector3 B)
	{
		FlyingNumber a = createInstance(B);
		a.InitializeFans(A);
	}

	public void CreateFlyingNumberCrystal(long A, Vector3 B)
	{
		FlyingNumber a = createInstance(B);
		a.InitializeCrystal(A);
	}

	private FlyingNumber createInstance(Vector3 A)
	{
		// Parented under this controller with worldPositionStays false, then given an absolute
		// world position, so the spawn point passed in wins over the template's local offset.
		FlyingNumber a = Instantiate(template, base.transform, false);
		a.transform.position = A;
		return a;
	}
}
