using UnityEngine;
using Xunit;

/// <summary>Job 6: the pause menu: EscapeButton's flag, and ShopScript deciding Time.timeScale from it.</summary>
public class PauseTests : GameTest
{
	private static ShopScript shop;
	private static Rigidbody box;

	/// <summary>The player and camera, a vendor shop beside the player, the pause switch and a box sliding along x.</summary>
	private static Player BuildLevel()
	{
		Player p = PlayerTests.BuildPlayer();
		World.Build(() => {
			shop = Make("Vendor", typeof(ShopScript)).GetComponent<ShopScript>();
			shop.transform.position = new Vector3(1, 0.65f, 0);
			shop.you = shop.transform;
			shop.thing = Make("shop thing").transform;
			shop.bthing = Make("shop back thing").transform;
			shop.back = Make("back glow", typeof(GUITexture)).GetComponent<GUITexture>();
			shop.backBoard = Make("board", typeof(GUITexture)).GetComponent<GUITexture>();
			shop.boarder = Make("border", typeof(GUITexture)).GetComponent<GUITexture>();
			shop.hova = new bool[3];
			shop.hoverr = new GUITexture[3];
			for (int i = 0; i < 3; i++)
				shop.hoverr[i] = Make("hover " + i, typeof(GUITexture)).GetComponent<GUITexture>();
			shop.textr = new Texture[5];
			for (int i = 0; i < 5; i++) {
				shop.textr[i] = new Texture2D();
				shop.textr[i].name = "prices " + i;
			}
			shop.cust = new GUIStyle();
			shop.key = Prefab("Key");
			shop.treasure = new GameObject[] { Prefab("Coin") };
			Make("Pause", typeof(EscapeButton));
			box = Make("Box", typeof(Rigidbody)).GetComponent<Rigidbody>();
			box.velocity = new Vector3(1, 0, 0);
		});
		World.Frames(30);
		return p;
	}

	[Fact]
	public void EscapePausesTheGameUntilPressedAgain()
	{
		BuildLevel();
		World.Hold("Escape", 1);
		World.Frames(2);
		Assert.True(EscapeButton.esc);
		Assert.Equal(0f, Time.timeScale);
		float x = box.transform.position.x;
		World.Run(1);
		Assert.Equal(x, box.transform.position.x);
		// While paused the shop does not open and the gun does not fire.
		World.Hold("Player Use", 1);
		World.Hold("Shoot", 10);
		World.Frames(10);
		Assert.False(ShopScript.opent);
		Assert.False(InputPlayer.shooter);
		World.Hold("Escape", 1);
		World.Frames(3);
		Assert.False(EscapeButton.esc);
		Assert.Equal(1f, Time.timeScale);
		World.Run(1);
		Assert.InRange(box.transform.position.x - x, 0.9f, 1.1f);
	}

	[Fact]
	public void EscapeThatClosesTheShopDoesNotAlsoPause()
	{
		BuildLevel();
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(ShopScript.opent);
		Assert.Equal(0f, Time.timeScale);
		World.Hold("Escape", 1);
		World.Frames(1);
		Assert.False(ShopScript.opent);
		Assert.False(EscapeButton.esc);
		World.Frames(2);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheOpenMapStopsTime()
	{
		BuildLevel();
		World.Hold("Map", 1);
		World.Frames(2);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ALevelEnteredWhileTimeStandsStillDoesNotStartSlowTime()
	{
		// A level loaded while time was stopped: the shop's first Update has a zero step.
		Time.timeScale = 0;
		Player p = BuildLevel();
		World.Run(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3.41f, Player.speed);
		// The player is not left tinted as in slow-time.
		Assert.Equal(Color.white, p.playerMat[0].color);
	}
}
