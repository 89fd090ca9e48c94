using UnityEngine;
using Xunit;

public class SmokeTests : SceneTest {
	[Fact]
	public void LaunchCounts () {
		Make ("App", components: typeof(AppCount));
		Assert.Equal (0, AppCount.GLC);
		Assert.Equal (1, PlayerPrefs.GetInt ("GLC"));
	}
}
