using System;
using UnityEngine;
using Xunit;

/// <summary>Job 9: enemies that steer through the AI path and steering library.</summary>
public class SteeringEnemyTests : GameTest
{
	private static GameObject MakePlayer()
	{
		GameObject player = Make("Player", typeof(BoxCollider), typeof(Rigidbody));
		player.tag = "Player";
		return player;
	}

	private static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = Make(name, components);
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		return child;
	}

	// The balance percentages for floors 0..2, as the inspector fills them.
	private static void Balance(GameObject enemy)
	{
		AIBalancing balance = enemy.GetComponent<AIBalancing>();
		balance.hpPercents = new float[] { 100, 100, 150 };
		balance.xpPercents = new float[] { 100, 100, 200 };
		balance.speedPercents = new float[] { 100, 100, 300 };
	}

	private static NewTreasureScript Treasure(GameObject enemy)
	{
		NewTreasureScript treasure = enemy.AddComponent<NewTreasureScript>();
		treasure.pctNumTreasureSpawn = new float[] { 0, 101 };
		treasure.pctPerTreasure = new float[] { 1001 };
		treasure.treasures = new GameObject[] { Prefab("Coin", typeof(Rigidbody)) };
		return treasure;
	}

	// An AICharge as a dungeon room holds it, its fields set as the inspector would.
	private static AICharge MakeCharger(Vector3 at)
	{
		GameObject go = Make("Charger", typeof(BoxCollider), typeof(Rigidbody), typeof(Animation), typeof(AIBalancing),
			typeof(SteeringAgentComponent), typeof(Interaction_Chase), typeof(PathAgentComponent), typeof(NavigationAgentComponent));
		go.tag = "enemy";
		go.transform.position = at;
		Balance(go);
		AICharge ai = go.AddComponent<AICharge>();
		ai.you = go.transform;
		ai.steer = go.GetComponent<SteeringAgentComponent>();
		ai.chase = go.GetComponent<Interaction_Chase>();
		ai.pather = go.GetComponent<PathAgentComponent>();
		ai.naver = go.GetComponent<NavigationAgentComponent>();
		ai.anim = go.GetComponent<Animation>();
		ai.PE = Child(go, "Fire", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		ai.PE2 = Child(go, "Charge", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		ai.particleSlow = Child(go, "Slow", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		Child(go, "Slimer", typeof(MeshRenderer));
		ai.materials = new Material[] { new Material(), new Material() };
		ai.damageIP = new float[] { 1, 1, 1 };
		ai.temp = Prefab("Death Puff");
		ai.treasureScript = Treasure(go);
		ai.monNum = 4;
		return ai;
	}

	private static GameObject Bullet(Vector3 at)
	{
		GameObject bullet = Make("Bullet", typeof(BoxCollider));
		bullet.tag = "bullet";
		bullet.transform.position = at;
		return bullet;
	}

	[Fact]
	public void AChargerOnFloorTwoChasesTheOpenRoomsPlayerAndDiesToBullets()
	{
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
		Assert.Equal(8f, ai.transform.position.x, 3);

		SafeDoorScript.ready = true;
		World.Run(0.5f);
		// Within awareness it steers at its scaled speed 3 toward the player.
		Assert.InRange(ai.transform.position.x, 6.3f, 6.7f);
		Assert.Equal(0f, ai.transform.position.z, 3);

		World.Contact(ai.gameObject, player);
		Assert.True(Player.bounceX < 0);

		float exp = Player.exp;
		for (int i = 0; i < 3; i++)
			World.Contact(ai.gameObject, Bullet(ai.transform.position));
		Assert.Equal(0f, ai.enemyHP);
		World.Run(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("MON4"));
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(exp + 20, Player.exp, 3);
		Assert.Equal(20 * 102f, Player.score, 1);
		Assert.True(ai == null);
		Assert.NotNull(GameObject.Find("Death Puff(Clone)"));
		Assert.NotNull(GameObject.Find("Coin(Clone)"));
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}
}
