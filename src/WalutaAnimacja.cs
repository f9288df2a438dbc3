using System;
using UnityEngine;

public class WalutaAnimacja : MonoBehaviour
{
	private Vector3 startPosition;

	private Vector3 midPosition;

	private Vector3 endPosition;

	private float riseProgress;

	private float fadeProgress;

    /// <summary>
    /// Metoda Update wywoływana co klatkę (Standard Unity lifecycle)
    /// </summary>
	private void Update()
	{
        // Faza 1: Lot w górę (Start -> punkt pośredni)
		if (riseProgress < 1f)
		{
            // Linearny wzrost postępu od 0 do 1
			riseProgress += Time.deltaTime / Vector3.Distance(midPosition, startPosition) * 1.5f;
            
            // Interpolacja pozycji
			base.gameObject.transform.position = Vector3.Lerp(startPosition, midPosition, riseProgress);
			// Dividing by the distance gives a constant speed of 1.5 units per second, so a
			// farther midpoint takes longer to reach; returning keeps both phases out of the same
			// frame.
			return;
		}
        
        // Faza 2: Lot do pozycji końcowej + Destrukcja
		fadeProgress += Time.deltaTime / Vector3.Distance(midPosition, endPosition) * 1.5f;
		
		// Lerp clamps at 1, so overshooting fadeProgress still leaves the object at endPosition.
		base.gameObject.transform.position = Vector3.Lerp(midPosition, endPosition, fadeProgress);

        // Gdy animacja dobiegnie końca - usuń obiekt
		if (fadeProgress > 1f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

    // Metoda Start ustawiająca stan początkowy
	private void Start()
	{
		riseProgress = 0f;
		fadeProgress = 0f;
		startPosition = base.gameObject.transform.position;
		// Z is forced to 0, so the flight stays on the z = 0 plane.
		midPosition = new Vector3(
            base.gameObject.transform.position.x + UnityEngine.Random.Range(-1f, 1f), 
            base.gameObject.transform.position.y + UnityEngine.Random.Range(0.75f, 1.5f), 
            0f);
		// A 0.5-unit drift at 1.5 units per second takes about a third of a second.
		endPosition = new Vector3(midPosition.x, midPosition.y + 0.5f, 0f);
	}
}
