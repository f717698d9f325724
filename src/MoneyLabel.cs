using UnityEngine;

public class MoneyLabel : MonoBehaviour 
{
	private UILabel moneyLabel;
	// Use this for initialization
	void Start () 
	{
		moneyLabel = GetComponent<UILabel> ();
		float money = PlayerPrefs.GetFloat ("money") * 10;
		moneyLabel.text = money.ToString ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Polled each frame so coin changes written by other scripts show at once.
		float money = PlayerPrefs.GetFloat ("money") * 10;
		moneyLabel.text = money.ToString ();
	}
}
