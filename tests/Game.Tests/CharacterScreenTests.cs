using UnityEngine;
using Xunit;

/// <summary>Job 15: the character, inventory and gun book screens.</summary>
public class CharacterScreenTests : GameTest
{
	private static Texture[] Art(string name, int count)
	{
		Texture[] t = new Texture[count];
		for (int i = 0; i < count; i++)
			t[i] = new Texture2D(1, 1) { name = name + i };
		return t;
	}

	// A slot the mouse ray can hit, with its highlight as child 0.
	internal static GameObject Slot(string name, Transform parent, Vector3 local)
	{
		GameObject s = Make(name, typeof(MeshRenderer), typeof(BoxCollider));
		s.transform.parent = parent;
		s.transform.localPosition = local;
		s.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		Make(name + " glow", typeof(MeshRenderer)).transform.parent = s.transform;
		return s;
	}

	/// <summary>The inventory panel as the merchant's and the anvil's prefabs hold it: 20 ring
	/// slots in a row 0.2 apart from local (0, -1), five one-time slots from (0, -2), five orb counts.</summary>
	internal static UIInventory InventoryPanel(bool merchant)
	{
		GameObject panel = Make("Inventory Panel", typeof(UIInventory));
		UIInventory inv = panel.GetComponent<UIInventory>();
		inv.merchant = merchant;
		inv.powerUpSlots = new GameObject[20];
		for (int i = 0; i < 20; i++)
			inv.powerUpSlots[i] = Slot("HUD_PowerUp" + i, panel.transform, new Vector3(i * 0.2f, -1, 0));
		inv.oneTimeSlots = new GameObject[5];
		for (int i = 0; i < 5; i++)
			inv.oneTimeSlots[i] = Slot("HUD_OneTime" + i, panel.transform, new Vector3(i * 0.2f, -2, 0));
		inv.orbCountTextMeshes = new TextMesh[5];
		for (int i = 0; i < 5; i++)
			inv.orbCountTextMeshes[i] = Make("orb count" + i, typeof(TextMesh)).GetComponent<TextMesh>();
		inv.pArr = Art("pup", 37);
		inv.allArr = Art("crafted", 40);
		inv.OTUa = Art("otu", 6);
		inv.powerUps = new int[20];
		inv.oneTimers = new int[5];
		return inv;
	}
}
