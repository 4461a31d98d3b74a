/*
 * Drives enemy AI behaviours through a simulated world and checks their movement, combat, upgrades
 * and loot against exact numbers. Rig builds each enemy by reflection, filling every null field of
 * the behaviour and of its base classes with an object from Part, so the behaviour starts out
 * wired as a room would hold it. Each test sets static Player and SafeDoorScript state, then
 * builds the scene with World.Build. It advances time with World.Run or World.Frames and touches
 * objects together with World.Contact. Most tests end by asserting that World.Log holds no line
 * starting with "error:".
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Job 9: enemies that steer through the AI path and steering library.</summary>
public class SteeringEnemyTests : GameTest
{
	private static GameObject MakePlayer()
	{
		// The player stands at the origin, so an enemy placed on +x finds it to its left.
		GameObject player = PlayerAt(Vector3.zero, typeof(BoxCollider), typeof(Rigidbody));
		return player;
	}

	// The balance percentages for floors 0..2, as the inspector fills them.
	private static void Balance(GameObject enemy)
	{
		// Each array holds one entry per floor, and Player.dunglvl picks which entry applies.
		AIBalancing balance = enemy.GetComponent<AIBalancing>();
		balance.hpPercents = new float[] { 100, 100, 150 };
		balance.xpPercents = new float[] { 100, 100, 200 };
		balance.speedPercents = new float[] { 100, 100, 300 };
	}

	private static NewTreasureScript Treasure(GameObject enemy)
	{
		// The treasure table sits on the enemy itself, and the kill test expects a Coin clone once
		// the enemy dies.
		NewTreasureScript treasure = enemy.AddComponent<NewTreasureScript>();
		treasure.pctNumTreasureSpawn = new float[] { 0, 101 };
		treasure.pctPerTreasure = new float[] { 1001 };
		treasure.treasures = new GameObject[] { Prefab("Coin", typeof(Rigidbody)) };
		return treasure;
	}


	// An enemy as a room holds it: its body, balance and steering beside it, and every reference the
	// inspector would fill: a child for each part, blank art, the treasure table.
	public static T Rig<T>(string name, Vector3 at) where T : MonoBehaviour
	{
		// Balance runs before the behaviour is added, so its percentages are already in place
		// whenever the behaviour reads them.
		GameObject go = Make(name, typeof(BoxCollider), typeof(Rigidbody), typeof(Animation), typeof(AudioSource), typeof(AIBalancing));
		// Type.GetField without flags sees only public fields, so the four steering components are
		// added only for behaviours that declare a public steer field. Part then hands these same
		// components to any matching fields.
		if (typeof(T).GetField("steer") != null)
			foreach (Type t in new Type[] { typeof(SteeringAgentComponent), typeof(Interaction_Chase), typeof(PathAgentComponent), typeof(NavigationAgentComponent) })
				go.AddComponent(t);
		go.tag = "enemy";
		go.transform.position = at;
		Balance(go);
		T ai = go.AddComponent<T>();
		// Walks from T up through its base classes and stops at MonoBehaviour, so inherited fields
		// are filled too, while DeclaredOnly visits each field once. Fields already set, and every
		// value-type field, are left as they are. A field Part returns null for stays null.
		for (Type t = typeof(T); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (f.GetValue(ai) == null)
					f.SetValue(ai, Part(go, f.Name, f.FieldType));
		return ai;
	}

	/// <summary>
	/// The checks run in order, so Transform is caught before the general engine-component branch.
	/// Because &amp;&amp; binds tighter than ||, only the Animation test depends on the name. A
	/// field named anim gets the body's own Animation, while another Animation field such as
	/// redAnim gets a child of its own.
	/// </summary>
	private static object Part(GameObject go, string name, Type t)
	{
		if (t == typeof(Transform))
			return Child(go, name).transform;
		if (t == typeof(GameObject)) {
			// A GameObject field becomes a child with a renderer holding three blank materials.
			GameObject part = Child(go, name, typeof(MeshRenderer));
			part.renderer.sharedMaterials = new Material[] { new Material(), new Material(), new Material() };
			return part;
		}
		if (t == typeof(Rigidbody))
			return Prefab(name, typeof(Rigidbody), typeof(BoxCollider)).rigidbody;
		if (t == typeof(SteeringAgentComponent) || t == typeof(Interaction_Chase) || t == typeof(PathAgentComponent) || t == typeof(NavigationAgentComponent) || t == typeof(Animation) && name == "anim")
			return go.GetComponent(t);
		// Any other engine component becomes a child named after the field, carrying that
		// component.
		if (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly)
			return Child(go, name, t).GetComponent(t);
		if (t == typeof(NewTreasureScript))
			return Treasure(go);
		if (t == typeof(Material))
			return new Material();
		if (t == typeof(AudioClip))
			return new AudioClip();
		if (t == typeof(Texture) || t == typeof(Texture2D))
			return new Texture2D();
		// Float arrays get three ones, one for each of the three floors.
		if (t.IsArray && t.GetElementType() == typeof(float))
			return new float[] { 1, 1, 1 };
		// Other reference-type arrays, string arrays aside, get three elements built recursively
		// under the names field0 to field2.
		if (t.IsArray && t.GetElementType() != typeof(string) && !t.GetElementType().IsValueType) {
			Array a = Array.CreateInstance(t.GetElementType(), 3);
			for (int i = 0; i < 3; i++)
				a.SetValue(Part(go, name + i, t.GetElementType()), i);
			return a;
		}
		// String and value-type arrays get three default elements, and every other type returns
		// null.
		if (t.IsArray)
			return Array.CreateInstance(t.GetElementType(), 3);
		return null;
	}

	// An AICharge as a dungeon room holds it, its fields set as the inspector would.
	private static AICharge MakeCharger(Vector3 at)
	{
		// monNum 4 is why the kill test reads the MON4 key, and temp is the Death Puff prefab
		// whose clone that test finds.
		AICharge ai = Rig<AICharge>("Charger", at);
		ai.you = ai.transform;
		Child(ai.gameObject, "Slimer", typeof(MeshRenderer));
		ai.temp = Prefab("Death Puff");
		ai.monNum = 4;
		return ai;
	}

	[Fact]
	public void AChargerOnFloorTwoChasesTheOpenRoomsPlayerAndDiesToBullets()
	{
		// Floor 2 picks the last entry of each balance array. With damage 5, three bullets remove
		// the charger's 15 HP.
		Player.dunglvl = 2;
		Player.damage = 5;
		GameObject player = null;
		AICharge ai = null;
		World.Build(() => {
			player = MakePlayer();
			ai = MakeCharger(new Vector3(8, 0, 0));
		});
		// Floor 2: 10 HP at 150%, 10 experience at 200%, speed 1 at 300%.
		Assert.Equal(15f, ai.enemyHP);
		Assert.Equal(20f, ai.expReward);
		World.Run(1);
		// Until SafeDoorScript.ready is set, the charger holds its place.
		Assert.Equal(8f, ai.transform.position.x, 3);

		SafeDoorScript.ready = true;
		World.Run(0.5f);
		// Within awareness it steers at its scaled speed 3 toward the player.
		Assert.InRange(ai.transform.position.x, 6.3f, 6.7f);
		Assert.Equal(0f, ai.transform.position.z, 3);

		World.Contact(ai.gameObject, player);
		// The player lies to the charger's left, so the knockback points toward -x.
		Assert.True(Player.bounceX < 0);

		float exp = Player.exp;
		for (int i = 0; i < 3; i++)
			World.Contact(ai.gameObject, Bullet(ai.transform.position));
		Assert.Equal(0f, ai.enemyHP);
		// Half a second lets the death play out before the kill counters, rewards and spawned
		// objects are checked.
		World.Run(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("MON4"));
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(exp + 20, Player.exp, 3);
		Assert.Equal(20 * 102f, Player.score, 1);
		// Unity's overloaded == treats a destroyed object as null.
		Assert.True(ai == null);
		Assert.NotNull(GameObject.Find("Death Puff(Clone)"));
		Assert.NotNull(GameObject.Find("Coin(Clone)"));
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	[Fact]
	public void EveryBulletHitsForPlayerDamageNotOnlyTheCrits()
	{
		Player.damage = 1;
		SafeDoorScript.ready = true;
		AIPinch pinch = null;
		AIIceWeb web = null;
		World.Build(() => {
			MakePlayer();
			pinch = Rig<AIPinch>("Pinch", new Vector3(3, 0, 0));
			web = Rig<AIIceWeb>("Ice Web", new Vector3(0, 0, 20));
			// A base of 100 HP keeps the pinch alive through every hit below.
			pinch.GetComponent<AIBalancing>().baseLevelHP = 100;
		});
		World.Frames(2);
		// HP is read after two frames, once balancing has scaled it.
		float pinchHP = pinch.enemyHP, webHP = web.enemyHP;
		for (int i = 0; i < 5; i++) {
			World.Contact(pinch.gameObject, Bullet(pinch.transform.position));
			World.Contact(web.gameObject, Bullet(web.transform.position));
		}
		// Five hits at damage 1 each take exactly 5 HP.
		Assert.Equal(pinchHP - 5, pinch.enemyHP, 3);
		Assert.Equal(webHP - 5, web.enemyHP, 3);

		// With a crit upgrade a trigger bullet's crit doubles that hit alone.
		Player.cr1 = true;
		for (int i = 0; i < 20; i++) {
			float hp = pinch.enemyHP;
			Player.critTimer = 1;
			GameObject shot = Bullet(pinch.transform.position);
			shot.collider.isTrigger = true;
			World.Contact(pinch.gameObject, shot);
			// critTimer is set to 1 before each shot, and the test takes its drop to 0 as the sign
			// that the hit was a crit worth double.
			Assert.Equal(Player.critTimer == 0 ? 2f : 1f, hp - pinch.enemyHP, 3);
		}
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	[Fact]
	public void AWraithShowsItsRedBodyOnlyJustAfterAHit()
	{
		SafeDoorScript.ready = true;
		AIWraith wraith = null;
		World.Build(() => {
			MakePlayer();
			wraith = Rig<AIWraith>("Wraith", new Vector3(20, 0, 0));
			wraith.you = wraith.transform;
			wraith.correct = 1;
		});
		World.Frames(2);
		World.Contact(wraith.gameObject, Bullet(wraith.transform.position));
		World.Frames(1);
		// Right after a hit, the red body sits at height 1. Within 0.3 s it is back at 24, while
		// the normal body stays at 1.
		Assert.Equal(1f, wraith.redBod.localPosition.y);
		World.Run(0.3f);
		Assert.Equal(24f, wraith.redBod.localPosition.y);
		Assert.Equal(1f, wraith.norm.localPosition.y);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	[Fact]
	public void AScorpinchAndAPinchKnockThePlayerAwayFromThemOnEachContact()
	{
		SafeDoorScript.ready = true;
		GameObject player = null;
		AIScorpinch scorp = null;
		AIPinch pinch = null;
		World.Build(() => {
			player = MakePlayer();
			scorp = Rig<AIScorpinch>("Scorpinch", new Vector3(-2, 0, 0));
			scorp.you = scorp.transform;
			pinch = Rig<AIPinch>("Pinch", new Vector3(3, 0, -2));
		});
		World.Frames(2);
		World.Contact(scorp.gameObject, player);
		World.Contact(scorp.gameObject, player);
		// The player 2 to its right: 0.065 * 2 * 4 toward +x.
		Assert.Equal(0.52f, Player.bounceX, 2);
		// The player left of the pinch and above it: toward -x and +z.
		World.Contact(pinch.gameObject, player);
		Assert.True(Player.bounceX < 0);
		Assert.True(Player.bounceY > 0);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	[Fact]
	public void TheBatBombsNearThePlayerAndTheIceWebDropsFiresAndClimbsBack()
	{
		SafeDoorScript.ready = true;
		AIBat bat = null;
		AIIceWeb web = null;
		World.Build(() => {
			MakePlayer();
			bat = Rig<AIBat>("Bat", new Vector3(2, 0, 0));
			// Three bomb prefabs fill the bat's array.
			bat.bombSquad = new GameObject[] { Prefab("Bomb"), Prefab("Bomb"), Prefab("Bomb") };
			web = Rig<AIIceWeb>("Ice Web", new Vector3(0, 0, -2));
			web.fireRateIP = new float[] { 0.2f, 0.2f, 0.2f };
			web.pctTimeBetweenDrops = new float[] { 100, 100, 100 };
			// Both animations share clips named drop and atk.
			web.anim.clips = web.redAnim.clips = new AnimationClip[] { new AnimationClip { name = "drop" }, new AnimationClip { name = "atk" } };
		});
		World.Run(2);
		// The bat lands 2 to 3 units off the player on each axis and drops its bomb there.
		GameObject bomb = GameObject.Find("Bomb(Clone)");
		Assert.NotNull(bomb);
		Assert.InRange(Mathf.Abs(bomb.transform.position.x), 2f, 3f);
		Assert.InRange(Mathf.Abs(bomb.transform.position.z), 2f, 3f);
		// The web waits its 3 s on the ceiling, drops to the ground and fires.
		Assert.Equal(10f, web.transform.position.y, 3);
		World.Run(2.5f);
		Assert.Equal(0.74f, web.transform.position.y, 3);
		World.Run(1.5f);
		int shots = 0;
		// Only clones of the bulletIP0 prefab moving faster than 9 count. A range is used because
		// the number fired in 1.5 s depends on frame timing.
		foreach (Rigidbody r in UnityEngine.Object.FindObjectsOfType(typeof(Rigidbody)))
			if (r.name == "bulletIP0(Clone)" && r.velocity.magnitude > 9)
				shots++;
		Assert.InRange(shots, 3, 5);
		World.Run(3);
		// Three seconds later the web is back on the ceiling at height 10.
		Assert.Equal(10f, web.transform.position.y, 3);
		Assert.Equal(SpiderState.ceiling, web.state);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	[Fact]
	public void AChomperFollowsChargesAndBitesThroughTheSteering()
	{
		AIChomper dog = null;
		World.Build(() => {
			MakePlayer();
			dog = Rig<AIChomper>("Chomper", new Vector3(4.5f, 0, 0));
			Child(dog.gameObject, "EnemyChomper", typeof(MeshRenderer));
			dog.minTimeBetweenCharges = 1;
		});
		World.Run(0.5f);
		Assert.Equal(DogState.following, dog.state);
		// After 0.5 s of following from x = 4.5, it sits near x = 4.
		Assert.InRange(dog.transform.position.x, 3.9f, 4.1f);
		World.Run(0.8f);
		// After its time between charges, within 3.5, it runs at 1.5 times its speed in the charging colour.
		Assert.Equal(DogState.charging, dog.state);
		Assert.Equal(1.5f, dog.steer.m_maxSpeed);
		Assert.Same(dog.materials[(int)DogMaterial.CHARGING], dog.transform.Find("EnemyChomper").renderer.sharedMaterial);
		World.Run(0.6f);
		Assert.Equal(DogState.biting, dog.state);
		Vector3 bite = dog.transform.position;
		World.Run(1);
		// The bite pins the chomper in place for at least a second.
		Assert.Equal(bite, dog.transform.position);
		World.Run(3.1f);
		Assert.Equal(DogState.following, dog.state);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	[Fact]
	public void APenguinSlidesAtThePlayerAndIsDizzyAfterTheBump()
	{
		SafeDoorScript.ready = true;
		GameObject player = null;
		AIPenguin penguin = null;
		World.Build(() => {
			player = MakePlayer();
			penguin = Rig<AIPenguin>("Penguin", new Vector3(4, 0, 0));
			penguin.you = penguin.transform;
			penguin.slideSpeed = 1;
		});
		World.Run(2.4f);
		// Through 2.4 s it has not moved, because the slide starts only after 2.5 s.
		Assert.Equal(4f, penguin.transform.position.x, 3);
		World.Run(0.5f);
		// After 2.5 s within agro it slides at where the player stood.
		Assert.True(penguin.attacking);
		Assert.InRange(penguin.transform.position.x, 2f, 3.8f);
		Assert.Equal(0f, penguin.transform.position.z, 3);
		World.Contact(penguin.gameObject, player);
		Assert.True(penguin.isDizzy);
		Assert.True(penguin.dizzyObj.activeSelf);
		Assert.True(Player.bounceX < 0);
		Vector3 bumped = penguin.transform.position;
		World.Run(2.9f);
		// It stays dizzy for about 3 s: it is still in place at 2.9 s and has recovered by 3.1 s.
		Assert.Equal(bumped, penguin.transform.position);
		World.Run(0.2f);
		Assert.False(penguin.isDizzy);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	[Fact]
	public void TheUpgradesCritSlowAndBurnAnEnemy()
	{
		Player.damage = 1;
		Player.cr1 = Player.slow1 = Player.fa1 = true;
		SafeDoorScript.ready = true;
		AICharge ai = null;
		World.Build(() => {
			MakePlayer();
			ai = MakeCharger(new Vector3(8, 0, 0));
			// A base of 1000 HP keeps it alive through twenty hits and the burn.
			ai.GetComponent<AIBalancing>().baseLevelHP = 1000;
		});
		World.Frames(1);
		int crits = 0;
		for (int i = 0; i < 20; i++) {
			float hp = ai.enemyHP;
			Player.critTimer = 1;
			World.Contact(ai.gameObject, Bullet(ai.transform.position));
			// One crit upgrade doubles the hit on a roll of one in five.
			bool crit = Player.critTimer == 0;
			crits += crit ? 1 : 0;
			Assert.Equal(crit ? 2f : 1f, hp - ai.enemyHP, 3);
		}
		// A one-in-five roll over 20 shots expects about 4 crits, and the range from 1 to 10
		// allows for chance.
		Assert.InRange(crits, 1, 10);
		World.Frames(1);
		// One slow upgrade: two thirds of its speed for 0.3 s.
		Assert.Equal(1 / 1.5f, ai.enemySpeed, 3);
		// The burn is measured from here. It takes about 1 HP after 1 s, and about 3 HP after 3.5
		// s because it stops at 3 s.
		float burnt = ai.enemyHP;
		World.Run(1);
		// After 1 s, the 0.3 s slow has worn off and the speed is back to 1.
		Assert.Equal(1f, ai.enemySpeed, 3);
		// One fire upgrade burns Player.damage a second for 3 s.
		Assert.InRange(burnt - ai.enemyHP, 0.95f, 1.05f);
		World.Run(2.5f);
		Assert.InRange(burnt - ai.enemyHP, 2.9f, 3.05f);
	}

	[Fact]
	public void ASkullFiresPairedVolleysOnAlternateAxes()
	{
		SafeDoorScript.ready = true;
		AISkulls skull = null;
		World.Build(() => {
			MakePlayer();
			skull = Rig<AISkulls>("Skull", new Vector3(3, 0, 0));
			skull.bulletSpeed = 6;
		});
		// The first volley fires by 1.05 s and the second a second later. Volley counts every
		// bullet still alive, so the second call sees four.
		World.Run(1.05f);
		Vector3[] first = Volley();
		Assert.Equal(2, first.Length);
		World.Run(1);
		Vector3[] both = Volley();
		Assert.Equal(4, both.Length);
		// One pair along z, the next along x, each pair flying apart at the bullet speed.
		Assert.Equal(12f, Vector3.Distance(both[0], both[1]), 3);
		Assert.Equal(12f, Vector3.Distance(both[2], both[3]), 3);
		// A zero dot product between one bullet of each pair shows the pairs fly on perpendicular
		// axes.
		Assert.Equal(0f, Vector3.Dot(both[0], both[2]), 3);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	/// <summary>
	/// Returns velocities, not positions, of every live bulletIP0 clone, in the order
	/// FindObjectsOfType gives them.
	/// </summary>
	private static Vector3[] Volley()
	{
		System.Collections.Generic.List<Vector3> shots = new System.Collections.Generic.List<Vector3>();
		foreach (Rigidbody r in UnityEngine.Object.FindObjectsOfType(typeof(Rigidbody)))
			if (r.name == "bulletIP0(Clone)")
				shots.Add(r.velocity);
		return shots.ToArray();
	}
}
