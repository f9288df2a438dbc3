/*
 * Keeps the road and corner sprites in step with how far the stands and the storehouse have been
 * upgraded. Each build or upgrade event, and one call to Initialize, recomputes the lowest era
 * across all stands and the storehouse. Roads then show that era, and corners show the era before
 * it. Each sprite is loaded from Resources by a numbered path.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingsAppearanceController : MonoBehaviour
{
	public static BuildingsAppearanceController Instance;
	private int numberOfSpritesPerBuildingEra = 5;

	[Header("References")]
	public SpriteRenderer storehouseRoad;
	public SpriteRenderer departureRoad;
	public SpriteRenderer upperTurn;
	public SpriteRenderer lowerTurn;

	[Header("Building sprites")]
	public List<Sprite> storehouseRoadSprites;
	public List<Sprite> departureRoadSprites;
	public List<Sprite> upperTurnSprites;
	public List<Sprite> lowerTurnSprites;

	void Start()
	{
		EventManager.AddListener("Stand:built", onBuildingUpgraded);
		EventManager.AddListener("Stand:upgradeCompleted", onBuildingUpgraded);
		EventManager.AddListener("Storehouse:upgradeCompleted", onBuildingUpgraded);
		EventManager.AddListener("Parking:upgradeCompleted", onBuildingUpgraded);
	}
	void Awake()
	{
		Instance = this;
	}
	public void Initialize()
	{
		onBuildingUpgraded();
	}
	void onBuildingUpgraded()
	{
		int max = numberOfSpritesPerBuildingEra - 1;
		List<Stand> stands = ProductionController.Instance.stands;
		// Starts at the sprite count, so an empty stand list does not lower the minimum.
		int standsEra = numberOfSpritesPerBuildingEra;
		foreach(var el in stands)
		{
			standsEra = Mathf.Min(standsEra, el.GetBuildingEra());
		}
		int storehouveEra = Storehouse.Instance.GetBuildingEra();
		// With no stands and a storehouse era of 4, the minimum becomes 5. Roads then get era 4
		// and corners era 4, not 3.
		if(storehouveEra == max)
			storehouveEra = numberOfSpritesPerBuildingEra;
		int minBuildingEra = Mathf.Min(standsEra, storehouveEra);
		storehouseRoad.sprite = GetStorehouseRoadSprite(Mathf.Min(max, minBuildingEra));
		departureRoad.sprite = GetDepartureRoadSprite(Mathf.Min(max, minBuildingEra));
		// Corners trail the roads by one era and never go below 0. For example, a minimum of 2
		// gives roads era 2 and corners era 1.
		int cornersEraToUse = Mathf.Max(0, minBuildingEra - 1);
		upperTurn.sprite = GetUpperTurnSprite(Mathf.Min(max, cornersEraToUse));
		lowerTurn.sprite = GetLowerTurnSprite(Mathf.Min(max, cornersEraToUse));
	}
	Sprite GetStorehouseRoadSprite(int era)
	{
		// Asset names start at 1, so era 0 loads "(1)".
		return Resources.Load<Sprite>("Roads/Road_storehouse (" + (era+1) + ")");
	}
	Sprite GetDepartureRoadSprite(int era)
	{
		return Resources.Load<Sprite>("Roads/Road_departure (" + (era+1) + ")");
	}
	Sprite GetUpperTurnSprite(int era)
	{
		return Resources.Load<Sprite>("Corners/upper/turn_1 (" + (era+1) + ")");
	}
	Sprite GetLowerTurnSprite(int era)
	{
		return Resources.Load<Sprite>("Corners/lower/turn_2 (" + (era+1) + ")");
	}
}
