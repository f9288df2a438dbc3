/*
 * Spawns copies of a FlyingNumber template as children of this object at a given world position,
 * then passes each one an amount to show as gold, fans or crystal; other code reaches it through
 * the static Instance.
 */
using UnityEngine;

public class FlyingNumbersController : MonoBehaviour
{
    public static FlyingNumbersController Instance;

    public FlyingNumber template;

	private void Awake()
	{
		Instance = this;
	}

	public void CreateFlyingNumberGold(long ilosc, Vector3 pozycja)
	{
		FlyingNumber a = createInstance(pozycja);
		a.InitializeGold(ilosc);
	}

	public void CreateFlyingNumberFans(long ilosc, Vector3 pozycja)
	{
		FlyingNumber a = createInstance(pozycja);
		a.InitializeFans(ilosc);
	}

	public void CreateFlyingNumberCrystal(long ilosc, Vector3 pozycja)
	{
		FlyingNumber a = createInstance(pozycja);
		a.InitializeCrystal(ilosc);
	}

	private FlyingNumber createInstance(Vector3 pozycja)
	{
		// With false, the copy keeps the template's local transform values under this parent, so
		// the world position is set right after.
		FlyingNumber a = Instantiate(template, base.transform, false);
		a.transform.position = pozycja;
		return a;
	}
}
