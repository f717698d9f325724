using UnityEngine;

public class MoneySound : MonoBehaviour 
{
	public AudioClip clip;
	// Use this for initialization
	void Start () 
	{
		audio.clip = clip;
		// Kept alive across scene loads. The clip is only assigned here in Start.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void Play()
	{
		audio.Play ();
	}
}
