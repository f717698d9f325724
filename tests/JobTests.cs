/*
 * Checks the garage and drive scenes from the player's side. Each test sets saved values, builds a
 * scene through SceneTest, taps objects by name and then reads labels, textures, active objects
 * and saved values. Coins() reads the saved "money" value times ten, so saving 25 means 250 coins.
 * The expected numbers follow from the prices set up by Scenes: levels cost 100 per level number,
 * Car2 costs 500 and the first part upgrade costs 100.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : SceneTest
{
	[Fact]
	public void LevelTilesShowProgressOrPrice()
	{
		// This unlocks level 2 only, so level 3 stays locked and shows its price of 300 in place
		// of progress.
		PlayerPrefs.SetInt("levellock2", 1);
		PlayerPrefs.SetFloat("level2", 950);
		PlayerPrefs.SetFloat("checkPoint2", 1200);
		Garage();
		Assert.Equal("Best: 0", Text("Level1Best"));
		Assert.Equal("Best: 950", Text("Level2Best"));
		Assert.Equal("Reach: 1200", Text("Level2Reach"));
		Assert.Equal("Level 5", Text("Level2Label"));
		Assert.Equal("300", Text("Level3Label"));
		Assert.False(Get<UILabel>("Level3Best").enabled);
		Assert.NotNull(GameObject.Find("Level3Lock"));
		Assert.NotNull(GameObject.Find("Level3Coin"));
		Assert.Null(GameObject.Find("Level3Buy"));
		Assert.Equal("off", Get<UITexture>("Level3").mainTexture.name);
	}

	[Fact]
	public void LockedLevelIsBoughtWithCoins()
	{
		// With 250 coins, level 2, priced at 200, leaves 50 after it is bought.
		PlayerPrefs.SetFloat("money", 25);
		Garage();
		Click("Level2");
		Assert.Equal(50, Coins());
		Assert.Equal(1, PlayerPrefs.GetInt("levellock2"));
		Assert.Null(GameObject.Find("Level2Lock"));
		Assert.Equal("Level 3", Text("Level2Label"));
		Assert.Equal("on", Get<UITexture>("Level2").mainTexture.name);
		Assert.True(Get<AudioSource>("Level2").isPlaying);
		Assert.NotNull(GameObject.Find("Level2Buy"));
	}

	[Fact]
	public void OpenLevelIsPickedFromItsBuyButton()
	{
		PlayerPrefs.SetInt("levellock2", 1);
		Garage();
		Click("Level2Buy");
		Assert.Equal(2, Get<SelectedCar>("SelectedCar").levelIndex);
		Assert.Null(GameObject.Find("Levels"));
		Assert.NotNull(GameObject.Find("Vehicles"));
	}

	[Fact]
	public void VehicleIsBoughtThenPicked()
	{
		// This saves 600 coins. Tapping Level1 shows Vehicles, and Car2 at 500 leaves 100. The
		// first tap on Car2 buys it, and the second tap picks it.
		PlayerPrefs.SetFloat("money", 60);
		Garage();
		Click("Level1");
		Assert.Equal("500", Text("Car2Cost"));
		Click("Car2");
		Assert.Equal(100, Coins());
		Assert.Equal(1, PlayerPrefs.GetInt("car1"));
		Assert.Null(GameObject.Find("Car2Lock"));
		Click("Car2");
		Assert.Equal(1, Get<SelectedCar>("SelectedCar").carIndex);
		Assert.Null(GameObject.Find("Vehicles"));
		Assert.NotNull(GameObject.Find("Upgrades2"));
	}

	[Fact]
	public void EachPartIsUpgradedWithCoins()
	{
		// With 1000 coins, one upgrade of each of the five parts at 100 each leaves 500.
		PlayerPrefs.SetFloat("money", 100);
		Garage();
		Click("Level1");
		Click("Car1");
		Assert.Equal("1/10", Text("EngineLevel"));
		foreach (string part in new[] { "Engine", "Suspension", "Rotation", "Fuel", "Tires" }) {
			Click(part);
		}
		Assert.Equal("2/10", Text("EngineLevel"));
		Assert.Equal("150", Text("EngineCost"));
		Assert.Equal(500, Coins());
		Assert.All(new[] { "engine0", "weight0", "rotation0", "fuel0", "tieres0" },
			key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
	}

	[Fact]
	public void StatBarGrowsWhenSetAfterAnUpgrade()
	{
		PlayerPrefs.SetFloat("money", 10);
		Garage();
		Click("Level1");
		Click("Car1");
		GameObject bar = GameObject.Find("EngineBar");
		// The last argument is a tolerance of three decimal places; the Set message makes the bar
		// read the new engine level, which widens it from 55 to 60.
		Assert.Equal(55, bar.transform.localScale.x, 3);
		Click("Engine");
		bar.SendMessage("Set");
		Assert.Equal(60, bar.transform.localScale.x, 3);
	}

	[Fact]
	public void MoneyLabelFollowsSavedCoins()
	{
		Garage();
		Assert.Equal("0", Text("Money"));
		// The label follows the saved value on the next frame, not at the moment it is saved.
		PlayerPrefs.SetFloat("money", 25);
		Time.Step();
		Assert.Equal("250", Text("Money"));
	}

	[Fact]
	public void CoinSoundPlaysItsClip()
	{
		Garage();
		GameObject.Find("MoneySound").SendMessage("Play");
		Assert.Equal("coin", Get<AudioSource>("MoneySound").clip.name);
		Assert.True(Get<AudioSource>("MoneySound").isPlaying);
	}

	[Fact]
	public void HiddenPanelReturnsToItsHeight()
	{
		Garage();
		Click("OpenStore");
		Assert.NotNull(GameObject.Find("BuyCoins"));
		Click("CloseStore");
		Assert.Null(GameObject.Find("Store"));
		Click("OpenStore");
		// After being closed and opened again, the store is expected back at this exact world
		// height.
		Assert.Equal(-1.888695f, GameObject.Find("Store").transform.position.y);
	}

	[Fact]
	public void StartingTheRaceKeepsCarAndCoinSound()
	{
		Garage();
		Click("Level1");
		Click("Car1");
		// The start button loads the next scene, which removes every object not kept by
		// DontDestroyOnLoad, so Money and Start go while SelectedCar and MoneySound stay.
		Click("Start");
		Assert.Null(GameObject.Find("Money"));
		Assert.Null(GameObject.Find("Start"));
		Assert.Equal(1, Get<SelectedCar>("SelectedCar").levelIndex);
		Assert.NotNull(GameObject.Find("MoneySound"));
	}

	[Fact]
	public void VerticalAxisDrivesWheelsAndTiltsBody()
	{
		Input.SetAxis("Vertical", 0.5f);
		Drive();
		Assert.True(Get<WheelJoint2D>("RearWheel").useMotor);
		// 0.5 times the car's maxSpeed of 1000 gives 500. The spin of -25 is a tilt of -0.5 times
		// the tiltTorque of 50.
		Assert.Equal(500, Get<WheelJoint2D>("RearWheel").motor.motorSpeed);
		Assert.Equal(-25, Get<Rigidbody2D>("Car").angularVelocity);
	}

	[Fact]
	public void RoadTextureScrollsWithTime()
	{
		Drive();
		Time.Step();
		Vector2 offset = Get<Renderer>("Road").material.mainTextureOffset;
		Assert.Equal(0, offset.x);
		// Drive steps one frame and this test steps another, so the time is 0.04 and the expected
		// offset y is about -0.004.
		Assert.Equal(-Time.time * 0.1f, offset.y);
	}

	[Fact]
	public void CoinPurchaseIsRefusedUnpaid()
	{
		StringWriter output = new StringWriter();
		// Console output is captured so that the log line from the refused purchase can be found.
		Console.SetOut(output);
		PlayerPrefs.SetFloat("money", 25);
		Garage();
		Click("OpenStore");
		Click("BuyCoins");
		Assert.Contains("coins_1000 refused", output.ToString());
		// The refused purchase leaves the 250 coins unchanged.
		Assert.Equal(250, Coins());
	}

	[Fact]
	public void NamesAndPricesAreSet()
	{
		Garage();
		Get<DistanceLabes>("Level3").SetNameAndCost("Desert", 700);
		Get<DistanceLabes>("Level1").SetNameAndCost("Hills", 50);
		Assert.Equal("Desert", Text("Level3Name"));
		Assert.Equal("700", Text("Level3Label"));
		Assert.Equal("Level 0", Text("Level1Label"));
		Click("Level1");
		Get<VehicleBtn>("Car2").SetNameAndCost("Truck", 900);
		Assert.Equal("900", Text("Car2Cost"));
		Click("Car1");
		Get<Shop>("Engine").SetCost(new[] { 70, 80 });
		Assert.Equal("70", Text("EngineCost"));
	}
}
