/*
 * Checks the small scene behaviours, one World per test. Each test builds the objects with their
 * public fields set, then runs the world for a fixed time or frame count. It compares transforms,
 * material values, lights and static flags with figures worked out from the rates noted beside the
 * asserts. Several tests end by checking that World.Log holds no line starting with "error".
 */
using System.Linq;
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
		// The scale reaches 0.5 at 2.5 s, so at 3.5 s it is already growing and one more second
		// must make it larger. y is checked against x to show the scale stays uniform.
		World.Run(1);
		Assert.True(pulse.transform.localScale.x > low);
		Assert.Equal(pulse.transform.localScale.x, pulse.transform.localScale.y, 3);
	}

	[Fact]
	public void TheRoomsSceneryMovesTurnsAndFlickers()
	{
		GameObject swivel = null, spin = null, looker = null, glow = null, grow = null, stick = null;
		Light lamp = null;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			// Moving the player to x 10 gives the eye a target along +x; the later dot product
			// near 1 shows it ends up facing that way.
			GameObject.FindWithTag("Player").transform.position = new Vector3(10, 0, 0);
			swivel = Make("Saw", typeof(SwivelCode));
			SwivelCode s = swivel.GetComponent<SwivelCode>();
			s.start = -1;
			s.end = 1;
			spin = Make("Fan", typeof(SimpleSpin));
			looker = Make("Eye", typeof(LookAtMe));
			glow = Make("Glow", typeof(MeshRenderer), typeof(DavesColor));
			lamp = Make("Lamp", typeof(Light)).GetComponent<Light>();
			Make("Flicker", typeof(LightFlickerScript)).GetComponent<LightFlickerScript>().lightObj = lamp;
			grow = Make("Puff", typeof(GrowThing));
			stick = Make("Sign", typeof(Sticky));
			stick.transform.position = new Vector3(2, 0, 2);
			Make("Unused", typeof(NewBehaviourScript), typeof(Cheats));
		});
		World.Frames(6);
		// SwivelCode goes back first at 2 a second; SimpleSpin turns -300 degrees a second.
		Assert.Equal(-0.2f, swivel.transform.position.x, 3);
		// Six frames are 0.1 s at 60 a second: −300 × 0.1 = −30 degrees, read back as 330. The saw
		// moves −2 × 0.1 = −0.2.
		Assert.Equal(330, spin.transform.eulerAngles.y, 1);
		Assert.InRange(Vector3.Dot(looker.transform.forward, Vector3.right), 0.3f, 0.99f);
		// The puff is 1.2 wide after six frames, and by 0.5 s later it has destroyed itself.
		Assert.Equal(1.2f, grow.transform.localScale.x, 3);
		stick.transform.position = new Vector3(5, 5, 5);
		World.Run(0.5f);
		Assert.True(grow == null);
		// The sign returns to where it was built, however its position is changed.
		Assert.Equal(new Vector3(2, 0, 2), stick.transform.position);
		Assert.True(Vector3.Dot(looker.transform.forward, Vector3.right) > 0.999f);
		// Light and alpha: the lamp goes to full after 0.2 s, back down 0.2 s later.
		Assert.Equal(2f, lamp.intensity);
		Assert.InRange(glow.renderer.material.color.a, 0.5f, 1.1f);
		World.Run(1.1f);
		// The saw turned at -1 and comes back past 1.
		Assert.InRange(swivel.transform.position.x, -1.05f, 1.05f);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void TextureSheetsStepTheirNormalMapsWithTime()
	{
		// Only the legs' sheet reads this speed.
		Player.speed = 4;
		GameObject[] sheets = null;
		World.Build(() => {
			sheets = new GameObject[] {
				Make("Lava", typeof(MeshRenderer), typeof(DavesNMapAnimScri)),
				Make("Water", typeof(MeshRenderer), typeof(DavesNMapAnimScri2)),
				Make("Slime", typeof(MeshRenderer), typeof(NewNrmAnimScript)),
				Make("Legs", typeof(MeshRenderer), typeof(NormalMapAnimationScript)),
			};
		});
		// 0.58 × 10 = 5.8 gives frame 5, and 0.58 × 11 = 6.38 gives frame 6. The column is frame
		// mod 4 times 0.25, the first row sits at y 0.5 and the second at y 0. So frame 5 is
		// (0.25, 0) and frame 6 is (0.5, 0).
		World.Run(0.58f);
		// Frame 5 of the 4 by 2 sheet at 10 a second; the legs run at 11 a second with speed 4: frame 6.
		for (int i = 0; i < 3; i++)
			Assert.Equal(new Vector2(0.25f, 0), sheets[i].renderer.material.GetTextureOffset("_BumpMap"));
		Assert.Equal(new Vector2(0.5f, 0), sheets[3].renderer.material.GetTextureOffset("_BumpMap"));
		Assert.Equal(new Vector2(0.25f, 0.5f), sheets[0].renderer.material.GetTextureScale("_BumpMap"));
		World.Run(0.3f);
		// 0.88 s: frame 8 wraps to the first tile, top left.
		Assert.Equal(new Vector2(0, 0.5f), sheets[0].renderer.material.GetTextureOffset("_BumpMap"));
	}

	[Fact]
	public void RainSweepsItsSpotDroppingUntilItsLifeEnds()
	{
		RainDrop rain = null;
		World.Build(() => {
			rain = Make("Rain", typeof(RainDrop)).GetComponent<RainDrop>();
			rain.transform.position = new Vector3(0, 5, 0);
			rain.transform.rotation = Quaternion.Euler(90, 0, 0);
			// The equal bounds fix each random range at one value; one drop every 0.1 s gives at
			// most 10 drops in a second, hence the 8 to 10 range.
			rain.speedRange = new Vector2(20, 20);
			rain.atkRange = new Vector2(0.1f, 0.1f);
			rain.rainDrop = Prefab("Drop", typeof(Rigidbody)).GetComponent<Rigidbody>();
		});
		World.Run(1);
		Rigidbody[] drops = GameObject.FindObjectsOfType(typeof(Rigidbody)).Cast<Rigidbody>().ToArray();
		Assert.InRange(drops.Length, 8, 10);
		// Fired along the emitter's forward, turned straight down, at rainSpeed 6.
		Assert.All(drops, d => Assert.Equal(-6f, d.velocity.y, 3));
		// The emitter sweeps sideways and stays within ±5.4 on x, which is why more than four
		// distinct drop positions are expected.
		Assert.InRange(rain.transform.position.x, -5.4f, 5.4f);
		Assert.True(drops.Select(d => d.transform.position.x).Distinct().Count() > 4);
		World.Run(1.1f);
		// Within 2.1 s the emitter has destroyed itself, yet further drops exist.
		Assert.True(rain == null);
		Assert.True(GameObject.FindObjectsOfType(typeof(Rigidbody)).Length > drops.Length);
	}

	[Fact]
	public void TheSmallPiecesDoWhatTheySay()
	{
		Player.totlights = 60;
		GameObject water = null, slider = null, beacon = null, pulse = null;
		Material[] tips = { new Material(), new Material(), new Material() };
		Material[] looks = { new Material(), new Material(), new Material() };
		Texture tip = new Texture2D();
		looks[2].mainTexture = tip;
		World.Build(() => {
			water = Make("Splash", typeof(WaterFlipBack));
			// Turned 180 degrees about z; one frame later it is back to no rotation.
			water.transform.rotation = Quaternion.Euler(0, 0, 180);
			JustTheTip t = Make("Tip", typeof(JustTheTip)).GetComponent<JustTheTip>();
			t.mat = tips;
			t.mat2 = looks;
			slider = Make("Slide", typeof(slideMe));
			beacon = Make("Beacon", typeof(MeshRenderer), typeof(k));
			k b = beacon.GetComponent<k>();
			b.source = Make("Source").transform;
			b.source.position = new Vector3(5, 0, 0);
			b.activ = 3;
			b.on = Color.green;
			b.off = Color.red;
			Make("Lights", typeof(LightGlobal));
			pulse = Make("Pulse", typeof(WelvavelScalePause));
		});
		World.Frames(1);
		Assert.Equal(Quaternion.identity, water.transform.rotation);
		// After one frame, the texture of looks[2] has been copied onto tips[2].
		Assert.Same(tip, tips[2].mainTexture);
		Assert.Equal(Color.green, beacon.renderer.material.color);
		// After a single frame the scale has dropped by 0.002.
		Assert.Equal(0.998f, pulse.transform.localScale.x, 4);
		Assert.InRange(LightGlobal.AllDoor, 0, 3);
		beacon.GetComponent<k>().source.position = new Vector3(2, 0, 0);
		World.Run(0.5f);
		Assert.Equal(Color.red, beacon.renderer.material.color);
		// 60 lights: 60 / 6 - 5 beams, once 0.4 s have passed.
		Assert.Equal(5f, LightGlobal.maxBeam);
		Assert.False(slider == null);
		// Setting the static flag makes the slider destroy itself within one frame.
		slideMe.slid = true;
		World.Frames(1);
		Assert.True(slider == null);
	}

	[Fact]
	public void AlberexWalksItsNodesAndStartsOverAfterTheLast()
	{
		AlberexSplines walker = null;
		World.Build(() => {
			walker = Make("Alberex", typeof(AlberexSplines)).GetComponent<AlberexSplines>();
			walker.speed = 0.1f;
			walker.nodes = new Transform[] { Make("Node").transform, Make("Node").transform };
			walker.nodes[0].position = new Vector3(0, 0, 5);
			walker.nodes[1].position = new Vector3(5, 0, 5);
		});
		World.Frames(31);
		Assert.Equal(1f, walker.current);
		// 3.1 equals 31 frames × the 0.1 speed, one step per frame.
		Assert.Equal(3.1f, walker.transform.position.z, 3);
		World.Frames(40);
		// Past the last node it heads for the first again.
		Assert.Equal(0f, walker.current);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
		float x = walker.transform.position.x;
		World.Frames(5);
		// Node 1 is at x 5 and node 0 at x 0, so a falling x shows it heading back to the first
		// node.
		Assert.True(walker.transform.position.x < x);
	}
}
