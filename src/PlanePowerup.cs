using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ScottGarland;

/// <summary>
/// Flies a plane across the screen after a random delay and pays a gold bonus when it is clicked
/// before it reaches its target.
/// </summary>
public class PlanePowerup : MonoBehaviour {

	public string powerupName;
	public Sprite icon;

	/// <summary>
	/// Whole-second delay bounds; the int overload of Random.Range excludes frequencyMax, so the
	/// delay runs from frequencyMin to frequencyMax minus one.
	/// </summary>
	public int frequencyMin;
	public int frequencyMax;

	public int bonusGoldForTimeSec;

	public bool isFastPlane = false;

	float moveSpeed => isFastPlane ? 10f : 5f;

	bool isMoving;
	Vector3 targetPosition;

	IEnumerator myWaiting;

	SpriteRenderer mySpriteRenderer;

	/// <summary>
	/// Looks up the SpriteRenderer on first use and caches it for the flip helpers.
	/// </summary>
	SpriteRenderer mySR{
		get{
			if (mySpriteRenderer == null){
				mySpriteRenderer = GetComponent<SpriteRenderer>();
			}
			return mySpriteRenderer;
		}
	}

	public void Prepare(){
		gameObject.SetActive(true);
		float waitingTime = Random.Range(frequencyMin, frequencyMax);
		// When the toggle is on, the random delay is replaced by one second.
		if(CodzienneLogowanie.instancja.zmniejszCzasOczekiwania.isOn){
			waitingTime = 1;
		}
		myWaiting = waiting (waitingTime);
		StartCoroutine(myWaiting);
	}

	IEnumerator waiting(float t){
		// Start and target positions are set before the delay, so the plane waits at its start
		// point while active but not moving.
		prepareForActivation ();
		yield return new WaitForSeconds (t);
		isMoving = true;
		SoundManager.Instance.PlayPlanePowerup();

		if(isFastPlane){
			this.GetComponent<Animator>().Play("flight");
		}
	}

	void activateBonus(){
		var plane = Samochody.instancja.wybranySamochod;
		int[] planesCoinsBonuses = {20, 34, 50, 68, 92, 132, 176, 222, 278, 338, 414, 510, 598, 700, 816, 994};

		// Clamps the selected car's id to the table, so ids of 15 and above all get 994.
		int planesIndex = Mathf.Min(
			plane.samochodIdNumber, 
			planesCoinsBonuses.Length - 1
		);
		int bonusPerSec = planesCoinsBonuses[planesIndex];
		// Scales the table value by minutes: with bonusGoldForTimeSec 120 and id 2, 50 times 2
		// gives 100 gold.
		float bonusTimeMin = bonusGoldForTimeSec / 60f;
		int bonusTotal = Mathf.RoundToInt(bonusPerSec * bonusTimeMin);

		Gra.instancja.DodajMonety (bonusTotal, true, true);

		FlyingNumbersController.Instance.CreateFlyingNumberGold(bonusTotal, transform.position);
	}

	void prepareForActivation(){
		setRandomStartAndTargetPositions ();
	}

	void setRandomStartAndTargetPositions(){
		int side = Random.Range(1, 4);
		side = side != 1 ? side : 0;

		float leftX = -11f;
		float rightX = 11f;
		float bottomY = -8f;
		float topY = 7f;

		float startX, startY, targetX, targetY;

		switch(side){
		case 0:
			startX = leftX;
			startY = Random.Range (bottomY, topY);
			targetX = rightX;
			// The ratio reaches 0.5 only when startY is at or below -0.5, so a plane starting low
			// aims for the upper half and one starting high aims for the lower half; for example,
			// startY -5 gives 12/15 = 0.8.
			if ((topY - startY) / (topY - bottomY) >= 0.5f) {
				targetY = Random.Range (0f, topY);
			} else {
				targetY = Random.Range (bottomY, 0f);
			}
			resetFlip ();
			rotateHorizontally (startY, targetY);
			break;
		case 1:
			startX = Random.Range (leftX, rightX);
			startY = topY;
			targetY = bottomY;
			if ((rightX - startX) / (rightX - leftX) >= 0.5f) {
				targetX = Random.Range (0f, rightX);
			} else {
				targetX = Random.Range (leftX, 0f);
			}
			break;
		case 2:
			startX = rightX;
			startY = Random.Range (bottomY, topY);
			targetX = leftX;
			if ((topY - startY) / (topY - bottomY) >= 0.5f) {
				targetY = Random.Range (0f, topY);
			} else {
				targetY = Random.Range (bottomY, 0f);
			}
			flipHorizontally ();
			rotateHorizontally (startY, targetY, true);
			break;
		default:
			startX = Random.Range (leftX, rightX);
			startY = bottomY;
			targetY = topY;
			// A start in the left half aims right and keeps the sprite unflipped; a start in the
			// right half aims left and mirrors the sprite.
			if ((rightX - startX) / (rightX - leftX) >= 0.5f) {
				targetX = Random.Range (0f, rightX);
				resetFlip ();
			} else {
				targetX = Random.Range (leftX, 0f);
				flipHorizontally ();
			}
			rotateVertically (startX, targetX);
			break;
		}

		transform.position = new Vector3 (startX, startY);
		targetPosition = new Vector3 (targetX, targetY);
	}

	void resetFlip () {
		mySR.flipX = false;
		mySR.flipY = false;
	}

	void flipVertically () {
		mySR.flipX = false;
		mySR.flipY = true;
	}

	void flipHorizontally () {
		mySR.flipX = true;
		mySR.flipY = false;
	}

	void rotateHorizontally (float currentY, float targetY, bool inversed = false) {
		bool moveUp = targetY >= currentY;

		float leftX = -11f;
		float rightX = 11f;
		float widthDiff = rightX - leftX;
		float yDiff = targetY - currentY;
		float angle = inversed ? 40 : -40;
		int direction = moveUp ? (inversed ? -1 : 1) : (inversed ? 1 : -1);

		Vector3 rotation = transform.eulerAngles;
		// Tilts by 40 degrees plus or minus the slope angle over the 22-unit width: yDiff 11 gives
		// atan2(11, 22) ≈ 26.6, so an upward, non-inversed flight gets z ≈ -13.4.
		rotation.z = (float)(angle + (direction * System.Math.Atan2(System.Math.Abs(yDiff), System.Math.Abs(widthDiff)) * 180 / System.Math.PI));
		transform.rotation = Quaternion.Euler (rotation);
	}

	void rotateVertically (float currentX, float targetX, bool inversed = false) {
		bool moveRight = targetX >= currentX;

		float bottomY = -8f;
		float topY = 7f;
		float heightDiff = topY - bottomY;
		float xDiff = targetX - currentX;
		// Uses a base of 46 degrees with the slope of the 15-unit height over the horizontal
		// drift.
		float angle = moveRight ? -46 : 46;
		int direction = moveRight ? (inversed ? -1 : 1) : (inversed ? 1 : -1);

		Vector3 rotation = transform.eulerAngles;
		rotation.z = (float)(angle + (direction * System.Math.Atan2(System.Math.Abs(heightDiff), System.Math.Abs(xDiff)) * 180 / System.Math.PI));
		transform.rotation = Quaternion.Euler (rotation);
	}

	void Update(){
		if (!isMoving) {
			return;
		}
		// MoveTowards never overshoots, so the exact equality check below is reached.
		transform.position = Vector3.MoveTowards (transform.position, targetPosition, moveSpeed * Time.deltaTime);
		if (transform.position == targetPosition) {
			planeArrived ();
		}
	}

	void OnMouseDown(){
		// Clicks are ignored while the nick object is shown.
		if(!Nick.instancja.nick.activeInHierarchy){
			activateBonus ();
			planeArrived ();

			Osiagniecia.instancja.DodajIlosc("Kliknij x power upów", 1);
			SoundManager.Instance.PlayPowerUp();
		}
	}

	void planeArrived () {
		isMoving = false;
		// Hides the plane before raising the event, which also stops Update and further clicks.
		gameObject.SetActive (false);
		EventManager.TriggerEvent ("prepareNextPowerup:plane");
	}
}
