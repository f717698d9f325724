using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved values and no objects, builds a scene as the example does and
/// drives it with the example's clicks and frames.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		foreach (GameObject g in Object.FindObjectsOfType<GameObject>()) {
			Object.Destroy(g);
		}
		PlayerPrefs.DeleteAll();
	}
	protected static void Garage()
	{
		Scenes.Garage();
		Time.Step();
	}
	protected static void Drive()
	{
		Scenes.Drive();
		Time.Step();
	}
	/// <summary>A tap, then the frame that follows it.</summary>
	protected static void Click(string name)
	{
		GameObject.Find(name).SendMessage("OnClick");
		Time.Step();
	}
	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
	protected static string Text(string name)
	{
		return Get<UILabel>(name).text;
	}
	protected static float Coins()
	{
		return PlayerPrefs.GetFloat("money") * 10;
	}
}
