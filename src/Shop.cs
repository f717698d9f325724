/*
 * Runs one upgrade button for one stat of the car chosen on SelectedCar. Start reads the stat's
 * level from PlayerPrefs under the stat name plus car index, then shows it as n/10 with the next
 * price cost[level]. A click checks the price against the coin balance, deducts it, raises level
 * and calls Upgrade. Upgrade bumps the matching counter on SelectedCar and saves that counter, so
 * Shop.level and the counter must agree.
 */
using UnityEngine;

public class Shop : MonoBehaviour 
{
	public enum Detail
	{
		engine,
		weight,
		rotation,
		fuel,
		tieres
	}
	public Detail detail;
	public int[] cost;
	public UILabel levelLabel;
	public UILabel costLabel;
	public GameObject coin;
	/// <summary>
	/// Only used in the analytics event name.
	/// </summary>
	string type;
	SelectedCar sc;
	public int level;
	// Use this for initialization
	void Start () 
	{
		sc = GameObject.Find ("SelectedCar").GetComponent <SelectedCar>();
		if (detail == Detail.engine)
		{
			level = PlayerPrefs.GetInt("engine" + sc.carIndex);
			type = "Motor";
		}
		if (detail == Detail.weight) {
						level = PlayerPrefs.GetInt ("weight" + sc.carIndex);
						type = "Suspension";
				}
		if (detail == Detail.rotation) {
						level = PlayerPrefs.GetInt ("rotation" + sc.carIndex);
						type = "Rotation";
				}
		if (detail == Detail.fuel) {
						level = PlayerPrefs.GetInt ("fuel" + sc.carIndex);
						type = "Gas";
		}
		if (detail == Detail.tieres) {
						level = PlayerPrefs.GetInt ("tieres" + sc.carIndex);
						type = "Tieres";
				}
		// Level 9 is the last of ten, so no price is shown for it.
		if (level == 9)
		{
			levelLabel.text = "Max";
			costLabel.text = " ";
			coin.SetActive(false);
		}else{
			levelLabel.text = (level + 1 ) + "/10";
			costLabel.text = cost [level].ToString ();
					}

	}
	/// <summary>
	/// The parameter hides the field and holds the already raised level.
	/// </summary>
	void Upgrade(int level)
	{
		Debug.Log ("Detail: " + detail);
		if (detail == Detail.engine)
		{
			sc.engine++;
			PlayerPrefs.SetInt("engine" + sc.carIndex, sc.engine);
		}
		if (detail == Detail.weight)
		{
			sc.weight++;
			PlayerPrefs.SetInt("weight" + sc.carIndex, sc.weight);
		}
		if (detail == Detail.rotation)
		{
			sc.rotation++;
			PlayerPrefs.SetInt("rotation" + sc.carIndex, sc.rotation);
		}
		if (detail == Detail.fuel)
		{
			sc.fuel++;
			PlayerPrefs.SetInt("fuel" + sc.carIndex, sc.fuel);
		}
		if (detail == Detail.tieres)
		{
			sc.tieres++;
			PlayerPrefs.SetInt("tieres" + sc.carIndex, sc.tieres);
		}
		if (level == 9)
		{
			levelLabel.text = "Max";
			coin.SetActive(false);
			costLabel.text = " ";
		}else{
			levelLabel.text = (level + 1 ) + "/10";
			costLabel.text = cost [level].ToString ();
		}
	}
	void OnClick () 
	{
		float money = PlayerPrefs.GetFloat("money") * 10;
		// With ten costs, buying is allowed only from levels 0 to 8. Example: at level 2 with
		// cost[2] of 30 and 50 coins, 20 remain, level becomes 3 and the label reads 4/10.
		if (level + 1 < cost.Length && cost[level] <= money)
		{
			money -= cost[level];
			level ++;
			PlayerPrefs.SetFloat("money", money /10.0f);
			if (GoogleAnalytics.instance)
			{
				GoogleAnalytics.instance.LogScreen ("upgrade_" + sc.carIndex + "_" + type + "_" + level);
			}
			audio.Play();
			Upgrade(level);
			if (level + 1 >= 10)
			{
				levelLabel.text = "Max";
			}
		}
	}
	/// <summary>
	/// cost must have an entry at the current level, or indexing throws.
	/// </summary>
	public void SetCost(int[] c)
	{
		cost = c;
		costLabel.text = cost [level].ToString ();
	}
}
