using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
	[Fact]
	public void DavesScaleShrinksThenGrowsBetweenItsBounds()
	{
		DavesScale pulse = null;
		World.Build(() => {
			pulse = Make("Pulse", typeof(DavesScale)).GetComponent<DavesScale>();
		});
		World.Run(1);
		// From 1 it shrinks first at 0.2 per second.
		Assert.InRange(pulse.transform.localScale.x, 0.78f, 0.82f);
		World.Run(2.5f);
		// Below minSize 0.5 after 2.5 s more, it turns and grows again.
		float low = pulse.transform.localScale.x;
		World.Run(1);
		Assert.True(pulse.transform.localScale.x > low);
		Assert.Equal(pulse.transform.localScale.x, pulse.transform.localScale.y, 3);
	}
}
