using UnityEngine;
using Xunit;

public class JobTests : SceneTest
{
	[Fact]
	public void LockedLevelIsBoughtWithCoins()
	{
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
}
