using UnityEngine;

public class Purchase : MonoBehaviour 
{
	public string sku;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnClick()
	{
		// The sku must match a product id set up for the app on Google Play.
		GoogleIAB.Instance().Purchase(sku);
	}
}
