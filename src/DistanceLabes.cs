/*
 * Drives one level-selection button. Start reads the level's unlock flag, best distance and
 * checkpoint from PlayerPrefs, then shows either those stats or a coin price with a dimmed
 * texture. A click, or a Buy call from another object, either selects an unlocked level on the
 * shared SelectedCar and swaps panels, or spends coins to unlock it. Coins are saved as a float
 * one tenth of the shown amount.
 */
using UnityEngine;

public class DistanceLabes : MonoBehaviour {
	public int levelNumber;
	public int cost;
	public UILabel label;
	public UILabel levelLable;
	public UILabel nextPoint;
	public UILabel levelName;
	public UITexture sprite;
	public GameObject show;
	public GameObject hide;
	public GameObject lockText;
	public GameObject coin;
	public GameObject buy;
	public Texture on;
	public Texture off;
	bool locked = true;
	float distance;
	SelectedCar sc;
	void Start () {
		
		// Level 1 is marked unlocked on every start, so it never shows a price.
		PlayerPrefs.SetInt ("levellock1", 1);
		if (PlayerPrefs.GetInt ("levellock" + levelNumber) == 1)
		{
			locked = false;
			distance = PlayerPrefs.GetFloat ("level" + levelNumber);
			label.text = "Best: " + distance.ToString ("0");
			float checkPoint = PlayerPrefs.GetFloat ("checkPoint" + levelNumber);
			Debug.Log ("Level " + levelNumber + " " + distance);
			nextPoint.text = "Reach: " + checkPoint.ToString ();
			// Shown level is best distance over 200, rounded: a best of 450 gives 2.25, shown as
			// "Level 2".
			levelLable.text = "Level " + (distance / 200).ToString ("0");
			
			buy.SetActive (true);
		}
		else 
		{
			locked = true;
			levelLable.enabled = true;
			lockText.SetActive (true);
			coin.SetActive (true);
			label.enabled = false;
			nextPoint.enabled = false;
			levelLable.text = cost.ToString ();
			buy.SetActive (false);
			sprite.mainTexture = off;
		}
		if (levelNumber == 1) {
			locked = false;
		}
		// Buy uses sc, so it only works once Start has run.
		sc = GameObject.Find ("SelectedCar").GetComponent<SelectedCar> ();
	}
	
	void Update () {
	
	}
	public void Buy()
	{
		if (!locked) {
			sc.levelIndex = levelNumber;
			show.SetActive (true);
			hide.SetActive (false);
				} else {
			// Stored value times ten gives coins: a stored 12.5 is 125 coins, and with cost 100,
			// 25 remain and 2.5 is saved back.
			float money = PlayerPrefs.GetFloat ("money") * 10;
			if (money >= cost)
			{
				money -= cost;
				locked = false;
				levelLable.enabled = false;
				lockText.SetActive (false);
				coin.SetActive (false);
				label.enabled = true;
				nextPoint.enabled = true;
				distance = PlayerPrefs.GetFloat ("level" + levelNumber);
				label.text = "Best: " + distance.ToString ("0");
				float checkPoint = PlayerPrefs.GetFloat ("checkPoint" + levelNumber);
				Debug.Log ("Level " + levelNumber + " " + distance);
				nextPoint.text = "Reach: " + checkPoint.ToString ();
				levelLable.text = "Level " + (distance / 200).ToString ("0");
			
				buy.SetActive (true);
				PlayerPrefs.SetInt ("levellock" + levelNumber, 1);
				PlayerPrefs.SetFloat ("money", money /10.0f);
				levelLable.text = "Level " +  (levelNumber + 1);
				sprite.mainTexture = on;
				audio.Play ();
				if (GoogleAnalytics.instance)
				{
					GoogleAnalytics.instance.LogScreen ("Level_" + levelNumber + "_Buy");
				}
			}
		}
	}
	void OnClick()
	{
		Buy ();
	}
	public void SetNameAndCost(string n, int c)
	{
		levelName.text = n;
		cost = c;
		// An unset unlock key reads as 0, so only locked levels show the cost here.
		if (PlayerPrefs.GetInt ("levellock" + levelNumber) == 0) {
			levelLable.text = cost.ToString ();
				
		}
	}
}
