/*
 * Pans and zooms an orthographic game camera from touch drags and zoom buttons. Update moves the
 * camera opposite the finger each frame, keeping the last touch position in firstPressPos.
 * Przybliz and Oddal change the orthographic size in 0.5 steps. Every pan and zoom ends with
 * SprawdzCzyKameraNieWychylilaSieZbytDaleko, which clamps the position to a box that narrows as
 * the size nears kOddalMax. Awake publishes the component through the static instance.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class ZmianyUstawienKamery : MonoBehaviour
{
	/// <summary>
	/// Gates touch panning; both zoom methods set it back to true.
	/// </summary>
	public bool scrollEnabled = true;

	public static ZmianyUstawienKamery instance;

	public GameObject dolneMenu;

	public Camera gameCamera;

	private Vector2 firstPressPos;

	private const float kOddalMax = 5.15f;

	private void Awake()
	{
		instance = this;
	}

	private void Update()
	{
		// Panning is off at the full zoom-out size of 5.15, where the clamp leaves no room to
		// move. The exact float compare matches because Oddal assigns the same kOddalMax.
		if (Input.touchCount > 0 && scrollEnabled && gameCamera.orthographicSize != kOddalMax)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Moved)
			{
				Vector3 a = new Vector3(0f, touch.position.y, 0f);
				Vector3 b = new Vector3(0f, firstPressPos.y, 0f);
				// Only the vertical distance counts. A move over 2.5 pixels shifts the camera by
				// distance/100 world units against the finger, so a 30-pixel upward drag lowers
				// the camera by 0.3.
				float magnitude = (a - b).magnitude;
				float num = Mathf.Sign(touch.position.y - firstPressPos.y);
				if (magnitude > 2.5f)
				{
					if (num > 0f)
					{
						gameCamera.transform.position -= new Vector3(0f, magnitude / 100f, 0f);
					}
					else if (num < 0f)
					{
						gameCamera.transform.position += new Vector3(0f, magnitude / 100f, 0f);
					}
				}
				Vector3 a2 = new Vector3(touch.position.x, 0f, 0f);
				Vector3 b2 = new Vector3(firstPressPos.x, 0f, 0f);
				float magnitude2 = (a2 - b2).magnitude;
				float num2 = Mathf.Sign(touch.position.x - firstPressPos.x);
				if (magnitude2 > 2.5f)
				{
					if (num2 > 0f)
					{
						gameCamera.transform.position -= new Vector3(magnitude2 / 100f, 0f, 0f);
					}
					else if (num2 < 0f)
					{
						gameCamera.transform.position += new Vector3(magnitude2 / 100f, 0f, 0f);
					}
				}
				SprawdzCzyKameraNieWychylilaSieZbytDaleko();
			}
			// Stored on every frame with a touch, including the first, so each Moved delta is
			// measured from the previous frame.
			firstPressPos = touch.position;
		}
	}

	public void Przybliz()
	{
		// From 5.15 the steps run 4.65, 4.15, 3.65, 3.15, 2.65, then stop because 2.65 is below
		// 2.75.
		if (gameCamera.orthographicSize >= 2.75f)
		{
			gameCamera.orthographicSize -= 0.5f;
		}
		SprawdzCzyKameraNieWychylilaSieZbytDaleko();
		scrollEnabled = true;
		if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
		{
			Analytics.CustomEvent("Kliknięcie w przybliżenie");
		}
	}

	public void Oddal()
	{
		// From 4.65 the sum 5.15 passes the cap unchanged; any size above 4.75 jumps straight to
		// kOddalMax.
		if (gameCamera.orthographicSize <= 4.75f)
		{
			float val = gameCamera.orthographicSize + 0.5f;
			val = Mathf.Min(val, kOddalMax);
			gameCamera.orthographicSize = val;
		}
		else
		{
			gameCamera.orthographicSize = kOddalMax;
		}
		SprawdzCzyKameraNieWychylilaSieZbytDaleko();
		scrollEnabled = true;
		if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
		{
			Analytics.CustomEvent("Kliknięcie w oddalenie ");
		}
	}

	/// <summary>
	/// At size 3.15, x is held within ±3.556 and y within -2.4 to 1.6. A clamped axis also resets z
	/// to -10.
	/// </summary>
	private void SprawdzCzyKameraNieWychylilaSieZbytDaleko()
	{
		if (gameCamera.transform.position.x < 0f && gameCamera.transform.position.x < -1f * ((kOddalMax - gameCamera.orthographicSize) * 1.778f))
		{
			gameCamera.transform.position = new Vector3(-1f * ((kOddalMax - gameCamera.orthographicSize) * 1.778f), gameCamera.transform.position.y, -10f);
		}
		if (gameCamera.transform.position.x > 0f && gameCamera.transform.position.x > (kOddalMax - gameCamera.orthographicSize) * 1.778f)
		{
			gameCamera.transform.position = new Vector3((kOddalMax - gameCamera.orthographicSize) * 1.778f, gameCamera.transform.position.y, -10f);
		}
		if (gameCamera.transform.position.y < 0f && gameCamera.transform.position.y < -1f * (kOddalMax - gameCamera.orthographicSize) - 0.4f)
		{
			gameCamera.transform.position = new Vector3(gameCamera.transform.position.x, -1f * (kOddalMax - gameCamera.orthographicSize) - 0.4f, -10f);
		}
		if (gameCamera.transform.position.y > 0f && gameCamera.transform.position.y > kOddalMax - gameCamera.orthographicSize - 0.4f)
		{
			gameCamera.transform.position = new Vector3(gameCamera.transform.position.x, kOddalMax - gameCamera.orthographicSize - 0.4f, -10f);
		}
	}
}
