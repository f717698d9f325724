using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
	[Fact]
	public void SavedPartShowsMaxOnlyAtTheLastLevel()
	{
		PlayerPrefs.SetInt("engine0", 4);
		PlayerPrefs.SetInt("fuel0", 9);
		Garage();
		Click("Level1");
		Click("Car1");
		Assert.Equal("5/10", Text("EngineLevel"));
		Assert.Equal("300", Text("EngineCost"));
		Assert.Equal("Max", Text("FuelLevel"));
		Assert.Null(GameObject.Find("FuelCoin"));
	}
}
