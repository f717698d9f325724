// Stand-in for the Google Analytics plugin: no service is reached; a logged screen is printed.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	public GoogleAnalytics()
	{
		instance = this;
	}
	public void LogScreen(string screen)
	{
		Debug.Log("Analytics screen: " + screen);
	}
}
