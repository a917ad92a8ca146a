using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FirstLaunchTests
{
	[Fact]
	public void FirstLaunchWritesDefaults()
	{
		Host.Reset();
		Host.Echo = false;
		Scenes.Install();
		Host.Load("START");
		Host.Frame();
		Assert.Equal("available", PlayerPrefs.GetString("lvl1Status"));
	}
}
