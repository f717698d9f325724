using UnityEngine;

/// <summary>
/// The chosen level and car, kept across scene loads, with the car's part upgrade levels as
/// saved under the part key plus carIndex.
/// </summary>
public class SelectedCar : MonoBehaviour 
{
	public int carIndex;
	public int levelIndex;
	public int engine;
	public int weight;
	public int rotation;
	public int fuel;
	public int tieres;

	void Start () 
	{
		DontDestroyOnLoad (gameObject);
		SelectCar (carIndex);
	}
	public void SelectCar(int index)
	{
		carIndex = index;
		engine = PlayerPrefs.GetInt ("engine" + carIndex);
		weight = PlayerPrefs.GetInt ("weight" + carIndex);
		rotation = PlayerPrefs.GetInt ("rotation" + carIndex);
		fuel = PlayerPrefs.GetInt ("fuel" + carIndex);
		tieres = PlayerPrefs.GetInt ("tieres" + carIndex);
	}
}
