/*
 * Runs one car-selection button. Start marks car 0 as owned, then shows the price and lock objects
 * for any car whose car flag in PlayerPrefs is not 1, unless debug is set. A click selects an
 * owned car on SelectedCar and swaps panels, or buys a locked one when the coins cover its cost.
 */
using UnityEngine;

public class VehicleBtn : MonoBehaviour 
{
	public int carIndex;
	public GameObject show;
	public GameObject hide;
	public UILabel label;
	public int cost;
	public UITexture sprite;
	public UILabel costLabel;
	public GameObject[] lockObjects;
	SelectedCar sc; 
	public bool debug;
	public Texture on;
	public Texture off;
	bool locked = true;

	// Use this for initialization
	void Start () 
	{
		if (debug) {
			locked = false;
		} else {
			PlayerPrefs.SetInt ("car0", 1);
			if (PlayerPrefs.GetInt ("car" + carIndex) == 1)
			{
				locked = false;
			}
			else 
			{
				locked = true;
				costLabel.enabled = true;
				foreach (GameObject obj in lockObjects)
				{
					obj.SetActive (true);
				}
				costLabel.enabled = true;
				costLabel.text = cost.ToString ();
				sprite.mainTexture = off;
			}
		}
		// Found in both branches, since OnClick needs it for selection.
		sc = GameObject.Find ("SelectedCar").GetComponent<SelectedCar> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnClick()
	{
		if (!locked) {
			show.SetActive (true);
			hide.SetActive (false);
			sc.SelectCar (carIndex);
				} else {
						// Coins are stored as a tenth of the shown amount, so the read value is
						// multiplied by ten.
						float money = PlayerPrefs.GetFloat ("money") * 10;
						if (money >= cost) {
				foreach (GameObject obj in lockObjects)
				{
					obj.SetActive (false);
				}
				sprite.mainTexture = on;
				costLabel.enabled = false;
								money -= cost;
								locked = false;
								PlayerPrefs.SetInt ("car" + carIndex, 1);
								// The remaining money is divided back by ten to keep the stored
								// scale.
								PlayerPrefs.SetFloat ("money", money /10.0f);
								label.text = "Vehicle " + (carIndex + 1);
								if (GoogleAnalytics.instance) {
										GoogleAnalytics.instance.LogScreen ("Car_" + carIndex + "_Buy");
								}
								audio.Play ();
						Debug.Log("AudioPlay()" + name);
						}
				}
	}
	public void SetNameAndCost(string n, int c)
	{
		cost = c;
		costLabel.text = cost.ToString ();
	}
}
