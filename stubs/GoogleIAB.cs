// Stand-in for the Google Play billing plugin: no store is reached, and every purchase is refused
// as unpaid, granting nothing.
using UnityEngine;

public class GoogleIAB
{
	static readonly GoogleIAB instance = new GoogleIAB();

	public static GoogleIAB Instance()
	{
		return instance;
	}
	public void Purchase(string sku)
	{
		Debug.Log("Google Play billing: purchase of " + sku + " refused (unpaid)");
	}
}
