using UnityEngine;
using Xunit;

/// <summary>Job 14: crafting, at the anvil's crafting board and the armour bench.</summary>
public class CraftingTests : GameTest
{
	private static Texture[] Art(string name, int count)
	{
		Texture[] t = new Texture[count];
		for (int i = 0; i < count; i++)
			t[i] = new Texture2D(1, 1) { name = name + i };
		return t;
	}

	// The top-down camera: orthographic, 20 above the origin, looking down.
	private static void TopDownCamera()
	{
		GameObject cam = Make("Camera", typeof(Camera), typeof(BloomAndLensFlares));
		cam.tag = "MainCamera";
		cam.GetComponent<Camera>().orthographic = true;
		cam.transform.position = new Vector3(0, 20, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
	}

	// Puts the mouse over a point seen by the top-down camera.
	private static void Point(Transform t)
	{
		World.MoveMouse(640 + t.position.x / (5f * 16 / 9) * 640, 360 - t.position.z / 5f * 360);
	}

	// A board part the mouse ray can hit, with its highlight as child 0.
	private static Transform Part(string name, Transform board, float x, float z)
	{
		GameObject p = Make(name, typeof(MeshRenderer), typeof(BoxCollider));
		p.transform.parent = board;
		p.transform.localPosition = new Vector3(x, 0, z);
		p.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
		Make(name + " glow", typeof(MeshRenderer)).transform.parent = p.transform;
		return p.transform;
	}

	/// <summary>The anvil's crafting board as the town level holds it: the ring of 20 slots across
	/// the board, the craft, exit and preview buttons, the price and orb texts.</summary>
	private static PUPCraftingStore Anvil(float[] prices)
	{
		PUPCraftingStore store = Make("Anvil", typeof(PUPCraftingStore)).GetComponent<PUPCraftingStore>();
		Transform board = Make("Crafting Board").transform;
		store.board = board;
		store.GRing = new GameObject[20];
		for (int i = 0; i < 20; i++)
			store.GRing[i] = Part("ring" + i, board, -2.85f + i * 0.3f, 2).gameObject;
		store.craft = Part("craft", board, 0, -1);
		store.exit = Part("exit", board, 2, -3);
		store.mini = Part("mini", board, -2, -1);
		store.priceHolda = Part("price holder", board, 1, -1);
		store.craftPrice = Make("price", typeof(TextMesh)).GetComponent<TextMesh>();
		store.hoverExBa = new Transform[] { Make("exit lit").transform, Make("craft lit").transform };
		store.orbs = new TextMesh[5];
		store.OTU = new Transform[5];
		for (int i = 0; i < 5; i++) {
			store.orbs[i] = Make("orb" + i, typeof(TextMesh)).GetComponent<TextMesh>();
			store.OTU[i] = Make("otu" + i, typeof(MeshRenderer)).transform;
		}
		store.gain = new GameObject[20];
		for (int i = 0; i < 20; i++)
			store.gain[i] = Make("gain" + i, typeof(MeshRenderer));
		store.OTUTextures = Art("otu", 6);
		store.transTex = Art("trans", 5);
		store.pArr = Art("pup", 39);
		store.allArr = Art("tier", 20);
		store.craftCos = prices;
		store.num = new int[39];
		store.tempList = new int[39];
		store.old = new int[20];
		store.build = new int[20];
		store.dNum = new int[20];
		store.rightClock = new int[20];
		store.mouseOva = new bool[23];
		return store;
	}

	private static float[] Prices()
	{
		float[] p = new float[20];
		for (int i = 0; i < 20; i++)
			p[i] = 20 * i;
		return p;
	}

	[Fact]
	public void AnvilMergesTwoRingPowerUpsIntoACraftedOneForItsPriceAndSaves()
	{
		PUPCraftingStore store = null;
		World.Build(() => {
			Make("Player").tag = "Player";
			TopDownCamera();
			store = Anvil(Prices());
		});
		PowerUpCarryRing.oneP = 3;
		PowerUpCarryRing.twoP = 5;
		Player.coin = 50;
		World.Frames(2);
		Assert.Equal("Press 'E' to craft power ups.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(PUPCraftingStore.open);
		Point(store.GRing[0].transform);
		World.Hold("Shoot", 1);
		World.Frames(2);
		Point(store.GRing[1].transform);
		World.Hold("Shoot", 1);
		World.Frames(2);
		Assert.Equal(0, PowerUpCarryRing.oneP);
		Assert.Equal("40", store.craftPrice.text);
		Point(store.craft);
		World.Hold("Shoot", 1);
		World.Frames(3);
		// The first free crafted id, 18, holds components 3 and 5 and goes into the first empty slot.
		Assert.Equal(18, PowerUpCarryRing.oneP);
		Assert.Equal(0, PowerUpCarryRing.twoP);
		Assert.Equal(250f, UICharacter.ammo1);
		Assert.Equal(1, PUPCraftingStore.theArr3);
		Assert.Equal(1, PUPCraftingStore.theArr5);
		Assert.Equal(2, PUPCraftingStore.Pup1);
		Assert.Equal(10f, Player.coin);
		Assert.Equal(10f, PlayerPrefs.GetFloat("coin"));
		Assert.Equal(18f, PlayerPrefs.GetFloat("oneP"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("theArr3"));
		// The board opens again, empty, for the next craft.
		Assert.True(PUPCraftingStore.open);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}
}
