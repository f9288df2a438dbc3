/*
 * Drives the parking lot's on-screen look from its level and its state. VisualizeState switches
 * the containers between a ready view and an upgrading view, and the ready view calls
 * UpdateParkingSprite. That reads parking.level once and hands it to a chain of helpers, which
 * load or clear sprites, place them at fixed world coordinates, toggle graphic objects and move
 * the underground waypoints. Sprites come from Resources under "Parking/stages/". Separately,
 * Update rewrites the occupancy label every frame.
 */
using UnityEngine;
using TMPro;
using System.Collections.Generic;

public class ParkingAppearance : MonoBehaviour
{
	/// <summary>
	/// Source of level, maxLevel and the free-spot check; the test helpers also write its level
	/// directly.
	/// </summary>
	public Parking parking;

	public GameObject parkingCarsContainer;
	public GameObject parkingIsFullLabel;
	public GameObject upgradeButton;
	public GameObject upgradeProgressContainer;
	public GameObject mainGraphicsContainer;
	public GameObject buildingAnimatorContainer;
	public GameObject parkingTrees;
	public SpriteRenderer parkingSprite;
	public SpriteRenderer entrance;
	public SpriteRenderer exit;
	public SpriteRenderer entranceFence;
	public SpriteRenderer frontFence;
	public SpriteRenderer rearFence;
	public SpriteRenderer signs;
	public SpriteRenderer flags;
	public SpriteRenderer flowerBed;
	public SpriteRenderer flowerBed2;
	public SpriteRenderer backyard;

	public Waypoint undergroundTurn1;
	public Waypoint undergroundTurn4;
	public Waypoint undergroundTurn5;
	public Waypoint undergroundTurn5_1;
	public Waypoint undergroundTurn6;
	public Waypoint undergroundTurn7;

	public List<GameObject> parkingGraphics;
	public TMPro.TextMeshProUGUI zapelnienieParkingu;

	void Start()
	{
		zapelnienieParkingu.alignment = TextAlignmentOptions.Center;
	}

	void Update()
	 {
		// Rebuilt every frame as "cars/spots", e.g. "7/20"; the spot count comes from the
		// Parking.Instance singleton, not from the parking field.
		zapelnienieParkingu.text = Samochody.instancja.IloscSamochodow().ToString() + "/" + Parking.Instance.parkingSpotsNumber.ToString();
	}

	/// <summary>
	/// Sets the level without going through any upgrade state and redraws straight away.
	/// </summary>
	private void testUpdateParkingSprite(int level)
	{
		parking.level = level;
		UpdateParkingSprite();
	}

	public void UpdateParkingSprite()
	{
		updateParkingObjectsSprites();
	}

	/// <summary>
	/// Returns true when spaces remain; the "full" label is active only when there are none.
	/// </summary>
	public bool UpdateParkingIsFullLabel()
	{
		bool hasFreeSpots = parking.HasFreeParkingSpots();
		parkingIsFullLabel.SetActive(!hasFreeSpots);
		return hasFreeSpots;
	}

	/// <summary>
	/// A state other than Ready or Upgrading leaves every object as it was.
	/// </summary>
	public void VisualizeState(States.ParkingState state)
	{
		switch (state)
		{
			case States.ParkingState.Ready:
				showParkingInReadyState();
				break;
			case States.ParkingState.Upgrading:
				showParkingInUpgradingState();
				break;
		}
	}
	private void updateParkingObjectsSprites()
	{
        //Parking level
        
        int parkingLevel = parking.level;

		// Trees are visible only for levels 0 to 3.
		parkingTrees.SetActive(parkingLevel < 4);

		updateFrontFenceSprite(parkingLevel);
		updateRearFenceSprite(parkingLevel);
		updateEntrancesSprites(parkingLevel);
		updateFlowerbedAndBackyardSprites(parkingLevel);
		updateFlagsAndSignsSprites(parkingLevel);
		updateMainParkingSprite(parkingLevel);
		updateWaypointsPositions(parkingLevel);
	}

    /// <summary>
    /// Uses the same level bands as IndeksGrafik, mapping a level to a stage number 0 to 11. For
    /// example, 5 gives 4, 7 gives 5, 8 gives 6, 10 gives 7 and 21 gives 11.
    /// </summary>
    private Sprite getMainParkingSprite(int level)
    {
        if (level <= 3) return NiewielkaGrafika(level);
		if (level <= 6) return NiewielkaGrafika(4);
		if (level <= 8) return NiewielkaGrafika(level - 2);
		if (level <= 12) return NiewielkaGrafika(7);
		if (level <= 14) return NiewielkaGrafika(8);
        if (level <= 17) return NiewielkaGrafika(9);
        if (level <= 19) return NiewielkaGrafika(10);

        return NiewielkaGrafika(11);
    }

    private void updateMainParkingSprite(int level)
	{
        // Hiding every entry first leaves exactly one graphic visible, so the previous level's
        // graphic does not stay on screen.
        foreach (GameObject graph in parkingGraphics)
        {
            graph.SetActive(false);
        }

        // The index, not a loaded sprite, picks the graphic, so the order of parkingGraphics must
        // follow IndeksGrafik's numbering.
        int index = IndeksGrafik(level);

        parkingGraphics[index].SetActive(true);
	}

    /// <summary>
    /// Previews the sprite for the next level without changing it; e.g. level 5 looks up 6, which
    /// maps to stage 4, the same as level 5.
    /// </summary>
    public Sprite GetNextBuildingSprite()
    {
        return getMainParkingSprite(parking.level+1);
    }

    private void updateRearFenceSprite(int level)
	{
        // The rear fence has a sprite only for levels 5 to 8 (variant 1) and 16 to 19 (variant 3);
        // all other levels clear it.
        if (level <= 4)
        {
            rearFence.sprite = null;
        }
        else if (level <= 8)
        {
            // 1 + "-rear-fence" concatenates to "1-rear-fence", so this calls the string overload
            // and loads "Parking/stages/1-rear-fence".
            rearFence.sprite = LoadSprite(1 + "-rear-fence");
            rearFence.transform.position = new Vector3(0.1603134f, 2.234372f);
        }
        else if (level <= 15) rearFence.sprite = null;
        else if (level <= 19)
        {
            rearFence.sprite = LoadSprite(3 + "-rear-fence");
            rearFence.transform.position = new Vector3(0.1515388f, 2.354027f);
        }
        else rearFence.sprite = null;
    
    }

	private void updateFrontFenceSprite(int level)
	{
		// The front fence uses variant 1 for levels 5 to 8, 2 for 9 to 12, 3 for 16 to 19 and 4
		// from 20 up; levels 0 to 4 and 13 to 15 clear it. Each variant sets its own position and
		// scale.
		if (level <= 4)
		{ 
			frontFence.sprite = null;
		}
		else if (level <= 8)
		{
			frontFence.sprite = LoadSprite(1 + "-front-fence");
			frontFence.transform.position = new Vector3(3.007313f, 0.1188643f);
			frontFence.transform.localScale = new Vector3(1.07f, 1.07f);
		}
        else if (level <= 12)
        {
            frontFence.sprite = LoadSprite(2 + "-front-fence");
            frontFence.transform.position = new Vector3(3.182808f, -0.02312676f);
            frontFence.transform.localScale = new Vector3(1.054039f, 1.054039f);
        }
        else if (level <= 15) frontFence.sprite = null;
        else if (level <= 19)
        {
            frontFence.sprite = LoadSprite(3 + "-front-fence");
            frontFence.transform.position = new Vector3(3.382234f, 0.1045056f);
            frontFence.transform.localScale = new Vector3(1.054039f, 1.054039f);
        }
        else
        {
            frontFence.sprite = LoadSprite(4 + "-front-fence");
            frontFence.transform.position = new Vector3(3.174831f, 0.08855157f);
            frontFence.transform.localScale = new Vector3(1.054039f, 1.054039f);
        }

	}

	private void updateEntrancesSprites(int level)
	{
        if (level <= 3)
        {
            entrance.sprite = null;
			exit.sprite = null;
        }
        else if (level <= 7)
        {
            entrance.sprite = LoadSprite(1 + "-entrance");
            exit.sprite = LoadSprite(1 + "-exit");

            // Levels 4 to 6 and level 7 share the variant 1 sprites but place them differently.
            if (level < 7)
            {
                entrance.transform.position = new Vector3(4.953708f, 3.542603f);
                exit.transform.position = new Vector3(6.796401f, 2.537498f);
            }
            else
            {
                entrance.transform.position = new Vector3(4.937754f, 3.662259f);
                exit.transform.position = new Vector3(7.290976f, 2.362004f);
            }

        }
        else if (level <= 12) {
            entrance.sprite = LoadSprite(2 + "-entrance");
			exit.sprite = LoadSprite(2 + "-exit"); 
			entrance.transform.position = new Vector3(4.889892f, 3.710121f);
			exit.transform.position = new Vector3(6.724607f, 2.234372f); }
        else if (level <= 19)
        {
            entrance.sprite = LoadSprite(3 + "-entrance");
            exit.sprite = LoadSprite(3 + "-exit");
			entrance.transform.position = new Vector3(5.009547f, 3.739636f);
			exit.transform.position = new Vector3(6.820332f, 2.712993f);
		}
        else {
            entrance.sprite = LoadSprite(4 + "-entrance");
            exit.sprite = LoadSprite(4 + "-exit");
			entrance.transform.position = new Vector3(5.11963f, 3.612004f);
			exit.transform.position = new Vector3(6.92483f, 2.567811f);
		}

		// The entrance fence object is active only for levels 17 to 19; otherwise its sprite is
		// cleared and it is hidden.
		if (level > 16 && level < 20)
		{
			entranceFence.gameObject.SetActive(true);
			entranceFence.sprite = LoadSprite("entrance-fence");
        }
        else {
			entranceFence.sprite = null;
			entranceFence.gameObject.SetActive(false);
		}
        

    }

	private void updateFlowerbedAndBackyardSprites(int level)
    {
        // Only levels 18 and 19 activate the flowerbed object, and only 20 and up deactivate it.
        // The other bands change only the sprite, keeping whatever active state the object already
        // has.
        if (level <= 10)
        {
            flowerBed.sprite = null;
        }
        else if (level <= 12)
        {
            flowerBed.sprite = LoadSprite(1 + "-flowerbed");
            flowerBed.transform.position = new Vector3(5.867077f, 2.803931f);
        }
        else if (level == 13)
        {

            flowerBed.sprite = LoadSprite(2 + "-flowerbed");
            flowerBed.transform.position = new Vector3(6.142284f, 3.191615f);
        }
        else if (level == 14)
        {

            flowerBed.sprite = LoadSprite(3 + "-flowerbed");
            flowerBed.transform.position = new Vector3(6.142284f, 3.191615f);
        }
        else if (level <= 17)
        {
            flowerBed.sprite = null;
        }
        else if (level <= 19)
        {
            flowerBed.gameObject.SetActive(true);
            flowerBed.sprite = LoadSprite(4 + "-flowerbed");
            flowerBed.transform.position = new Vector3(6.238008f, 3.215545f);
        }
        else
        {
            flowerBed.sprite = null;
            flowerBed.gameObject.SetActive(false);
        }

        // The backyard and the second flowerbed appear only at exactly level 12.
        if (level == 12)
        {
            backyard.gameObject.SetActive(true);
            flowerBed2.gameObject.SetActive(true);

            backyard.sprite = LoadSprite(1 + "-backyard");
            flowerBed2.sprite = LoadSprite(1 + "-flowerbed_2");
        }
        else
        {
           backyard.sprite = null;
            flowerBed2.sprite = null;
            backyard.gameObject.SetActive(false);
            flowerBed2.gameObject.SetActive(false);
        }


    }

	private void updateFlagsAndSignsSprites(int level)
	{
		// Signs show only for levels 10 to 12, and flags only at level 19.
		if (level >= 10 && level <= 12)
		{
			signs.gameObject.SetActive(true);
			signs.sprite = LoadSprite(1 + "-signs");
		}
		else
		{
			signs.sprite = null;
			signs.gameObject.SetActive(false);
		}

		if (level == 19)
		{
			flags.gameObject.SetActive(true);
			flags.sprite = LoadSprite(2 + "-flags");
		}
		else
		{
			flags.sprite = null;
			flags.gameObject.SetActive(false);
		}
	}
	private void showParkingInReadyState()
	{
		// The upgrade button is offered only while the level is below maxLevel.
		upgradeButton.SetActive(parking.level < parking.maxLevel);
		upgradeProgressContainer.SetActive(false);
		buildingAnimatorContainer.SetActive(false);
		mainGraphicsContainer.SetActive(true);
		parkingCarsContainer.SetActive(true);
		// Redraws on entering the ready state so the graphics match the current level.
		UpdateParkingSprite();
	}

	private void showParkingInUpgradingState()
	{
		// Sprites are not touched here; the main graphics and cars are hidden and the building
		// animator and progress are shown instead.
		upgradeButton.SetActive(false);
		upgradeProgressContainer.SetActive(true);
		mainGraphicsContainer.SetActive(false);
		buildingAnimatorContainer.SetActive(true);
		parkingCarsContainer.SetActive(false);
	}

	public void TestNextParking()
	{
		testUpdateParkingSprite(parking.level + 1);
	}

	public void TestPrevParking()
	{
		// Mathf.Max stops the level from going below 0.
		testUpdateParkingSprite(Mathf.Max(parking.level - 1, 0));
	}

	private Sprite LoadSprite(int level)
	{
		// Numeric overload that builds a path such as "Parking/stages/main/stage-3".
		return Resources.Load<Sprite>("Parking/stages/main/stage-" + level);
    }

	private Sprite NiewielkaGrafika(int level)
    {
		// Loads a stage sprite from the subfolder named in the path, using the stage numbers
		// produced by getMainParkingSprite.
		return Resources.Load<Sprite>("Parking/stages/main/stages niewiellkie grafiki/main/stage-" + level);
	}
	private Sprite LoadSprite(string name)
	{
		// Resources.Load returns null when nothing exists at the path, so a missing asset leaves
		// the renderer empty instead of throwing.
		return Resources.Load<Sprite>("Parking/stages/" + name);
	}

	private int IndeksGrafik(int level)
    {
		// Levels 0 to 3 map to themselves, 4 to 6 to 4, 7 and 8 to level minus 2 (5 and 6), 9 to
		// 12 to 7, 13 and 14 to 8, 15 to 17 to 9, 18 and 19 to 10, and anything higher to 11.
		if (level <= 3)
		{
			return level;
		}
		else if (level <= 6) return 4;
		else if (level <= 8) return level - 2;
		else if (level <= 12) return 7;

		else if (level <= 14) return 8;
		else if (level <= 17) return 9;
		else if (level <= 19) return 10;

		return 11;
    }

    private void updateWaypointsPositions(int level)
    {
		Debug.Log("level: " + parking.level);
		// The waypoints have three layouts: levels up to 6, 7 to 12, and 13 and up. Turn1 is the
		// same in the first two layouts, and turn6 is the same in the first and last.
		if (level <= 6)
        {
        
            undergroundTurn1.transform.position = new Vector3(5.520076f, 4.866790f);
            undergroundTurn7.transform.position = new Vector3(8.910312f, 2.617268f);

            undergroundTurn4.transform.position = new Vector3(4.634626f, 1.061749f);
            undergroundTurn5.transform.position = new Vector3(6.724607f, 2.274256f);
            undergroundTurn5_1.transform.position = new Vector3(7.171321f, 2.665131f);

            undergroundTurn6.transform.position = new Vector3(8.024862f, 3.263407f);
        }
        else if (level <= 12)
        {
            undergroundTurn1.transform.position = new Vector3(5.520076f, 4.866790f);
            undergroundTurn7.transform.position = new Vector3(8.982104f, 2.617268f);

            undergroundTurn4.transform.position = new Vector3(5.009547f, 0.8064837f);
            undergroundTurn5.transform.position = new Vector3(6.979872f, 1.963152f);
            undergroundTurn5_1.transform.position = new Vector3(7.641965f, 2.505590f);

            undergroundTurn6.transform.position = new Vector3(8.431690f, 3.063982f);
        }
        else
        {
            undergroundTurn1.transform.position = new Vector3(7.937116f, 5.393272f);
            undergroundTurn7.transform.position = new Vector3(9.747900f, 4.244581f);

            undergroundTurn4.transform.position = new Vector3(4.674512f, 1.021863f);
            undergroundTurn5.transform.position = new Vector3(6.772470f, 2.218417f);
            undergroundTurn5_1.transform.position = new Vector3(7.490401f, 2.760855f);

            undergroundTurn6.transform.position = new Vector3(8.024862f, 3.263407f);
        }
    }
}
