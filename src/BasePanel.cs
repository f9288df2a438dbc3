/*
 * Formats a TimeSpan compactly, e.g. 1h5m30s, omitting leading zero units while always showing
 * seconds.
 */
using System;
using UnityEngine;

public class BasePanel : MonoBehaviour
{
	public string CreateTimeStringFromTime(TimeSpan time)
	{
		string result = string.Empty;

		if (time.Hours > 0)
		{
			result = result + time.Hours + "h" + time.Minutes + "m";
		}
		else if (time.Minutes > 0)
		{
			result = result + time.Minutes + "m";
		}
		// Seconds are appended in every case, so a zero span yields "0s".
		result = result + time.Seconds + "s";


		return result;
	}
}
