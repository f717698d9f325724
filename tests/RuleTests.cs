/*
 * Checks the rules on limits and saved state: the Max label, the refusal of any purchase that
 * costs more than the coins held, bars sized from saved part levels, and the brake overriding the
 * throttle. Saved values are set before the scene is built, so SelectedCar and the panels read
 * them on their first frame.
 */
using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
	[Fact]
	public void SavedPartShowsMaxOnlyAtTheLastLevel()
	{
		// A saved level of 4 shows "5/10", and the next price is the fifth cost, 300. A saved
		// level of 9 is the last, so Fuel shows Max and hides its coin.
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

	[Fact]
	public void TooFewCoinsRefuseLevelVehicleAndUpgrade()
	{
		// 50 coins are fewer than the 200 for level 2, the 500 for Car2 and the 100 for an engine
		// upgrade.
		PlayerPrefs.SetFloat("money", 5);
		Garage();
		Click("Level2");
		Assert.NotNull(GameObject.Find("Level2Lock"));
		Click("Level1");
		Click("Car2");
		Assert.NotNull(GameObject.Find("Car2Lock"));
		Click("Car1");
		Click("Engine");
		Assert.Equal("1/10", Text("EngineLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("engine0"));
		Assert.Equal(50, Coins());
	}

	[Fact]
	public void LastUpgradeShowsMaxAndNoMoreAreSold()
	{
		PlayerPrefs.SetFloat("money", 100);
		// Upgrading from saved level 8 costs the ninth price, 500, which leaves 500 of the 1000
		// coins. Level 9 then shows Max, and the second tap neither charges coins nor raises the
		// level.
		PlayerPrefs.SetInt("engine0", 8);
		Garage();
		Click("Level1");
		Click("Car1");
		Click("Engine");
		Assert.Equal("Max", Text("EngineLevel"));
		Assert.Null(GameObject.Find("EngineCoin"));
		Click("Engine");
		Assert.Equal(9, PlayerPrefs.GetInt("engine0"));
		Assert.Equal(500, Coins());
	}

	[Fact]
	public void EachBarReadsItsPartLevelAndTheCarsMaximum()
	{
		// "car1" unlocks Car2, whose parts are saved under the suffix 1 at levels 0 through 4, so
		// each bar is 2.5 wider than the one before it.
		PlayerPrefs.SetInt("car1", 1);
		PlayerPrefs.SetInt("weight1", 1);
		PlayerPrefs.SetInt("rotation1", 2);
		PlayerPrefs.SetInt("fuel1", 3);
		PlayerPrefs.SetInt("tieres1", 4);
		Garage();
		Click("Level1");
		Click("Car2");
		string[] bars = { "EngineBar", "SuspensionBar", "RotationBar", "FuelBar", "TiresBar" };
		for (int i = 0; i < bars.Length; i++) {
			GameObject bar = GameObject.Find(bars[i]);
			Assert.Equal(52.5f + 2.5f * i, bar.transform.localScale.x, 3);
			Assert.Equal(-7, bar.GetComponent<Indicators>().ind.transform.localPosition.x, 3);
		}
	}

	[Fact]
	public void PickedVehicleUpgradesFromItsSavedLevel()
	{
		PlayerPrefs.SetFloat("money", 100);
		PlayerPrefs.SetInt("car1", 1);
		PlayerPrefs.SetInt("engine1", 3);
		Garage();
		Click("Level1");
		Click("Car2");
		Click("Engine");
		Assert.Equal(4, PlayerPrefs.GetInt("engine1"));
		Assert.Equal("5/10", Text("EngineLevel"));
	}

	[Fact]
	public void BrakeHoldsAgainstTorqueUntilReleased()
	{
		Input.SetAxis("Vertical", 1);
		Drive();
		Input.Press(KeyCode.Space);
		// The first frame sees the press and brakes. In the second frame the key is no longer
		// down, but braking keeps the motors on at speed 0, which overrides the full throttle.
		Time.Step();
		Time.Step();
		WheelJoint2D wheel = Get<WheelJoint2D>("FrontWheel");
		Assert.True(wheel.useMotor);
		Assert.Equal(0, wheel.motor.motorSpeed);
		Input.Release(KeyCode.Space);
		// The release frame frees the wheels. One frame later the throttle applies again: 1 times
		// 1000.
		Time.Step();
		Assert.False(wheel.useMotor);
		Time.Step();
		Assert.Equal(1000, wheel.motor.motorSpeed);
	}
}
