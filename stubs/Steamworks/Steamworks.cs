// Stand-in for Steam's achievements (the game's Steamworks.SetAchieve call): records each
// achievement set, so that a run can show which were unlocked. Nothing is sent anywhere.
using System.Collections.Generic;

public static class Steamworks
{
	public static readonly List<string> Achieved = new List<string>();

	public static void SetAchieve(string id)
	{
		if (!Achieved.Contains(id))
			Achieved.Add(id);
	}
}
