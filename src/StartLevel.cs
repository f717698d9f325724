using UnityEngine;

public class StartLevel : MonoBehaviour 
{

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
		// Loaded by name, so the "Loading" scene must be in the build settings.
		Application.LoadLevel ("Loading");
	}
}
